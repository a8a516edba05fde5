/*
 * Wraps Lua calls. The static helpers do nothing, or return null, when the function is null. An
 * instance holds one function, releases it on Dispose and offers a typed CallReturn.
 */
namespace Jalledex{
using LuaInterface;

public class KLuaFunc {
    private LuaFunction mFunc = null;

    public KLuaFunc(LuaFunction func)
    {
        mFunc = func;
    }

    public void Dispose()
    {
        if(mFunc != null)
        {
            mFunc.Dispose();
            mFunc = null;
        }
    }


    public static void Call(LuaFunction func)
    {
        if (func == null)
        {
            return;
        }
        func.Call();
    }


    public static void Call(LuaFunction func, params object[] args)
    {
        if (func == null)
        {
            return;
        }
        func.Call(args);
    }


    public static object CallReturn(LuaFunction func, params object[] args)
    {
        if (func == null)
        {
            return null;
        }
        return func.CallReturn(args);
    }



    /// <summary>
    /// Returns the result only when its runtime type is exactly T; a null result or any other type
    /// gives default(T).
    /// </summary>
    public T CallReturn<T>(params object[] args)
    {
        object t = CallReturn(mFunc,args);
        if(t != null && typeof(T) == t.GetType())
        {
            return (T)t ;
        }
        return default(T);
    }

}
}
