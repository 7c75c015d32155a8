// Stand-in for Unity's physics: Physics2D, Rigidbody2D, the 2D colliders, Collision2D, ContactPoint2D, LayerMask,
// and the 3D Rigidbody, Physics and RaycastHit. Bodies integrate their velocity each fixed step; a plain overlap test
// (circles, boxes turned with their object, edge segments) sends the trigger and collision messages. No separation is
// computed; a body touching a static collider (one with no body) only loses the part of its velocity that goes into it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics2D
    {
        private static readonly bool[,] ignoredLayers = new bool[32, 32];
        // touching pairs of the last step (first collider created first) and whether the pair is a trigger one
        private static Dictionary<(Collider2D, Collider2D), bool> touching = new Dictionary<(Collider2D, Collider2D), bool>();
        /// <summary>
        /// Fixed here; Unity's Physics2D.gravity has the same default but can be changed in the
        /// project settings or from code.
        /// </summary>
        internal static readonly Vector2 gravity = new Vector2(0f, -9.81f);

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            ignoredLayers[layer1, layer2] = ignore;
            ignoredLayers[layer2, layer1] = ignore;
        }

        internal static void Reset()
        {
            Array.Clear(ignoredLayers);
            touching.Clear();
        }

        private static List<T> LiveComponents<T>() where T : Component => Host.LiveComponents().OfType<T>().ToList();

        internal static List<Collider2D> LiveColliders() => LiveComponents<Collider2D>().Where(c => c.enabled).ToList();

        // One fixed step: move the bodies, then send the contact messages.
        internal static void Simulate(float step)
        {
            foreach (Rigidbody2D body in LiveComponents<Rigidbody2D>())
                body.Integrate(step);
            foreach (Rigidbody body in LiveComponents<Rigidbody>())
                body.Integrate(step);

            List<Collider2D> colliders = LiveColliders();
            foreach (Collider2D collider in colliders)
                collider.Prepare();
            Dictionary<(Collider2D, Collider2D), bool> now = new Dictionary<(Collider2D, Collider2D), bool>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D bodyA = a.body, bodyB = b.body;
                    if (bodyA == null && bodyB == null || bodyA != null && bodyA == bodyB)
                        continue;
                    if (ignoredLayers[a.gameObject.layer, b.gameObject.layer] || !a.Overlaps(b))
                        continue;
                    now[(a, b)] = a.isTrigger || b.isTrigger;
                }

            Dictionary<(Collider2D, Collider2D), bool> before = touching;
            touching = now;
            foreach (KeyValuePair<(Collider2D, Collider2D), bool> pair in now)
            {
                (Collider2D a, Collider2D b) = pair.Key;
                if (!a.Alive || !b.Alive)
                    continue;
                bool stay = before.ContainsKey(pair.Key);
                if (pair.Value)
                {
                    string message = stay ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    Send(a, message, b);
                    Send(b, message, a);
                }
                else
                {
                    string message = stay ? "OnCollisionStay2D" : "OnCollisionEnter2D";
                    Vector2 pointOnB = b.SurfacePoint(a.center), pointOnA = a.SurfacePoint(b.center);
                    Stop(a, b, pointOnB);
                    Stop(b, a, pointOnA);
                    Send(a, message, new Collision2D(b, pointOnB));
                    Send(b, message, new Collision2D(a, pointOnA));
                }
            }
            foreach (KeyValuePair<(Collider2D, Collider2D), bool> pair in before)
            {
                (Collider2D a, Collider2D b) = pair.Key;
                // A pair with a destroyed or inactive side gets no OnTriggerExit2D here; Unity
                // sends the exit when a collider is disabled, unless Physics2D.callbacksOnDisable
                // is turned off.
                if (now.ContainsKey(pair.Key) || !a.Alive || !b.Alive || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy)
                    continue;
                // Only trigger pairs get an exit message. OnCollisionExit2D, which Unity sends
                // when a collision contact ends, is never sent here.
                if (pair.Value)
                {
                    Send(a, "OnTriggerExit2D", b);
                    Send(b, "OnTriggerExit2D", a);
                }
            }
        }

        // The solver against a static collider, with no bounce: the part of the body's velocity that goes into it
        // (toward the contact point on its surface) is taken away, the part along it stays.
        private static void Stop(Collider2D moving, Collider2D other, Vector2 point)
        {
            if (moving.body == null || other.body != null)
                return;
            Vector2 normal = (moving.center - point).normalized;
            float into = Vector2.Dot(moving.body.velocity, normal);
            if (into < 0f)
                moving.body.velocity -= normal * into;
        }

        // To the scripts of the collider's object and, if the body sits on a parent, of the body's object. As in
        // Unity, disabled scripts get them too.
        private static void Send(Collider2D receiver, string message, object argument)
        {
            List<GameObject> targets = new List<GameObject> { receiver.gameObject };
            Rigidbody2D body = receiver.attachedRigidbody;
            if (body != null && body.gameObject != receiver.gameObject)
                targets.Add(body.gameObject);
            foreach (GameObject target in targets)
                foreach (Component component in target.components.ToList())
                    if (component is MonoBehaviour script && script.IsLive(false))
                        Host.Send(script, message, argument);
        }
    }

    public sealed class Rigidbody2D : Component
    {
        private Vector2 force;
        private float torque;

        public Vector2 velocity { get; set; }

        // Degrees per second about z.
        public float angularVelocity { get; set; }

        public float gravityScale { get; set; } = 1f;

        public float mass { get; set; } = 1f;

        public RigidbodyConstraints2D constraints { get; set; }

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (mode == ForceMode2D.Impulse)
                velocity += force / mass;
            else
                this.force += force;
        }

        public void AddForceAtPosition(Vector2 force, Vector2 position, ForceMode2D mode = ForceMode2D.Force)
        {
            AddForce(force, mode);
            Vector2 arm = position - this.position;
            AddTorque(arm.x * force.y - arm.y * force.x, mode);
        }

        /// <summary>
        /// Torque and angular impulses are divided by the mass here, both here and in Integrate.
        /// Unity divides them by the body's rotational inertia, which depends on its colliders'
        /// shapes as well as its mass.
        /// </summary>
        public void AddTorque(float torque, ForceMode2D mode = ForceMode2D.Force)
        {
            if (mode == ForceMode2D.Impulse)
                angularVelocity += torque / mass * Mathf.Rad2Deg;
            else
                this.torque += torque;
        }

        internal void Integrate(float step)
        {
            // Unity's flags: FreezePositionX 1, FreezePositionY 2, FreezeRotation 4 (FreezeAll is all three).
            int frozen = (int)constraints;
            velocity += (Physics2D.gravity * gravityScale + force / mass) * step;
            angularVelocity += torque / mass * Mathf.Rad2Deg * step;
            force = Vector2.zero;
            torque = 0f;
            if ((frozen & 1) != 0)
                velocity = new Vector2(0f, velocity.y);
            if ((frozen & 2) != 0)
                velocity = new Vector2(velocity.x, 0f);
            if ((frozen & 4) != 0)
                angularVelocity = 0f;
            if (velocity != Vector2.zero)
                position += velocity * step;
            // The spin never slows by itself because no angular drag is applied; a Unity
            // Rigidbody2D has an angular drag of 0.05 by default.
            if (angularVelocity != 0f)
                transform.Rotate(new Vector3(0f, 0f, angularVelocity * step), Space.World);
        }
    }

    public class Collider2D : Behaviour
    {
        // A little thickness for edges and for points.
        internal const float EdgeRadius = 0.01f;

        // The world shape, taken once per step by Prepare(): a circle (center, radius), a box (center, its turned axes
        // right and up, half its size along them) or the segments between points; bounding box in low/high.
        internal Vector2 center;
        internal float worldRadius;
        internal Vector2 right;
        internal Vector2 up;
        internal Vector2 half;
        internal Vector2 low;
        internal Vector2 high;
        internal List<Vector2> worldPoints;
        internal Rigidbody2D body;

        public bool isTrigger { get; set; }

        // The body on this object or its nearest parent.
        internal Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody2D found = t.gameObject.GetComponent<Rigidbody2D>();
                    if (found != null)
                        return found;
                }
                return null;
            }
        }

        internal void Prepare()
        {
            body = attachedRigidbody;
            center = transform.position;
            Vector3 scale = transform.lossyScale;
            worldPoints = null;
            if (this is CircleCollider2D circle)
            {
                worldRadius = circle.radius * Math.Max(Math.Abs(scale.x), Math.Abs(scale.y));
                low = center - new Vector2(worldRadius, worldRadius);
                high = center + new Vector2(worldRadius, worldRadius);
            }
            else if (this is BoxCollider2D box)
            {
                half = new Vector2(Math.Abs(box.size.x * scale.x), Math.Abs(box.size.y * scale.y)) / 2f;
                right = transform.right;
                up = transform.up;
                Vector2 reach = new Vector2(Math.Abs(right.x) * half.x + Math.Abs(up.x) * half.y, Math.Abs(right.y) * half.x + Math.Abs(up.y) * half.y);
                low = center - reach;
                high = center + reach;
            }
            else if (this is EdgeCollider2D edge)
            {
                worldPoints = edge.points.Select(p => (Vector2)transform.TransformPoint(p)).ToList();
                low = new Vector2(worldPoints.Min(p => p.x) - EdgeRadius, worldPoints.Min(p => p.y) - EdgeRadius);
                high = new Vector2(worldPoints.Max(p => p.x) + EdgeRadius, worldPoints.Max(p => p.y) + EdgeRadius);
            }
        }

        // Both prepared.
        internal bool Overlaps(Collider2D other)
        {
            if (low.x > other.high.x || other.low.x > high.x || low.y > other.high.y || other.low.y > high.y)
                return false;
            if (this is EdgeCollider2D && other is EdgeCollider2D)
                return false;
            if (other is EdgeCollider2D)
                return other.Overlaps(this);
            if (this is EdgeCollider2D)
            {
                for (int i = 0; i + 1 < worldPoints.Count; i++)
                    if (other.TouchesSegment(worldPoints[i], worldPoints[i + 1], EdgeRadius))
                        return true;
                return false;
            }
            if (this is CircleCollider2D)
                return other.DistanceTo(center) <= worldRadius + (other is CircleCollider2D ? other.worldRadius : 0f);
            if (other is CircleCollider2D)
                return DistanceTo(other.center) <= other.worldRadius;
            // Two turned boxes count as touching whenever their axis-aligned bounds overlap, even
            // when there is a gap between the boxes themselves; Unity tests the boxes' actual
            // shapes.
            return true; // two boxes whose bounds overlap
        }

        internal bool ContainsPoint(Vector2 point)
        {
            Prepare();
            if (this is EdgeCollider2D)
            {
                for (int i = 0; i + 1 < worldPoints.Count; i++)
                    if (SegmentDistance(point, worldPoints[i], worldPoints[i + 1]) <= EdgeRadius)
                        return true;
                return false;
            }
            return DistanceTo(point) <= (this is CircleCollider2D ? worldRadius : 0f);
        }

        // Distance from the point to this shape's area (0 inside): boxes, and circles' centres.
        private float DistanceTo(Vector2 point)
        {
            if (this is BoxCollider2D)
            {
                Vector2 local = Local(point);
                float dx = Math.Max(Math.Abs(local.x) - half.x, 0f);
                float dy = Math.Max(Math.Abs(local.y) - half.y, 0f);
                return (float)Math.Sqrt(dx * dx + dy * dy);
            }
            return Vector2.Distance(center, point);
        }

        // A box's own coordinates of a world point (along right and up, from the centre).
        private Vector2 Local(Vector2 point) => new Vector2(Vector2.Dot(point - center, right), Vector2.Dot(point - center, up));

        // The point of this shape's outline nearest to a world point (prepared).
        internal Vector2 SurfacePoint(Vector2 point)
        {
            if (this is CircleCollider2D)
                return center + (point - center).normalized * worldRadius;
            if (this is EdgeCollider2D)
            {
                Vector2 nearest = worldPoints[0];
                for (int i = 0; i + 1 < worldPoints.Count; i++)
                {
                    Vector2 candidate = SegmentPoint(point, worldPoints[i], worldPoints[i + 1]);
                    if (Vector2.Distance(point, candidate) < Vector2.Distance(point, nearest))
                        nearest = candidate;
                }
                return nearest;
            }
            Vector2 local = Local(point);
            Vector2 onBox = new Vector2(Math.Clamp(local.x, -half.x, half.x), Math.Clamp(local.y, -half.y, half.y));
            if (onBox == local) // inside: out through the nearest side
            {
                if (half.x - Math.Abs(local.x) < half.y - Math.Abs(local.y))
                    onBox.x = local.x < 0f ? -half.x : half.x;
                else
                    onBox.y = local.y < 0f ? -half.y : half.y;
            }
            return center + right * onBox.x + up * onBox.y;
        }

        private bool TouchesSegment(Vector2 from, Vector2 to, float radius)
        {
            if (this is CircleCollider2D)
                return SegmentDistance(center, from, to) <= worldRadius + radius;
            if (this is BoxCollider2D)
            {
                Vector2 max = half + new Vector2(radius, radius);
                Vector2 min = -max;
                // clip the segment, in the box's own coordinates, against the box's slabs
                float enter = 0f, leave = 1f;
                from = Local(from);
                Vector2 direction = Local(to) - from;
                float[] starts = { from.x, from.y }, deltas = { direction.x, direction.y };
                float[] lows = { min.x, min.y }, highs = { max.x, max.y };
                for (int axis = 0; axis < 2; axis++)
                {
                    if (Math.Abs(deltas[axis]) < 1e-9f)
                    {
                        if (starts[axis] < lows[axis] || starts[axis] > highs[axis])
                            return false;
                        continue;
                    }
                    float t1 = (lows[axis] - starts[axis]) / deltas[axis];
                    float t2 = (highs[axis] - starts[axis]) / deltas[axis];
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    leave = Math.Min(leave, Math.Max(t1, t2));
                    if (enter > leave)
                        return false;
                }
                return true;
            }
            return false;
        }

        private static float SegmentDistance(Vector2 point, Vector2 from, Vector2 to) => Vector2.Distance(point, SegmentPoint(point, from, to));

        private static Vector2 SegmentPoint(Vector2 point, Vector2 from, Vector2 to)
        {
            Vector2 segment = to - from;
            float length = segment.sqrMagnitude;
            float t = length == 0f ? 0f : Math.Clamp(Vector2.Dot(point - from, segment) / length, 0f, 1f);
            return from + segment * t;
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }

    public sealed class EdgeCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };
    }

    // What a script's OnCollisionEnter2D/Stay2D gets: the other side of the contact.
    public class Collision2D
    {
        internal Collision2D(Collider2D other, Vector2 point)
        {
            collider = other;
            rigidbody = other.attachedRigidbody;
            // There is always one contact point: the point of the other collider's outline nearest
            // to this collider's centre. Unity reports the contact points of the actual manifold,
            // and there can be two.
            contacts = new[] { new ContactPoint2D(point) };
        }

        public Collider2D collider { get; }

        public Rigidbody2D rigidbody { get; }

        public GameObject gameObject => rigidbody != null ? rigidbody.gameObject : collider.gameObject;

        public Transform transform => gameObject.transform;

        public ContactPoint2D[] contacts { get; }
    }

    public struct ContactPoint2D
    {
        internal ContactPoint2D(Vector2 point)
        {
            this.point = point;
        }

        public Vector2 point { get; }
    }

    public struct LayerMask
    {
        // Unity's built-in layers and the project's own (meteor_flame at 7, linha_ataque next).
        private static readonly List<string> layerNames = new List<string>
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "meteor_flame", "linha_ataque",
        };

        public static int NameToLayer(string layerName)
        {
            return string.IsNullOrEmpty(layerName) ? -1 : layerNames.IndexOf(layerName);
        }
    }

    public sealed class Rigidbody : Component
    {
        private Vector3 acceleration;

        public Vector3 velocity { get; set; }

        public bool useGravity { get; set; } = true;

        // The body's mass is 1: Force and Acceleration act alike, as do Impulse and VelocityChange.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (mode == ForceMode.Force || mode == ForceMode.Acceleration)
                acceleration += force;
            else
                velocity += force;
        }

        internal void Integrate(float step)
        {
            velocity += ((useGravity ? new Vector3(0f, -9.81f, 0f) : Vector3.zero) + acceleration) * step;
            acceleration = Vector3.zero;
            transform.position += velocity * step;
        }
    }

    public static class Physics
    {
        // No 3D colliders exist, so the ray hits nothing.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            return false;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }

        public Transform transform { get; set; }
    }
}
