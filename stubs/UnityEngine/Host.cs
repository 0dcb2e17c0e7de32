// Stand-in for the engine's player loop: scene loading, messages found by name, Invoke,
// coroutines and the frame. This is the surface a host program drives in place of the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal sealed class Routine
        {
            public IEnumerator body;
            public float until;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool building;
        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame, loadRequest = -1;

        /// <summary>True once Application.Quit has run: the host stops.</summary>
        public static bool Quitting { get; private set; }

        public static void RegisterScene(int index, string name, Action build) => scenes[index] = (name, build);

        public static GameObject Find(string name) => objects.FirstOrDefault(o => !o.Dead && o.name == name);

        public static IEnumerable<GameObject> Objects => objects.Where(o => !o.Dead).ToArray();

        public static T Find<T>() where T : Component =>
            objects.Where(o => !o.Dead).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

        internal static int IndexOf(string name) => scenes.First(s => s.Value.name == name).Key;

        internal static void RequestLoad(int index) => loadRequest = index;

        internal static AsyncOperation LoadAsync(int index)
        {
            var op = new AsyncOperation { scene = index };
            loading.Add(op);
            return op;
        }

        /// <summary>Swaps scenes now: all but DontDestroyOnLoad objects go, the builder makes the
        /// new ones and sets their fields, then Awake and OnEnable run for all of them.</summary>
        public static void LoadScene(int index)
        {
            foreach (var o in objects.ToArray())
                if (!o.dontDestroy && !o.Dead && o.transform.parent is null) DestroyNow(o);
            objects.RemoveAll(o => o.Dead);
            loading.Clear();
            loadRequest = -1;
            Application.loadedLevelName = scenes[index].name;
            building = true;
            try { scenes[index].build(); }
            finally { building = false; }
            foreach (var o in objects.ToArray())
                if (o.activeInHierarchy) Enable(o);
        }

        /// <summary>Starts the process over for a test: no objects, time at 0, online.</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToArray()) if (!o.Dead && !o.dontDestroy) o.destroyed = true;
            objects.RemoveAll(o => o.Dead);
            doomed.Clear(); loading.Clear(); loadRequest = -1;
            Time.time = 0; Time.timeScale = 1; Quitting = false;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Input.Clear();
        }

        /// <summary>One frame of dt seconds (unscaled).</summary>
        public static void Frame(float dt)
        {
            frame++;
            Time.realtime += dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var op in loading.ToArray())
                if (op.Advance(dt)) { loading.Remove(op); loadRequest = op.scene; }

            var live = Behaviours().ToList();
            foreach (var mb in live)
                if (!mb.started && Alive(mb))
                {
                    mb.started = true;
                    if (Call(mb, "Start") is IEnumerator e) StartRoutine(mb, e);
                }
            // FixedUpdate runs exactly once per frame here, whatever dt is; Unity runs it zero or
            // more times, as often as its fixed timestep fits into the elapsed time.
            foreach (var mb in live) if (Alive(mb)) Call(mb, "FixedUpdate");
            foreach (var mb in live) if (Alive(mb)) Call(mb, "Update");
            foreach (var o in objects.ToArray())
                if (o.activeInHierarchy) foreach (var a in o.GetComponents<Animator>()) a.Tick();

            foreach (var o in objects.ToArray())
                foreach (var mb in o.GetComponents<MonoBehaviour>())
                    foreach (var due in mb.invokes.Where(i => i.at <= Time.time).ToList())
                    {
                        mb.invokes.Remove(due);
                        if (!mb.Dead) Call(mb, due.name);
                    }

            foreach (var mb in Behaviours().ToList())
                foreach (var r in mb.routines.ToArray())
                    if (Alive(mb) && mb.routines.Contains(r) && Ready(r)) Step(mb, r);

            foreach (var o in doomed.ToArray()) DestroyNow(o);
            doomed.Clear();
            objects.RemoveAll(o => o.Dead);
            if (loadRequest >= 0) LoadScene(loadRequest);
            Input.Clear();
        }

        internal static void Quit()
        {
            foreach (var mb in Behaviours().ToList()) Call(mb, "OnApplicationQuit");
            Quitting = true;
        }

        public static void PressKey(KeyCode key) => Input.keys.Add(key);

        public static void SetMouse(bool held, bool down, float axisX, float axisY)
        {
            Input.mouse = held; Input.mouseDown = down; Input.axisX = axisX; Input.axisY = axisY;
        }

        public static void SetTouches(params Touch[] touches) => Input.touchList = touches;

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToArray().Where(o => !o.Dead && o.activeInHierarchy)
                .SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(mb => mb.enabled);

        static bool Alive(MonoBehaviour mb) => !mb.Dead && mb.enabled && mb.gameObject.activeInHierarchy;

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (Alive(mb)) Call(mb, "OnEnable");
        }

        internal static void Enable(GameObject o)
        {
            if (building || !o.activeInHierarchy) return;
            foreach (var mb in o.GetComponents<MonoBehaviour>()) Wake(mb);
        }

        internal static void Disable(GameObject o)
        {
            if (building) return;
            foreach (var mb in o.GetComponents<MonoBehaviour>())
            {
                mb.routines.Clear();
                if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
            }
        }

        internal static void Doom(Object o)
        {
            if (!(o is null) && !doomed.Contains(o)) doomed.Add(o);
        }

        static void DestroyNow(Object o)
        {
            if (o.Dead) return;
            if (o is GameObject g)
            {
                for (int i = g.transform.childCount - 1; i >= 0; i--) DestroyNow(g.transform.GetChild(i).gameObject);
                bool wasActive = g.activeInHierarchy;
                foreach (var c in g.components.ToArray()) Retire(c, wasActive);
                g.destroyed = true;
                if (g.transform.parent != null) g.transform.parent = null;
            }
            else if (o is Component c)
            {
                Retire(c, c.gameObject.activeInHierarchy);
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        static void Retire(Component c, bool active)
        {
            if (c is MonoBehaviour mb && mb.awoken)
            {
                if (active && mb.enabled) Call(mb, "OnDisable");
                Call(mb, "OnDestroy");
                mb.routines.Clear();
                mb.invokes.Clear();
            }
            c.destroyed = true;
        }

        internal static void StartRoutine(MonoBehaviour mb, IEnumerator body)
        {
            var r = new Routine { body = body };
            mb.routines.Add(r);
            Step(mb, r);
        }

        static bool Ready(Routine r)
        {
            switch (r.body.Current)
            {
                case WaitForSeconds _: return Time.time >= r.until;
                case AsyncOperation op: return op.isDone;
                // Any other yielded value resumes one frame later; in Unity, a yielded nested
                // coroutine is waited on until it ends.
                default: return frame > r.frame;
            }
        }

        static void Step(MonoBehaviour mb, Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Report(mb, e); more = false; }
            if (!more) { mb.routines.Remove(r); return; }
            r.frame = frame;
            if (r.body.Current is WaitForSeconds w) r.until = Time.time + w.seconds;
        }

        /// <summary>Calls the method of that name on the behaviour, public or not, with the
        /// argument where it takes one. An exception is logged and the frame goes on, as in the
        /// engine.</summary>
        internal static object Call(MonoBehaviour mb, string name, object arg = null)
        {
            var m = Method(mb.GetType(), name);
            if (m == null) return null;
            try { return m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { Report(mb, e.InnerException); return null; }
        }

        static void Report(MonoBehaviour mb, Exception e) =>
            Console.WriteLine($"{e.GetType().Name} in {mb.GetType().Name} ({mb.name}): {e.Message}");

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }
    }
}
