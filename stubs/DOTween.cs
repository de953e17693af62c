// Stand-in for DOTween (DG.Tweening): local move tweens, moved on by Time.deltaTime in the Update of the object Init makes.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum LogBehaviour
    {
        Default,
        Verbose,
        ErrorsOnly
    }

    public class Tweener
    {
        internal Transform target;
        internal Vector3 from, to;
        internal float elapsed, duration;

        public bool IsPlaying() => elapsed < duration;
    }

    public static class DOTween
    {
        static List<Tweener> tweens = new List<Tweener>();

        /// <summary>
        /// All three arguments are ignored here, unlike DOTween, which applies them as global
        /// settings.
        /// </summary>
        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            tweens.Clear();
            new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            var t = new Tweener { target = target, from = target.localPosition, to = endValue, duration = duration };
            tweens.Add(t);
            return t;
        }

        class DOTweenComponent : MonoBehaviour
        {
            void Update()
            {
                foreach (var t in tweens.ToArray())
                {
                    t.elapsed += Time.deltaTime;
                    var k = t.IsPlaying() ? t.elapsed / t.duration : 1;
                    // Moves linearly, where DOTween eases with its default OutQuad.
                    t.target.localPosition = t.from * (1 - k) + t.to * k;
                    if (!t.IsPlaying())
                    {
                        tweens.Remove(t);
                    }
                }
            }
        }
    }
}
