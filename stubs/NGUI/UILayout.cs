// Stand-in for NGUI's layout components: UIGrid and UITable (lay out their children on Reposition()
// and when repositionNow is set, at the next Update), UIScrollView (moves its panel), UICenterOnChild
// (centres a child in the scroll view and reports it) and UIRoot (the UI height).
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    public OnReposition onReposition;
    public System.Comparison<Transform> onCustomSort;

    protected bool mReposition;

    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    public static int SortByName(Transform a, Transform b) { return string.Compare(a.name, b.name); }
    public static int SortHorizontal(Transform a, Transform b) { return a.localPosition.x.CompareTo(b.localPosition.x); }
    public static int SortVertical(Transform a, Transform b) { return b.localPosition.y.CompareTo(a.localPosition.y); }

    // The children in layout order: inactive ones left out when hideInactive, then sorted.
    public List<Transform> GetChildList()
    {
        return ChildList(transform, hideInactive, sorting == Sorting.Alphabetic ? SortByName :
            sorting == Sorting.Horizontal ? SortHorizontal : sorting == Sorting.Vertical ? SortVertical :
            sorting == Sorting.Custom ? onCustomSort : null);
    }

    // Shared with UITable, whose Sorting names the same orders.
    internal static List<Transform> ChildList(Transform parent, bool hideInactive, System.Comparison<Transform> cmp)
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform t = parent.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (cmp != null) list.Sort(cmp);
        return list;
    }

    void Start() { Reposition(); }

    void Update()
    {
        if (mReposition) Reposition();
    }

    // Cells run along the arrangement and wrap after maxPerLine (0: never); the first child sits at
    // the origin, x grows right and y grows down.
    public virtual void Reposition()
    {
        mReposition = false;
        List<Transform> list = GetChildList();
        int x = 0, y = 0;
        foreach (Transform t in list)
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal ?
                new Vector3(cellWidth * x, -cellHeight * y, z) : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
        if (onReposition != null) onReposition();
    }
}

public class UITable : UIWidgetContainer
{
    public delegate void OnReposition();
    public enum Direction { Down, Up }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public int columns;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public bool hideInactive = true;
    public Vector2 padding = Vector2.zero;
    public OnReposition onReposition;
    public System.Comparison<Transform> onCustomSort;

    protected bool mReposition;

    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    public List<Transform> GetChildList()
    {
        return UIGrid.ChildList(transform, hideInactive, sorting == Sorting.Alphabetic ? UIGrid.SortByName :
            sorting == Sorting.Horizontal ? UIGrid.SortHorizontal : sorting == Sorting.Vertical ? UIGrid.SortVertical :
            sorting == Sorting.Custom ? onCustomSort : null);
    }

    void Start() { Reposition(); }

    void Update()
    {
        if (mReposition) Reposition();
    }

    // Children fill rows of `columns` cells (0: one row). A column is as wide as its widest child
    // and a row as tall as its tallest, each child's size being the widget bounds of its subtree
    // plus padding on every side. Each child's top-left corner is put at its cell's corner.
    public virtual void Reposition()
    {
        mReposition = false;
        List<Transform> list = GetChildList();
        int count = list.Count;
        int cols = columns > 0 ? columns : Mathf.Max(count, 1);
        Vector2[] min = new Vector2[count];
        Vector2[] max = new Vector2[count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[(count + cols - 1) / cols];
        for (int i = 0; i < count; ++i)
        {
            WidgetBounds(list[i], out min[i], out max[i]);
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], max[i].x - min[i].x + padding.x * 2f);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], max[i].y - min[i].y + padding.y * 2f);
        }
        float y = 0;
        for (int row = 0; row < rowHeight.Length; ++row)
        {
            float x = 0;
            for (int col = 0; col < cols && row * cols + col < count; ++col)
            {
                int i = row * cols + col;
                float px = x + padding.x - min[i].x;
                float py = direction == Direction.Down ? -y - padding.y - max[i].y : y + padding.y - min[i].y;
                list[i].localPosition = new Vector3(px, py, list[i].localPosition.z);
                x += colWidth[col];
            }
            y += rowHeight[row];
        }
        if (onReposition != null) onReposition();
    }

    // The rectangle, in root's local space, covering the active widgets of root and its active
    // descendants; empty (zero) without widgets.
    static void WidgetBounds(Transform root, out Vector2 min, out Vector2 max)
    {
        min = new Vector2(float.MaxValue, float.MaxValue);
        max = new Vector2(float.MinValue, float.MinValue);
        foreach (UIWidget w in root.GetComponentsInChildren<UIWidget>())
        {
            if (!w.enabled) continue;
            Vector2 po = w.pivotOffset;
            for (int c = 0; c < 4; ++c)
            {
                Vector3 corner = new Vector3(((c & 1) - po.x) * w.width, ((c >> 1) - po.y) * w.height, 0);
                Vector3 p = root.InverseTransformPoint(w.transform.TransformPoint(corner));
                min = new Vector2(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y));
                max = new Vector2(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y));
            }
        }
        if (min.x > max.x) min = max = Vector2.zero;
    }
}

