using System;
using System.Collections.Generic;
using LuaInterface;

namespace Jalledex
{
    /// <summary>
    /// A list of Lua functions called together. Null functions are ignored; a function is removed
    /// by Lua value, since each crossing from Lua gives a new LuaFunction wrapper.
    /// </summary>
    public class KLuaSignal
    {
        private List<LuaFunction> mFuncs = new List<LuaFunction>();

        public void AddFunc(LuaFunction func)
        {
            if (func != null)
            {
                mFuncs.Add(func);
            }
        }

        public void RemoveFunc(LuaFunction func)
        {
            if (func == null)
            {
                return;
            }
            for (int i = mFuncs.Count - 1; i >= 0; i--)
            {
                if (SameFunc(mFuncs[i], func))
                {
                    if (mFuncs[i] != func)
                    {
                        mFuncs[i].Dispose();
                    }
                    mFuncs.RemoveAt(i);
                }
            }
        }

        public void ClearFuncs()
        {
            foreach (LuaFunction f in mFuncs)
            {
                f.Dispose();
            }
            mFuncs.Clear();
        }

        /// <summary>
        /// Calls every function in the order added. A function a handler adds runs from the next
        /// call; one it removes is skipped at once. An error in one handler does not stop the rest.
        /// </summary>
        public void Call(params object[] args)
        {
            LuaFunction[] funcs = mFuncs.ToArray();
            for (int i = 0; i < funcs.Length; i++)
            {
                if (!mFuncs.Contains(funcs[i]))
                {
                    continue;
                }
                try
                {
                    KLuaFunc.Call(funcs[i], args);
                }
                catch (Exception e)
                {
                    KDebugHelp.Error(e.ToString());
                }
            }
        }

        public void Dispose()
        {
            ClearFuncs();
        }

        // Handles of the same Lua value are Equals (see LuaRef).
        private static bool SameFunc(LuaFunction a, LuaFunction b)
        {
            return a == b || a.Equals(b);
        }
    }
}
