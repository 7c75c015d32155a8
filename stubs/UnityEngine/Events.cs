// Stand-in for UnityEngine.Events: the callback delegates and the event a UI button raises.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent
    {
        // Listeners set in the inspector (by the host's scene builders); RemoveAllListeners keeps them.
        private readonly List<UnityAction> persistentListeners = new List<UnityAction>();
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void RemoveAllListeners() => listeners.Clear();

        internal void AddPersistentListener(UnityAction call) => persistentListeners.Add(call);

        // Inspector listeners first, then those added from script, each in the order added.
        public void Invoke()
        {
            var calls = new List<UnityAction>(persistentListeners);
            calls.AddRange(listeners);
            foreach (UnityAction call in calls)
                call();
        }
    }
}
