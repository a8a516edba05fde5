/*
 * Sets this object's UISprite name from the string form of the bound value. A null value sets an
 * empty name.
 */
using UnityEngine;

namespace Jalledex
{
    public class KSpriteBind : KControlBind
    {
        private UISprite mSprite;

        internal override void OnValueChanged(string key, object oldValue, object newValue)
        {
            if (mSprite == null)
            {
                mSprite = GetComponent<UISprite>();
            }

            mSprite.spriteName = newValue == null ? string.Empty : newValue.ToString();
        }
    }
}
