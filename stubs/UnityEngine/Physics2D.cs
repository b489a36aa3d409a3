// A plain stand-in for the Unity engine, written for this project: not Unity.
// 2D physics, only what the game's scripts need: gravity, landing on solid colliders, triggers and line casts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;

        public void AddForce(Vector2 force)
        {
            velocity += force * (Time.deltaTime / mass);
        }
    }

    public abstract class Collider2D : Component
    {
        public bool isTrigger;
        public abstract Bounds bounds { get; }
        public Rigidbody2D attachedRigidbody => GetComponent<Rigidbody2D>();
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        public override Bounds bounds => new Bounds(transform.position, size);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0f, -9.81f);
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        // The first collider that the line meets from its start; one that holds the start is met first.
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end)
        {
            var hit = new RaycastHit2D();
            float nearest = float.PositiveInfinity;
            foreach (var collider in Colliders())
            {
                float at = Entry(collider.bounds, start, end);
                if (at < nearest)
                {
                    nearest = at;
                    hit.collider = collider;
                }
            }
            return hit;
        }

        // How far along the line (0 to 1) it enters the box, or infinity if it misses.
        static float Entry(Bounds box, Vector2 start, Vector2 end)
        {
            float enter = 0f, exit = 1f;
            float[] from = { start.x, start.y }, to = { end.x, end.y }, low = { box.min.x, box.min.y }, high = { box.max.x, box.max.y };
            for (int axis = 0; axis < 2; axis++)
            {
                float d = to[axis] - from[axis];
                if (d == 0f)
                {
                    if (from[axis] < low[axis] || from[axis] > high[axis])
                        return float.PositiveInfinity;
                    continue;
                }
                float t0 = (low[axis] - from[axis]) / d, t1 = (high[axis] - from[axis]) / d;
                enter = Math.Max(enter, Math.Min(t0, t1));
                exit = Math.Min(exit, Math.Max(t0, t1));
            }
            return enter <= exit ? enter : float.PositiveInfinity;
        }

        static List<Collider2D> Colliders() => Engine.Objects.SelectMany(o => o.components.OfType<Collider2D>()).ToList();

        // Bodies fall and move by their velocity, and stop on top of a solid collider they come down onto;
        // OnTriggerEnter2D goes to both objects when a body's collider and another, one of them a trigger, begin to overlap.
        internal static void Step(float deltaTime)
        {
            var colliders = Colliders();
            var withBodies = colliders.Where(c => c.attachedRigidbody != null).ToList();
            foreach (var own in withBodies)
            {
                var body = own.attachedRigidbody;
                body.velocity += gravity * deltaTime;
                body.transform.Translate(body.velocity * deltaTime);
                if (own.isTrigger || body.velocity.y > 0f)
                    continue;
                foreach (var ground in colliders.Where(c => c.gameObject != own.gameObject && !c.isTrigger && c.bounds.Intersects(own.bounds)))
                {
                    var p = body.transform.position;
                    body.transform.position = new Vector3(p.x, ground.bounds.max.y + own.bounds.size.y / 2f, p.z);
                    body.velocity = new Vector2(body.velocity.x, 0f);
                }
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (var a in withBodies)
                foreach (var b in colliders)
                {
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || now.Contains((b, a)) || !a.bounds.Intersects(b.bounds))
                        continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                        continue;
                    Engine.Send(a.gameObject, "OnTriggerEnter2D", b);
                    Engine.Send(b.gameObject, "OnTriggerEnter2D", a);
                }
            touching = now;
        }
    }
}
