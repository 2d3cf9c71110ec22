// Stand-in for the Unity engine's player loop, a static class that Unity itself lacks: it keeps
// the scene, steps time in frames of 0.02 s, sends Start, Update, Invoke, trigger and mouse
// messages the way Unity sends them, and takes the player's touch.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.02f;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static readonly List<(MonoBehaviour target, string method, long frame)> invokes = new List<(MonoBehaviour, string, long)>();
        static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
        static long frames;
        static GameObject held;
        static Vector3 pointer;

        internal static List<GameObject> Objects => objects;

        internal static void Add(GameObject go) => objects.Add(go);

        internal static void Keep(GameObject go) => kept.Add(go);

        /// <summary>
        /// Destroy acts at once in this stub, taking the object out of the scene and marking its
        /// components; Unity waits until the end of the frame.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (obj is GameObject go && !go.destroyed)
            {
                go.destroyed = true;
                objects.Remove(go);
                foreach (var component in go.components)
                    component.destroyed = true;
                foreach (var child in go.transform.Children.ToArray())
                    Destroy(child.gameObject);
                go.transform.parent = null;
            }
            else if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
        }

        /// <summary>Empties the scene but for the objects kept with DontDestroyOnLoad.</summary>
        public static void Clear()
        {
            foreach (var go in objects.ToArray())
                if (!kept.Contains(go) && go.transform.parent == null)
                    Destroy(go);
            invokes.Clear();
            touching.Clear();
            held = null;
        }

        /// <summary>Calls a script's method by name, public or private; no such method is no error.
        /// An exception is printed, as Unity's console does, and the frame goes on.</summary>
        internal static void Call(MonoBehaviour target, string method, params object[] args)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
                if (found == null)
                    continue;
                try
                {
                    found.Invoke(target, args);
                }
                catch (TargetInvocationException e)
                {
                    Console.Error.WriteLine(e.InnerException);
                }
                return;
            }
        }

        internal static void Schedule(MonoBehaviour target, string method, float time)
        {
            invokes.Add((target, method, frames + (long)Math.Round(time / FrameTime)));
        }

        public static void Step(float seconds)
        {
            for (long n = (long)Math.Round(seconds / FrameTime); n > 0; n--)
                Frame();
        }

        public static void Frame()
        {
            Time.time = ++frames * FrameTime;
            foreach (var behaviour in Behaviours())
                if (!behaviour.started && behaviour.enabled && !behaviour.destroyed)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            Triggers();
            if (held != null && !held.destroyed)
            {
                Input.mousePosition = Camera.main.WorldToScreenPoint(pointer);
                Send(held, "OnMouseDrag");
            }
            foreach (var behaviour in Behaviours())
                if (behaviour.started && behaviour.enabled && !behaviour.destroyed)
                    Call(behaviour, "Update");
            foreach (var due in invokes.Where(i => i.frame <= frames).ToArray())
            {
                invokes.Remove(due);
                if (!due.target.destroyed)
                    Call(due.target, due.method);
            }
        }

        static MonoBehaviour[] Behaviours() => objects.SelectMany(go => go.GetComponents<MonoBehaviour>()).ToArray();

        internal static void Send(GameObject go, string message, params object[] args)
        {
            foreach (var behaviour in go.GetComponents<MonoBehaviour>())
                if (!behaviour.destroyed)
                    Call(behaviour, message, args);
        }

        /// <summary>
        /// Any two enabled BoxColliders that overlap exchange trigger messages in this stub, with
        /// no isTrigger flag or Rigidbody. Unity needs a trigger collider and a Rigidbody in the
        /// pair.
        /// </summary>
        static void Triggers()
        {
            var boxes = objects.SelectMany(go => go.GetComponents<BoxCollider>()).Where(box => box.enabled).ToArray();
            var now = new List<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Length; i++)
                for (int j = i + 1; j < boxes.Length; j++)
                    if (Overlap(boxes[i], boxes[j]))
                        now.Add((boxes[i], boxes[j]));
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToArray())
            {
                touching.Remove(pair);
                if (!pair.Item1.destroyed && !pair.Item2.destroyed && pair.Item1.enabled && pair.Item2.enabled)
                    Trigger(pair, "OnTriggerExit");
            }
            foreach (var pair in now)
                Trigger(pair, touching.Add(pair) ? "OnTriggerEnter" : "OnTriggerStay");
        }

        static void Trigger((BoxCollider a, BoxCollider b) pair, string message)
        {
            Send(pair.a.gameObject, message, pair.b);
            Send(pair.b.gameObject, message, pair.a);
        }

        /// <summary>
        /// The test uses the world centre and the box's own scale but ignores rotation and the
        /// parents' scale, unlike Unity, which turns the boxes with their objects.
        /// </summary>
        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 pa = a.transform.position + a.center, pb = b.transform.position + b.center;
            Vector3 sa = a.transform.localScale, sb = b.transform.localScale;
            return Math.Abs(pa.x - pb.x) * 2 < Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)
                && Math.Abs(pa.y - pb.y) * 2 < Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y);
        }

        /// <summary>The player touches the object: every script of it gets OnMouseDown, enabled or not.</summary>
        public static void Press(GameObject target)
        {
            held = target;
            pointer = target.transform.position;
            Input.mousePosition = Camera.main.WorldToScreenPoint(pointer);
            Send(target, "OnMouseDown");
        }

        /// <summary>Moves the touch to a point in world units; the held object gets OnMouseDrag each frame.</summary>
        public static void Point(float x, float y)
        {
            pointer = new Vector3(x, y, 0f);
        }

        public static void Release()
        {
            var target = held;
            held = null;
            if (target != null && !target.destroyed)
                Send(target, "OnMouseUp");
        }
    }
}
