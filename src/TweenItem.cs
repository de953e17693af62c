/*
 * Moves one transform between a start and an end local position through DOTween, taking speed as
 * the duration in seconds, and reports whether its last tween is still playing.
 */
using UnityEngine;
using DG.Tweening;

[System.Serializable]
public class TweenItem
{
    public Transform target;
    public Vector3 start;
    public Vector3 end;
    public float speed = 0.5f;

    private Tweener tween;

    /// <summary>
    /// False before any tween has been made.
    /// </summary>
    public bool isTweening
    {
        get { return tween != null && tween.IsPlaying(); }
    }

    public void TweenTo()
    {
        tween = target.DOLocalMove(end, speed);
    }

    public void TweenFrom()
    {
        tween = target.DOLocalMove(start, speed);
    }

    public void StartFromEnd()
    {
        target.localPosition = end;
    }

    public void StartFromStart()
    {
        target.localPosition = start;
    }

    public void DebugDraw()
    {
        Debug.DrawLine(start, end);
    }
}
