/*
 * Each wrapper takes the engine from stack slot 1 with checkSelf and converts the later slots to
 * the C# parameter types. It then calls the matching KEngine member and returns how many values it
 * pushed back to Lua: 1 for a query or getter, 0 for a call or setter. Any exception is caught and
 * raised as a Lua error carrying the exception text. reg records the methods and the getter/setter
 * pairs in the type table named "Jalledex.KEngine" and builds its metatable with KBehaviour as
 * parent.
 */
using System;
using Jalledex;
using LuaInterface;

/// <summary>
/// Binds Jalledex.KEngine, the object scripts reach as the global "context": the escape, pause and
/// resume hooks, the movie, the runtime and object queries, the UI scale and the wall-clock timer.
/// </summary>
public class Lua_Jalledex_KEngine : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int PlayMovie(IntPtr l)
    {
        try
        {
            // checkSelf throws when slot 1 is not a KEngine, for instance when a script calls with
            // a dot instead of a colon and leaves the engine out; the catch turns that into a Lua
            // error.
            KEngine self = (KEngine)checkSelf(l);
            System.String arg0;
            checkType(l, 2, out arg0);
            System.Boolean arg1;
            checkType(l, 3, out arg1);
            System.Action<object> arg2;
            // The fourth argument must be a Lua function, which checkDelegate wraps as an
            // Action<object> so the C# side can call back into the script.
            LuaDelegation.checkDelegate(l, 4, out arg2);
            self.PlayMovie(arg0, arg1, arg2);
            // Nothing is pushed, so the call gives the script no return values.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetRuntimeEnv(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            // The result type is left to the compiler, and pushValue picks the overload that
            // matches it.
            var ret = self.GetRuntimeEnv();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetObjectName(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            var ret = self.GetObjectName();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetObject(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            // Like GetObjectName, this takes nothing beyond the engine and pushes one value.
            var ret = self.GetObject();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnEscapePressed(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            pushValue(l, self.OnEscapePressed);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnEscapePressed(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            LuaFunction v;
            // Slot 2 holds the new value because slot 1 is the engine. A value checkType cannot
            // convert throws, and the catch below turns that into a Lua error.
            checkType(l, 2, out v);
            self.OnEscapePressed = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnGamePaused(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            pushValue(l, self.OnGamePaused);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnGamePaused(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            LuaFunction v;
            // Same pattern as the escape hook: the new function comes from slot 2 and replaces the
            // stored one.
            checkType(l, 2, out v);
            self.OnGamePaused = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnGameResumed(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            pushValue(l, self.OnGameResumed);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnGameResumed(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            LuaFunction v;
            // Same pattern again, for the resume hook.
            checkType(l, 2, out v);
            self.OnGameResumed = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_ScreenScale(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            pushValue(l, self.ScreenScale);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_ScreenScale(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            System.Single v;
            // The Lua number is converted to a float before it is stored.
            checkType(l, 2, out v);
            self.ScreenScale = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_realtimeSinceStartup(IntPtr l)
    {
        try
        {
            KEngine self = (KEngine)checkSelf(l);
            // Read from the engine on every access, so scripts see the value at the moment they
            // ask.
            pushValue(l, self.realtimeSinceStartup);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "Jalledex.KEngine");
        addMember(l, PlayMovie);
        addMember(l, GetRuntimeEnv);
        addMember(l, GetObjectName);
        addMember(l, GetObject);
        // Each property is registered as a name with its getter and setter. The final true marks
        // it as an instance member, reached on an engine object rather than on the type.
        addMember(l, "OnEscapePressed", get_OnEscapePressed, set_OnEscapePressed, true);
        addMember(l, "OnGamePaused", get_OnGamePaused, set_OnGamePaused, true);
        addMember(l, "OnGameResumed", get_OnGameResumed, set_OnGameResumed, true);
        addMember(l, "ScreenScale", get_ScreenScale, set_ScreenScale, true);
        // Passing null for the setter makes this property read-only from Lua.
        addMember(l, "realtimeSinceStartup", get_realtimeSinceStartup, null, true);
        // The engine is made by the player from the startup scene, so there is no constructor.
        createTypeMetatable(l, null, typeof(KEngine), typeof(KBehaviour));
    }
}
