// Stand-in for UnityEngine.Transform and RectTransform: position, rotation and scale of an object in its parent's
// space, world values computed through the parent chain (members the game uses).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; } = Vector3.zero;

        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            get => parentValue == null ? localPosition : parentValue.TransformPoint(localPosition);
            set => localPosition = parentValue == null ? value : parentValue.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentValue == null ? localRotation : parentValue.rotation * localRotation;
            set => localRotation = parentValue == null ? value : Inverse(parentValue.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        /// <summary>
        /// Scales multiply per axis down the parent chain, ignoring any rotation in between; Unity
        /// derives lossyScale from the world matrix, so under a rotated, non-uniformly scaled
        /// parent the two differ.
        /// </summary>
        public Vector3 lossyScale => parentValue == null ? localScale : Multiply(parentValue.lossyScale, localScale);

        public Vector3 up => rotation * Vector3.up;

        public Vector3 right => rotation * Vector3.right;

        public Vector3 forward => rotation * Vector3.forward;

        public Transform parent
        {
            get => parentValue;
            set => SetParent(value, true);
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.parentValue != null)
                    t = t.parentValue;
                return t;
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            DetachFromParent();
            if (p != null)
                AttachTo(p);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                localScale = parentValue == null ? worldScale : Divide(worldScale, parentValue.lossyScale);
            }
        }

        public void SetAsLastSibling()
        {
            // A root object keeps its place here, whereas Unity's SetAsLastSibling also moves a
            // root to the end of its scene's root objects.
            if (parentValue == null)
                return;
            parentValue.children.Remove(this);
            parentValue.children.Add(this);
        }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            Quaternion turn = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
                localRotation = Normalize(localRotation * turn);
            else
                rotation = Normalize(turn * rotation);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));

        public Vector3 TransformPoint(Vector3 point) => position + rotation * Multiply(lossyScale, point);

        public Vector3 InverseTransformPoint(Vector3 point) =>
            Divide(Inverse(rotation) * (point - position), lossyScale);

        internal void AttachTo(Transform p)
        {
            parentValue = p;
            p.children.Add(this);
            Host.Changed();
        }

        internal void DetachFromParent()
        {
            if (parentValue == null)
                return;
            parentValue.children.Remove(this);
            parentValue = null;
            Host.Changed();
        }

        private static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        private static Quaternion Normalize(Quaternion q)
        {
            float length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return length == 0f ? Quaternion.identity : new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
        }

        private static Vector3 Multiply(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

        private static Vector3 Divide(Vector3 a, Vector3 b) =>
            new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
    }

    public sealed class RectTransform : Transform
    {
        // The element's width and height in pixels (Unity's default for a new one).
        public Vector2 sizeDelta = new Vector2(100f, 100f);
    }
}
