// Stand-in for the Unity engine's 2D physics: box and circle colliders on tagged GameObjects. Each
// step, pairs that begin to overlap get OnTriggerEnter2D (when either is a trigger) or
// OnCollisionEnter2D, and OnCollisionExit2D when they part. No bodies, forces or layers.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Collider2D()
        {
            Physics2D.Register(this);
        }

        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }

        internal Vector2 Center
        {
            get { return transform.TransformPoint(offset); }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;

        internal Vector2 HalfExtents
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                return new Vector2(Mathf.Abs(size.x * scale.x) / 2, Mathf.Abs(size.y * scale.y) / 2);
            }
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal float WorldRadius
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                return radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y));
            }
        }
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }

        public GameObject gameObject
        {
            get { return collider.gameObject; }
        }
    }

    public static class Physics2D
    {
        private static readonly List<Collider2D> colliders = new List<Collider2D>();

        internal static void Register(Collider2D collider)
        {
            colliders.Add(collider);
        }

        internal static void Simulate(HashSet<(Collider2D, Collider2D)> contacts)
        {
            colliders.RemoveAll(c => c.isDestroyed);
            contacts.RemoveWhere(pair => pair.Item1.isDestroyed || pair.Item2.isDestroyed);
            var live = colliders.FindAll(c => c.isActiveAndEnabled);
            for (int i = 0; i < live.Count; i++)
            {
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider2D a = live[i];
                    Collider2D b = live[j];
                    bool touching = Overlap(a, b);
                    if (touching && contacts.Add((a, b)))
                    {
                        Notify(a, b, true);
                    }
                    else if (!touching && contacts.Remove((a, b)))
                    {
                        Notify(a, b, false);
                    }
                }
            }
        }

        private static void Notify(Collider2D a, Collider2D b, bool enter)
        {
            // Every overlapping pair is reported, unlike Unity, which sends these messages only
            // when at least one of the two colliders has a Rigidbody2D.
            bool trigger = a.isTrigger || b.isTrigger;
            string message = trigger ? (enter ? "OnTriggerEnter2D" : "OnTriggerExit2D") : (enter ? "OnCollisionEnter2D" : "OnCollisionExit2D");
            SendAll(a.gameObject, message, trigger ? (object)b : new Collision2D { collider = b });
            SendAll(b.gameObject, message, trigger ? (object)a : new Collision2D { collider = a });
        }

        private static void SendAll(GameObject target, string message, object argument)
        {
            foreach (Component component in target.components.ToArray())
            {
                if (component is MonoBehaviour behaviour && behaviour.awoken && !behaviour.isDestroyed)
                {
                    EngineLoop.Send(behaviour, message, argument);
                }
            }
        }

        private static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a is CircleCollider2D ca && b is CircleCollider2D cb)
            {
                return Vector2.Distance(ca.Center, cb.Center) < ca.WorldRadius + cb.WorldRadius;
            }
            // Boxes are tested as axis-aligned, so the transform's rotation is ignored, unlike
            // Unity, whose BoxCollider2D turns with its transform.
            if (a is BoxCollider2D ba && b is BoxCollider2D bb)
            {
                Vector2 d = ba.Center - bb.Center;
                return Mathf.Abs(d.x) < ba.HalfExtents.x + bb.HalfExtents.x && Mathf.Abs(d.y) < ba.HalfExtents.y + bb.HalfExtents.y;
            }
            BoxCollider2D box = a as BoxCollider2D ?? (BoxCollider2D)b;
            CircleCollider2D circle = a as CircleCollider2D ?? (CircleCollider2D)b;
            Vector2 half = box.HalfExtents;
            Vector2 boxCenter = box.Center;
            Vector2 circleCenter = circle.Center;
            var nearest = new Vector2(Mathf.Clamp(circleCenter.x, boxCenter.x - half.x, boxCenter.x + half.x), Mathf.Clamp(circleCenter.y, boxCenter.y - half.y, boxCenter.y + half.y));
            return Vector2.Distance(nearest, circleCenter) < circle.WorldRadius;
        }
    }
}
