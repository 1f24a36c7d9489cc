// Stand-in for the Unity engine: plain physics, no solver. Colliders take their bounds from the transform;
// when two colliders, one a trigger, come to overlap in a frame step, both objects get OnTriggerEnter.
// A Rigidbody moves its transform by its velocity and bounces back off a solid collider it would move into; Raycast tests a ray against the colliders' bounds; Camera maps the screen.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 min => center - size * 0.5f;
        public Vector3 max => center + size * 0.5f;
        public bool Intersects(Bounds b) =>
            min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
        public bool IntersectRay(Ray r, out float distance)
        {
            float t0 = 0, t1 = float.MaxValue;
            float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            distance = 0;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
                float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
                if (a > b) (a, b) = (b, a);
                t0 = Math.Max(t0, a); t1 = Math.Min(t1, b);
                if (t0 > t1) return false;
            }
            distance = t0;
            return true;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float d) => origin + direction * d;
    }

    public struct Plane
    {
        Vector3 normal; float distance;
        public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }
        public bool Raycast(Ray ray, out float enter)
        {
            float d = Vector3.Dot(ray.direction, normal);
            enter = 0;
            if (Math.Abs(d) < 1e-6f) return false;
            enter = -(Vector3.Dot(ray.origin, normal) + distance) / d;
            return enter > 0;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        protected virtual Vector3 LocalSize => Vector3.one;
        protected virtual Vector3 LocalCenter => Vector3.zero;
        /// <summary>
        /// Unity's bounds enclose the collider after rotation and size a sphere by its largest
        /// scale axis; here rotation is ignored and a sphere's box scales per axis.
        /// </summary>
        public Bounds bounds => new Bounds(transform.TransformPoint(LocalCenter), Abs(Vector3.Scale(transform.lossyScale, LocalSize)));
        static Vector3 Abs(Vector3 v) => new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
    }
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }
        protected override Vector3 LocalSize => size;
        protected override Vector3 LocalCenter => center;
    }
    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public Vector3 center { get; set; }
        protected override Vector3 LocalSize => Vector3.one * radius * 2;
        protected override Vector3 LocalCenter => center;
    }

    public enum ForceMode { Force, Impulse, VelocityChange, Acceleration }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
        /// <summary>
        /// False by default here; Unity starts a new Rigidbody with gravity on.
        /// </summary>
        public bool useGravity { get; set; }
        public bool freezeRotation { get; set; }
        public float drag { get; set; }
        public float angularDrag { get; set; }
        public float mass { get; set; } = 1f;
        public void AddForce(Vector3 f) => AddForce(f, ForceMode.Force);
        /// <summary>
        /// Changes velocity at once here; Unity applies the force during the next physics step.
        /// </summary>
        public void AddForce(Vector3 f, ForceMode mode) =>
            velocity += mode == ForceMode.Force ? f * Time.fixedDeltaTime / mass : mode == ForceMode.Impulse ? f / mass : mode == ForceMode.Acceleration ? f * Time.fixedDeltaTime : f;
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Step()
        {
            float dt = Time.deltaTime;
            var cols = Engine.AllComponents(typeof(Collider)).Cast<Collider>().Where(c => c.enabled).ToList();
            foreach (Rigidbody rb in Engine.AllComponents(typeof(Rigidbody)).ToList())
            {
                if (rb.isKinematic) continue;
                if (rb.useGravity) rb.velocity += new Vector3(0, -9.81f, 0) * dt;
                rb.velocity *= Math.Max(0, 1 - rb.drag * dt);
                var before = rb.transform.position;
                var own = rb.GetComponent<Collider>();
                var solids = own == null || own.isTrigger ? new List<Collider>() : cols.Where(c => !c.isTrigger && c.gameObject != rb.gameObject).ToList();
                var inside = solids.Where(c => c.bounds.Intersects(own.bounds)).ToList();
                rb.transform.position += rb.velocity * dt;
                // moving into a solid collider, or deeper into one that moved onto it: it stays where it was and bounces back at half its speed
                if (solids.Any(c => c.bounds.Intersects(own.bounds) && (!inside.Contains(c) || Vector3.Dot(rb.velocity, c.bounds.center - before) > 0))) { rb.transform.position = before; rb.velocity *= -0.5f; }
            }
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    // Unlike Unity, no Rigidbody is needed here, and only OnTriggerEnter is sent,
                    // never Stay, Exit or collision messages.
                    if ((!a.isTrigger && !b.isTrigger) || a.gameObject == b.gameObject || !a.bounds.Intersects(b.bounds)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Send(a, b); Send(b, a);
                }
            touching = now;
        }

        static void Send(Collider to, Collider other)
        {
            if (!to || !other) return;
            foreach (var m in to.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (m.enabled && to.gameObject.activeInHierarchy) Engine.CallMessage(m, "OnTriggerEnter", other);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) => Raycast(new Ray(origin, direction), out hit);
        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, float.MaxValue);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            float best = maxDistance; bool found = false;
            foreach (Collider c in Engine.AllComponents(typeof(Collider)))
                if (c.enabled && c.bounds.IntersectRay(ray, out float d) && d <= best)
                {
                    best = d; found = true;
                    hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) };
                }
            return found;
        }
    }

    // A perspective camera looking along its forward axis, 60 degrees high, over the Screen's size.
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
        public Ray ScreenPointToRay(Vector3 p)
        {
            float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), a = (float)Screen.width / Screen.height;
            float x = (p.x / Screen.width * 2 - 1) * h * a, y = (p.y / Screen.height * 2 - 1) * h;
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
        }
        /// <summary>
        /// p.z is taken along the ray here, but in Unity it is a depth along the camera's forward
        /// axis.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) => ScreenPointToRay(p).GetPoint(p.z);
    }
}
