/*
 * Sets this object's UIToggle from the bound value converted to a bool, finding the toggle on
 * first use. A null value leaves the toggle unchanged.
 */
using UnityEngine;

namespace Jalledex
{
    public class KToggleBind : KControlBind
    {
        private UIToggle mToggle;

        internal override void OnValueChanged(string key, object oldValue, object newValue)
        {
            if (mToggle == null)
            {
                mToggle = GetComponent<UIToggle>();
            }

            if (newValue != null)
            {
                mToggle.value = KUtil.Obj2Bool(newValue);
            }
        }
    }
}
