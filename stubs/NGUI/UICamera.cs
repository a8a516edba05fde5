// Stand-in for NGUI's UICamera: the component on a UI camera that turns Input (mouse button 0,
// touches, keys) into NGUI's messages (OnHover, OnPress, OnSelect, OnClick, OnDoubleClick,
// OnDragStart, OnDrag, OnDragEnd, OnDrop, OnKey, OnSubmit) sent to the object whose BoxCollider is
// under the pointer. A hit is a point inside the box's x/y extent; of several hits the one drawn
// on top (panel depth, then widget depth) wins.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pointer hits come from scanning every BoxCollider in the scene on each call rather than from a
/// physics ray, so colliders of other shapes and 2D colliders are never hit, while NGUI's UICamera
/// casts through Unity physics and hits them. Each hit feeds the hover, press, drag and click state
/// of one MouseOrTouch, and the selection it sets is where OnKey goes. NGUI's UICamera also sends
/// OnScroll, OnTooltip, OnDragOver and OnDragOut, which this stub never sends.
/// </summary>
public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject current;
        public GameObject pressed;
        public GameObject dragged;
        public bool dragStarted;
        public float clickTime = -1f;
    }

    public static List<UICamera> list = new List<UICamera>();
    public static UICamera current;
    public static Camera currentCamera;
    public static MouseOrTouch currentTouch;
    public static int currentTouchID = -100;
    public static Vector2 lastTouchPosition;
    public static Vector3 lastWorldPosition;
    public static RaycastHit lastHit;
    public static GameObject hoveredObject;

    static GameObject mSelected;
    static MouseOrTouch mMouse = new MouseOrTouch();
    static Dictionary<int, MouseOrTouch> mTouches = new Dictionary<int, MouseOrTouch>();

    static readonly KeyCode[] mKeys =
    {
        KeyCode.Return, KeyCode.KeypadEnter, KeyCode.Escape, KeyCode.Tab, KeyCode.Backspace, KeyCode.Delete,
        KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow,
    };

    public int eventReceiverMask = -1;
    public bool useMouse = true;
    public bool useTouch = true;
    public bool useKeyboard = true;
    public float mouseDragThreshold = 4f;
    public float mouseClickThreshold = 10f;
    public float touchDragThreshold = 40f;
    public float touchClickThreshold = 40f;

    /// <summary>
    /// Subscribing to FrameLoop.Resetting is this program's own addition; NGUI's UICamera has no
    /// such hook.
    /// </summary>
    static UICamera() { FrameLoop.Resetting += ResetState; }

    // A frame-loop reset forgets the pointer, hover and selection state.
    static void ResetState()
    {
        mSelected = null;
        hoveredObject = null;
        mMouse = new MouseOrTouch();
        mTouches.Clear();
        lastHit = new RaycastHit();
        lastWorldPosition = Vector3.zero;
        lastTouchPosition = Vector2.zero;
        currentCamera = null;
    }

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    // Changing the selection sends OnSelect(false) to the old object and OnSelect(true) to the new.
    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            GameObject old = mSelected;
            mSelected = value;
            Notify(old, "OnSelect", false);
            Notify(value, "OnSelect", true);
        }
    }

    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }

    // Casts the screen point through every enabled UI camera; on a hit sets lastHit and
    // lastWorldPosition.
    public static bool Raycast(Vector3 inPos)
    {
        Collider best = null;
        int bestRank = int.MinValue;
        Vector3 bestPoint = Vector3.zero;
        Camera bestCam = null;
        BoxCollider[] boxes = Object.FindObjectsOfType<BoxCollider>();
        foreach (UICamera uic in list)
        {
            Camera cam = uic.cachedCamera;
            if (cam == null || !uic.enabled || !cam.enabled) continue;
            Vector3 world = cam.ScreenToWorldPoint(inPos);
            int mask = cam.cullingMask & uic.eventReceiverMask;
            foreach (BoxCollider box in boxes)
            {
                GameObject go = box.gameObject;
                if (!box.enabled || !go.activeInHierarchy || (mask & (1 << go.layer)) == 0) continue;
                Vector3 local = box.transform.InverseTransformPoint(world) - box.center;
                if (Mathf.Abs(local.x) > box.size.x * 0.5f || Mathf.Abs(local.y) > box.size.y * 0.5f) continue;
                int rank = Rank(go);
                if (best == null || rank > bestRank)
                {
                    best = box;
                    bestRank = rank;
                    bestPoint = world;
                    bestCam = cam;
                }
            }
            if (best != null) break;
        }
        if (best == null) return false;
        lastHit = new RaycastHit { collider = best, point = bestPoint };
        lastWorldPosition = bestPoint;
        currentCamera = bestCam;
        return true;
    }

    static int Rank(GameObject go)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(go);
        UIWidget widget = go.GetComponent<UIWidget>();
        return (panel != null ? panel.depth : 0) * 10000 + (widget != null ? widget.depth : 0);
    }

    static GameObject HitAt(Vector2 pos)
    {
        return Raycast(pos) ? lastHit.collider.gameObject : null;
    }

    // The first enabled UICamera handles the input of the frame for all of them.
    void Update()
    {
        if (list.Count == 0 || list[0] != this) return;
        current = this;
        if (useTouch)
        {
            for (int i = 0; i < Input.touchCount; ++i) ProcessTouch(Input.GetTouch(i));
        }
        if (useMouse && Input.touchCount == 0) ProcessMouse();
        if (useKeyboard) ProcessKeys();
        currentTouch = null;
        currentTouchID = -100;
        current = null;
    }

    void ProcessMouse()
    {
        Vector2 pos = Input.mousePosition;
        MouseOrTouch t = mMouse;
        t.delta = pos - t.pos;
        t.pos = pos;
        lastTouchPosition = pos;
        currentTouch = t;
        currentTouchID = -1;

        bool down = Input.GetMouseButtonDown(0);
        bool up = Input.GetMouseButtonUp(0);
        t.current = HitAt(pos);
        if (!Input.GetMouseButton(0) && !up && t.current != hoveredObject)
        {
            Notify(hoveredObject, "OnHover", false);
            hoveredObject = t.current;
            Notify(hoveredObject, "OnHover", true);
        }
        Process(t, down, up, mouseDragThreshold, mouseClickThreshold);
    }

    void ProcessTouch(Touch touch)
    {
        MouseOrTouch t;
        if (!mTouches.TryGetValue(touch.fingerId, out t))
        {
            t = new MouseOrTouch();
            t.pos = touch.position;
            mTouches[touch.fingerId] = t;
        }
        t.delta = touch.position - t.pos;
        t.pos = touch.position;
        lastTouchPosition = t.pos;
        currentTouch = t;
        currentTouchID = touch.fingerId;
        t.current = HitAt(t.pos);
        bool up = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
        Process(t, touch.phase == TouchPhase.Began, up, touchDragThreshold, touchClickThreshold);
        if (up) mTouches.Remove(touch.fingerId);
    }

    // Press selects the object; moving past the drag threshold starts a drag; release over the
    // pressed object without a drag is a click, and a second click within 0.25 s also a double click.
    void Process(MouseOrTouch t, bool pressed, bool unpressed, float dragThreshold, float clickThreshold)
    {
        if (pressed)
        {
            t.pressed = t.current;
            t.dragged = t.current;
            t.dragStarted = false;
            t.totalDelta = Vector2.zero;
            Notify(t.pressed, "OnPress", true);
            selectedObject = t.pressed;
        }
        else if (t.pressed != null && t.delta != Vector2.zero)
        {
            t.totalDelta += t.delta;
            if (!t.dragStarted && t.totalDelta.magnitude > dragThreshold)
            {
                t.dragStarted = true;
                Notify(t.dragged, "OnDragStart", null);
            }
            if (t.dragStarted) Notify(t.dragged, "OnDrag", t.delta);
        }

        if (unpressed && t.pressed != null)
        {
            GameObject go = t.pressed;
            t.pressed = null;
            Notify(go, "OnPress", false);
            if (t.dragStarted)
            {
                Notify(t.dragged, "OnDragEnd", null);
                if (t.current != null && t.current != t.dragged) Notify(t.current, "OnDrop", t.dragged);
            }
            else if (t.current == go && t.totalDelta.magnitude < clickThreshold)
            {
                Notify(go, "OnClick", null);
                if (t.clickTime >= 0f && Time.realtimeSinceStartup - t.clickTime < 0.25f)
                {
                    Notify(go, "OnDoubleClick", null);
                    t.clickTime = -1f;
                }
                else t.clickTime = Time.realtimeSinceStartup;
            }
            t.dragged = null;
            t.dragStarted = false;
        }
    }

    // Keys pressed this frame go to the selected object as OnKey; Return also as OnSubmit.
    void ProcessKeys()
    {
        if (mSelected == null) return;
        foreach (KeyCode key in mKeys)
        {
            if (!Input.GetKeyDown(key)) continue;
            Notify(mSelected, "OnKey", key);
            if (key == KeyCode.Return || key == KeyCode.KeypadEnter) Notify(mSelected, "OnSubmit", null);
        }
    }
}
