// Stand-in for the Unity engine's game loop (no Unity code): the live objects, Find, messages by name,
// coroutines, Invoke, end-of-frame Destroy and scene loads, and the printed lines that take the place
// of what a player would see or hear. The host (player/) builds the scenes and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float DeltaTime = 1f / 60;
        internal const double Epsilon = 1e-6;
        public static double time => frame * (double)DeltaTime;
        public static TextWriter Output = Console.Out;
        /// <summary>Builds the named scene's objects; set by the host.</summary>
        public static Action<string> BuildScene;
        /// <summary>Scene names by build index; set by the host.</summary>
        public static string[] BuildOrder = new string[0];
        internal static int loadedIndex;

        static long frame;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();
        static readonly HashSet<string> namesHad = new HashSet<string>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour target, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static string pendingScene;

        public static void Print(string text) => Output.WriteLine($"{time:0.00} {text}");

        internal static void Register(GameObject obj)
        {
            objects.Add(obj);
            namesHad.Add(obj.name);
            if (!byName.TryGetValue(obj.name, out var list)) byName[obj.name] = list = new List<GameObject>();
            list.Add(obj);
        }

        /// <summary>Any live object of that name, active or not; null when there is none.</summary>
        public static GameObject Lookup(string name) =>
            byName.TryGetValue(name, out var list) ? list.FirstOrDefault(o => o.activeInHierarchy) ?? list.FirstOrDefault() : null;

        public static IEnumerable<GameObject> All => objects;

        /// <summary>An active object of that name. A name the loaded scene never had stands for an
        /// object of the scene that this project does not hold, and is made on first Find.</summary>
        internal static GameObject Find(string name)
        {
            if (byName.TryGetValue(name, out var list))
                foreach (var o in list) if (o.activeInHierarchy) return o;
            return namesHad.Contains(name) ? null : new GameObject(name);
        }

        internal static IEnumerable<GameObject> Subtree(GameObject root) =>
            new[] { root }.Concat(root.transform.children.SelectMany(c => Subtree(c.gameObject)));

        internal static IEnumerable<MonoBehaviour> Scripts(GameObject obj) =>
            obj.components.OfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed).ToList();

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var m))
            {
                for (var t = type; m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name);
                methods[(type, name)] = m;
            }
            return m;
        }

        /// <summary>Calls a method by name, private ones included; an exception is printed, as
        /// Unity's console would show it, and the game goes on.</summary>
        internal static object Call(MonoBehaviour target, string name, object arg)
        {
            var m = Method(target.GetType(), name);
            if (m == null) return null;
            try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Print($"error in {target.GetType().Name}.{name} on {target.gameObject.name}: {e.InnerException.Message}"); }
            return null;
        }

        /// <summary>A Unity message: every enabled script of the object that has the method gets it; a
        /// method that returns IEnumerator runs as a coroutine.</summary>
        public static void SendMessage(GameObject obj, string name, object arg)
        {
            foreach (var script in Scripts(obj))
                if (Call(script, name, arg) is IEnumerator routine) StartCoroutine(script, routine);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method = null)
        {
            var co = new Coroutine { owner = owner, routine = routine, method = method, stopped = !owner.gameObject.activeInHierarchy };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            if (co.stopped) return;
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Print($"error in {co.owner.GetType().Name} coroutine on {co.owner.gameObject.name}: {e.Message}"); more = false; }
            if (!more) co.stopped = true;
            else co.resumeAt = co.routine.Current is WaitForSeconds w ? time + w.seconds - Epsilon : time + DeltaTime - Epsilon;
        }

        internal static void StopCoroutines(GameObject obj)
        {
            foreach (var co in coroutines) if (co.owner.gameObject == obj) co.stopped = true;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string method)
        {
            foreach (var co in coroutines) if (co.owner == owner && co.method == method) co.stopped = true;
        }

        /// <summary>One frame: Start for scripts not yet started, Update, coroutines and invokes that are
        /// due, then the destroys of the frame and a scene load.</summary>
        public static void Step()
        {
            frame++;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(Scripts).ToList();
            foreach (var script in live.Where(s => !s.started))
            {
                script.started = true;
                if (Call(script, "Start", null) is IEnumerator routine) StartCoroutine(script, routine);
            }
            foreach (var script in live)
                if (!script.destroyed && script.enabled && script.gameObject.activeInHierarchy) Call(script, "Update", null);
            foreach (var co in coroutines.ToList())
                if (!co.stopped && co.resumeAt <= time) Advance(co);
            coroutines.RemoveAll(c => c.stopped);
            foreach (var inv in invokes.Where(i => i.at <= time).ToList())
            {
                invokes.Remove(inv);
                if (!inv.target.destroyed) Call(inv.target, inv.method, null);
            }
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            while (destroyQueue.Count > 0)
            {
                var queue = destroyQueue.ToList();
                destroyQueue.Clear();
                foreach (var obj in queue) DestroyNow(obj);
            }
            if (pendingScene == null) return;
            var name = pendingScene;
            pendingScene = null;
            foreach (var obj in objects.Where(o => o.transform.parent == null && !kept.Contains(o)).ToList()) DestroyNow(obj);
            namesHad.Clear();
            foreach (var obj in objects) namesHad.Add(obj.name);
            loadedIndex = Array.IndexOf(BuildOrder, name);
            Print($"scene {name}");
            BuildScene?.Invoke(name);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                go.transform.parent?.children.Remove(go.transform);
                foreach (var c in go.components) c.destroyed = true;
                StopCoroutines(go);
                objects.Remove(go);
                byName[go.name].Remove(go);
                kept.Remove(go);
            }
            else if (obj is Component c && !(obj is Transform))
            {
                c.gameObject.components.Remove(c);
                c.gameObject.destroyedTypes.Add(c.GetType());
                foreach (var co in coroutines) if (co.owner == c) co.stopped = true;
            }
            obj.destroyed = true;
        }

        /// <summary>A new start of the game: nothing is kept from before.</summary>
        public static void Restart() => kept.Clear();

        /// <summary>Takes effect at the end of the frame.</summary>
        internal static void LoadScene(string name) => pendingScene = name;
        internal static void LoadScene(int index) => pendingScene = BuildOrder[index];
    }
}
