/*
 * Writes each bound value, as a float, into this object's UIProgressBar, which is found on first
 * use. A null value leaves the bar unchanged.
 */
using UnityEngine;

namespace Jalledex
{
    public class KProgressBarBind : KControlBind
    {
        protected UIProgressBar mProgressBar;

        internal override void OnValueChanged(string key, object oldValue, object newValue)
        {
            if (mProgressBar == null)
            {
                mProgressBar = GetComponent<UIProgressBar>();
            }

            if (newValue != null)
            {
                mProgressBar.value = KUtil.Obj2Float(newValue);
            }
        }
    }
}
