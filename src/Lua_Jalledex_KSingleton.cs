/*
 * Each class here gives Lua the static Instance of one closed KSingleton type, and the three
 * differ only in that type argument. Its reg opens the named type table, adds Instance with
 * get_Instance as the getter, then builds the metatable with no parent type. The getter pushes one
 * result, and any exception it meets becomes a Lua error.
 */
using System;
using LuaInterface;

// Binds the KSingleton<X> types that bindings name as parents, each with its static Instance, so
// Jalledex.X.Instance is the running singleton (the type table of X looks it up through its parent).

public class Lua_Jalledex_KSingleton_KLuaManager : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Instance(IntPtr l)
    {
        try
        {
            // Instance is read on each Lua access, so Lua gets whatever singleton is current at
            // that moment, not one captured when reg ran.
            pushValue(l, Jalledex.KSingleton<Jalledex.KLuaManager>.Instance);
            return 1;
        }
        catch (Exception e)
        {
            // ToString puts the exception's stack trace as well as its message into the Lua error
            // text.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        // addMember and createTypeMetatable work on the table this call leaves on the Lua stack,
        // so it has to come first.
        getTypeTable(l, "Jalledex.KSingleton_KLuaManager");
        // A null setter leaves Instance read-only from Lua, and false puts it on the type rather
        // than on instances.
        addMember(l, "Instance", get_Instance, null, false);
        createTypeMetatable(l, null, typeof(Jalledex.KSingleton<Jalledex.KLuaManager>));
    }
}

public class Lua_Jalledex_KSingleton_KSyncHelp : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Instance(IntPtr l)
    {
        try
        {
            pushValue(l, Jalledex.KSingleton<Jalledex.KSyncHelp>.Instance);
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
        getTypeTable(l, "Jalledex.KSingleton_KSyncHelp");
        addMember(l, "Instance", get_Instance, null, false);
        createTypeMetatable(l, null, typeof(Jalledex.KSingleton<Jalledex.KSyncHelp>));
    }
}

public class Lua_Jalledex_KSingleton_KSoundManager : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Instance(IntPtr l)
    {
        try
        {
            pushValue(l, Jalledex.KSingleton<Jalledex.KSoundManager>.Instance);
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
        getTypeTable(l, "Jalledex.KSingleton_KSoundManager");
        addMember(l, "Instance", get_Instance, null, false);
        createTypeMetatable(l, null, typeof(Jalledex.KSingleton<Jalledex.KSoundManager>));
    }
}
