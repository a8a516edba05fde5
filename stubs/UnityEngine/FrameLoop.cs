// The Unity stand-in's own frame loop (not a Unity API); the player and the tests drive it.
//
//   FrameLoop.Reset(dataFolder)   destroy every live object at once (OnDisable/OnDestroy run), clear coroutines,
//                                 invokes, pending destroys, input, resource cache and log callback; Time back to 0;
//                                 Application's data folder = dataFolder.
//   FrameLoop.LoadProjectSettings(folder)   Layers.txt ("8 Player Walker" per line), SortingLayers.txt (one name per line, id order).
//   FrameLoop.Step()              one frame of FixedDeltaTime * Time.timeScale game time:
//                                 Start (new components), FixedUpdate + Physics2D step + 2D trigger/collision messages
//                                 (as many fixed steps as the time allows; one per frame at timeScale 1), Start, Update,
//                                 the Updated event, animators, Invoke/coroutines, LateUpdate, OnGUI,
//                                 WaitForEndOfFrame coroutines, end-of-frame destroys, pending LoadLevel, input edges.
//   FrameLoop.Run(frames)         Step() `frames` times.
//   FrameLoop.Quit()              OnApplicationQuit to every live component, then destroys everything (OnDestroy runs).
//   FrameLoop.FixedDeltaTime      frame and fixed step, default 1/60 s (same as Time.fixedDeltaTime).
//   FrameLoop.Updated             event raised every frame right after the Update messages (the tween library ticks here).
//   FrameLoop.Resetting           event raised at the start of Reset.
//   FrameLoop.FireAnimationEvent(go, evt)   sends an AnimationEvent by function name, as an Animator clip would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class FrameLoop
    {
        const int PhaseFixed = 0, PhaseUpdate = 1, PhaseEndOfFrame = 2;

        public static float FixedDeltaTime = 1f / 60f;
        public static event Action Updated;
        public static event Action Resetting;

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<Component> s_StartQueue = new List<Component>();
        static readonly List<KeyValuePair<Object, double>> s_PendingDestroys = new List<KeyValuePair<Object, double>>();
        static readonly HashSet<Object> s_Destroying = new HashSet<Object>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        internal static string s_PendingLevel;

        class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public double time;
            public float repeat;
        }

        // ---- driving ----

        public static void Reset(string dataFolder)
        {
            if (Resetting != null) Resetting();
            DestroyAll();
            s_Objects.Clear();
            s_StartQueue.Clear();
            s_PendingDestroys.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_PendingLevel = null;
            Time.Reset();
            Physics2D.Reset();
            Input.Reset();
            Resources.ClearCache();
            Application.Reset(dataFolder);
        }

        public static void LoadProjectSettings(string folder) { ProjectSettings.Load(folder); }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++) Step();
        }

        public static void Step()
        {
            Time.BeginFrame(FixedDeltaTime);
            RunStarts();
            while (Time.NextFixedStep(FixedDeltaTime))
            {
                CallAll("FixedUpdate");
                Physics2D.Step(FixedDeltaTime);
                RunCoroutines(PhaseFixed);
            }
            Time.EndFixed();
            RunStarts();
            CallAll("Update");
            if (Updated != null) Updated();
            Animator.StepAll(Time.deltaTime);
            RunInvokes();
            RunCoroutines(PhaseUpdate);
            CallAll("LateUpdate");
            // OnGUI is sent once per frame as a plain message with no GUI event behind it; Unity
            // calls OnGUI at least twice per frame, for layout and repaint, and again for each
            // input event.
            CallAll("OnGUI");
            RunCoroutines(PhaseEndOfFrame);
            RunDestroys();
            if (s_PendingLevel != null) Application.DoLoadLevel();
            Input.EndFrame();
        }

        public static void Quit()
        {
            foreach (GameObject go in SceneObjects())
                if (go.IsLive)
                    foreach (Component c in go.m_Components.ToArray())
                        if (Object.IsAlive(c)) Messages.Call(c, "OnApplicationQuit");
            DestroyAll();
        }

        /// <summary>Sends evt.functionName to the object's components with the event (or its parameter) as argument.</summary>
        public static void FireAnimationEvent(GameObject go, AnimationEvent evt) { Messages.SendAnimationEvent(go, evt); }

        // ---- registry ----

        internal static void Register(GameObject go) { s_Objects.Add(go); }

        /// <summary>A snapshot of the live scene objects.</summary>
        internal static GameObject[] SceneObjects()
        {
            return s_Objects.Where(g => !g.m_Destroyed).ToArray();
        }

        static void DestroyAll()
        {
            foreach (GameObject go in SceneObjects())
                if (go.transform.m_Parent == null) DestroyNow(go);
        }

        static void CallAll(string message)
        {
            foreach (GameObject go in SceneObjects())
            {
                if (!go.IsLive) continue;
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour && c.m_Started && !c.m_Destroyed && c.IsEnabled && go.IsLive)
                        Messages.Call(c, message);
            }
        }

        // ---- component lifecycle ----

        internal static Component AddComponent(GameObject go, Type type, bool fire)
        {
            if (!Object.IsAlive(go)) return null;
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform))
            {
                Debug.LogError("AddComponent: cannot add " + type);
                return null;
            }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (t != null && !t.IsAbstract && go.GetComponent(t) == null) AddComponent(go, t, fire);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            if (fire && go.IsLive) ActivateComponent(c);
            return c;
        }

        /// <summary>Awake (once), then OnEnable if enabled.</summary>
        internal static void ActivateComponent(Component c)
        {
            if (!c.m_Awoken)
            {
                c.m_Awoken = true;
                Messages.Call(c, "Awake");
            }
            if (!c.m_Destroyed && c.m_GameObject.IsLive && c.IsEnabled) EnableComponent(c);
        }

        static void EnableComponent(Component c)
        {
            Messages.Call(c, "OnEnable");
            if (!c.m_Started && !c.m_StartQueued)
            {
                c.m_StartQueued = true;
                s_StartQueue.Add(c);
            }
        }

        static void DisableComponent(Component c) { Messages.Call(c, "OnDisable"); }

        internal static void SetEnabled(Behaviour b, bool value)
        {
            if (b.m_Enabled == value) return;
            b.m_Enabled = value;
            if (b.m_GameObject == null || !b.m_GameObject.IsLive || !b.m_Awoken || b.m_Destroyed) return;
            if (value) EnableComponent(b); else DisableComponent(b);
        }

        static void RunStarts()
        {
            while (s_StartQueue.Count > 0)
            {
                Component[] queue = s_StartQueue.ToArray();
                s_StartQueue.Clear();
                foreach (Component c in queue)
                {
                    c.m_StartQueued = false;
                    if (c.m_Started || c.m_Destroyed || !c.IsEnabled || !c.m_GameObject.IsLive) continue;
                    c.m_Started = true;
                    Messages.Call(c, "Start");
                }
            }
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform t in go.transform.m_Children) Collect(t.gameObject, into);
        }

        /// <summary>Applies a change of active state or parent, then sends Awake/OnEnable/OnDisable where it changed.</summary>
        internal static void ChangeHierarchy(GameObject root, Action change)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(root, tree);
            bool[] before = tree.Select(g => g.IsLive).ToArray();
            change();
            for (int i = 0; i < tree.Count; i++)
            {
                GameObject go = tree[i];
                if (go.IsLive == before[i]) continue;
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (c.m_Destroyed) continue;
                    if (before[i])
                    {
                        if (c.m_Awoken && c.IsEnabled) DisableComponent(c);
                        if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, x => true);
                    }
                    else if (go.IsLive) ActivateComponent(c);
                }
            }
        }

        // ---- destruction ----

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (!Object.IsAlive(obj)) return;
            s_PendingDestroys.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + Math.Max(0f, t)));
        }

        static void RunDestroys()
        {
            List<Object> due = new List<Object>();
            s_PendingDestroys.RemoveAll(p =>
            {
                if (p.Value > Time.s_Time + 1e-9) return false;
                due.Add(p.Key);
                return true;
            });
            foreach (Object o in due) DestroyNow(o);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!Object.IsAlive(obj) || s_Destroying.Contains(obj)) return;
            s_Destroying.Add(obj);
            try
            {
                if (obj is GameObject) DestroyGameObject((GameObject)obj);
                else if (obj is Transform) Debug.LogError("Can't destroy Transform component of '" + obj.name + "'");
                else if (obj is Component) DestroyComponent((Component)obj);
                else obj.m_Destroyed = true;
            }
            finally { s_Destroying.Remove(obj); }
        }

        static void DestroyGameObject(GameObject root)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(root, tree);
            foreach (GameObject go in tree)
                if (go.IsLive)
                    foreach (Component c in go.m_Components.ToArray())
                        if (!c.m_Destroyed && c.m_Awoken && c.IsEnabled) DisableComponent(c);
            foreach (GameObject go in tree)
                foreach (Component c in go.m_Components.ToArray())
                    if (!c.m_Destroyed && c.m_Awoken) Messages.Call(c, "OnDestroy");
            Transform rt = root.transform;
            if (rt.m_Parent != null)
            {
                rt.m_Parent.m_Children.Remove(rt);
                rt.m_Parent = null;
            }
            foreach (GameObject go in tree)
            {
                foreach (Component c in go.m_Components) Forget(c);
                go.m_Destroyed = true;
                s_Objects.Remove(go);
            }
        }

        static void DestroyComponent(Component c)
        {
            GameObject go = c.m_GameObject;
            if (go != null && go.IsLive && c.m_Awoken && c.IsEnabled) DisableComponent(c);
            if (c.m_Awoken) Messages.Call(c, "OnDestroy");
            if (go != null) go.m_Components.Remove(c);
            Forget(c);
        }

        static void Forget(Component c)
        {
            c.m_Destroyed = true;
            if (c is MonoBehaviour)
            {
                StopCoroutines((MonoBehaviour)c, x => true);
                CancelInvoke((MonoBehaviour)c, null);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (owner.m_GameObject == null || !owner.m_GameObject.IsLive || owner.m_Destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine();
            c.m_Owner = owner;
            c.m_Root = routine;
            c.m_MethodName = methodName;
            c.m_Stack.Push(routine);
            s_Coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            while (true)
            {
                if (c.m_Stack.Count == 0) { c.m_Done = true; return; }
                IEnumerator e = c.m_Stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    c.m_Done = true;
                    return;
                }
                if (c.m_Done) return;
                if (!more) { c.m_Stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator) { c.m_Stack.Push((IEnumerator)y); continue; }
                c.m_Wait = y;
                c.m_YieldFrame = Time.frameCount;
                if (y is WaitForSeconds) c.m_ResumeTime = Time.time + ((WaitForSeconds)y).m_Seconds;
                return;
            }
        }

        static bool Ready(Coroutine c, int phase)
        {
            object w = c.m_Wait;
            if (w is WaitForEndOfFrame) return phase == PhaseEndOfFrame;
            if (w is WaitForFixedUpdate) return phase == PhaseFixed && Time.frameCount > c.m_YieldFrame;
            if (phase != PhaseUpdate || Time.frameCount <= c.m_YieldFrame) return false;
            if (w is WaitForSeconds) return Time.time >= c.m_ResumeTime - 1e-5f;
            if (w is Coroutine) return ((Coroutine)w).m_Done;
            return true;
        }

        static void RunCoroutines(int phase)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done) continue;
                if (c.m_Owner.m_Destroyed || !c.m_Owner.m_GameObject.IsLive) { c.m_Done = true; continue; }
                if (Ready(c, phase)) Advance(c);
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in s_Coroutines)
                if (c.m_Owner == (object)owner && which(c)) c.m_Done = true;
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            InvokeEntry e = new InvokeEntry();
            e.owner = owner;
            e.method = method;
            e.time = Time.s_Time + time;
            e.repeat = repeat;
            s_Invokes.Add(e);
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(e => e.owner == (object)owner && (method == null || e.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_Invokes.Exists(e => e.owner == (object)owner && (method == null || e.method == method));
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e)) continue;
                if (e.owner.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (Time.s_Time + 1e-9 < e.time) continue;
                if (e.repeat > 0) e.time += e.repeat; else s_Invokes.Remove(e);
                Messages.Invoke(e.owner, e.method, null, false);
            }
        }
    }
}
