/*
 * Lets Lua create a KBehaviorTreeState from a string and registers it with KDecorator as parent,
 * so scripts reach its members only through that base type's bindings.
 */
using System;
using Jalledex;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Binds Jalledex.KBehaviorTreeState; scripts can only construct it, since no members are registered.
/// </summary>
public class Lua_Jalledex_KBehaviorTreeState : LuaObject
{
    public Lua_Jalledex_KBehaviorTreeState()
    {
    }

    /// <summary>
    /// The string comes from slot 2 rather than 1, because the type table a script calls to
    /// construct occupies slot 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            System.String arg0;
            checkType(l,2,out arg0);
            KBehaviorTreeState o=new KBehaviorTreeState(arg0);
            LuaObject.pushValue(l,o);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l,"Jalledex.KBehaviorTreeState");
        LuaObject.createTypeMetatable(l,constructor, typeof(Jalledex.KBehaviorTreeState),typeof(Jalledex.KDecorator));
    }
}
