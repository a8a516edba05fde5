using System;
using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// Writes a bound Lua number, read as 0xAARRGGBB, into the label's colour.
    /// </summary>
    public class KLabelColorBind : KControlBind
    {
        private UILabel mLabel;

        internal override void OnValueChanged(string key, object oldValue, object newValue)
        {
            if (mLabel == null)
            {
                mLabel = GetComponent<UILabel>();
            }

            // A null value leaves the colour as it was.
            if (newValue != null)
            {
                mLabel.color = KUtil.Int2ARGB(Convert.ToUInt32(newValue));
            }
        }
    }
}
