// Stand-in for UnityEngine.Object: the base of every engine object (members the game uses). A destroyed object
// equals null and converts to false; Instantiate copies a whole hierarchy as Unity's serializer does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName = "";

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        internal virtual bool Alive => !destroyed;

        public static implicit operator bool(Object exists) => exists is not null && exists.Alive;

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || !x.Alive;
            bool yNull = y is null || !y.Alive;
            if (xNull || yNull)
                return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public override bool Equals(object other) => other is Object o ? this == o : other is null && !Alive;

        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

        public override string ToString() => name + " (" + GetType().FullName + ")";

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj) => Host.ScheduleDestroy(obj, 0f);

        // Takes effect after t seconds of game time.
        public static void Destroy(Object obj, float t) => Host.ScheduleDestroy(obj, t);

        /// <summary>
        /// Marks the root of the given object's hierarchy, so a child or a child's component keeps
        /// its whole root here; Unity applies this only to root objects and warns for others.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? (target as Component)?.gameObject;
            if (gameObject != null)
                gameObject.transform.root.gameObject.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, null);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)Clone(original, position, rotation);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject gameObject in Host.objects)
            {
                if (gameObject.destroyed || gameObject.InPrefab || !gameObject.activeInHierarchy)
                    continue;
                if (type.IsInstanceOfType(gameObject))
                    return gameObject;
                foreach (Component component in gameObject.components)
                    if (!component.destroyed && type.IsInstanceOfType(component))
                        return component;
            }
            return null;
        }

        // ---- copying ----

        private static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyHierarchy(source, map);
            Host.Changed();
            // A Transform or RectTransform gets only its local position, rotation and scale, from
            // CopyHierarchy, and no other state it holds is copied here; Unity copies a
            // component's whole state.
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
                if (pair.Key is Component component && !(component is Transform))
                    CopyFields(component, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue)
                copy.transform.position = position.Value;
            if (rotation.HasValue)
                copy.transform.rotation = rotation.Value;
            if (!copy.InPrefab)
                foreach (MonoBehaviour script in copy.ScriptsInHierarchy())
                    Host.Awaken(script);
            return map[original];
        }

        private static GameObject CopyHierarchy(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeSelfValue = source.activeSelfValue;
            map[source] = copy;
            if (source.transform is RectTransform && !(copy.transform is RectTransform))
                copy.AddComponent<RectTransform>();
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            map[source.transform] = copy.transform;
            foreach (Component component in source.components)
            {
                if (component is Transform || component.destroyed)
                    continue;
                Component created = (Component)Activator.CreateInstance(component.GetType(), true);
                copy.Attach(created);
                map[component] = created;
            }
            foreach (Transform child in source.transform.children.ToList())
            {
                GameObject childCopy = CopyHierarchy(child.gameObject, map);
                childCopy.transform.AttachTo(copy.transform);
            }
            return copy;
        }

        // Scripts: public and [SerializeField] fields of serializable types; engine components: all their state.
        private static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
        {
            for (Type type = source.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
            {
                if (type == typeof(MonoBehaviour) || type == typeof(Transform) || type == typeof(RectTransform))
                    continue;
                bool engine = type.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!engine && !IsSerialized(field))
                        continue;
                    field.SetValue(copy, CopyValue(field.GetValue(source), map, engine, 0));
                }
            }
        }

        private static bool IsSerialized(FieldInfo field)
        {
            if (field.IsInitOnly || field.IsLiteral || (field.Attributes & FieldAttributes.NotSerialized) != 0)
                return false;
            if (!field.IsPublic && !field.IsDefined(typeof(SerializeField), true))
                return false;
            return IsSerializableType(field.FieldType);
        }

        private static bool IsSerializableType(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type))
                return true;
            if (type.IsArray)
                return type.GetArrayRank() == 1 && IsSerializableType(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return IsSerializableType(type.GetGenericArguments()[0]);
            if (type.Assembly == typeof(Object).Assembly)
                return type.IsValueType;
            if (type.Namespace != null && type.Namespace.StartsWith("System"))
                return false;
            return (type.Attributes & TypeAttributes.Serializable) != 0 && !type.IsGenericType && !typeof(Delegate).IsAssignableFrom(type);
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map, bool engine, int depth)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum || value is Delegate)
                return value;
            if (value is Object reference)
                return map.TryGetValue(reference, out Object mapped) ? mapped : reference;
            if (depth > 8)
                return value;
            if (value is Array array)
            {
                Array copied = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    copied.SetValue(CopyValue(array.GetValue(i), map, engine, depth + 1), i);
                return copied;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copied = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                    copied.Add(CopyValue(item, map, engine, depth + 1));
                return copied;
            }
            if (type.IsValueType && type.Assembly == typeof(Object).Assembly)
                return value;
            if (type.Namespace != null && type.Namespace.StartsWith("System"))
                return value;
            // a serializable class or struct of the game, or an engine component's inner state: field by field
            object clone = RuntimeHelpers.GetUninitializedObject(type);
            // Every field of a nested game class or struct is copied, private and unserialized
            // ones too, into an object built without running its constructor; Unity's serializer
            // copies only the serialized fields of such a class.
            for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    field.SetValue(clone, CopyValue(field.GetValue(value), map, engine, depth + 1));
            return clone;
        }
    }
}
