using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// One chat line. Setting text builds it from clones of its templates: a labelBase clone for each
/// run of plain text, a faceBase clone for each emoticon token whose name is in faceList and a
/// vipBase clone for each VIP token. The pieces run left to right from the item's top-left corner,
/// wrap at MaxLineWidth, and sit against the right edge of containerWidth when isAlignRight.
/// cellHeight is the height of all lines, for ChatGrid.
/// </summary>
public class ChatItem : MonoBehaviour
{
    // An emoticon is written EMO_START + face name + EMO_END, "{smile}"; EMO_PATTERN finds it.
    public static string EMO_START = "{";
    public static string EMO_END = "}";
    public static string EMO_PATTERN = @"\{\w+\}";
    // A VIP mark is written VIP_START + level + VIP_END, "<vip3>"; the level is added to the
    // vipBase sprite's name.
    public static string VIP_START = "<vip";
    public static string VIP_END = ">";
    public static string VIP_PATTERN = @"<vip\d*>";

    public int cellHeight;
    public int MaxLineWidth = 300;
    public int containerWidth = 400;
    public bool isAlignRight;
    public bool isMyself;
    public string nameText = "";
    public GameObject faceBase;
    public GameObject vipBase;
    public List<string> faceList = new List<string>();
    public GameObject labelBase;
    // A normal line shows nameText on a line of its own above the message; another one (a system
    // notice) shows the message only.
    public bool isNormal = true;

    private string mText = "";
    private List<GameObject> mPieces = new List<GameObject>();
    private List<List<UIWidget>> mLines = new List<List<UIWidget>>();
    private int mX;

    public string text
    {
        get { return mText; }
        set
        {
            mText = value ?? "";
            Rebuild();
        }
    }

    void Rebuild()
    {
        foreach (GameObject go in mPieces)
        {
            NGUITools.Destroy(go);
        }
        mPieces.Clear();
        mLines.Clear();
        NewLine();
        if (isNormal && !string.IsNullOrEmpty(nameText))
        {
            AddText(nameText);
            NewLine();
        }

        Regex tokens = new Regex("(?<emo>" + EMO_PATTERN + ")|(?<vip>" + VIP_PATTERN + ")");
        int start = 0;
        foreach (Match m in tokens.Matches(mText))
        {
            AddText(mText.Substring(start, m.Index - start));
            start = m.Index + m.Length;
            if (m.Groups["vip"].Success)
            {
                UIWidget vip = AddPiece(vipBase);
                UISprite sprite = vip as UISprite;
                string level = Inner(m.Value, VIP_START, VIP_END);
                if (sprite != null && level.Length > 0)
                {
                    sprite.spriteName = sprite.spriteName + level;
                }
                continue;
            }
            string face = Inner(m.Value, EMO_START, EMO_END);
            if (faceList != null && faceList.Contains(face))
            {
                UISprite sprite = AddPiece(faceBase) as UISprite;
                if (sprite != null)
                {
                    sprite.spriteName = face;
                }
            }
            else
            {
                // Not a known face: the token stays as it was written.
                AddText(m.Value);
            }
        }
        AddText(mText.Substring(start));
        Layout();
    }

    // The token without its start and end markers.
    static string Inner(string token, string start, string end)
    {
        if (token.Length >= start.Length + end.Length && token.StartsWith(start) && token.EndsWith(end))
        {
            return token.Substring(start.Length, token.Length - start.Length - end.Length);
        }
        return token;
    }

    void NewLine()
    {
        mLines.Add(new List<UIWidget>());
        mX = 0;
    }

    static int WidthOf(UIWidget w)
    {
        return w == null ? 0 : w.width;
    }

    // A clone of template on the current line, or on the next one when it would pass MaxLineWidth.
    UIWidget AddPiece(GameObject template)
    {
        GameObject go = NGUITools.AddChild(gameObject, template);
        go.SetActive(true);
        mPieces.Add(go);
        UIWidget w = go.GetComponent<UIWidget>();
        if (mX > 0 && mX + WidthOf(w) > MaxLineWidth)
        {
            NewLine();
        }
        mLines[mLines.Count - 1].Add(w);
        mX += WidthOf(w);
        return w;
    }

    // Plain text as labels, cut where the line is full (a line takes at least one character).
    void AddText(string s)
    {
        while (s.Length > 0)
        {
            GameObject go = NGUITools.AddChild(gameObject, labelBase);
            go.SetActive(true);
            mPieces.Add(go);
            UILabel label = go.GetComponent<UILabel>();
            label.overflowMethod = UILabel.Overflow.ResizeFreely;
            int n = Fit(label, s);
            if (mX > 0 && mX + label.width > MaxLineWidth)
            {
                NewLine();
                n = Fit(label, s);
            }
            mLines[mLines.Count - 1].Add(label);
            mX += label.width;
            s = s.Substring(n);
            if (s.Length > 0)
            {
                NewLine();
            }
        }
    }

    // The length of the longest start of s that fits on the rest of the line, left in the label;
    // when s is cut, the cut moves back to after the last space that fits, as NGUI wraps words.
    int Fit(UILabel label, string s)
    {
        int n = s.Length;
        label.text = s;
        while (n > 1 && mX + label.width > MaxLineWidth)
        {
            label.text = s.Substring(0, --n);
        }
        int space = n < s.Length ? s.LastIndexOf(' ', n - 1) : -1;
        if (space > 0)
        {
            n = space + 1;
            label.text = s.Substring(0, n);
        }
        return n;
    }

    // Each line is as high as its highest piece, and its pieces are centred on it.
    void Layout()
    {
        int top = 0;
        foreach (List<UIWidget> line in mLines)
        {
            int lineWidth = 0, lineHeight = 0;
            foreach (UIWidget w in line)
            {
                lineWidth += WidthOf(w);
                lineHeight = Mathf.Max(lineHeight, w == null ? 0 : w.height);
            }
            float x = isAlignRight ? containerWidth - lineWidth : 0;
            foreach (UIWidget w in line)
            {
                if (w != null)
                {
                    Vector2 po = w.pivotOffset;
                    float y = top + (lineHeight - w.height) * 0.5f;
                    w.transform.localPosition = new Vector3(x + po.x * w.width, -y - (1f - po.y) * w.height, 0f);
                }
                x += WidthOf(w);
            }
            top += lineHeight;
        }
        cellHeight = top;
    }
}
