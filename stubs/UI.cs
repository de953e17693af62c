// Stand-in for Unity's UI and event types (UnityEngine.UI, UnityEngine.Events).
using System;

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        Action<T0> listeners;

        public void AddListener(Action<T0> call) => listeners += call;

        public void Invoke(T0 arg) => listeners?.Invoke(arg);
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Toggle : MonoBehaviour
    {
        bool on = true;
        public Events.UnityEvent<bool> onValueChanged = new Events.UnityEvent<bool>();

        public bool isOn
        {
            get { return on; }
            // Fires even if unchanged; Unity's Toggle fires only on a change.
            set { on = value; onValueChanged.Invoke(value); }
        }
    }
}
