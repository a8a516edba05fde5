using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays out its children like NGUI's UIGrid, but each child keeps its own size: a ChatItem gives its
/// height in cellHeight and its width in containerWidth, and PADDING separates neighbours.
/// </summary>
public class ChatGrid : UIWidgetContainer
{
    public delegate void OnReposition();

    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    // Gap in pixels between two items, shared by every grid.
    public static int PADDING = 10;

    public Arrangement arrangement = Arrangement.Vertical;
    // Items along the arrangement before a new row (or column) starts; 0 never starts one.
    public int maxPerLine = 0;
    public bool animateSmoothly = false;
    public bool sorted = false;
    public bool hideInactive = true;
    public OnReposition onReposition;

    private bool mReposition = false;
    private Dictionary<Transform, Vector3> mTargets = new Dictionary<Transform, Vector3>();

    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    public static int SortByName(Transform a, Transform b)
    {
        return string.Compare(a.name, b.name);
    }

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (mReposition)
        {
            Reposition();
        }
        // animateSmoothly: each child springs to its place as NGUI's SpringPosition does (strength 15).
        if (mTargets.Count > 0)
        {
            float t = 1f - Mathf.Exp(-15f * Time.deltaTime);
            foreach (Transform child in new List<Transform>(mTargets.Keys))
            {
                Vector3 target = mTargets[child];
                if (child == null)
                {
                    mTargets.Remove(child);
                    continue;
                }
                Vector3 pos = Vector3.Lerp(child.localPosition, target, t);
                if ((pos - target).sqrMagnitude < 0.0001f)
                {
                    pos = target;
                    mTargets.Remove(child);
                }
                child.localPosition = pos;
            }
        }
    }

    static Vector2 SizeOf(Transform t)
    {
        ChatItem item = t.GetComponent<ChatItem>();
        return item == null ? Vector2.zero : new Vector2(item.containerWidth, item.cellHeight);
    }

    /// <summary>
    /// Places the children from the grid's origin, x growing right and y growing down. Along the
    /// arrangement each child moves on by its own size plus PADDING; a new line moves on by the
    /// largest size of the line before it.
    /// </summary>
    public void Reposition()
    {
        mReposition = false;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
            {
                list.Add(t);
            }
        }
        if (sorted)
        {
            list.Sort(SortByName);
        }

        bool vertical = arrangement == Arrangement.Vertical;
        float along = 0f, across = 0f, lineSize = 0f;
        int count = 0;
        foreach (Transform t in list)
        {
            Vector2 size = SizeOf(t);
            float step = vertical ? size.y : size.x;
            float side = vertical ? size.x : size.y;
            if (maxPerLine > 0 && count >= maxPerLine)
            {
                across += lineSize + PADDING;
                along = 0f;
                lineSize = 0f;
                count = 0;
            }
            Vector3 pos = vertical ? new Vector3(across, -along, t.localPosition.z) : new Vector3(along, -across, t.localPosition.z);
            if (animateSmoothly)
            {
                mTargets[t] = pos;
            }
            else
            {
                mTargets.Remove(t);
                t.localPosition = pos;
            }
            along += step + PADDING;
            lineSize = Mathf.Max(lineSize, side);
            ++count;
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }
}
