// Stand-in for UnityEngine (Unity engine): plain 2D physics (colliders, layers, OverlapBox, BoxCast, trigger/collision messages).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Nothing in this stub moves a body: there is no gravity, velocity or collision response, and
    /// mass is only stored, unlike Unity, where the physics step moves a dynamic Rigidbody2D and
    /// pushes colliding bodies apart.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public float mass = 1;
        public bool simulated = true;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        // The Rigidbody2D on the collider's object or its nearest parent.
        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (var t = transform; t != null; t = t.parentTransform)
                {
                    var rb = t.gameObject.GetComponent<Rigidbody2D>();
                    if (rb != null)
                    {
                        return rb;
                    }
                }
                return null;
            }
        }

        internal virtual Shape WorldShape() => null;

        internal Vector2 World(Vector2 local) => transform.TransformPoint(offset + local);

        internal float WorldRadius(float radius)
        {
            var s = transform.lossyScale;
            return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override Shape WorldShape() => new Shape(new[] { World(Vector2.zero) }, false, WorldRadius(radius));
    }

    // A chain of capsules: the segments between the points, thickened by edgeRadius.
    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, 0), new Vector2(0.5f, 0) };
        public float edgeRadius;

        internal override Shape WorldShape()
        {
            if (points == null || points.Length == 0)
            {
                return null;
            }
            var world = new Vector2[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                world[i] = World(points[i]);
            }
            return new Shape(world, false, WorldRadius(edgeRadius));
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;

        internal override Shape WorldShape()
        {
            var h = size * 0.5f;
            return new Shape(new[] { World(new Vector2(-h.x, -h.y)), World(new Vector2(h.x, -h.y)), World(new Vector2(h.x, h.y)), World(new Vector2(-h.x, h.y)) }, true, 0);
        }
    }

    public class Collision2D
    {
        public Collider2D collider;
        public Collider2D otherCollider;
        public Rigidbody2D rigidbody;
        public Rigidbody2D otherRigidbody;
        public GameObject gameObject => collider?.gameObject;
        public Transform transform => collider?.transform;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public float distance;
        public float fraction;
    }

    [Serializable]
    public struct LayerMask
    {
        private static readonly string[] names = CreateNames();
        [SerializeField]
        private int mask;

        public int value
        {
            get => mask;
            set => mask = value;
        }

        public static implicit operator int(LayerMask layerMask) => layerMask.mask;
        public static implicit operator LayerMask(int intVal) => new LayerMask { mask = intVal };

        private static string[] CreateNames()
        {
            var list = new string[32];
            list[0] = "Default";
            list[1] = "TransparentFX";
            list[2] = "Ignore Raycast";
            list[4] = "Water";
            list[5] = "UI";
            return list;
        }

        // Host side: names a layer (Unity's project settings).
        public static void SetLayerName(int layer, string name)
        {
            names[layer] = name;
        }

        public static int NameToLayer(string layerName)
        {
            return Array.IndexOf(names, layerName);
        }

        public static int GetMask(params string[] layerNames)
        {
            int result = 0;
            foreach (var n in layerNames)
            {
                int layer = NameToLayer(n);
                if (layer >= 0)
                {
                    result |= 1 << layer;
                }
            }
            return result;
        }
    }

    public static class Physics2D
    {
        // Pairs touching after the last fixed step (keys from the two colliders' ids).
        private static HashSet<long> touching = new HashSet<long>();

        private static bool Live(Collider2D c) => !c.destroyed && c.enabledFlag && c.gameObject.activeInHierarchy;

        // Queries see live colliders on a layer in the mask; as in Unity, a collider whose
        // rigidbody is not simulated is out of the world.
        private static bool Queryable(Collider2D c, int layerMask)
        {
            if (!Live(c) || (layerMask & (1 << c.gameObject.layer)) == 0)
            {
                return false;
            }
            var rb = c.attachedRigidbody;
            return rb == null || rb.simulated;
        }

        // The first collider (active, enabled, on a layer in the mask) that overlaps the box.
        public static Collider2D OverlapBox(Vector2 point, Vector2 size, float angle, int layerMask)
        {
            var box = Shape.Box(point, size, angle, Vector2.zero, 0);
            foreach (var c in Scene.colliders.ToArray())
            {
                if (Queryable(c, layerMask) && Shape.Overlap(box, c.WorldShape()))
                {
                    return c;
                }
            }
            return null;
        }

        // Sweeps the box along direction: the area it covers up to a distance is tested and
        // halved down to the first distance at which it touches a collider; the nearest wins.
        public static RaycastHit2D BoxCast(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, int layerMask)
        {
            var dir = direction.normalized;
            distance = Math.Max(distance, 0);
            var whole = Shape.Box(origin, size, angle, dir, distance);
            var start = Shape.Box(origin, size, angle, dir, 0);
            Collider2D best = null;
            Shape bestShape = null;
            float bestDistance = float.MaxValue;
            foreach (var c in Scene.colliders.ToArray())
            {
                if (!Queryable(c, layerMask))
                {
                    continue;
                }
                var shape = c.WorldShape();
                if (!Shape.Overlap(whole, shape))
                {
                    continue;
                }
                float hit = 0;
                if (!Shape.Overlap(start, shape))
                {
                    float lo = 0;
                    float hi = distance;
                    // The hit distance comes from 24 halvings of the range, so it can lie up to
                    // distance / 2^24 past the first touching distance, where Unity computes the
                    // contact distance directly; for example, distance 10 leaves a step of about
                    // 6e-7.
                    for (int i = 0; i < 24; i++)
                    {
                        float mid = (lo + hi) / 2;
                        if (Shape.Overlap(Shape.Box(origin, size, angle, dir, mid), shape))
                        {
                            hi = mid;
                        }
                        else
                        {
                            lo = mid;
                        }
                    }
                    hit = hi;
                }
                if (hit < bestDistance)
                {
                    best = c;
                    bestShape = shape;
                    bestDistance = hit;
                }
            }
            if (best == null)
            {
                return default(RaycastHit2D);
            }
            return new RaycastHit2D
            {
                collider = best,
                point = bestShape.ClosestPoint(origin + dir * bestDistance),
                distance = bestDistance,
                fraction = distance > 0 ? bestDistance / distance : 0,
            };
        }

        // After each fixed step: every simulated Rigidbody2D's colliders against all other
        // colliders; a pair that starts overlapping sends OnTriggerEnter2D (exactly one is a
        // trigger) or OnCollisionEnter2D to the rigidbody objects on both sides.
        internal static void Step()
        {
            var live = new List<Collider2D>();
            var bodies = new Dictionary<Collider2D, Rigidbody2D>();
            var shapes = new Dictionary<Collider2D, Shape>();
            foreach (var c in Scene.colliders)
            {
                if (Live(c))
                {
                    var shape = c.WorldShape();
                    if (shape != null)
                    {
                        live.Add(c);
                        bodies[c] = c.attachedRigidbody;
                        shapes[c] = shape;
                    }
                }
            }
            var now = new HashSet<long>();
            var started = new List<KeyValuePair<Collider2D, Collider2D>>();
            foreach (var rb in Scene.rigidbodies)
            {
                if (rb.destroyed || !rb.simulated || !rb.gameObject.activeInHierarchy)
                {
                    continue;
                }
                foreach (var a in live)
                {
                    if (bodies[a] != rb)
                    {
                        continue;
                    }
                    foreach (var b in live)
                    {
                        var other = bodies[b];
                        // Two triggers never report each other here, unlike Unity, where two
                        // overlapping triggers send OnTriggerEnter2D when one of them has a
                        // Rigidbody2D.
                        if (b == a || other == rb || (other != null && !other.simulated) || (a.isTrigger && b.isTrigger))
                        {
                            continue;
                        }
                        long key = a.id < b.id ? ((long)a.id << 32) | (uint)b.id : ((long)b.id << 32) | (uint)a.id;
                        if (now.Contains(key) || !Shape.Overlap(shapes[a], shapes[b]))
                        {
                            continue;
                        }
                        now.Add(key);
                        // Only the start of a contact is reported here: a pair that stays
                        // overlapping sends nothing more, and a pair that separates silently
                        // leaves touching, while Unity also sends the Stay and Exit messages.
                        if (!touching.Contains(key))
                        {
                            started.Add(new KeyValuePair<Collider2D, Collider2D>(a, b));
                        }
                    }
                }
            }
            touching = now;
            foreach (var pair in started)
            {
                Contact(pair.Key, bodies[pair.Key], pair.Value, bodies[pair.Value]);
            }
        }

        private static void Contact(Collider2D a, Rigidbody2D ra, Collider2D b, Rigidbody2D rb)
        {
            if (a.isTrigger != b.isTrigger)
            {
                SendTo(ra, "OnTriggerEnter2D", b);
                SendTo(rb, "OnTriggerEnter2D", a);
            }
            else
            {
                SendTo(ra, "OnCollisionEnter2D", new Collision2D { collider = b, otherCollider = a, rigidbody = rb, otherRigidbody = ra });
                SendTo(rb, "OnCollisionEnter2D", new Collision2D { collider = a, otherCollider = b, rigidbody = ra, otherRigidbody = rb });
            }
        }

        // Like Unity, physics messages reach the object's scripts even when a script is disabled.
        private static void SendTo(Rigidbody2D body, string message, object argument)
        {
            // A collider with no Rigidbody2D gets no message here, since its body is null; in
            // Unity a static collider's own object also receives OnTriggerEnter2D or
            // OnCollisionEnter2D.
            if (body == null || !body.gameObject.LiveForScripts)
            {
                return;
            }
            foreach (var c in body.gameObject.components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.awakened && !mb.destroyed)
                {
                    Messages.Send(mb, message, argument);
                }
            }
        }

        internal static void Reset()
        {
            touching.Clear();
        }
    }

    // World geometry of a collider or query: points joined into a chain (or a closed convex
    // polygon), thickened by a radius. A circle is one point with a radius.
    internal sealed class Shape
    {
        private readonly Vector2[] points;
        private readonly bool polygon;
        private readonly float radius;
        private readonly Vector2 min;
        private readonly Vector2 max;

        internal Shape(Vector2[] points, bool polygon, float radius)
        {
            this.points = points;
            this.polygon = polygon;
            this.radius = radius;
            min = new Vector2(float.MaxValue, float.MaxValue);
            max = new Vector2(float.MinValue, float.MinValue);
            foreach (var p in points)
            {
                min = new Vector2(Math.Min(min.x, p.x - radius), Math.Min(min.y, p.y - radius));
                max = new Vector2(Math.Max(max.x, p.x + radius), Math.Max(max.y, p.y + radius));
            }
        }

        // A box at center (rotated by angle degrees), swept along dir for a distance: the convex
        // hull of its corners at both ends.
        internal static Shape Box(Vector2 center, Vector2 size, float angle, Vector2 dir, float distance)
        {
            float rad = angle * Mathf.Deg2Rad;
            var u = new Vector2((float)Math.Cos(rad), (float)Math.Sin(rad)) * (size.x / 2);
            var v = new Vector2(-(float)Math.Sin(rad), (float)Math.Cos(rad)) * (size.y / 2);
            var corners = new[] { center - u - v, center + u - v, center + u + v, center - u + v };
            if (distance <= 0)
            {
                return new Shape(corners, true, 0);
            }
            var all = new List<Vector2>(corners);
            foreach (var c in corners)
            {
                all.Add(c + dir * distance);
            }
            return new Shape(Hull(all), true, 0);
        }

        private static Vector2[] Hull(List<Vector2> pts)
        {
            pts.Sort((a, b) => a.x != b.x ? a.x.CompareTo(b.x) : a.y.CompareTo(b.y));
            var hull = new List<Vector2>();
            for (int pass = 0; pass < 2; pass++)
            {
                int start = hull.Count;
                for (int i = 0; i < pts.Count; i++)
                {
                    var p = pts[pass == 0 ? i : pts.Count - 1 - i];
                    while (hull.Count >= start + 2 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], p) <= 0)
                    {
                        hull.RemoveAt(hull.Count - 1);
                    }
                    hull.Add(p);
                }
                hull.RemoveAt(hull.Count - 1);
            }
            return hull.ToArray();
        }

        private static float Cross(Vector2 o, Vector2 a, Vector2 b) => (a.x - o.x) * (b.y - o.y) - (a.y - o.y) * (b.x - o.x);

        internal static bool Overlap(Shape a, Shape b)
        {
            if (a == null || b == null || a.max.x < b.min.x || b.max.x < a.min.x || a.max.y < b.min.y || b.max.y < a.min.y)
            {
                return false;
            }
            float d = Distance(a, b);
            return d <= 0 || d < a.radius + b.radius;
        }

        // Distance between the cores (points, chains, polygons) of two shapes; 0 if they meet.
        private static float Distance(Shape a, Shape b)
        {
            if ((a.polygon && b.AnyPointInside(a)) || (b.polygon && a.AnyPointInside(b)))
            {
                return 0;
            }
            float best = float.MaxValue;
            for (int i = 0; i < a.SegmentCount; i++)
            {
                a.Segment(i, out var p1, out var q1);
                for (int j = 0; j < b.SegmentCount; j++)
                {
                    b.Segment(j, out var p2, out var q2);
                    best = Math.Min(best, SegmentDistance(p1, q1, p2, q2));
                    if (best <= 0)
                    {
                        return 0;
                    }
                }
            }
            return best;
        }

        private int SegmentCount => points.Length == 1 ? 1 : polygon ? points.Length : points.Length - 1;

        private void Segment(int i, out Vector2 p, out Vector2 q)
        {
            p = points[i];
            q = points.Length == 1 ? p : points[(i + 1) % points.Length];
        }

        private bool AnyPointInside(Shape poly)
        {
            foreach (var p in points)
            {
                if (poly.Contains(p))
                {
                    return true;
                }
            }
            return false;
        }

        private bool Contains(Vector2 p)
        {
            bool pos = false;
            bool neg = false;
            for (int i = 0; i < points.Length; i++)
            {
                float c = Cross(points[i], points[(i + 1) % points.Length], p);
                pos |= c > 0;
                neg |= c < 0;
            }
            return !(pos && neg);
        }

        internal Vector2 ClosestPoint(Vector2 target)
        {
            if (polygon && Contains(target))
            {
                return target;
            }
            var best = points[0];
            float bestDistance = float.MaxValue;
            for (int i = 0; i < SegmentCount; i++)
            {
                Segment(i, out var p, out var q);
                var c = ClosestOnSegment(target, p, q);
                float d = (c - target).magnitude;
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = c;
                }
            }
            return bestDistance > radius ? best + (target - best).normalized * radius : target;
        }

        private static Vector2 ClosestOnSegment(Vector2 p, Vector2 a, Vector2 b)
        {
            var ab = b - a;
            float lengthSquared = ab.sqrMagnitude;
            float t = lengthSquared > 0 ? Mathf.Clamp01(Vector2.Dot(p - a, ab) / lengthSquared) : 0;
            return a + ab * t;
        }

        private static float SegmentDistance(Vector2 p1, Vector2 q1, Vector2 p2, Vector2 q2)
        {
            float d1 = Cross(p1, q1, p2);
            float d2 = Cross(p1, q1, q2);
            float d3 = Cross(p2, q2, p1);
            float d4 = Cross(p2, q2, q1);
            if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0)))
            {
                return 0;
            }
            return Math.Min(
                Math.Min((ClosestOnSegment(p1, p2, q2) - p1).magnitude, (ClosestOnSegment(q1, p2, q2) - q1).magnitude),
                Math.Min((ClosestOnSegment(p2, p1, q1) - p2).magnitude, (ClosestOnSegment(q2, p1, q1) - q2).magnitude));
        }
    }
}
