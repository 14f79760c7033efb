// Stand-in for the Unity engine's 2D physics, as simple as the game's scripts allow: bodies move
// by velocity and gravity, fall onto the top of solid boxes, and overlapping boxes send the
// trigger and collision messages. Line and ray casts test the boxes. Not Unity's own code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Simple 2D physics: Step moves each active Rigidbody2D with Move, then tests every pair of
    /// enabled boxes for overlap and sends enter, stay or exit messages by comparing the pairs with
    /// those touching at the last step.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public float gravityScale = 1f;
        [NonSerialized] Vector2 currentVelocity;

        public Vector2 velocity { get { return currentVelocity; } set { currentVelocity = value; } }

        // A force acts for one physics step of 0.02 s on a body of mass 1.
        public void AddForce(Vector2 force) { currentVelocity = currentVelocity + force * Physics2D.step; }
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 center;
        public Vector2 size = new Vector2(1f, 1f);
        public bool isTrigger;

        internal float Left { get { return Middle.x - Half.x; } }
        internal float Right { get { return Middle.x + Half.x; } }
        internal float Bottom { get { return Middle.y - Half.y; } }
        internal float Top { get { return Middle.y + Half.y; } }
        Vector2 Scale { get { return transform.localScale; } }
        Vector2 Middle { get { return (Vector2)transform.position + new Vector2(center.x * Scale.x, center.y * Scale.y); } }
        Vector2 Half { get { return new Vector2(Math.Abs(size.x * Scale.x) / 2f, Math.Abs(size.y * Scale.y) / 2f); } }

        internal bool Overlaps(BoxCollider2D o)
        {
            // Boxes stay axis-aligned because the transform's rotation is ignored, unlike a
            // rotated BoxCollider2D in Unity.
            return Left <= o.Right && o.Left <= Right && Bottom <= o.Top && o.Bottom <= Top;
        }

        internal Rigidbody2D Body
        {
            get
            {
                for (var t = transform; t != null; t = t.parent)
                    if (t.gameObject.rigidbody2D != null) return t.gameObject.rigidbody2D;
                return null;
            }
        }
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class Collision2D
    {
        /// <summary>
        /// Only the other object is carried here; Unity's Collision2D also gives contacts, the
        /// collider and the relative velocity.
        /// </summary>
        public GameObject gameObject { get; internal set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class LayerMask
    {
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Ground", "Box", "Player", "Enemy" };

        public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
    }

    public static class Physics2D
    {
        internal const float step = 0.02f;
        internal static readonly Vector2 gravity = new Vector2(0f, -9.81f);
        internal static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        static List<BoxCollider2D> Boxes()
        {
            return Engine.ActiveObjects().SelectMany(g => g.components.OfType<BoxCollider2D>()).Where(b => b.enabled).ToList();
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            return Linecast(origin, origin + direction.normalized * distance, layerMask);
        }

        /// <summary>The box on the mask's layers that the segment meets first.</summary>
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            var hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            Vector2 d = end - start;
            foreach (var box in Boxes())
            {
                if ((layerMask & (1 << box.gameObject.layer)) == 0) continue;
                float enter = 0f, exit = 1f;
                if (!Clip(start.x, d.x, box.Left, box.Right, ref enter, ref exit) || !Clip(start.y, d.y, box.Bottom, box.Top, ref enter, ref exit)) continue;
                if (enter < nearest)
                {
                    nearest = enter;
                    hit = new RaycastHit2D { collider = box, point = start + d * enter };
                }
            }
            return hit;
        }

        static bool Clip(float from, float delta, float min, float max, ref float enter, ref float exit)
        {
            if (Math.Abs(delta) < 1e-7f) return from >= min && from <= max;
            float a = (min - from) / delta, b = (max - from) / delta;
            enter = Math.Max(enter, Math.Min(a, b));
            exit = Math.Min(exit, Math.Max(a, b));
            return enter <= exit;
        }

        internal static void Step(float dt)
        {
            var boxes = Boxes();
            foreach (var body in Engine.ActiveObjects().Select(g => g.rigidbody2D).Where(b => b != null).ToList())
                Move(body, dt, boxes);
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    var a = boxes[i]; var b = boxes[j];
                    var bodyA = a.Body; var bodyB = b.Body;
                    if ((bodyA == null && bodyB == null) || bodyA == bodyB || !a.Overlaps(b)) continue;
                    var pair = a.id < b.id ? (a, b) : (b, a);
                    now.Add(pair);
                    bool trigger = a.isTrigger || b.isTrigger;
                    // OnTriggerStay2D and OnTriggerExit2D are never sent, though Unity sends both.
                    if (!contacts.Contains(pair)) Touch(pair, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger);
                    else if (!trigger) Touch(pair, "OnCollisionStay2D", false);
                }
            foreach (var pair in contacts)
                if (!now.Contains(pair) && pair.Item1 != null && pair.Item2 != null && !pair.Item1.isTrigger && !pair.Item2.isTrigger)
                    Touch(pair, "OnCollisionExit2D", false);
            contacts = now;
        }

        static void Touch((BoxCollider2D a, BoxCollider2D b) pair, string message, bool trigger)
        {
            Engine.Send(pair.a.gameObject, message, trigger ? pair.b : (object)new Collision2D { gameObject = pair.b.gameObject }, true, false);
            Engine.Send(pair.b.gameObject, message, trigger ? pair.a : (object)new Collision2D { gameObject = pair.a.gameObject }, true, false);
        }

        // Moves a body by its velocity and gravity; falling onto the top of a solid box stops it there.
        static void Move(Rigidbody2D body, float dt, List<BoxCollider2D> boxes)
        {
            var own = body.gameObject.components.OfType<BoxCollider2D>().Where(b => b.enabled && !b.isTrigger).ToList();
            Vector2 v = body.velocity + gravity * body.gravityScale * dt;
            var before = own.ToDictionary(b => b, b => b.Bottom);
            body.transform.position = body.transform.position + (Vector3)(v * dt);
            // Only a fall onto a box's top is stopped. Moving sideways or upward passes through
            // solid boxes, which Unity's solver would block.
            if (v.y <= 0f)
                foreach (var box in own)
                    foreach (var ground in boxes)
                    {
                        if (ground.isTrigger || ground.Body == body) continue;
                        bool across = box.Left < ground.Right && ground.Left < box.Right;
                        if (across && before[box] >= ground.Top - 0.05f && box.Bottom < ground.Top)
                        {
                            body.transform.position = body.transform.position + new Vector3(0f, ground.Top - box.Bottom, 0f);
                            v.y = 0f;
                        }
                    }
            body.velocity = v;
        }
    }
}
