// Unity stand-in internals: messages by method name (reflection, any accessibility, base classes included),
// Instantiate's hierarchy cloning, and the project settings (layer and sorting-layer names).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Dispatches messages by method name, clones hierarchies for Instantiate, and holds the layer
    /// and sorting-layer name tables. Messages finds methods by reflection and caches them per type
    /// and name. Cloner copies a GameObject tree, remaps Object references inside it to the clones,
    /// and only then activates the components of live objects.
    /// </summary>
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo[]> s_Cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();

        /// <summary>The methods named `name` with 0 or 1 parameters, declared on the most derived type that has any.</summary>
        static MethodInfo[] Find(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            MethodInfo[] found;
            lock (s_Cache)
            {
                if (s_Cache.TryGetValue(key, out found)) return found;
                found = new MethodInfo[0];
                for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
                {
                    List<MethodInfo> list = new List<MethodInfo>();
                    foreach (MethodInfo m in t.GetMethods(Flags))
                        if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
                    if (list.Count > 0) { found = list.ToArray(); break; }
                }
                s_Cache[key] = found;
            }
            return found;
        }

        internal static bool Has(Component c, string name) { return Find(c.GetType(), name).Length > 0; }

        static MethodInfo Choose(MethodInfo[] methods, object arg, bool hasArg)
        {
            MethodInfo none = null, one = null;
            foreach (MethodInfo m in methods)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) none = none ?? m;
                else if (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg)) one = one ?? m;
                else if (one == null && !hasArg) one = m;
            }
            return hasArg ? (one ?? none) : (none ?? one);
        }

        /// <summary>Calls the method by name; an exception is logged (as Unity does) and null returned.</summary>
        internal static object Invoke(Component c, string name, object arg, bool hasArg)
        {
            MethodInfo m = Choose(Find(c.GetType(), name), arg, hasArg);
            if (m == null) return null;
            ParameterInfo[] ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new object[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            try { return m.Invoke(c, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        /// <summary>A Unity message: a routine returned by it (e.g. IEnumerator Start) runs as a coroutine.</summary>
        internal static void Call(Component c, string name) { Call(c, name, null, false); }
        internal static void Call(Component c, string name, object arg, bool hasArg)
        {
            if (!Has(c, name)) return;
            IEnumerator routine = Invoke(c, name, arg, hasArg) as IEnumerator;
            if (routine != null && c is MonoBehaviour && !c.m_Destroyed) FrameLoop.StartCoroutine((MonoBehaviour)c, routine, name);
        }

        /// <summary>SendMessage on one object: every component that has the method. True if any had it.</summary>
        internal static bool SendToObject(GameObject go, string name, object arg)
        {
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c.m_Destroyed || !Has(c, name)) continue;
                any = true;
                Call(c, name, arg, arg != null);
            }
            return any;
        }

        /// <summary>An animation event: the handler takes nothing, the AnimationEvent, or one of its parameters by type.</summary>
        internal static bool SendAnimationEvent(GameObject go, AnimationEvent evt)
        {
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c.m_Destroyed) continue;
                foreach (MethodInfo m in Find(c.GetType(), evt.functionName))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    object arg = null;
                    if (ps.Length == 1)
                    {
                        Type t = ps[0].ParameterType;
                        if (t == typeof(AnimationEvent)) arg = evt;
                        else if (t == typeof(float)) arg = evt.floatParameter;
                        else if (t == typeof(int)) arg = evt.intParameter;
                        else if (t == typeof(string)) arg = evt.stringParameter;
                        else if (typeof(Object).IsAssignableFrom(t)) arg = evt.objectReferenceParameter;
                        else continue;
                    }
                    any = true;
                    try { m.Invoke(c, ps.Length == 0 ? null : new object[] { arg }); }
                    catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
                    catch (ArgumentException e) { Debug.LogException(e); }
                    break;
                }
            }
            if (!any) Debug.LogError("AnimationEvent '" + evt.functionName + "' on '" + go.name + "' has no receiver!");
            return any;
        }
    }

    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (!Object.IsAlive(original))
            {
                Debug.LogError("Instantiate: the object to instantiate is null");
                return null;
            }
            GameObject srcGo = original as GameObject;
            if (srcGo == null && original is Component) srcGo = ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            if (srcGo == null)
            {
                Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, map);
                copy.m_Name = original.m_Name + "(Clone)";
                return copy;
            }
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject clone = CloneTree(srcGo, null, map, pairs);
            clone.m_Name = srcGo.m_Name + "(Clone)";
            Transform t = clone.transform, st = srcGo.transform;
            t.m_LocalPosition = position ?? st.position;
            t.m_LocalRotation = rotation ?? st.rotation;
            foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
            List<GameObject> tree = new List<GameObject>();
            CollectTree(clone, tree);
            foreach (GameObject go in tree)
                foreach (Component c in go.m_Components.ToArray())
                    if (!c.m_Destroyed && go.IsLive) FrameLoop.ActivateComponent(c);
            return map[original];
        }

        static void CollectTree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform t in go.transform.m_Children) CollectTree(t.gameObject, into);
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject go = new GameObject(src.m_Name);
            map[src] = go;
            map[src.transform] = go.transform;
            go.layer = src.layer;
            go.tag = src.tag;
            go.isStatic = src.isStatic;
            go.m_ActiveSelf = src.m_ActiveSelf;
            Transform t = go.transform, st = src.transform;
            t.m_LocalPosition = st.m_LocalPosition;
            t.m_LocalRotation = st.m_LocalRotation;
            t.m_LocalScale = st.m_LocalScale;
            if (parent != null)
            {
                t.m_Parent = parent;
                parent.m_Children.Add(t);
            }
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component copy = FrameLoop.AddComponent(go, c.GetType(), false);
                if (copy == null) continue;
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in st.m_Children) CloneTree(child.gameObject, t, map, pairs);
            return go;
        }

        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Copies the serialized fields: for the stand-in's own UnityEngine types every field not marked
        /// [NonSerialized]; for other types public or [SerializeField] fields of a serializable type.
        /// Object references into the cloned hierarchy are remapped to the clones.
        /// </summary>
        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                bool builtin = t.Namespace == "UnityEngine";
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    if (!builtin && ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || !Serializable(f.FieldType))) continue;
                    f.SetValue(dst, CloneValue(f.GetValue(src), map));
                }
            }
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
            // Any struct counts as serializable here, so its fields are copied, while Unity
            // serializes a custom struct field only when the struct is marked [Serializable].
            if (t.IsValueType) return true;
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface) return false;
            return t.IsSerializable && (t.Namespace == null || !t.Namespace.StartsWith("System"));
        }

        static object CloneValue(object v, Dictionary<Object, Object> map)
        {
            if (v == null) return null;
            Object o = v as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Type t = v.GetType();
            if (t.IsValueType || v is string) return v;
            if (t.IsArray)
            {
                Array a = (Array)v, copy = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CloneValue(a.GetValue(i), map), i);
                return copy;
            }
            if (v is IList && t.IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) copy.Add(CloneValue(e, map));
                return copy;
            }
            if (!Serializable(t)) return null;
            object obj = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            CopyFields(v, obj, map);
            return obj;
        }
    }

    /// <summary>Layer and sorting-layer names (ProjectSettings/Layers.txt, SortingLayers.txt).</summary>
    internal static class ProjectSettings
    {
        static readonly string[] s_Layers = new string[32];
        static readonly List<string> s_SortingLayers = new List<string>();

        static ProjectSettings() { SetDefaults(); }

        static void SetDefaults()
        {
            Array.Clear(s_Layers, 0, s_Layers.Length);
            s_Layers[0] = "Default";
            s_Layers[1] = "TransparentFX";
            s_Layers[2] = "Ignore Raycast";
            s_Layers[4] = "Water";
            s_Layers[5] = "UI";
            s_SortingLayers.Clear();
            s_SortingLayers.Add("Default");
        }

        internal static void Load(string folder)
        {
            SetDefaults();
            string layers = Path.Combine(folder, "Layers.txt");
            if (File.Exists(layers))
                foreach (string raw in File.ReadAllLines(layers))
                {
                    string line = raw.Trim();
                    int sp = line.IndexOf(' ');
                    int n;
                    if (sp > 0 && int.TryParse(line.Substring(0, sp), out n) && n >= 0 && n < 32) s_Layers[n] = line.Substring(sp + 1).Trim();
                }
            string sorting = Path.Combine(folder, "SortingLayers.txt");
            if (File.Exists(sorting))
            {
                s_SortingLayers.Clear();
                foreach (string raw in File.ReadAllLines(sorting))
                    if (raw.Trim().Length > 0) s_SortingLayers.Add(raw.Trim());
            }
        }

        internal static int NameToLayer(string name) { return string.IsNullOrEmpty(name) ? -1 : Array.IndexOf(s_Layers, name); }
        internal static string LayerToName(int layer) { return layer >= 0 && layer < 32 ? s_Layers[layer] ?? "" : ""; }
        internal static int SortingLayerID(string name) { int i = s_SortingLayers.IndexOf(name); return i < 0 ? 0 : i; }
        internal static string SortingLayerName(int id) { return id >= 0 && id < s_SortingLayers.Count ? s_SortingLayers[id] : ""; }
    }
}
