/*
 * Rolls a UILabel's number linearly from its current value to a new one over Duration seconds. It
 * then holds the final value for another half second and calls the Lua OnEnd function once.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Jalledex
{
    public class KLabelNumberRollEffect : MonoBehaviour
    {
        private UILabel mLabel;
        private int mCurrentValue;
        private int mOriginValue;
        private int mDestValue;
        private float mTime;
        // Nothing rolls until SetValue.
        private bool mIsFinished = true;
        private List<int> mAnimValueList = new List<int>();

        public float Duration = 1.0f;
        public LuaInterface.LuaFunction OnEnd;

        void Start()
        {
            mLabel = GetComponent<UILabel>();
        }

        public void SetValue(int oldValue, int newValue)
        {
            mTime = 0;
            mIsFinished = false;
            mAnimValueList.Clear();

            // A value of 0 is treated as nothing shown yet, so the roll starts from oldValue.
            // Otherwise it continues from whatever value is on screen.
            if (mCurrentValue == 0)
            {
                mCurrentValue = oldValue;
            }

            mOriginValue = mCurrentValue;

            mDestValue = newValue;
            if (mLabel != null)
            {
                mLabel.text = mCurrentValue.ToString();
            }
        }

        void LateUpdate()
        {
            if (mLabel == null || mIsFinished)
            {
                return;
            }

            mTime += Time.deltaTime;
            // From 100 to 200 with Duration 1, an mTime of 0.25 shows 125. The clamp holds the
            // value at 200 once mTime passes Duration.
            mCurrentValue = mOriginValue + (int)((mTime / Duration) * (mDestValue - mOriginValue));
            mCurrentValue = Mathf.Clamp(mCurrentValue, Mathf.Min(mOriginValue, mDestValue), Mathf.Max(mOriginValue, mDestValue));
            mLabel.text = mCurrentValue.ToString();
            if (mTime >= Duration && mTime >= Duration + 0.5f)
            {
                mIsFinished = true;
                if (OnEnd != null)
                {
                    KLuaFunc.Call(OnEnd);
                }
            }
        }
    }
}
