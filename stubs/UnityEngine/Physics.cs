// Stand-in for the Unity engine's physics, kept plain: every enabled collider of an active object is
// a box about its object (scale ignored). Raycasts hit the nearest box; each fixed step, a pair of
// boxes that starts to overlap gets OnTriggerEnter (either is a trigger) or OnCollisionEnter (else,
// when either has a Rigidbody) on both sides. No gravity or forces.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public static class Physics
    {
        static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        internal static void Reset() { touching.Clear(); }

        /// <summary>
        /// Only BoxCollider components count in this stub, unlike Unity, which also tests sphere,
        /// capsule and mesh colliders.
        /// </summary>
        static List<BoxCollider> Boxes()
        {
            List<BoxCollider> list = new List<BoxCollider>();
            foreach (GameObject go in EngineHost.objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is BoxCollider box && box.enabled) list.Add(box);
            return list;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            float best = maxDistance;
            foreach (BoxCollider box in Boxes())
            {
                Quaternion inv = Quaternion.Inverse(box.transform.rotation);
                Vector3 o = inv * (origin - box.transform.position) - box.center, d = inv * dir;
                Vector3 half = box.size / 2f;
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                if (!Slab(o.x, d.x, half.x, ref enter, ref exit) || !Slab(o.y, d.y, half.y, ref enter, ref exit) || !Slab(o.z, d.z, half.z, ref enter, ref exit)) continue;
                if (enter < 0f || enter > exit || enter > best) continue;
                best = enter;
                hitInfo.collider = box;
                hitInfo.point = origin + dir * enter;
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float o, float d, float half, ref float enter, ref float exit)
        {
            if (MathF.Abs(d) < 1e-9f) return o >= -half && o <= half;
            float t1 = (-half - o) / d, t2 = (half - o) / d;
            enter = MathF.Max(enter, MathF.Min(t1, t2));
            exit = MathF.Min(exit, MathF.Max(t1, t2));
            return true;
        }

        static void Bounds(BoxCollider box, out Vector3 min, out Vector3 max)
        {
            Quaternion r = box.transform.rotation;
            Vector3 c = box.transform.position + r * box.center, half = box.size / 2f;
            Vector3 ext = new Vector3(0, 0, 0);
            // Overlap uses the world-axis box around each rotated collider, so rotated boxes can
            // count as touching where Unity, which tests the boxes themselves, finds a gap.
            foreach (Vector3 axis in new[] { r * new Vector3(half.x, 0, 0), r * new Vector3(0, half.y, 0), r * new Vector3(0, 0, half.z) })
                ext = ext + new Vector3(MathF.Abs(axis.x), MathF.Abs(axis.y), MathF.Abs(axis.z));
            min = c - ext;
            max = c + ext;
        }

        internal static void Step()
        {
            List<BoxCollider> boxes = Boxes();
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                Bounds(boxes[i], out Vector3 aMin, out Vector3 aMax);
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Bounds(boxes[j], out Vector3 bMin, out Vector3 bMax);
                    if (aMin.x <= bMax.x && aMax.x >= bMin.x && aMin.y <= bMax.y && aMax.y >= bMin.y && aMin.z <= bMax.z && aMax.z >= bMin.z)
                        now.Add((boxes[i], boxes[j]));
                }
            }
            foreach ((BoxCollider a, BoxCollider b) in now)
            {
                if (touching.Contains((a, b))) continue;
                // Trigger messages go out even when neither side has a Rigidbody, unlike Unity,
                // which needs one. No Stay or Exit messages are sent.
                if (a.isTrigger || b.isTrigger) { Tell(a, "OnTriggerEnter", b); Tell(b, "OnTriggerEnter", a); }
                else if (a.GetComponentInParent<Rigidbody>() != null || b.GetComponentInParent<Rigidbody>() != null)
                {
                    Tell(a, "OnCollisionEnter", new Collision { collider = b });
                    Tell(b, "OnCollisionEnter", new Collision { collider = a });
                }
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Tell(Collider receiver, string message, object arg)
        {
            if (receiver.destroyed) return;
            foreach (Component c in receiver.gameObject.components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed) EngineHost.Send(b, message, arg);
        }
    }
}
