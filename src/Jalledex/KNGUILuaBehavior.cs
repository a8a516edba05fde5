/*
 * Bridges NGUI input events on this object to Lua. Each event type has a KLuaSignal holding Lua
 * functions, filled by the registration methods or, at Start, from function names set on the
 * component. Start subscribes private handlers to UIEventListener, and each handler forwards its
 * event arguments to the matching signal. When the object has a UIInput, submit and value-change
 * come from its own events; otherwise submit comes from UIEventListener and nothing here fires
 * value-change. A held press can repeat every ContinuousFeq seconds.
 */
using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    public class KNGUILuaBehavior : KLuaBehavior
    {
        public KLuaSignal OnSubmitSignal = new KLuaSignal();
        public KLuaSignal OnValueChangedSignal = new KLuaSignal();
        public KLuaSignal OnClickSignal = new KLuaSignal();
        public KLuaSignal OnDoubleClickSignal = new KLuaSignal();
        public KLuaSignal OnHoverSignal = new KLuaSignal();
        public KLuaSignal OnPressSignal = new KLuaSignal();
        public KLuaSignal OnSelectSignal = new KLuaSignal();
        public KLuaSignal OnScrollSignal = new KLuaSignal();
        public KLuaSignal OnDragSignal = new KLuaSignal();
        public KLuaSignal OnDropSignal = new KLuaSignal();
        public KLuaSignal OnKeySignal = new KLuaSignal();

        /// <summary>
        /// These names of Lua functions are looked up once in Start through KLuaManager.
        /// OnInputFuncName is added to the value-changed signal, and a name left null adds nothing.
        /// </summary>
        public string OnSubmitFuncName;
        public string OnClickFuncName;
        public string OnDoubleClickFuncName;
        public string OnHoverFuncName;
        public string OnPressFuncName;
        public string OnSelectFuncName;
        public string OnScrollFuncName;
        public string OnDragFuncName;
        public string OnDropFuncName;
        public string OnInputFuncName;
        public string OnKeyFuncName;
        /// <summary>
        /// When this is set, a press that is still held is fired again every ContinuousFeq seconds.
        /// mLastPressTime and mIsContinuosPress track the latest press.
        /// </summary>
        public bool ContinuousPress;
        public float ContinuousFeq = 0.2f;
        private float mLastPressTime;
        private bool mIsContinuosPress;

        /// <summary>
        /// Registration methods add a Lua function to one signal. They work before or after Start,
        /// because the signals exist from construction and Start only attaches listeners.
        /// </summary>
        public void OnSubmited(LuaInterface.LuaFunction func)
        {
            OnSubmitSignal.AddFunc(func);
        }

        public void OnValueChanged(LuaInterface.LuaFunction func)
        {
            OnValueChangedSignal.AddFunc(func);
        }

        public void OnClicked(LuaInterface.LuaFunction func)
        {
            OnClickSignal.AddFunc(func);
        }

        public void OnDoubleClicked(LuaInterface.LuaFunction func)
        {
            OnDoubleClickSignal.AddFunc(func);
        }

        public void OnHovered(LuaInterface.LuaFunction func)
        {
            OnHoverSignal.AddFunc(func);
        }

        public void OnPressed(LuaInterface.LuaFunction func)
        {
            OnPressSignal.AddFunc(func);
        }

        public void OnSelected(LuaInterface.LuaFunction func)
        {
            OnSelectSignal.AddFunc(func);
        }

        public void OnScrolled(LuaInterface.LuaFunction func)
        {
            OnScrollSignal.AddFunc(func);
        }

        public void OnDraged(LuaInterface.LuaFunction func)
        {
            OnDragSignal.AddFunc(func);
        }

        public void OnDroped(LuaInterface.LuaFunction func)
        {
            OnDropSignal.AddFunc(func);
        }

        public void OnKeyEvent(LuaInterface.LuaFunction func)
        {
            OnKeySignal.AddFunc(func);
        }

        /// <summary>
        /// clear listen for efficiency isue
        /// </summary>
        public void ClearClicked()
        {
            OnClickSignal.ClearFuncs();
        }

        /// <summary>
        /// Removal methods take back a function from the same signal, given the same LuaFunction
        /// that was passed to the matching registration method.
        /// </summary>
        public void RemoveClicked(LuaInterface.LuaFunction func)
        {
            OnClickSignal.RemoveFunc(func);
        }

        public void RemoveDraged(LuaInterface.LuaFunction func)
        {
            OnDragSignal.RemoveFunc(func);
        }

        public void RemoveSubmited(LuaInterface.LuaFunction func)
        {
            OnSubmitSignal.RemoveFunc(func);
        }

        public void RemoveValueChanged(LuaInterface.LuaFunction func)
        {
            OnValueChangedSignal.RemoveFunc(func);
        }

        public void RemoveDoubleClicked(LuaInterface.LuaFunction func)
        {
            OnDoubleClickSignal.RemoveFunc(func);
        }

        public void RemovePressed(LuaInterface.LuaFunction func)
        {
            OnPressSignal.RemoveFunc(func);
        }

        public void RemoveSelected(LuaInterface.LuaFunction func)
        {
            OnSelectSignal.RemoveFunc(func);
        }

        public void RemoveDroped(LuaInterface.LuaFunction func)
        {
            OnDropSignal.RemoveFunc(func);
        }

        protected override void Start()
        {
            base.Start();
            // Handlers are attached in Start, so input that arrives before Start reaches no
            // handler of this class.
            UIEventListener.Get(gameObject).onClick += _onClick;
            UIEventListener.Get(gameObject).onDoubleClick += _onDoubleClick;
            UIEventListener.Get(gameObject).onHover += _onHover;
            UIEventListener.Get(gameObject).onPress += _onPress;
            UIEventListener.Get(gameObject).onSelect += _onSelect;
            UIEventListener.Get(gameObject).onScroll += _onScroll;
            UIEventListener.Get(gameObject).onDrag += _onDrag;
            UIEventListener.Get(gameObject).onDrop += _onDrop;
            UIEventListener.Get(gameObject).onKey += _onKey;

            // Only one submit path is attached, so a UIInput's submit reaches OnSubmitSignal
            // through its own onSubmit alone. The UIInput delegates pass this gameObject.
            UIInput uiInput = gameObject.GetComponent<UIInput>();
            if (uiInput == null)
            {
                UIEventListener.Get(gameObject).onSubmit += _onSubmit;
            }
            else
            {
                EventDelegate.Add(uiInput.onSubmit, delegate ()
                    {
                        OnSubmitSignal.Call(gameObject);
                    });
                EventDelegate.Add(uiInput.onChange, delegate ()
                    {
                        OnValueChangedSignal.Call(gameObject);
                    });
            }         

            // Named functions are added later in the same Start that attaches the listeners, so
            // they are in place before any event is handled.
            if (OnSubmitFuncName != null)
            {
                OnSubmitSignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnSubmitFuncName));
            }
            if (OnClickFuncName != null)
            {
                OnClickSignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnClickFuncName));
            }
            if (OnDoubleClickFuncName != null)
            {
                OnDoubleClickSignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnDoubleClickFuncName));
            }
            if (OnHoverFuncName != null)
            {
                OnHoverSignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnHoverFuncName));
            }
            if (OnPressFuncName != null)
            {
                OnPressSignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnPressFuncName));
            }
            if (OnSelectFuncName != null)
            {
                OnSelectSignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnSelectFuncName));
            }
            if (OnScrollFuncName != null)
            {
                OnScrollSignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnScrollFuncName));
            }
            if (OnDragFuncName != null)
            {
                OnDragSignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnDragFuncName));
            }
            if (OnDropFuncName != null)
            {
                OnDropSignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnDropFuncName));
            }
            if (OnKeyFuncName != null)
            {
                OnKeySignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnKeyFuncName));
            }
            if (OnInputFuncName != null)
            {
                OnValueChangedSignal.AddFunc(KSingleton<KLuaManager>.Instance._GetFunction(OnInputFuncName));
            }
        }

        protected override void Update()
        {
            base.Update();
        }

        protected override void LateUpdate()
        {
            // Example with ContinuousFeq 0.2: a press at t=1.0 is fired again with state true at
            // about 1.2, 1.4 and so on, because each call to _onPress restarts mLastPressTime. The
            // check runs once per frame, so each repeat lands on the first frame past its step.
            if (mIsContinuosPress && ContinuousPress && KTime.GetTime() - mLastPressTime >= ContinuousFeq)
            {
                _onPress(gameObject, true);
            }
            base.LateUpdate();
        }

        protected override void FixedUpdate()
        {
            base.FixedUpdate();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
        }

        protected override void OnDisable()
        {            
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            OnSubmitSignal.Dispose();
            OnValueChangedSignal.Dispose();
            OnClickSignal.Dispose();
            OnDoubleClickSignal.Dispose();
            OnHoverSignal.Dispose();
            OnPressSignal.Dispose();
            OnSelectSignal.Dispose();
            OnScrollSignal.Dispose();
            OnDragSignal.Dispose();
            OnDropSignal.Dispose();
            OnKeySignal.Dispose();
        }

        private void _onSubmit(GameObject go)
        {
            OnSubmitSignal.Call(go);
        }

        private void _onClick(GameObject go)
        {
            OnClickSignal.Call(go);
        }

        private void _onDoubleClick(GameObject go)
        {
            OnDoubleClickSignal.Call(go);
        }

        /// <summary>
        /// Hover, press and select pass their bool state after the object; scroll passes its float
        /// delta.
        /// </summary>
        private void _onHover(GameObject go, bool state)
        {
            OnHoverSignal.Call(go, state);
        }

        private void _onPress(GameObject go, bool state)
        {
            // Both the real press and the repeats from LateUpdate pass through here. A release
            // with state false stops the repeats, and every call restarts the repeat timer.
            mIsContinuosPress = state;
            mLastPressTime = KTime.GetTime();
            OnPressSignal.Call(go, state);
        }

        private void _onSelect(GameObject go, bool state)
        {
            OnSelectSignal.Call(go, state);
        }

        private void _onScroll(GameObject go, float delta)
        {
            OnScrollSignal.Call(go, delta);
        }

        private void _onDrag(GameObject go, Vector2 delta)
        {
            // The drag vector is split into two numbers for Lua.
            OnDragSignal.Call(go, delta.x, delta.y);
        }

        private void _onDrop(GameObject go, GameObject draggedObject)
        {
            OnDropSignal.Call(go, draggedObject);
        }

        private void _onKey(GameObject go, KeyCode key)
        {
            OnKeySignal.Call(go, key);
        }
    }
}
