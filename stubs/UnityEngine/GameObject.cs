// Stand-in for UnityEngine.GameObject: an object of the scene with its components (members the game uses).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Keeps an object's components in a list with its Transform first, and caches
    /// activeInHierarchy and InPrefab until Host.version moves, so changes of activity, tag or
    /// components here call Host.Changed. SetActive and AddComponent hand scripts to Host for
    /// Awake, OnEnable and OnDisable, and the static finds scan Host.objects in creation order.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool isPrefab;
        internal bool keep;
        private Transform transformValue;
        private string tagValue = "Untagged";
        // activeInHierarchy and InPrefab as of Host.version
        private int stateVersion = -1;
        private bool activeCached;
        private bool inPrefabCached;

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Host.Register(this);
        }

        public Transform transform => transformValue;

        public GameObject gameObject => this;

        public string tag
        {
            get => tagValue;
            // Any string is taken as a tag here, while Unity throws for a tag not defined in its
            // tag manager.
            set
            {
                tagValue = value;
                Host.Changed();
            }
        }

        public int layer { get; set; }

        public bool activeSelf => activeSelfValue;

        public bool activeInHierarchy
        {
            get
            {
                RefreshState();
                return activeCached;
            }
        }

        // The object or one of its parents is a prefab made by the host: outside the scene.
        internal bool InPrefab
        {
            get
            {
                RefreshState();
                return inPrefabCached;
            }
        }

        private void RefreshState()
        {
            if (stateVersion == Host.version)
                return;
            Transform parent = transformValue.parentValue;
            activeCached = activeSelfValue && (parent == null || parent.gameObject.activeInHierarchy);
            inPrefabCached = parent == null ? isPrefab : parent.gameObject.InPrefab;
            stateVersion = Host.version;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelfValue)
                return;
            if (!value)
            {
                List<MonoBehaviour> wereActive = activeInHierarchy && !InPrefab
                    ? ScriptsInHierarchy().Where(s => s.gameObject.activeInHierarchy).ToList()
                    : new List<MonoBehaviour>();
                activeSelfValue = false;
                Host.Changed();
                Host.Deactivated(this, wereActive);
            }
            else
            {
                activeSelfValue = true;
                Host.Changed();
                if (activeInHierarchy && !InPrefab && !destroyed)
                    Host.Activated(this);
            }
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            foreach (Component component in components)
                if (!component.destroyed && type.IsInstanceOfType(component))
                    return component;
            return null;
        }

        public T GetComponentInChildren<T>() => (T)(object)GetComponentInChildren(typeof(T));

        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);

        public Component GetComponentInChildren(Type type, bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy)
                return null;
            Component found = GetComponent(type);
            if (found != null)
                return found;
            foreach (Transform child in transformValue.children)
            {
                found = child.gameObject.GetComponentInChildren(type, includeInactive);
                if (found != null)
                    return found;
            }
            return null;
        }

        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transformValue; t != null; t = t.parentValue)
            {
                Component found = t.gameObject.GetComponent(type);
                if (found != null)
                    return found;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // Outside a scene build, a scene object's new script gets Awake/OnEnable at once.
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform))
            {
                if (!(transformValue is RectTransform))
                    ReplaceTransform(new RectTransform());
                return transformValue;
            }
            Component component = (Component)Activator.CreateInstance(componentType, true);
            Attach(component);
            foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.m_Type0) == null)
                    AddComponent(required.m_Type0);
            if (component is MonoBehaviour script)
                Host.Awaken(script);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObjectValue = this;
            Host.Changed();
            if (component is Transform transform)
            {
                transformValue = transform;
                components.Insert(0, component);
            }
            else
                components.Add(component);
        }

        private void ReplaceTransform(Transform replacement)
        {
            Transform old = transformValue;
            replacement.localPosition = old.localPosition;
            replacement.localRotation = old.localRotation;
            replacement.localScale = old.localScale;
            components.Remove(old);
            Attach(replacement);
            foreach (Transform child in old.children.ToList())
                child.AttachTo(replacement);
            Transform parent = old.parentValue;
            if (parent != null)
            {
                int index = parent.children.IndexOf(old);
                parent.children[index] = replacement;
                replacement.parentValue = parent;
            }
            old.destroyed = true;
        }

        // This object and its descendants, parents first.
        internal List<GameObject> Hierarchy()
        {
            List<GameObject> list = new List<GameObject> { this };
            foreach (Transform child in transformValue.children)
                list.AddRange(child.gameObject.Hierarchy());
            return list;
        }

        internal List<MonoBehaviour> ScriptsInHierarchy() =>
            Hierarchy().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => !s.destroyed).ToList();

        // Active scene objects only, exact name.
        public static GameObject Find(string name) =>
            Host.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy && !o.InPrefab);

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Host.objects.FirstOrDefault(o => !o.destroyed && o.tag == tag && o.activeInHierarchy && !o.InPrefab);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Host.objects.Where(o => !o.destroyed && o.tag == tag && o.activeInHierarchy && !o.InPrefab).ToArray();
    }
}
