// Stand-in for UnityEngine (Unity engine): the player loop (host entry), Time, coroutines, Input and Screen.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    // The host calls Frame() once a frame. Order: Time advances 1/60 s, pending Start calls, one
    // fixed step (FixedUpdate, then physics contacts), Update, coroutines, LateUpdate, then the
    // destroys asked for during the frame.
    public static class PlayerLoop
    {
        private static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        public static void Frame()
        {
            Time.Advance();
            Input.BeginFrame();
            foreach (var b in Scene.behaviours.ToArray())
            {
                if (b.enabledState && !b.destroyed && !b.started)
                {
                    b.started = true;
                    if (Messages.Send(b, "Start") is IEnumerator routine)
                    {
                        b.StartCoroutine(routine);
                    }
                }
            }
            // Exactly one FixedUpdate and one physics step run each frame, since both steps are
            // 1/60 s here; Unity runs zero or several fixed steps in a frame as its real frame
            // time varies.
            Call("FixedUpdate");
            Physics2D.Step();
            Call("Update");
            RunCoroutines();
            Call("LateUpdate");
            FlushDestroys();
        }

        public static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                Frame();
            }
        }

        // An empty scene: every object destroyed now, time back to 0, no input held.
        public static void Reset()
        {
            Scene.Clear();
            coroutines.Clear();
            pendingDestroy.Clear();
            Physics2D.Reset();
            Time.Reset();
            Input.Reset();
        }

        private static void Call(string message)
        {
            foreach (var b in Scene.behaviours.ToArray())
            {
                if (b.enabledState && b.started && !b.destroyed && Messages.Has(b, message))
                {
                    Messages.Send(b, message);
                }
            }
        }

        private static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                co.Step();
            }
            coroutines.RemoveAll(co => co.finished);
        }

        internal static void ScheduleDestroy(Object obj)
        {
            if (!Object.IsNull(obj) && !pendingDestroy.Contains(obj))
            {
                pendingDestroy.Add(obj);
            }
        }

        private static void FlushDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                var batch = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (var obj in batch)
                {
                    Scene.DestroyNow(obj);
                }
            }
        }
    }

    // A fixed 1/60 s a frame, so runs repeat exactly.
    public static class Time
    {
        private const double Step = 1.0 / 60.0;
        internal static double now;

        public static float time => (float)now;
        public static float deltaTime => (float)Step;
        public static float fixedDeltaTime => (float)Step;
        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            frameCount++;
            now = frameCount * Step;
        }

        internal static void Reset()
        {
            frameCount = 0;
            now = 0;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what it
    // waits for: the next frame (yield null), a time (WaitForSeconds) or another Coroutine.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal readonly string methodName;
        internal bool finished;
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private int waitFrame = -1;
        private double waitUntil = double.MinValue;
        private Coroutine waitFor;
        private readonly List<Coroutine> waiters = new List<Coroutine>();

        private Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.routine = routine;
            this.methodName = methodName;
            stack.Push(routine);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (!owner.gameObject.LiveForScripts)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(owner, routine, methodName);
            owner.coroutines.Add(co);
            PlayerLoop.coroutines.Add(co);
            co.Step();
            return co;
        }

        internal void Stop()
        {
            finished = true;
            owner.coroutines.Remove(this);
        }

        internal void Step()
        {
            while (!finished)
            {
                if (Time.frameCount <= waitFrame || Time.now + 1e-9 < waitUntil || (waitFor != null && !waitFor.finished))
                {
                    return;
                }
                waitFor = null;
                waitUntil = double.MinValue;
                var top = stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (finished)
                {
                    return;
                }
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0)
                    {
                        Finish();
                    }
                    continue;
                }
                var yielded = top.Current;
                if (yielded is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                if (yielded is Coroutine other && other.finished)
                {
                    continue;
                }
                waitFrame = Time.frameCount;
                if (yielded is WaitForSeconds wait)
                {
                    waitUntil = Time.now + wait.seconds;
                }
                else if (yielded is Coroutine running)
                {
                    waitFor = running;
                    running.waiters.Add(this);
                }
                return;
            }
        }

        // Ran to its end: coroutines waiting for it go on at once, as in Unity.
        private void Finish()
        {
            Stop();
            foreach (var waiter in waiters.ToArray())
            {
                waiter.Step();
            }
            waiters.Clear();
        }
    }

    public enum KeyCode
    {
        None = 0,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
        internal bool onUI;
    }

    // Host side: SetKey holds a key until released; Tap gives the next frame one touch (finger 0)
    // in phase Began at that screen position, landing on UI when onUI is set (taps queue up, one a
    // frame).
    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly Queue<Touch> taps = new Queue<Touch>();
        private static readonly List<Touch> touches = new List<Touch>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static int touchCount => touches.Count;

        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= touches.Count)
            {
                throw new ArgumentException("Index out of bounds.");
            }
            return touches[index];
        }

        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
            {
                held.Add(key);
            }
            else
            {
                held.Remove(key);
            }
        }

        public static void Tap(Vector2 screenPosition, bool onUI = false)
        {
            taps.Enqueue(new Touch { position = screenPosition, phase = TouchPhase.Began, onUI = onUI });
        }

        internal static bool OnUI(int fingerId) => touches.Exists(t => t.fingerId == fingerId && t.onUI);

        /// <summary>
        /// A tap lasts for one frame only and is always in phase Began; no Moved or Ended touch
        /// follows it, as one would on a Unity device.
        /// </summary>
        internal static void BeginFrame()
        {
            touches.Clear();
            if (taps.Count > 0)
            {
                touches.Add(taps.Dequeue());
            }
        }

        internal static void Reset()
        {
            held.Clear();
            taps.Clear();
            touches.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size starts at 1080 by 1920 and changes only through SetResolution, where
        /// Unity reports the real window or display size.
        /// </summary>
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        // Host side; the full-screen flag changes nothing here.
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }
}
