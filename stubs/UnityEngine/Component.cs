// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour, and the coroutine types (Coroutine,
// YieldInstruction, WaitForSeconds): the parts of a scene object that the engine stand-in runs.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObjectValue;

        public GameObject gameObject => gameObjectValue;

        public Transform transform => gameObjectValue.transform;

        public override string name
        {
            get => gameObjectValue.name;
            set => gameObjectValue.name = value;
        }

        public string tag
        {
            get => gameObjectValue.tag;
            set => gameObjectValue.tag = value;
        }

        internal override bool Alive => !destroyed && gameObjectValue != null && !gameObjectValue.destroyed;

        public T GetComponent<T>() => gameObjectValue.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObjectValue.GetComponentInChildren<T>();

        public T GetComponentInChildren<T>(bool includeInactive) => gameObjectValue.GetComponentInChildren<T>(includeInactive);

        public T GetComponentInParent<T>() => gameObjectValue.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        private bool enabledValue = true;

        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (value == enabledValue)
                    return;
                enabledValue = value;
                Host.Changed();
                if (this is MonoBehaviour script && script.awoken && script.Alive && gameObject.activeInHierarchy && !gameObject.InPrefab)
                    Host.Send(script, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        // Live in the scene, on an active object (and enabled, if asked).
        internal bool IsLive(bool enabledOnly) =>
            Alive && awoken && gameObject.activeInHierarchy && !gameObject.InPrefab && (!enabledOnly || enabled);

        // Runs up to the first yield now, the rest on later frames.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // Unity refuses with an error when the object is inactive, but this stub starts the
            // coroutine whatever the object's state.
            Coroutine coroutine = new Coroutine(this, routine);
            Host.coroutines.Add(coroutine);
            coroutine.Advance();
            return coroutine;
        }

        public void Invoke(string methodName, float time) =>
            Host.timers.Add(new InvokeTimer(this, methodName, Time.time + time, 0f));

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Host.timers.Add(new InvokeTimer(this, methodName, Time.time + time, repeatRate));

        internal void CallByName(string methodName)
        {
            MethodInfo method = null;
            for (Type type = GetType(); type != null && method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == 0);
            if (method == null)
            {
                Host.Output?.Invoke("log: Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            try
            {
                object result = method.Invoke(this, null);
                if (result is IEnumerator routine)
                    StartCoroutine(routine);
            }
            catch (TargetInvocationException exception)
            {
                Host.ReportException(exception.InnerException ?? exception, this, methodName);
            }
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        internal bool done;
        internal int lastFrame = -1;
        private float resumeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready() => Time.time >= resumeTime - 0.0001f;

        // Runs the routine to its next yield (null: the next frame, WaitForSeconds: that long).
        internal void Advance()
        {
            lastFrame = Time.frameCount;
            resumeTime = 0f;
            bool moved;
            try
            {
                moved = routine.MoveNext();
            }
            catch (Exception exception)
            {
                string method = routine.GetType().Name;
                int open = method.IndexOf('<'), close = method.IndexOf('>');
                if (open >= 0 && close > open)
                    method = method.Substring(open + 1, close - open - 1);
                Host.ReportException(exception, owner, method);
                done = true;
                return;
            }
            // Any yielded value other than WaitForSeconds sets no wait here, so a yielded
            // Coroutine is not waited on, unlike Unity, which resumes only once that coroutine has
            // finished.
            if (!moved)
                done = true;
            else if (routine.Current is WaitForSeconds wait)
                resumeTime = Time.time + wait.seconds;
        }
    }

    internal sealed class InvokeTimer
    {
        internal readonly MonoBehaviour owner;
        internal readonly string method;
        internal float nextTime;
        internal readonly float rate;
        internal bool cancelled;

        internal InvokeTimer(MonoBehaviour owner, string method, float nextTime, float rate)
        {
            this.owner = owner;
            this.method = method;
            this.nextTime = nextTime;
            this.rate = rate;
        }
    }
}
