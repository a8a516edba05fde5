using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    /// <summary>
    /// Base of the control binds: keeps one property of a Lua table bound through a KPropBinder and
    /// gets each change in OnValueChanged, until Unbind or until the object is destroyed.
    /// </summary>
    public class KControlBind : MonoBehaviour
    {
        protected KPropBinder mBinder = new KPropBinder();

        public virtual void Bind(LuaTable t, string propName)
        {
            mBinder.Bind(t, propName, OnValueChanged);
        }

        public void Unbind()
        {
            mBinder.Unbind();
        }

        public void Fire()
        {
            mBinder.Fire();
        }

        internal virtual void OnValueChanged(string key, object oldValue, object newValue)
        {
        }

        void OnDestroy()
        {
            mBinder.OnDestroy();
        }
    }
}
