// Stand-in for NGUI's controls: UIWidgetContainer, UIProgressBar, UISlider, UIScrollBar, UIToggle,
// UIButtonColor, UIButton and UIInput. They keep their values and run their EventDelegate lists
// when a value changes, with the matching `current` static set during the call as NGUI does.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UIToggle, UISlider and UIScrollBar take no pointer messages here, so their values change only
/// when code assigns them, whereas NGUI's versions switch on click or follow presses and drags on
/// their colliders. UIButtonColor and UIButton react to OnHover, OnPress and OnClick, and UIInput
/// to OnSelect, as sent by UICamera.
/// </summary>
public class UIWidgetContainer : MonoBehaviour
{
}

public class UIProgressBar : UIWidgetContainer
{
    public static UIProgressBar current;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    protected UIWidget mFG;
    protected UIWidget mBG;
    protected float mValue = 1f;

    public UIWidget foregroundWidget { get { return mFG; } set { mFG = value; ForceUpdate(); } }
    public UIWidget backgroundWidget { get { return mBG; } set { mBG = value; } }

    // Clamped to 0..1; a change fills the foreground sprite and runs onChange.
    public virtual float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            mValue = v;
            ForceUpdate();
            if (current == null)
            {
                current = this;
                EventDelegate.Execute(onChange);
                current = null;
            }
        }
    }

    /// <summary>
    /// Only the fill amount of a UISprite foreground is set here; NGUI's UIProgressBar also resizes
    /// other foreground widgets and moves the thumb.
    /// </summary>
    public virtual void ForceUpdate()
    {
        UISprite sprite = mFG as UISprite;
        if (sprite != null) sprite.fillAmount = mValue;
    }
}

public class UISlider : UIProgressBar
{
}

public class UIScrollBar : UISlider
{
}

public class UIToggle : UIWidgetContainer
{
    public static List<UIToggle> list = new List<UIToggle>();
    public static UIToggle current;

    public int group;
    public bool startsActive;
    public bool optionCanBeNone;
    public UIWidget activeSprite;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive = true;
    bool mStarted;

    // Before Start the value only records the starting state. In a group a toggle is not switched
    // off directly unless optionCanBeNone; switching one on switches the others of its group off.
    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted) startsActive = value;
            else if (group == 0 || value || optionCanBeNone) Set(value);
        }
    }

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }

    void Start()
    {
        if (mStarted) return;
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    void Set(bool state)
    {
        if (mIsActive == state) return;
        if (state && group != 0)
        {
            foreach (UIToggle t in list.ToArray())
                if (t != this && t.group == group && t.mStarted) t.Set(false);
        }
        mIsActive = state;
        if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
        UIToggle prev = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = prev;
    }
}

public class UIButtonColor : UIWidgetContainer
{
    public enum State { Normal, Hover, Pressed, Disabled }

    public GameObject tweenTarget;
    public Color hover = new Color(0.88f, 1f, 1f, 1f);
    public Color pressed = new Color(0.72f, 0.72f, 0.72f, 1f);
    public Color disabledColor = Color.grey;

    protected State mState = State.Normal;
    protected UIWidget mWidget;
    protected Color mDefaultColor;
    bool mInitDone;

    public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

    public State state { get { return mState; } set { SetState(value); } }

    protected void Init()
    {
        if (mInitDone) return;
        mInitDone = true;
        if (tweenTarget == null) tweenTarget = gameObject;
        mWidget = tweenTarget.GetComponent<UIWidget>();
        mDefaultColor = mWidget != null ? mWidget.color : Color.white;
    }

    // The target widget takes the state's color at once (NGUI tweens it).
    public virtual void SetState(State s)
    {
        Init();
        mState = s;
        ApplyColor();
    }

    void ApplyColor()
    {
        if (mWidget == null) return;
        switch (mState)
        {
            case State.Hover: mWidget.color = hover; break;
            case State.Pressed: mWidget.color = pressed; break;
            case State.Disabled: mWidget.color = disabledColor; break;
            default: mWidget.color = mDefaultColor; break;
        }
    }

