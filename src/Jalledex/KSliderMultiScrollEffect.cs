using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    /// <summary>
    /// Runs the slider fill to full `times` times (wrapping to empty after each), then moves it to
    /// destValue and calls OnFinished once, as an experience bar does across several levels.
    /// </summary>
    public class KSliderMultiScrollEffect : MonoBehaviour
    {
        // Fill per second.
        private const float Speed = 2f;

        public UISlider slider;
        public int times;
        public float destValue;
        public LuaFunction OnFinished;

        private bool mIsRunning;

        public void Reset(int multi, float cur)
        {
            times = multi;
            destValue = cur;
            mIsRunning = true;
        }

        void Update()
        {
            if (!mIsRunning || slider == null)
            {
                return;
            }

            float step = Speed * Time.deltaTime;
            if (times > 0)
            {
                float value = slider.value + step;
                if (value >= 1f)
                {
                    times--;
                    value = 0f;
                }
                slider.value = value;
                return;
            }

            slider.value = Mathf.MoveTowards(slider.value, destValue, step);
            if (slider.value == destValue)
            {
                mIsRunning = false;
                if (OnFinished != null)
                {
                    KLuaFunc.Call(OnFinished);
                }
            }
        }
    }
}
