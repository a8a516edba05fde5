/*
 * Works like the progress-bar bind but looks up a UISlider, which the inherited field holds as a
 * UIProgressBar, and writes the float value into it.
 */
using UnityEngine;

namespace Jalledex
{
    public class KSliderBind : KProgressBarBind
    {
        internal override void OnValueChanged(string key, object oldValue, object newValue)
        {
            if (mProgressBar == null)
            {
                mProgressBar = GetComponent<UISlider>();
            }

            if (newValue != null)
            {
                mProgressBar.value = KUtil.Obj2Float(newValue);
            }
        }
    }
}
