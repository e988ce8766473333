// Stand-in for the Unity engine: rigidbodies, colliders, triggers and raycasts (no physics engine).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's rigidbodies, colliders and raycasts with no physics engine. Simulate
    /// gathers the enabled colliders and the rigidbodies of active scene objects. It moves each
    /// non-kinematic body by its accumulated force, any enabled ConstantForce and gravity over a
    /// fixed 0.02 step, then clears that force and torque. Bodies meet no other colliders, and one
    /// moving down is lifted back to y = 0. Trigger entries come from sweeping each body collider's
    /// axis-aligned bounds, and a shared set of the pairs touching in the previous step makes each
    /// entry fire once. Raycasts test the same bounds.
    /// </summary>
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public sealed class Rigidbody : Component
    {
        internal Vector3 force;
        internal Vector3 torque;

        public float mass { get; set; } = 1;
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }

        // ForceMode.Force: the next physics step adds force / mass * 0.02 to the velocity.
        public void AddForce(Vector3 force)
        {
            this.force += force;
        }

        public void AddTorque(Vector3 torque)
        {
            this.torque += torque;
        }

        internal override void OnCloned()
        {
            force = Vector3.zero;
            torque = Vector3.zero;
        }
    }

    public sealed class ConstantForce : Behaviour
    {
        public Vector3 force { get; set; }
    }

    public abstract class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        // Axis-aligned, in world space.
        public abstract Bounds bounds { get; }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds { get { return Physics.WorldBounds(transform, center, size); } }
    }

    public sealed class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
                return new Bounds(transform.TransformPoint(center), Vector3.one * (2 * r));
            }
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public struct ContactPoint
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
    }

    // Never sent: there are no collisions.
    public class Collision
    {
        public Collider collider { get; set; }
        public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
    }

    public static class Physics
    {
        internal const float Step = 0.02f;
        private const int IgnoreRaycastLayer = 2;

        private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);

        public static bool Raycast(Ray ray)
        {
            return RaycastAll(ray).Length > 0;
        }

        // The nearest hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            RaycastHit[] hits = RaycastAll(ray);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }

        // Every collider of an active object whose bounds the ray meets (triggers too; not the
        // Ignore Raycast layer), nearest first.
        public static RaycastHit[] RaycastAll(Ray ray)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Colliders())
            {
                float d;
                // The ray is tested against the world axis-aligned bounds, not the collider's
                // shape, so unlike Unity a rotated box or a sphere also reports hits in the
                // corners of its bounding box.
                if (c.gameObject.layer != IgnoreRaycastLayer && c.bounds.IntersectRay(ray, out d))
                {
                    hits.Add(new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) });
                }
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        internal static Bounds WorldBounds(Transform t, Vector3 center, Vector3 size)
        {
            Vector3 h = size * 0.5f;
            Bounds b = new Bounds(t.TransformPoint(center - h), Vector3.zero);
            for (int i = 1; i < 8; i++)
            {
                Vector3 corner = new Vector3((i & 1) != 0 ? h.x : -h.x, (i & 2) != 0 ? h.y : -h.y, (i & 4) != 0 ? h.z : -h.z);
                b.Encapsulate(t.TransformPoint(center + corner));
            }
            return b;
        }

        internal static void Reset()
        {
            gravity = new Vector3(0, -9.81f, 0);
            touching = new HashSet<(Collider, Collider)>();
        }

        private static List<Collider> Colliders()
        {
            List<Collider> found = new List<Collider>();
            foreach (GameObject go in Host.SceneObjects())
            {
                if (!go.active)
                {
                    continue;
                }
                foreach (Component c in go.components)
                {
                    if (c is Collider collider && collider.enabled)
                    {
                        found.Add(collider);
                    }
                }
            }
            return found;
        }

        // One physics step: moves the bodies, stops a falling body on the pitch (y = 0) and raises
        // OnTriggerEnter where a body's collider starts to overlap a trigger along its path.
        internal static void Simulate()
        {
            List<Collider> colliders = Colliders();
            List<Rigidbody> bodies = new List<Rigidbody>();
            foreach (GameObject go in Host.SceneObjects())
            {
                Rigidbody body = go.active ? go.GetComponent<Rigidbody>() : null;
                if (body != null)
                {
                    bodies.Add(body);
                }
            }
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
            foreach (Rigidbody body in bodies)
            {
                List<Collider> own = colliders.FindAll(c => c.gameObject == body.gameObject);
                Transform t = body.transform;
                Vector3 start = t.position;
                float bottomBefore = Bottom(own, t);
                if (!body.isKinematic)
                {
                    Move(body, ConstantForceOf(body));
                    if (body.velocity.y < 0 && bottomBefore >= -1e-4f)
                    {
                        float bottom = Bottom(own, t);
                        if (bottom < 0)
                        {
                            t.position += new Vector3(0, -bottom, 0);
                            body.velocity = Vector3.zero;
                            body.angularVelocity = Vector3.zero;
                        }
                    }
                }
                body.force = Vector3.zero;
                body.torque = Vector3.zero;
                Vector3 moved = t.position - start;
                foreach (Collider c in own)
                {
                    Bounds end = c.bounds;
                    Bounds begin = new Bounds(end.center - moved, end.size);
                    foreach (Collider trigger in colliders)
                    {
                        if (!trigger.isTrigger || trigger.gameObject == body.gameObject || !Overlaps(begin, moved, trigger.bounds))
                        {
                            continue;
                        }
                        now.Add((c, trigger));
                        if (!touching.Contains((c, trigger)))
                        {
                            entered.Add((c, trigger));
                        }
                    }
                }
            }
            touching = now;
            // Only OnTriggerEnter is sent, to both objects; unlike Unity, no OnTriggerStay or
            // OnTriggerExit is raised while a pair keeps touching or when it stops.
            foreach ((Collider c, Collider trigger) in entered)
            {
                Messages.Send(trigger.gameObject, "OnTriggerEnter", c);
                Messages.Send(c.gameObject, "OnTriggerEnter", trigger);
            }
        }

        private static ConstantForce ConstantForceOf(Rigidbody body)
        {
            ConstantForce cf = body.GetComponent<ConstantForce>();
            return cf != null && cf.enabled ? cf : null;
        }

        private static void Move(Rigidbody body, ConstantForce constant)
        {
            RigidbodyConstraints k = body.constraints;
            Vector3 v = body.velocity + body.force / body.mass * Step;
            if (constant != null)
            {
                v += constant.force / body.mass * Step;
            }
            if (body.useGravity)
            {
                v += gravity * Step;
            }
            v = new Vector3(Free(k, RigidbodyConstraints.FreezePositionX) ? v.x : 0, Free(k, RigidbodyConstraints.FreezePositionY) ? v.y : 0, Free(k, RigidbodyConstraints.FreezePositionZ) ? v.z : 0);
            // Torque is divided by mass, whereas Unity divides it by the inertia tensor, and no
            // drag or angular drag damps either velocity here.
            Vector3 w = body.angularVelocity + body.torque / body.mass * Step;
            w = new Vector3(Free(k, RigidbodyConstraints.FreezeRotationX) ? w.x : 0, Free(k, RigidbodyConstraints.FreezeRotationY) ? w.y : 0, Free(k, RigidbodyConstraints.FreezeRotationZ) ? w.z : 0);
            body.velocity = v;
            body.angularVelocity = w;
            Transform t = body.transform;
            t.position += v * Step;
            if (w != Vector3.zero)
            {
                t.rotation = Quaternion.AngleAxis(w.magnitude * Step * Mathf.Rad2Deg, w) * t.rotation;
            }
        }

        private static bool Free(RigidbodyConstraints constraints, RigidbodyConstraints axis)
        {
            return (constraints & axis) == 0;
        }

        private static float Bottom(List<Collider> own, Transform t)
        {
            if (own.Count == 0)
            {
                return t.position.y;
            }
            float bottom = float.PositiveInfinity;
            foreach (Collider c in own)
            {
                bottom = Mathf.Min(bottom, c.bounds.min.y);
            }
            return bottom;
        }

        // Whether a box moving by delta from begin touches target on the way.
        private static bool Overlaps(Bounds begin, Vector3 delta, Bounds target)
        {
            float length = delta.magnitude;
            if (length < 1e-6f)
            {
                return begin.Intersects(target);
            }
            Bounds grown = new Bounds(target.center, target.size + begin.size);
            float d;
            return grown.IntersectRay(new Ray(begin.center, delta), out d) && d <= length;
        }
    }
}