    protected virtual void OnHover(bool isOver)
    {
        if (isEnabled) SetState(isOver ? State.Hover : State.Normal);
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (isEnabled) SetState(isPressed ? State.Pressed : State.Normal);
    }
}

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    bool mEnabled = true;
    string mNormalSprite;
    string mHoverSprite;
    string mPressedSprite;
    string mDisabledSprite;

    /// <summary>
    /// NGUI's UIButton keeps this state on its collider, switching the collider off when disabled;
    /// here a private flag holds it, so a disabled button's BoxCollider still takes hits from
    /// UICamera.
    /// </summary>
    public override bool isEnabled
    {
        get { return enabled && mEnabled; }
        set
        {
            if (isEnabled == value) return;
            mEnabled = value;
            SetState(value ? State.Normal : State.Disabled);
        }
    }

    public string normalSprite
    {
        get { Init(); return mNormalSprite; }
        set { Init(); mNormalSprite = value; ApplySprite(); }
    }

    public string hoverSprite { get { return mHoverSprite; } set { mHoverSprite = value; ApplySprite(); } }
    public string pressedSprite { get { return mPressedSprite; } set { mPressedSprite = value; ApplySprite(); } }
    public string disabledSprite { get { return mDisabledSprite; } set { mDisabledSprite = value; ApplySprite(); } }

    public override void SetState(State s)
    {
        base.SetState(s);
        ApplySprite();
    }

    // The target sprite shows the state's sprite, or the normal one when that is not set.
    void ApplySprite()
    {
        Init();
        UISprite sprite = mWidget as UISprite;
        if (sprite == null) return;
        if (mNormalSprite == null) mNormalSprite = sprite.spriteName;
        string name = mState == State.Hover ? mHoverSprite : mState == State.Pressed ? mPressedSprite :
            mState == State.Disabled ? mDisabledSprite : null;
        sprite.spriteName = string.IsNullOrEmpty(name) ? mNormalSprite : name;
    }

    void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        EventDelegate.Execute(onClick);
        current = null;
    }
}

// Text entry. While selected (OnSelect from UICamera) it types the keys pressed this frame:
// letters (upper case with Shift), digits and space are appended up to characterLimit, Backspace
// deletes, Return submits.
public class UIInput : MonoBehaviour
{
    public static UIInput current;
    public static UIInput selection;

    public UILabel label;
    public int characterLimit;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            string v = value ?? "";
            if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
            if (mValue == v) return;
            mValue = v;
            if (label != null) label.text = v;
            UIInput prev = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = prev;
        }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set
        {
            if (value) selection = this;
            else if (selection == this) selection = null;
        }
    }

    void Awake()
    {
        if (label == null)
        {
            UILabel[] labels = GetComponentsInChildren<UILabel>();
            if (labels.Length > 0) label = labels[0];
        }
    }

    void OnSelect(bool isSelected) { this.isSelected = isSelected; }

    void OnDisable() { isSelected = false; }

    /// <summary>
    /// NGUI's UIInput takes typed text from Input.inputString, so punctuation and other characters
    /// type there but never here.
    /// </summary>
    void Update()
    {
        if (!isSelected) return;
        bool shift = Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift);
        string v = mValue;
        for (KeyCode k = KeyCode.A; k <= KeyCode.Z; ++k)
            if (Input.GetKeyDown(k)) v += (char)((shift ? 'A' : 'a') + (k - KeyCode.A));
        for (KeyCode k = KeyCode.Alpha0; k <= KeyCode.Alpha9; ++k)
            if (Input.GetKeyDown(k)) v += (char)('0' + (k - KeyCode.Alpha0));
        if (Input.GetKeyDown(KeyCode.Space)) v += ' ';
        if (Input.GetKeyDown(KeyCode.Backspace) && v.Length > 0) v = v.Substring(0, v.Length - 1);
        value = v;
        if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) Submit();
    }

    public void Submit()
    {
        if (current != null) return;
        current = this;
        EventDelegate.Execute(onSubmit);
        current = null;
    }
}
