// Stand-in for NGUI's rect and widget classes (UIRect, UIWidget, UILabel, UISprite, UITexture,
// UIPanel) and the asset components they name (UIAtlas, UIFont, UILocalize). Widgets keep their
// values (color, alpha, size, depth, pivot, text, sprite); nothing is drawn.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;

    public Color color { get { return mColor; } set { mColor = value; } }

    public override float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    public int width { get { return mWidth; } set { SetDimensions(value, mHeight); } }
    public int height { get { return mHeight; } set { SetDimensions(mWidth, value); } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Pivot pivot { get { return mPivot; } set { mPivot = value; } }

    // Where the pivot sits inside the rectangle: (0,0) is bottom-left, (1,1) top-right.
    public Vector2 pivotOffset
    {
        get
        {
            int p = (int)mPivot;
            return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
        }
    }

    public virtual void SetDimensions(int w, int h)
    {
        mWidth = w;
        mHeight = h;
    }
}

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;

    public UIFont bitmapFont;
    public Effect effectStyle = Effect.None;
    public int spacingX;
    public int spacingY;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; ProcessText(); }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set { mFontSize = value; ProcessText(); }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set { mOverflow = value; ProcessText(); }
    }

    // Size of the text without markup, measured with a fixed advance: half the font size for a
    // single-byte character, the full size for a wider one.
    public Vector2 printedSize
    {
        get
        {
            float w = 0;
            int lines = 0;
            foreach (string line in StripSymbols(mText).Split('\n'))
            {
                w = Mathf.Max(w, MeasureLine(line));
                ++lines;
            }
            return new Vector2(w, lines * (mFontSize + spacingY) - spacingY);
        }
    }

    float MeasureLine(string line)
    {
        float w = 0;
        foreach (char c in line)
            w += (c < 256 ? mFontSize * 0.5f : mFontSize) + spacingX;
        return line.Length > 0 ? w - spacingX : 0;
    }

    void ProcessText()
    {
        Vector2 size = printedSize;
        if (mOverflow == Overflow.ResizeFreely)
            SetDimensions(Mathf.Max(2, Mathf.CeilToInt(size.x)), Mathf.Max(2, Mathf.CeilToInt(size.y)));
        else if (mOverflow == Overflow.ResizeHeight)
            SetDimensions(mWidth, Mathf.Max(2, Mathf.CeilToInt(size.y)));
    }

    // Removes NGUI markup: [url=...], [/url], colors [rrggbb] and [-], [b] [i] [u] [s] [sub] [sup].
    public static string StripSymbols(string text)
    {
        if (text == null) return "";
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < text.Length; ++i)
        {
            int len = SymbolLength(text, i);
            if (len > 0) i += len - 1;
            else sb.Append(text[i]);
        }
        return sb.ToString();
    }

    static int SymbolLength(string text, int i)
    {
        if (text[i] != '[') return 0;
        int end = text.IndexOf(']', i);
        if (end < 0) return 0;
        string tag = text.Substring(i + 1, end - i - 1);
        if (tag.StartsWith("url=") || tag.StartsWith("/") || tag == "-" || tag == "b" || tag == "i" ||
            tag == "u" || tag == "s" || tag == "sub" || tag == "sup" || IsHex(tag))
            return end - i + 1;
        return 0;
    }

    static bool IsHex(string s)
    {
        if (s.Length != 6 && s.Length != 8) return false;
        foreach (char c in s)
            if (!System.Uri.IsHexDigit(c)) return false;
        return true;
    }

    // The [url=...] link under a world position, found by laying the text out with the fixed
    // advance of printedSize inside the widget's rectangle (pivot included). Null when none.
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        Vector3 local = transform.InverseTransformPoint(worldPos);
        Vector2 po = pivotOffset;
        float x = local.x + po.x * mWidth;
        float top = (1f - po.y) * mHeight;
        int line = Mathf.FloorToInt((top - local.y) / (mFontSize + spacingY));
        if (x < 0 || line < 0) return null;

        string url = null;
        int row = 0;
        float pos = 0;
        for (int i = 0; i < mText.Length; ++i)
        {
            int len = SymbolLength(mText, i);
            if (len > 0)
            {
                string tag = mText.Substring(i + 1, len - 2);
                if (tag.StartsWith("url=")) url = tag.Substring(4);
                else if (tag == "/url") url = null;
                i += len - 1;
                continue;
            }
            char c = mText[i];
            if (c == '\n') { ++row; pos = 0; continue; }
            float adv = (c < 256 ? mFontSize * 0.5f : mFontSize) + spacingX;
            if (row == line && x >= pos && x < pos + adv) return url;
            pos += adv;
        }
        return null;
    }
}

public class UISprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled }

    float mFillAmount = 1f;

    public UIAtlas atlas;
    public string spriteName;
    public Type type = Type.Simple;

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIPanel : UIRect
{
    float mAlpha = 1f;

    public int depth;
    public int sortingOrder;
    public Vector2 clipOffset;
    public Vector4 baseClipRegion;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }
}

public class UIAtlas : MonoBehaviour
{
}

public class UIFont : MonoBehaviour
{
}

// Would replace the label's text with the localized string of key; no localization is loaded.
public class UILocalize : MonoBehaviour
{
    public string key;
}
