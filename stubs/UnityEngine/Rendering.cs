// Stand-in for Unity's rendering types. Nothing is drawn: Renderer, SpriteRenderer, Material, Shader, Texture,
// Sprite, GUI keep their state. Camera converts between world and screen with a plain orthographic mapping
// (camera position at the screen centre, orthographicSize = half the view height, rotation ignored).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        internal bool m_Enabled = true;
        int m_SortingLayerID;
        Material m_Material;

        /// <summary>A renderer's own enabled (not Behaviour's).</summary>
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public int sortingOrder;
        /// <summary>The index of the sorting layer in ProjectSettings/SortingLayers.txt.</summary>
        public int sortingLayerID { get { return m_SortingLayerID; } set { m_SortingLayerID = value; } }
        /// <summary>The sorting layer's name; "" while the id is not a named layer.</summary>
        public string sortingLayerName
        {
            get { return ProjectSettings.SortingLayerName(m_SortingLayerID); }
            set { m_SortingLayerID = ProjectSettings.SortingLayerID(value); }
        }
        public Material material
        {
            // Unity's material getter hands this renderer its own copy of the shared material;
            // here one material is stored and returned as is, and a new one with no shader is made
            // when none is set.
            get { if (m_Material == null) m_Material = new Material((Shader)null); return m_Material; }
            set { m_Material = value; }
        }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;

        /// <summary>The sprite's local bounds through the transform's position and scale.</summary>
        public override Bounds bounds
        {
            get
            {
                if (sprite == null) return base.bounds;
                Bounds b = sprite.bounds;
                Vector3 s = transform.lossyScale;
                Vector3 size = Vector3.Scale(b.size, s);
                return new Bounds(transform.TransformPoint(b.center), new Vector3(System.Math.Abs(size.x), System.Math.Abs(size.y), System.Math.Abs(size.z)));
            }
        }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public Bounds bounds;
        public Vector2 pivot;
        public float pixelsPerUnit = 100f;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            Sprite s = new Sprite();
            s.texture = texture;
            s.rect = rect;
            s.pivot = pivot;
            s.pixelsPerUnit = pixelsPerUnit;
            Vector2 size = new Vector2(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit);
            s.bounds = new Bounds(new Vector3(size.x * (0.5f - pivot.x), size.y * (0.5f - pivot.y), 0), new Vector3(size.x, size.y, 0.2f));
            return s;
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new Shader with that name in this stub, while Unity returns null for a
        /// shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { Shader s = new Shader(); s.m_Name = name; return s; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        public Shader shader;

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader;
            m_Name = source.m_Name;
            foreach (KeyValuePair<string, object> kv in source.m_Values) m_Values[kv.Key] = kv.Value;
        }
        internal Material() { }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        /// <summary>True once the property has been set (there are no shaders to declare properties).</summary>
        public bool HasProperty(string propertyName) { return m_Values.ContainsKey(propertyName); }
        public float GetFloat(string propertyName) { object v; return m_Values.TryGetValue(propertyName, out v) && v is float ? (float)v : 0f; }
        public void SetFloat(string propertyName, float value) { m_Values[propertyName] = value; }
        public Color GetColor(string propertyName) { object v; return m_Values.TryGetValue(propertyName, out v) && v is Color ? (Color)v : Color.white; }
        public void SetColor(string propertyName, Color value) { m_Values[propertyName] = value; }
        public Texture GetTexture(string propertyName) { object v; return m_Values.TryGetValue(propertyName, out v) ? v as Texture : null; }
        public void SetTexture(string propertyName, Texture value) { m_Values[propertyName] = value; }
    }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture : Object
    {
        internal int m_Width, m_Height;

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
    }

    public sealed class Texture2D : Texture
    {
        Color[] m_Pixels;

        public Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
            m_Pixels = new Color[width * height];
        }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

        /// <summary>
        /// Coordinates outside the texture are dropped here, while Unity clamps or repeats them by
        /// the texture's wrap mode.
        /// </summary>
        public void SetPixel(int x, int y, Color color) { if (InRange(x, y)) m_Pixels[y * m_Width + x] = color; }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        /// <summary>
        /// No image is decoded: size and pixels stay as they were and any non-null array gives
        /// true, while Unity decodes the PNG or JPG data and resizes the texture to it.
        /// </summary>
        public bool LoadImage(byte[] data) { return data != null; }
        bool InRange(int x, int y) { return x >= 0 && y >= 0 && x < m_Width && y < m_Height; }
    }

    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> s_Cameras = new List<Camera>();

        public float orthographicSize = 5f;
        public float depth;
        public int cullingMask = -1;
        public Rect rect = new Rect(0, 0, 1, 1);

        public Camera() { s_Cameras.Add(this); }

        static IEnumerable<Camera> Live()
        {
            s_Cameras.RemoveAll(c => c.m_Destroyed);
            foreach (Camera c in s_Cameras)
                if (c.m_GameObject != null && c.m_Enabled && c.m_GameObject.IsLive) yield return c;
        }

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in Live())
                    if (c.m_GameObject.tag == "MainCamera") return c;
                return null;
            }
        }
        /// <summary>
        /// Here this is always Camera.main, while Unity's Camera.current is the camera now
        /// rendering and null outside rendering.
        /// </summary>
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return new List<Camera>(Live()).ToArray(); } }

        public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
        public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
        public float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } }

        float HalfHeight { get { return orthographicSize; } }
        float HalfWidth { get { return orthographicSize * aspect; } }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x + HalfWidth) / (2 * HalfWidth), (p.y - c.y + HalfHeight) / (2 * HalfHeight), p.z - c.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (v.x * 2 - 1) * HalfWidth, c.y + (v.y * 2 - 1) * HalfHeight, c.z + v.z);
        }
        public Vector3 ViewportToScreenPoint(Vector3 v) { return new Vector3(v.x * pixelWidth + rect.x * Screen.width, v.y * pixelHeight + rect.y * Screen.height, v.z); }
        public Vector3 ScreenToViewportPoint(Vector3 s)
        {
            return new Vector3(pixelWidth == 0 ? 0 : (s.x - rect.x * Screen.width) / pixelWidth, pixelHeight == 0 ? 0 : (s.y - rect.y * Screen.height) / pixelHeight, s.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
        public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { normal.background = other.normal.background; normal.textColor = other.normal.textColor; }
    }

    /// <summary>Immediate-mode GUI: keeps depth and colour; drawing does nothing.</summary>
    public static class GUI
    {
        public static int depth;
        public static Color color = Color.white;
        public static void DrawTexture(Rect position, Texture image) { }
        public static void Label(Rect position, string text) { }
        public static void Box(Rect position, string text) { }
        public static void Box(Rect position, GUIContent content, GUIStyle style) { }
    }

    public class GUIContent
    {
        public string text;
        public Texture image;
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(Texture image) { this.image = image; }
    }
}
