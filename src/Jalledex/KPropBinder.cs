/*
 * Ties a C# setter to one property of a Lua table. Bind looks up the table's AddObserver and
 * RemoveObserver functions, registers by calling AddObserver(table, this, propName), and pushes
 * the current value once. The Lua side then reports changes through OnValueChanged, which forwards
 * them to the setter. Unbind calls RemoveObserver and releases the Lua references.
 */
using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    public class KPropBinder
    {
        public delegate void ValueSetter(string key, object oldValue, object newValue);

        public bool IsBinded {get; private set;}
       
        private const string AddFuncName = "AddObserver";
        private const string RemoveFuncName = "RemoveObserver";

        protected LuaInterface.LuaTable mBindedTable;
        protected LuaInterface.LuaFunction mAddFunc;
        protected LuaInterface.LuaFunction mRemoveFunc;
        protected string mPropName;
        protected ValueSetter mValueSetter;
        protected bool mIsRegisted; 

        public string GetPropName()
        {
            return mPropName;
        }

        public void Dispose()
        {
            if (mBindedTable != null)
            {
                mBindedTable.Dispose();
            }

            if (mAddFunc != null)
            {
                mAddFunc.Dispose();
            }

            if (mRemoveFunc != null)
            {
                mRemoveFunc.Dispose();
            }
        }

        private bool Regist()
        {
            if (mIsRegisted)
            {
                return false;
            }

            if (mAddFunc != null)
            {
                // Registration happens at most once per bind. A table without AddObserver is never
                // registered, so no initial value is pushed.
                KLuaFunc.Call(mAddFunc, mBindedTable, this, mPropName);
                mIsRegisted = true;
                return true;
            }

            return false;
        }

        private bool Unregist()
        {
            if (mRemoveFunc != null)
            {
                KLuaFunc.Call(mRemoveFunc, mBindedTable, this, mPropName);
                mIsRegisted = false;
                return true;
            }

            return false;
        }

        public void Bind(LuaInterface.LuaTable t, string propName, ValueSetter setter)
        {
            // Unbinding first detaches any earlier table. A null table then leaves the binder
            // unbound, with a warning.
            Unbind();

            if (t == null)
            {
                KDebugHelp.Warning("want to bind prop:{0} with a null table", propName);
                return;
            }

            mBindedTable = t;
            mPropName = propName;
            mValueSetter = setter;

            mAddFunc = mBindedTable[AddFuncName] as LuaInterface.LuaFunction;
            mRemoveFunc = mBindedTable[RemoveFuncName] as LuaInterface.LuaFunction;

            if (Regist())
            {
                // The initial push passes null as the old value and the table's current value as
                // the new one.
                OnValueChanged(mPropName, null, mBindedTable[mPropName]);
            }

            // IsBinded becomes true even when the table has no AddObserver and nothing was
            // registered.
            IsBinded = true;
        }

        public void Unbind()
        {
            // RemoveObserver is called before Dispose because it needs the table and function that
            // Dispose releases.
            Unregist();
            Dispose();

            mAddFunc = null;
            mRemoveFunc = null;
            mIsRegisted = false;
            mBindedTable = null;
            mPropName = null;
            mValueSetter = null;
            IsBinded = false;
        }

        public void OnDestroy()
        {
            Unbind();
            // Unbind has already nulled the references, so this second Dispose finds nothing to
            // release.
            Dispose();
        }

        public void Fire()
        {
            if (mValueSetter != null && mBindedTable != null && !string.IsNullOrEmpty(mPropName))
            {
                object v = mBindedTable[mPropName];
                // The table's current value is sent as both old and new, so it reaches the setter
                // without any change in Lua.
                mValueSetter(mPropName, v, v);
            }
        }

        public void OnValueChanged(string key, object oldValue, object newValue)
        {
            if (mValueSetter != null)
            {
                mValueSetter(key, oldValue, newValue);
            }
        }
    }
}
