/*
 * Shows or hides this object from the bound value read as a bool, with null meaning hidden. Bind
 * activates the object before binding.
 */
using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    public class KVisibleBind : KControlBind
    {
        internal override void OnValueChanged(string key, object oldValue, object newValue)
        {
            bool active = newValue == null ? false : KUtil.Obj2Bool(newValue); 
            NGUITools.SetActive(gameObject, active);
        }


        public override void Bind(LuaTable t, string propName)
        {
            NGUITools.SetActive(gameObject, true);
            base.Bind(t, propName);
        }
    }
}
