using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// Writes a bound Lua value into the label's text.
    /// </summary>
    public class KLabelBind : KControlBind
    {
        private UILabel mLabel;

        internal override void OnValueChanged(string key, object oldValue, object newValue)
        {
            if (mLabel == null)
            {
                mLabel = GetComponent<UILabel>();
            }

            // A null value empties the label, as the sprite bind clears its sprite.
            mLabel.text = newValue == null ? string.Empty : newValue.ToString();
        }
    }
}
