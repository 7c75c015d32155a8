// Stand-in for the Unity player around the scripts: the host-only controls of the engine stand-in (register and
// load scenes, step frames, press a finger, set the data folder) and the frame loop that sends the scripts their
// messages in Unity's order. Nothing here is a Unity type; the scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Step runs one frame in a fixed order: queued input is applied, then pending Start calls,
    /// FixedUpdate with physics, mouse and pointer messages, Update, the service deliveries,
    /// coroutines, Invoke timers, LateUpdate, due destroys and finally any requested scene switch.
    /// Every change of live or active objects bumps version, and both LiveComponents and each
    /// GameObject's cached state are rebuilt only when it has moved. A scene build runs with
    /// building set, so the Awake calls it causes are collected and sent afterwards in object and
    /// component order, before sceneLoaded fires.
    /// </summary>
    public static class Host
    {
        public const float FrameTime = 0.02f;

        // Every line the engine prints: "log: ..." for Debug.Log/LogError, "error: ..." for an exception from a script message.
        public static Action<string> Output = Console.WriteLine;

        // Set by Application.Quit().
        public static bool QuitRequested { get; set; }

        public static string PersistentDataPath { get; set; } = DefaultPersistentDataPath();

        public static SystemLanguage SystemLanguage { get; set; } = DefaultSystemLanguage();

        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        // Every live object (scene objects, kept objects and prefabs) in creation order.
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool building;
        // Bumped by every change of which objects and components are live and active; caches check it.
        internal static int version;
        private static int liveVersion = -1;
        private static List<Component> liveComponents = new List<Component>();
        private static readonly List<MonoBehaviour> deferredAwakes = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeTimer> timers = new List<InvokeTimer>();
        private static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messageCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        internal static string activeSceneName = "";
        // SceneManager.LoadScene's request (the last one of a frame wins) and the asynchronous loads under way, in order
        private static string pendingSceneName;
        private static readonly List<(string name, LoadSceneMode mode, AsyncOperation operation)> asyncLoads =
            new List<(string name, LoadSceneMode mode, AsyncOperation operation)>();
        private static readonly List<MonoBehaviour> mousePressed = new List<MonoBehaviour>();
        private static readonly List<MonoBehaviour> pointerPressed = new List<MonoBehaviour>();

        // input queued by the host, applied one finger event per frame
        private static readonly Queue<Vector2?> fingerEvents = new Queue<Vector2?>();
        private static readonly HashSet<KeyCode> keysQueued = new HashSet<KeyCode>();
        private static readonly HashSet<string> buttonsQueued = new HashSet<string>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static readonly HashSet<string> buttonsDown = new HashSet<string>();

        // The service stand-ins (ads, Google Play, AppWarp) hook here: deliveries due each frame after Update, and their reset.
        internal static event Action Frame;
        internal static event Action Resetting;

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        // Loads now (boot and tests), dropping the loads the scripts asked for: destroys the objects not kept, builds
        // the scene, runs the deferred Awake/OnEnable and fires SceneManager.sceneLoaded.
        public static void LoadScene(string name)
        {
            pendingSceneName = null;
            asyncLoads.Clear();
            SwitchScene(name, LoadSceneMode.Single);
        }

        // One frame of FrameTime * Time.timeScale game seconds.
        public static void Step()
        {
            Time.frameCount++;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.Advance(Time.deltaTime);
            Input.BeginFrame(fingerEvents.Count > 0 ? fingerEvents.Dequeue() : Input.fingerDown ? Input.fingerPosition : (Vector2?)null);
            keysDown.Clear();
            keysDown.UnionWith(keysQueued);
            keysQueued.Clear();
            buttonsDown.Clear();
            buttonsDown.UnionWith(buttonsQueued);
            buttonsQueued.Clear();

            RunStarts();
            // FixedUpdate and physics run exactly once a frame with the scaled deltaTime, and not
            // at all at timeScale 0; Unity runs FixedUpdate on its own fixed step, so at timeScale
            // 0.5 it would come every other frame rather than once a frame with half-length steps.
            if (Time.timeScale > 0f)
            {
                Broadcast("FixedUpdate");
                Physics2D.Simulate(Time.deltaTime);
            }
            SendMouseMessages();
            Broadcast("Update");
            if (Frame != null)
                foreach (Action delivery in Frame.GetInvocationList())
                {
                    try
                    {
                        delivery();
                    }
                    catch (Exception exception)
                    {
                        ReportException(exception, delivery.Target ?? delivery.Method.DeclaringType, delivery.Method.Name);
                    }
                }
            RunCoroutines();
            RunTimers();
            Broadcast("LateUpdate");
            RunDestroys();
            RunPendingLoad();
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < frames; i++)
                Step();
        }

        // For tests: every object is gone at once (no OnDestroy), prefabs, timers, pending loads and input are cleared,
        // Time starts again at 0 with timeScale 1. Registered scenes and Output stay.
        public static void Reset()
        {
            foreach (GameObject gameObject in objects)
            {
                gameObject.destroyed = true;
                foreach (Component component in gameObject.components)
                    component.destroyed = true;
            }
            objects.Clear();
            Changed();
            deferredAwakes.Clear();
            coroutines.Clear();
            timers.Clear();
            pendingDestroys.Clear();
            mousePressed.Clear();
            pointerPressed.Clear();
            building = false;
            activeSceneName = "";
            pendingSceneName = null;
            asyncLoads.Clear();
            fingerEvents.Clear();
            keysQueued.Clear();
            buttonsQueued.Clear();
            keysDown.Clear();
            buttonsDown.Clear();
            Input.Reset();
            Physics2D.Reset();
            SceneManager.ClearHandlers();
            Time.Restart();
            QuitRequested = false;
            Resetting?.Invoke();
        }

        // An object outside the scene: not found, not updated, no Awake; Instantiate copies it into the scene.
        public static GameObject CreatePrefab(string name)
        {
            GameObject prefab = new GameObject(name);
            prefab.isPrefab = true;
            Changed();
            return prefab;
        }

        // Every live object in the scene (kept ones too), creation order, active or not.
        public static IEnumerable<GameObject> SceneObjects => objects.Where(o => !o.destroyed && !o.InPrefab).ToList();

        // For the start's commands: the live components of an object, and whether a scene of that name is registered.
        public static IEnumerable<Component> Components(GameObject gameObject) => gameObject.components.Where(c => !c.destroyed).ToList();

        public static bool HasScene(string name) => scenes.ContainsKey(name);

        // Finger down (touch 0 and mouse button 0) from the next Step() on; if already down, a move (drag).
        public static void Press(Vector2 screenPixel) => fingerEvents.Enqueue(screenPixel);

        public static void Release() => fingerEvents.Enqueue(null);

        // Input.GetKeyDown(key) is true for the next frame only.
        public static void KeyDown(KeyCode key) => keysQueued.Add(key);

        // CrossPlatformInputManager.GetButton(name) is true for the next frame only.
        public static void ButtonDown(string name) => buttonsQueued.Add(name);

        // What CrossPlatformInputManager reads.
        public static bool IsButtonDown(string name) => buttonsDown.Contains(name);

        private static string DefaultPersistentDataPath()
        {
            string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "spaceshooter");
            return path;
        }

        private static SystemLanguage DefaultSystemLanguage()
        {
            string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
            if (lang.StartsWith("pt", StringComparison.OrdinalIgnoreCase))
                return SystemLanguage.Portuguese;
            if (lang.StartsWith("es", StringComparison.OrdinalIgnoreCase))
                return SystemLanguage.Spanish;
            return SystemLanguage.English;
        }

        // ---- objects and messages ----

        internal static void Register(GameObject gameObject)
        {
            objects.Add(gameObject);
            Changed();
        }

        internal static void Changed() => version++;

        // The components of the live, active scene objects, in creation order (a snapshot).
        internal static List<Component> LiveComponents()
        {
            if (liveVersion == version)
                return liveComponents;
            List<Component> live = new List<Component>();
            foreach (GameObject gameObject in objects)
            {
                if (gameObject.destroyed || !gameObject.activeInHierarchy || gameObject.InPrefab)
                    continue;
                foreach (Component component in gameObject.components)
                    if (!component.destroyed)
                        live.Add(component);
            }
            liveComponents = live;
            liveVersion = version;
            return live;
        }

        // The scripts that get messages now: live, in the scene, active, awoken.
        private static List<MonoBehaviour> LiveScripts(bool enabledOnly)
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (Component component in LiveComponents())
                if (component is MonoBehaviour script && !script.destroyed && script.awoken && (!enabledOnly || script.enabled))
                    scripts.Add(script);
            return scripts;
        }

        private static void RunStarts()
        {
            for (int round = 0; round < 10; round++)
            {
                List<MonoBehaviour> pending = LiveScripts(true).Where(s => !s.started).ToList();
                if (pending.Count == 0)
                    return;
                foreach (MonoBehaviour script in pending)
                {
                    if (script.started || !script.IsLive(true))
                        continue;
                    script.started = true;
                    Send(script, "Start");
                }
            }
        }

        private static void Broadcast(string message)
        {
            foreach (MonoBehaviour script in LiveScripts(true))
                if (script.started && script.IsLive(true))
                    Send(script, message);
        }

        // Awake (and OnEnable) for a script just added or copied into the scene; deferred during a scene build or
        // while the object is inactive.
        internal static void Awaken(MonoBehaviour script)
        {
            if (script.awoken || script.destroyed || script.gameObject.InPrefab || !script.gameObject.activeInHierarchy)
                return;
            if (building)
            {
                if (!deferredAwakes.Contains(script))
                    deferredAwakes.Add(script);
                return;
            }
            script.awoken = true;
            Changed();
            Send(script, "Awake");
            if (script.enabled && script.IsLive(false))
                Send(script, "OnEnable");
        }

        // Activation of a hierarchy: Awake for scripts never awoken, OnEnable for the others.
        internal static void Activated(GameObject gameObject)
        {
            foreach (MonoBehaviour script in gameObject.ScriptsInHierarchy())
            {
                if (!script.gameObject.activeInHierarchy)
                    continue;
                if (!script.awoken)
                    Awaken(script);
                else if (script.enabled)
                    Send(script, "OnEnable");
            }
        }

        internal static void Deactivated(GameObject gameObject, List<MonoBehaviour> wereActive)
        {
            foreach (MonoBehaviour script in wereActive)
            {
                foreach (Coroutine coroutine in coroutines)
                    if (coroutine.owner == script)
                        coroutine.done = true;
                if (script.awoken && script.enabled)
                    Send(script, "OnDisable");
            }
        }

        private static MethodInfo FindMessage(Type type, string name)
        {
            if (!messageCache.TryGetValue(type, out Dictionary<string, MethodInfo> methods))
                messageCache[type] = methods = new Dictionary<string, MethodInfo>();
            if (methods.TryGetValue(name, out MethodInfo found))
                return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1)
                    .OrderByDescending(m => m.GetParameters().Length)
                    .FirstOrDefault();
                if (found != null)
                    break;
            }
            methods[name] = found;
            return found;
        }

        // Calls the script's method of that name (private too); an exception is printed and the frame goes on.
        internal static void Send(MonoBehaviour script, string name, object argument = null)
        {
            MethodInfo method = FindMessage(script.GetType(), name);
            if (method == null)
                return;
            object[] arguments = method.GetParameters().Length == 1 ? new[] { argument } : null;
            try
            {
                object result = method.Invoke(script, arguments);
                if (result is IEnumerator routine)
                    script.StartCoroutine(routine);
            }
            catch (TargetInvocationException exception)
            {
                ReportException(exception.InnerException ?? exception, script, name);
            }
            catch (ArgumentException exception)
            {
                ReportException(exception, script, name);
            }
        }

        internal static void ReportException(Exception exception, object script, string method)
        {
            if (exception is TargetInvocationException && exception.InnerException != null)
                exception = exception.InnerException;
            Output?.Invoke("error: " + exception.GetType().Name + ": " + exception.Message + " at " + (script as Type ?? script.GetType()).Name + "." + method);
        }

        // ---- coroutines and Invoke timers ----

        private static void RunCoroutines()
        {
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutine.done)
                    continue;
                if (!coroutine.owner || !coroutine.owner.gameObject.activeInHierarchy)
                {
                    coroutine.done = true;
                    continue;
                }
                if (coroutine.lastFrame == Time.frameCount || !coroutine.Ready())
                    continue;
                coroutine.Advance();
            }
            coroutines.RemoveAll(c => c.done);
        }

        private static void RunTimers()
        {
            foreach (InvokeTimer timer in timers.ToList())
            {
                if (timer.cancelled)
                    continue;
                if (!timer.owner)
                {
                    timer.cancelled = true;
                    continue;
                }
                int guard = 0;
                while (!timer.cancelled && Time.time >= timer.nextTime - 0.0001f && guard++ < 100)
                {
                    if (timer.owner.gameObject.activeInHierarchy)
                        timer.owner.CallByName(timer.method);
                    if (timer.rate > 0f)
                        timer.nextTime += timer.rate;
                    else
                        timer.cancelled = true;
                }
            }
            timers.RemoveAll(t => t.cancelled);
        }

        // ---- destroys ----

        internal static void ScheduleDestroy(Object target, float delay)
        {
            if (target is null || target.destroyed)
                return;
            GameObject owner = target as GameObject ?? (target as Component)?.gameObject;
            if (owner != null && owner.InPrefab)
            {
                // Unity reports this message as an error; here it goes out as a log line.
                Output?.Invoke("log: Destroying assets is not permitted to avoid data loss.");
                return;
            }
            pendingDestroys.Add(new KeyValuePair<Object, float>(target, Time.time + delay));
        }

        private static void RunDestroys()
        {
            List<KeyValuePair<Object, float>> due = pendingDestroys.Where(p => p.Value <= Time.time + 0.0001f).ToList();
            pendingDestroys.RemoveAll(p => p.Value <= Time.time + 0.0001f);
            foreach (KeyValuePair<Object, float> entry in due)
                DestroyNow(entry.Key);
            objects.RemoveAll(o => o.destroyed);
        }

        internal static void DestroyNow(Object target)
        {
            if (target is null || target.destroyed)
                return;
            if (target is GameObject gameObject)
            {
                List<GameObject> hierarchy = gameObject.Hierarchy();
                foreach (GameObject part in hierarchy)
                {
                    bool wasActive = part.activeInHierarchy;
                    foreach (Component component in part.components.ToList())
                        DestroyComponent(component, wasActive);
                }
                foreach (GameObject part in hierarchy)
                    part.destroyed = true;
                Changed();
                gameObject.transform.DetachFromParent();
            }
            else if (target is Component component)
            {
                // Destroying a Transform is dropped here without output; Unity logs an error for
                // it.
                if (component is Transform)
                    return;
                DestroyComponent(component, component.gameObject.activeInHierarchy);
                component.gameObject.components.Remove(component);
                Changed();
            }
            else
                target.destroyed = true;
        }

        private static void DestroyComponent(Component component, bool wasActive)
        {
            if (component.destroyed)
                return;
            if (component is MonoBehaviour script && script.awoken)
            {
                if (wasActive && script.enabled)
                    Send(script, "OnDisable");
                Send(script, "OnDestroy");
            }
            component.destroyed = true;
            Changed();
        }

        // ---- scenes ----

        internal static void RequestScene(string name, LoadSceneMode mode, AsyncOperation operation)
        {
            if (operation == null)
                pendingSceneName = name;
            else
                asyncLoads.Add((name, mode, operation));
        }

        // At the end of a frame: a requested LoadScene switches; an asynchronous load rises 0.1 a frame up to 0.9 and
        // switches on the frame after.
        private static void RunPendingLoad()
        {
            // The switch here does not wait on allowSceneActivation, which in Unity holds a load
            // at 0.9; a load reaches 0.9 after nine frames and switches on the tenth.
            List<(string name, LoadSceneMode mode, AsyncOperation operation)> ready = asyncLoads.Where(l => l.operation.progress >= 0.89f).ToList();
            foreach ((string name, LoadSceneMode mode, AsyncOperation operation) load in asyncLoads)
                if (load.operation.progress < 0.89f)
                    load.operation.progress = (float)Math.Round(load.operation.progress + 0.1f, 1);
            asyncLoads.RemoveAll(l => ready.Contains(l));
            if (pendingSceneName != null)
            {
                string name = pendingSceneName;
                pendingSceneName = null;
                SwitchScene(name, LoadSceneMode.Single);
            }
            foreach ((string name, LoadSceneMode mode, AsyncOperation operation) load in ready)
            {
                SwitchScene(load.name, load.mode);
                load.operation.progress = 1f;
            }
        }

        private static void SwitchScene(string name, LoadSceneMode mode)
        {
            if (!scenes.TryGetValue(name, out Action build))
            {
                Output?.Invoke("log: Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject gameObject in objects.ToList())
                    if (!gameObject.destroyed && gameObject.transform.parent == null && !gameObject.isPrefab && !gameObject.keep)
                        DestroyNow(gameObject);
                objects.RemoveAll(o => o.destroyed);
                pendingDestroys.RemoveAll(p => p.Key.destroyed);
                activeSceneName = name;
            }
            building = true;
            try
            {
                build();
            }
            catch (Exception exception)
            {
                ReportException(exception, build.Target ?? build.Method.DeclaringType, build.Method.Name);
            }
            finally
            {
                building = false;
            }
            List<MonoBehaviour> awakes = deferredAwakes
                .OrderBy(s => objects.IndexOf(s.gameObject)).ThenBy(s => s.gameObject.components.IndexOf(s)).ToList();
            deferredAwakes.Clear();
            foreach (MonoBehaviour script in awakes)
                Awaken(script);
            SceneManager.FireSceneLoaded(new Scene(name), mode);
            // what Awake destroyed (a second singleton) goes before any Start
            RunDestroys();
        }

        // ---- mouse ----

        private static void SendMouseMessages()
        {
            SendPointerEvents();
            if (Input.GetMouseButtonDown(0))
            {
                mousePressed.Clear();
                Camera camera = Camera.main;
                if (camera == null)
                    return;
                Vector2 point = camera.ScreenToWorldPoint(Input.mousePosition);
                List<GameObject> hit = new List<GameObject>();
                // Every collider that holds the point gets OnMouseDown, not only the one Unity's
                // camera ray would hit first.
                foreach (Collider2D collider in Physics2D.LiveColliders())
                    if (collider.ContainsPoint(point) && !hit.Contains(collider.gameObject))
                        hit.Add(collider.gameObject);
                foreach (GameObject gameObject in hit)
                    foreach (Component component in gameObject.components.ToList())
                        if (component is MonoBehaviour script && script.IsLive(true))
                        {
                            mousePressed.Add(script);
                            Send(script, "OnMouseDown");
                        }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                foreach (MonoBehaviour script in mousePressed.ToList())
                    if (script.IsLive(true))
                        Send(script, "OnMouseUp");
                mousePressed.Clear();
            }
        }

        // The EventSystem's part for UI: a press goes to the pointer handlers whose RectTransform (sizeDelta pixels
        // around its position) holds the finger; the drags and the release go to the ones pressed.
        private static void SendPointerEvents()
        {
            PointerEventData data = new PointerEventData(null) { position = Input.mousePosition };
            if (Input.GetMouseButtonDown(0))
            {
                pointerPressed.Clear();
                // Every enabled handler whose rect holds the finger gets the press, with no choice
                // of the topmost one and no search up the parents for a handler as Unity's
                // EventSystem makes; pivot and anchors are ignored, the rect being centred on
                // position.
                foreach (MonoBehaviour script in LiveScripts(true))
                    if (script is IPointerDownHandler && script.transform is RectTransform rect
                        && Mathf.Abs(data.position.x - rect.position.x) <= rect.sizeDelta.x / 2
                        && Mathf.Abs(data.position.y - rect.position.y) <= rect.sizeDelta.y / 2)
                    {
                        pointerPressed.Add(script);
                        Send(script, "OnPointerDown", data);
                    }
            }
            else if (Input.GetMouseButton(0) && Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                foreach (MonoBehaviour script in pointerPressed.ToList())
                    if (script is IDragHandler && script.IsLive(true))
                        Send(script, "OnDrag", data);
            }
            else if (Input.GetMouseButtonUp(0))
            {
                foreach (MonoBehaviour script in pointerPressed.ToList())
                    if (script is IPointerUpHandler && script.IsLive(true))
                        Send(script, "OnPointerUp", data);
                pointerPressed.Clear();
            }
        }
    }
}
