// Stand-in for Unity's Resources, TextAsset, AudioClip, AudioSource, AssetBundle.
// Resources.Load(path) reads <data folder>/Resources/<path>.<ext>: text endings give a TextAsset (real text and
// bytes), sound endings an AudioClip, image endings a Texture2D (PNG size read), .mat a Material; any other file
// is a blank prefab: a GameObject asset named after the file. Sound is not played: AudioSource keeps state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_Bytes = new byte[0];

        public TextAsset() { }
        internal TextAsset(string name, byte[] bytes) { m_Name = name; m_Bytes = bytes; }

        public byte[] bytes { get { return m_Bytes; } }
        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }
        public override string ToString() { return text; }
    }

    public sealed class AudioClip : Object
    {
        /// <summary>Seconds; 0 unless set (no audio is decoded).</summary>
        public float length { get; set; }
    }

    public sealed class AudioSource : Behaviour
    {
        float m_StartTime;
        bool m_Playing, m_Paused;

        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public int priority = 128;

        /// <summary>Set by Play, cleared by Stop/Pause or when a clip with a length has run out (unless looping).</summary>
        public bool isPlaying
        {
            get
            {
                // Clips from Resources.Load always have length 0 here, so a playing source started
                // with one never runs out and isPlaying stays true until Stop or Pause, unlike
                // Unity, where playback ends at the end of the clip.
                if (m_Playing && !loop && clip != null && clip.length > 0 && time >= clip.length) m_Playing = false;
                return m_Playing && !m_Paused;
            }
        }
        public float time
        {
            get { return m_Playing ? (Time.time - m_StartTime) * Math.Abs(pitch) : 0f; }
            set { m_StartTime = Time.time - value; }
        }

        public void Play() { m_Playing = true; m_Paused = false; m_StartTime = Time.time; }
        /// <summary>
        /// The delay argument is ignored and playback starts at once; Unity's Play(ulong) delays
        /// the start by that many samples.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void Stop() { m_Playing = false; m_Paused = false; }
        /// <summary>
        /// Pause only hides isPlaying: time goes on counting from the start time, so it keeps
        /// growing while paused, whereas Unity's AudioSource.time stands still during a pause.
        /// </summary>
        public void Pause() { m_Paused = true; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        static readonly Dictionary<string, Object> s_Registered = new Dictionary<string, Object>();

        static readonly string[] TextEndings = { ".txt", ".bytes", ".xml", ".json", ".csv", ".lua", ".html", ".htm", ".yaml" };
        static readonly string[] SoundEndings = { ".wav", ".mp3", ".ogg", ".aif", ".aiff" };
        static readonly string[] ImageEndings = { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".bmp", ".gif" };

        internal static void ClearCache()
        {
            s_Cache.Clear();
            s_Registered.Clear();
        }

        /// <summary>Stand-in only: makes Load(path) return this object (e.g. a prefab built by a test).</summary>
        public static void Register(string path, Object asset) { s_Registered[path] = asset; }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            Object reg;
            if (s_Registered.TryGetValue(path, out reg) && systemTypeInstance.IsInstanceOfType(reg)) return reg;
            string full = Path.Combine(Application.dataPath, "Resources", path);
            string dir = Path.GetDirectoryName(full), stem = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            string[] files = Directory.GetFiles(dir, stem + ".*");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                if (file.EndsWith(".meta") || Path.GetFileNameWithoutExtension(file) != stem) continue;
                string key = file + "|" + systemTypeInstance.FullName;
                Object cached;
                if (s_Cache.TryGetValue(key, out cached) && Object.IsAlive(cached)) return cached;
                Object asset = Create(file, stem, systemTypeInstance);
                if (asset == null) continue;
                s_Cache[key] = asset;
                return asset;
            }
            return null;
        }

        static Object Create(string file, string name, Type type)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            Object asset;
            if (Array.IndexOf(TextEndings, ext) >= 0) asset = new TextAsset(name, File.ReadAllBytes(file));
            else if (Array.IndexOf(SoundEndings, ext) >= 0) asset = new AudioClip();
            else if (Array.IndexOf(ImageEndings, ext) >= 0) asset = LoadTexture(file);
            else if (ext == ".mat") asset = new Material();
            else asset = new GameObject(name, true);
            asset.m_Name = name;
            if (type.IsInstanceOfType(asset)) return asset;
            Texture2D tex = asset as Texture2D;
            if (tex != null && type == typeof(Sprite))
            {
                Sprite s = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                s.m_Name = name;
                return s;
            }
            return null;
        }

        static Texture2D LoadTexture(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            int w = 0, h = 0;
            if (data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                w = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                h = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            }
            Texture2D t = new Texture2D(w, h);
            t.LoadImage(data);
            return t;
        }
    }

    /// <summary>Unity bundles are not read: a bundle keeps its bytes and holds no assets.</summary>
    public sealed class AssetBundle : Object
    {
        public byte[] bytes { get; private set; }

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) { if (binary == null) return null; AssetBundle b = new AssetBundle(); b.bytes = binary; return b; }

        public bool Contains(string name) { return false; }
        public Object Load(string name) { return null; }
        public Object Load(string name, Type type) { return null; }
        /// <summary>
        /// The argument is ignored and only the bundle itself is flagged destroyed; Unity's
        /// Unload(true) also unloads the objects loaded from the bundle.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { m_Destroyed = true; }
    }
}
