// Stand-in for Unity's Animator and AnimationEvent. There are no clips or state machines: the Animator keeps its
// parameters and a current state per layer set by Play, whose normalizedTime advances each frame
// (state length 1 s). Animation events are fired by a test or the player with
// FrameLoop.FireAnimationEvent.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public enum AnimatorCullingMode { AlwaysAnimate = 0, BasedOnRenderers = 1, CullCompletely = 2 }

    public struct AnimatorStateInfo
    {
        internal int m_NameHash;

        public int nameHash { get { return m_NameHash; } }
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public bool loop { get; internal set; }
    }

    public class AnimationEvent
    {
        public string functionName = "";
        public string stringParameter = "";
        public float floatParameter;
        public int intParameter;
        public Object objectReferenceParameter;
        public float time;
        public AnimationEvent() { }
    }

    public sealed class Animator : Behaviour
    {
        static readonly List<Animator> s_All = new List<Animator>();

        readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();
        readonly Dictionary<int, int> m_Ints = new Dictionary<int, int>();
        readonly Dictionary<int, bool> m_Bools = new Dictionary<int, bool>();
        readonly Dictionary<int, AnimatorStateInfo> m_States = new Dictionary<int, AnimatorStateInfo>();
        readonly List<string> m_Layers = new List<string> { "Base Layer" };

        public float speed = 1f;
        public bool applyRootMotion;
        public AnimatorCullingMode cullingMode;

        public Animator() { s_All.Add(this); }

        /// <summary>Deterministic (CRC-32 of the UTF-8 text).</summary>
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return (int)~crc;
        }

        public void SetFloat(string name, float value) { m_Floats[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_Floats[id] = value; }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { float v; return m_Floats.TryGetValue(id, out v) ? v : 0f; }
        public void SetInteger(string name, int value) { m_Ints[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_Ints[id] = value; }
        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
        public int GetInteger(int id) { int v; return m_Ints.TryGetValue(id, out v) ? v : 0; }
        public void SetBool(string name, bool value) { m_Bools[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_Bools[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { bool v; return m_Bools.TryGetValue(id, out v) && v; }
        /// <summary>A trigger is a bool that stays set.</summary>
        public void SetTrigger(string name) { SetBool(name, true); }
        public void SetTrigger(int id) { SetBool(id, true); }

        public string GetLayerName(int layer) { return layer >= 0 && layer < m_Layers.Count ? m_Layers[layer] : null; }
        /// <summary>Stand-in only: the length in seconds of a state ("Layer.State" or a bare name on layer 0).</summary>

        string FullName(string stateName, int layer)
        {
            if (stateName.Contains(".")) return stateName;
            return (GetLayerName(layer < 0 ? 0 : layer) ?? "Base Layer") + "." + stateName;
        }

        public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }
        public void Play(string stateName, int layer) { Play(stateName, layer, float.NegativeInfinity); }
        /// <summary>Enters the state ("State" on the layer, or a full "Layer.State" path) at normalizedTime (0 if not given).</summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            string full = FullName(stateName, layer);
            int dot = full.LastIndexOf('.');
            int l = layer >= 0 ? layer : System.Math.Max(0, m_Layers.IndexOf(full.Substring(0, dot)));
            AnimatorStateInfo s = new AnimatorStateInfo();
            s.m_NameHash = StringToHash(full);
            s.length = 1f;
            s.normalizedTime = float.IsInfinity(normalizedTime) ? 0f : normalizedTime;
            s.loop = true;
            m_States[l] = s;
        }
        /// <summary>Enters the state whose full-name hash is given, on the base layer, at its start.</summary>
        public void Play(int stateNameHash)
        {
            AnimatorStateInfo s = new AnimatorStateInfo();
            s.m_NameHash = stateNameHash;
            s.length = 1f;
            s.loop = true;
            m_States[0] = s;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo s;
            return m_States.TryGetValue(layerIndex, out s) ? s : new AnimatorStateInfo();
        }

        /// <summary>Sends the event by function name to this object's components, as a clip would.</summary>

        internal static void StepAll(float dt)
        {
            s_All.RemoveAll(a => a.m_Destroyed);
            foreach (Animator a in s_All.ToArray())
            {
                if (!a.m_Enabled || a.m_GameObject == null || !a.m_GameObject.IsLive) continue;
                foreach (int layer in new List<int>(a.m_States.Keys))
                {
                    AnimatorStateInfo s = a.m_States[layer];
                    if (s.length > 0) s.normalizedTime += dt * a.speed / s.length;
                    a.m_States[layer] = s;
                }
            }
        }
    }
}
