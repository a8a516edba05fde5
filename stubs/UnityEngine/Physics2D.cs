// Stand-in for Unity's 2D physics: BoxCollider2D and EdgeCollider2D in world space (box rotation is taken
// as its world bounding box), queries with layer masks, Rigidbody2D velocity/force/gravity integrated in the
// fixed step, and OnTrigger*2D / OnCollision*2D messages for overlapping pairs. Bodies do not push each other.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D { Force = 0, Impulse = 1 }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        /// <summary>The Rigidbody2D on this object or its nearest parent.</summary>
        public Rigidbody2D attachedRigidbody
        {
            get { return m_GameObject == null ? null : m_GameObject.GetComponentInParent<Rigidbody2D>(); }
        }
        public Bounds bounds
        {
            get
            {
                Vector2 min, max;
                GetAabb(out min, out max);
                Bounds b = new Bounds();
                b.SetMinMax(new Vector3(min.x, min.y, transform.position.z), new Vector3(max.x, max.y, transform.position.z));
                return b;
            }
        }

        internal virtual void GetAabb(out Vector2 min, out Vector2 max) { min = max = (Vector2)transform.position; }
        /// <summary>World-space segments (edges) or null for an area shape.</summary>
        internal virtual Vector2[] WorldPoints() { return null; }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        Vector2 m_Center;
        Vector2 m_Size = new Vector2(1, 1);

        /// <summary>Unity 4 name of the offset.</summary>
        public Vector2 center { get { return m_Center; } set { m_Center = value; } }
        public Vector2 offset { get { return m_Center; } set { m_Center = value; } }
        public Vector2 size { get { return m_Size; } set { m_Size = value; } }

        internal override void GetAabb(out Vector2 min, out Vector2 max)
        {
            Transform t = transform;
            Vector2 h = m_Size * 0.5f;
            min = new Vector2(float.MaxValue, float.MaxValue);
            max = new Vector2(float.MinValue, float.MinValue);
            for (int i = 0; i < 4; i++)
            {
                Vector3 p = t.TransformPoint(new Vector3(m_Center.x + (i % 2 == 0 ? -h.x : h.x), m_Center.y + (i < 2 ? -h.y : h.y), 0));
                min = new Vector2(Math.Min(min.x, p.x), Math.Min(min.y, p.y));
                max = new Vector2(Math.Max(max.x, p.x), Math.Max(max.y, p.y));
            }
        }
    }

    public sealed class EdgeCollider2D : Collider2D
    {
        Vector2[] m_Points = { new Vector2(-0.5f, 0), new Vector2(0.5f, 0) };

        public Vector2[] points { get { return (Vector2[])m_Points.Clone(); } set { m_Points = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }

        internal override Vector2[] WorldPoints()
        {
            Transform t = transform;
            return Array.ConvertAll(m_Points, p => (Vector2)t.TransformPoint(p));
        }

        internal override void GetAabb(out Vector2 min, out Vector2 max)
        {
            Vector2[] w = WorldPoints();
            if (w.Length == 0) { base.GetAabb(out min, out max); return; }
            min = max = w[0];
            foreach (Vector2 p in w)
            {
                min = new Vector2(Math.Min(min.x, p.x), Math.Min(min.y, p.y));
                max = new Vector2(Math.Max(max.x, p.x), Math.Max(max.y, p.y));
            }
        }
    }

    public sealed class Rigidbody2D : Component
    {
        Vector2 m_Velocity;
        Vector2 m_Force;
        float m_Mass = 1f;

        /// <summary>A property: the tween library sets it by reflection.</summary>
        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        public float mass { get { return m_Mass; } set { m_Mass = value > 0 ? value : 1e-4f; } }
        public float gravityScale = 1f;
        public float drag;
        public bool isKinematic;

        public Vector2 position
        {
            get { return transform.position; }
            // Setting this moves the transform at once, while Unity's Rigidbody2D.position setter
            // moves the body and updates the transform only after the next physics step.
            set { Vector3 p = transform.position; transform.position = new Vector3(value.x, value.y, p.z); }
        }

        public void AddForce(Vector2 force) { AddForce(force, ForceMode2D.Force); }
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            if (mode == ForceMode2D.Impulse) m_Velocity += force / m_Mass;
            else m_Force += force;
        }

        internal void Integrate(float dt)
        {
            // A kinematic body is skipped whole here, so even its velocity does not move it, while
            // in Unity a kinematic Rigidbody2D ignores gravity and forces but still moves by its
            // velocity.
            if (!isKinematic)
            {
                m_Velocity += (Physics2D.gravity * gravityScale + m_Force / m_Mass) * dt;
                if (drag > 0) m_Velocity *= 1f / (1f + drag * dt);
                if (m_Velocity.x != 0 || m_Velocity.y != 0) position = position + m_Velocity * dt;
            }
            m_Force = Vector2.zero;
        }
    }

    public class Collision2D
    {
        internal Collider2D m_Collider;

        public Collider2D collider { get { return m_Collider; } }
        public GameObject gameObject { get { return m_Collider == null ? null : m_Collider.gameObject; } }
        public Transform transform { get { return m_Collider == null ? null : m_Collider.transform; } }
        public Rigidbody2D rigidbody { get { return m_Collider == null ? null : m_Collider.attachedRigidbody; } }
        public Vector2 relativeVelocity { get; internal set; }
    }

    /// <summary>A miss is default(RaycastHit2D): no collider, distance 0, point (0,0).</summary>
    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Vector2 normal { get; internal set; }
        public float distance { get; internal set; }
        public float fraction { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public Rigidbody2D rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }

        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        public static Vector2 gravity = new Vector2(0, -9.81f);
        public static bool queriesHitTriggers = true;

        // ---- queries ----

        public static Collider2D[] OverlapAreaAll(Vector2 pointA, Vector2 pointB) { return OverlapAreaAll(pointA, pointB, DefaultRaycastLayers); }
        public static Collider2D[] OverlapAreaAll(Vector2 pointA, Vector2 pointB, int layerMask)
        {
            Vector2 min = new Vector2(Math.Min(pointA.x, pointB.x), Math.Min(pointA.y, pointB.y));
            Vector2 max = new Vector2(Math.Max(pointA.x, pointB.x), Math.Max(pointA.y, pointB.y));
            List<Collider2D> r = new List<Collider2D>();
            foreach (Collider2D c in Colliders(layerMask))
                if (Overlaps(c, min, max)) r.Add(c);
            return r.ToArray();
        }

        public static Collider2D[] OverlapPointAll(Vector2 point) { return OverlapAreaAll(point, point); }
        public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask) { return OverlapAreaAll(point, point, layerMask); }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return Raycast(origin, direction, float.PositiveInfinity, DefaultRaycastLayers); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) { return Raycast(origin, direction, distance, DefaultRaycastLayers); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            RaycastHit2D[] all = RaycastAll(origin, direction, distance, layerMask);
            return all.Length > 0 ? all[0] : default(RaycastHit2D);
        }
        /// <summary>Hits sorted by distance; a ray starting inside a box hits it at distance 0.</summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            direction.Normalize();
            if (float.IsInfinity(distance)) distance = 1e7f;
            Vector2 end = origin + direction * distance;
            List<RaycastHit2D> hits = new List<RaycastHit2D>();
            foreach (Collider2D c in Colliders(layerMask))
            {
                RaycastHit2D h;
                if (SegmentHit(c, origin, end, out h)) hits.Add(h);
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        public static RaycastHit2D Linecast(Vector2 start, Vector2 end) { return Linecast(start, end, DefaultRaycastLayers); }
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            RaycastHit2D[] all = LinecastAll(start, end, layerMask);
            return all.Length > 0 ? all[0] : default(RaycastHit2D);
        }
        public static RaycastHit2D[] LinecastAll(Vector2 start, Vector2 end, int layerMask = DefaultRaycastLayers)
        {
            float d = (end - start).magnitude;
            return d == 0 ? OverlapHits(start, layerMask) : RaycastAll(start, end - start, d, layerMask);
        }

        static RaycastHit2D[] OverlapHits(Vector2 p, int layerMask)
        {
            return Array.ConvertAll(OverlapPointAll(p, layerMask), c => { RaycastHit2D h = new RaycastHit2D(); h.collider = c; h.point = p; return h; });
        }

        /// <summary>Enabled colliders on live objects in the mask.</summary>
        static List<Collider2D> Colliders(int layerMask)
        {
            List<Collider2D> r = new List<Collider2D>();
            foreach (GameObject go in FrameLoop.SceneObjects())
            {
                if (!go.IsLive || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Component c in go.m_Components)
                {
                    Collider2D col = c as Collider2D;
                    if (col != null && !col.m_Destroyed && col.m_Enabled && (queriesHitTriggers || !col.isTrigger)) r.Add(col);
                }
            }
            return r;
        }

        // ---- geometry ----

        internal static bool Overlaps(Collider2D c, Vector2 min, Vector2 max)
        {
            Vector2[] pts = c.WorldPoints();
            if (pts == null)
            {
                Vector2 a, b;
                c.GetAabb(out a, out b);
                return a.x <= max.x && b.x >= min.x && a.y <= max.y && b.y >= min.y;
            }
            for (int i = 0; i + 1 < pts.Length; i++)
                if (SegmentBox(pts[i], pts[i + 1], min, max)) return true;
            return false;
        }

        /// <summary>Liang-Barsky: the segment's parameter range inside the box, if any.</summary>
        static bool ClipSegment(Vector2 a, Vector2 b, Vector2 min, Vector2 max, out float t0, out float t1, out Vector2 normal)
        {
            t0 = 0; t1 = 1;
            normal = Vector2.zero;
            Vector2 d = b - a;
            float[] p = { -d.x, d.x, -d.y, d.y };
            float[] q = { a.x - min.x, max.x - a.x, a.y - min.y, max.y - a.y };
            Vector2[] n = { new Vector2(-1, 0), new Vector2(1, 0), new Vector2(0, -1), new Vector2(0, 1) };
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0) { if (q[i] < 0) return false; continue; }
                float r = q[i] / p[i];
                if (p[i] < 0) { if (r > t1) return false; if (r > t0) { t0 = r; normal = n[i]; } }
                else { if (r < t0) return false; if (r < t1) t1 = r; }
            }
            return true;
        }

        static bool SegmentBox(Vector2 a, Vector2 b, Vector2 min, Vector2 max)
        {
            float t0, t1;
            Vector2 n;
            return ClipSegment(a, b, min, max, out t0, out t1, out n);
        }

        static bool SegmentSegment(Vector2 a, Vector2 b, Vector2 c, Vector2 d, out float t, out float u)
        {
            Vector2 r = b - a, s = d - c;
            float den = r.x * s.y - r.y * s.x;
            t = u = 0;
            if (Math.Abs(den) < 1e-12f) return false;
            Vector2 ac = c - a;
            t = (ac.x * s.y - ac.y * s.x) / den;
            u = (ac.x * r.y - ac.y * r.x) / den;
            return t >= 0 && t <= 1 && u >= 0 && u <= 1;
        }

        static bool SegmentHit(Collider2D c, Vector2 a, Vector2 b, out RaycastHit2D hit)
        {
            hit = new RaycastHit2D();
            float len = (b - a).magnitude;
            Vector2[] pts = c.WorldPoints();
            float best = float.MaxValue;
            Vector2 normal = Vector2.zero;
            if (pts == null)
            {
                Vector2 min, max;
                c.GetAabb(out min, out max);
                float t0, t1;
                // When a lies inside the box, ClipSegment leaves t0 at 0 and normal at zero, so
                // the hit has a zero normal, while Unity reports the reverse of the ray direction
                // as the normal in that case.
                if (!ClipSegment(a, b, min, max, out t0, out t1, out normal)) return false;
                best = t0;
            }
            else
            {
                for (int i = 0; i + 1 < pts.Length; i++)
                {
                    float t, u;
                    if (SegmentSegment(a, b, pts[i], pts[i + 1], out t, out u) && t < best)
                    {
                        best = t;
                        Vector2 e = pts[i + 1] - pts[i];
                        normal = new Vector2(-e.y, e.x).normalized;
                        if (Vector2.Dot(normal, b - a) > 0) normal = -normal;
                    }
                }
                if (best == float.MaxValue) return false;
            }
            hit.collider = c;
            hit.fraction = best;
            hit.distance = best * len;
            hit.point = a + (b - a) * best;
            hit.normal = normal;
            return true;
        }

        static bool Touching(Collider2D x, Collider2D y)
        {
            Vector2[] px = x.WorldPoints(), py = y.WorldPoints();
            if (px != null && py != null) return false; // edges do not touch edges
            if (px != null) { Collider2D t = x; x = y; y = t; }
            Vector2 min, max;
            x.GetAabb(out min, out max);
            return Overlaps(y, min, max);
        }

        // ---- the fixed step ----

        static readonly Dictionary<long, bool> s_Contacts = new Dictionary<long, bool>();
        static readonly Dictionary<long, KeyValuePair<Collider2D, Collider2D>> s_Pairs = new Dictionary<long, KeyValuePair<Collider2D, Collider2D>>();

        internal static void Reset()
        {
            s_Contacts.Clear();
            s_Pairs.Clear();
        }

        /// <summary>Moves the bodies, then sends Enter/Stay/Exit for pairs that touch where one side has a Rigidbody2D.</summary>
        internal static void Step(float dt)
        {
            List<Collider2D> all = new List<Collider2D>();
            foreach (GameObject go in FrameLoop.SceneObjects())
            {
                if (!go.IsLive) continue;
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (c is Rigidbody2D && !c.m_Destroyed) ((Rigidbody2D)c).Integrate(dt);
                    Collider2D col = c as Collider2D;
                    if (col != null && !col.m_Destroyed && col.m_Enabled) all.Add(col);
                }
            }
            Dictionary<long, bool> now = new Dictionary<long, bool>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if ((ra == null && rb == null) || ra == rb) continue;
                    if (!Touching(a, b)) continue;
                    long key = PairKey(a, b);
                    now[key] = a.isTrigger || b.isTrigger;
                    s_Pairs[key] = new KeyValuePair<Collider2D, Collider2D>(a, b);
                }
            foreach (KeyValuePair<long, bool> p in now)
            {
                KeyValuePair<Collider2D, Collider2D> pair = s_Pairs[p.Key];
                Send(pair.Key, pair.Value, p.Value, s_Contacts.ContainsKey(p.Key) ? "Stay2D" : "Enter2D");
            }
            foreach (KeyValuePair<long, bool> p in s_Contacts)
            {
                if (now.ContainsKey(p.Key)) continue;
                KeyValuePair<Collider2D, Collider2D> pair = s_Pairs[p.Key];
                s_Pairs.Remove(p.Key);
                Send(pair.Key, pair.Value, p.Value, "Exit2D");
            }
            s_Contacts.Clear();
            foreach (KeyValuePair<long, bool> p in now) s_Contacts[p.Key] = p.Value;
        }

        static long PairKey(Collider2D a, Collider2D b)
        {
            int x = a.GetInstanceID(), y = b.GetInstanceID();
            return x < y ? ((long)x << 32) | (uint)y : ((long)y << 32) | (uint)x;
        }

        static void Send(Collider2D a, Collider2D b, bool trigger, string suffix)
        {
            SendTo(a, b, trigger, suffix);
            SendTo(b, a, trigger, suffix);
        }

        static void SendTo(Collider2D self, Collider2D other, bool trigger, string suffix)
        {
            if (!Object.IsAlive(self) || !Object.IsAlive(other) || !self.m_GameObject.IsLive) return;
            object arg = other;
            if (!trigger)
            {
                Collision2D c = new Collision2D();
                c.m_Collider = other;
                Rigidbody2D ra = self.attachedRigidbody, rb = other.attachedRigidbody;
                c.relativeVelocity = (rb == null ? Vector2.zero : rb.velocity) - (ra == null ? Vector2.zero : ra.velocity);
                arg = c;
            }
            string message = (trigger ? "OnTrigger" : "OnCollision") + suffix;
            List<GameObject> targets = new List<GameObject> { self.m_GameObject };
            Rigidbody2D body = self.attachedRigidbody;
            if (body != null && body.m_GameObject != self.m_GameObject) targets.Add(body.m_GameObject);
            foreach (GameObject go in targets)
                foreach (Component comp in go.m_Components.ToArray())
                    if (comp is MonoBehaviour && !comp.m_Destroyed) Messages.Call(comp, message, arg, true);
        }
    }
}