// Scrolling moves this object and shifts its panel's clip offset the other way, as NGUI does.
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public Movement movement = Movement.Horizontal;
    public UIScrollBar horizontalScrollBar;
    public UIScrollBar verticalScrollBar;

    UIPanel mPanel;
    Vector3 mStart;
    bool mStartSet;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null) mPanel = GetComponent<UIPanel>();
            return mPanel;
        }
    }

    void Awake() { RememberStart(); }

    void RememberStart()
    {
        if (mStartSet) return;
        mStartSet = true;
        mStart = transform.localPosition;
    }

    public void MoveRelative(Vector3 relative)
    {
        RememberStart();
        transform.localPosition = transform.localPosition + relative;
        if (panel != null) panel.clipOffset = new Vector2(panel.clipOffset.x - relative.x, panel.clipOffset.y - relative.y);
    }

    // Returns to where the view started and sets the scroll bars to their start.
    public void ResetPosition()
    {
        RememberStart();
        MoveRelative(mStart - transform.localPosition);
        if (horizontalScrollBar != null) horizontalScrollBar.value = 0f;
        if (verticalScrollBar != null) verticalScrollBar.value = 0f;
    }
}

// Centres a child of this object in the nearest UIScrollView above (the view moves at once; NGUI
// springs it there) and calls onCenter with it.
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public OnCenterCallback onCenter;

    GameObject mCenteredObject;

    public GameObject centeredObject { get { return mCenteredObject; } }

    void Start() { Recenter(); }

    // The point children are centred on, in world space: the middle of the scroll view panel's
    // clip region, or this object's position without a scroll view.
    Vector3 CenterPoint(UIScrollView sv)
    {
        if (sv == null) return transform.position;
        UIPanel p = sv.panel;
        Vector3 c = p != null ? new Vector3(p.baseClipRegion.x + p.clipOffset.x, p.baseClipRegion.y + p.clipOffset.y, 0) : Vector3.zero;
        return sv.transform.TransformPoint(c);
    }

    // Centres the active child nearest to the centre point.
    public void Recenter()
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        Vector3 center = CenterPoint(sv);
        Transform best = null;
        float min = float.MaxValue;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeSelf) continue;
            float d = (t.position - center).sqrMagnitude;
            if (d < min)
            {
                min = d;
                best = t;
            }
        }
        if (best != null) CenterOn(best);
    }

    public void CenterOn(Transform target)
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv != null && target != null)
        {
            Transform st = sv.transform;
            Vector3 offset = st.InverseTransformPoint(target.position) - st.InverseTransformPoint(CenterPoint(sv));
            if (sv.movement == UIScrollView.Movement.Horizontal) offset.y = 0;
            else if (sv.movement == UIScrollView.Movement.Vertical) offset.x = 0;
            offset.z = 0;
            sv.MoveRelative(-offset);
        }
        mCenteredObject = target != null ? target.gameObject : null;
        if (onCenter != null) onCenter(mCenteredObject);
    }
}

public class UIRoot : MonoBehaviour
{
    public enum Scaling { PixelPerfect, FixedSize, FixedSizeOnMobiles }

    public static List<UIRoot> list = new List<UIRoot>();

    public Scaling scalingStyle = Scaling.FixedSize;
    public int manualHeight = 720;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }

    public float pixelSizeAdjustment { get { return GetPixelSizeAdjustment(Screen.height); } }

    public float GetPixelSizeAdjustment(int height)
    {
        height = Mathf.Max(2, height);
        if (scalingStyle == Scaling.FixedSize) return (float)manualHeight / height;
        if (height < minimumHeight) return (float)minimumHeight / height;
        if (height > maximumHeight) return (float)maximumHeight / height;
        return 1f;
    }

    public static float GetPixelSizeAdjustment(GameObject go)
    {
        UIRoot root = NGUITools.FindInParents<UIRoot>(go);
        return root != null ? root.pixelSizeAdjustment : 1f;
    }
}
