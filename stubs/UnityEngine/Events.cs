// Stand-in for UnityEngine.Events: the callback delegates and the event a UI button raises.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void RemoveAllListeners() => listeners.Clear();

        // Each listener in the order added.
        public void Invoke()
        {
            foreach (UnityAction call in new List<UnityAction>(listeners))
                call();
        }
    }
}
