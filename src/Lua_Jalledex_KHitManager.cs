/*
 * Lets Lua call the static functions of Jalledex.KHitManager and reach three of its static fields.
 * With no object to pass, each function reads its arguments from slot 1 upward, calls the static
 * member, and pushes the return value when there is one. AttackNodeName and CollidedTable can be
 * read and assigned from Lua, while CollidedCount can only be read. No constructor is registered,
 * so Lua uses the type only through its table.
 */
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Binds the static members of Jalledex.KHitManager; since there is no instance, arguments start at
/// stack slot 1.
/// </summary>
public class Lua_Jalledex_KHitManager : LuaObject
{
    public Lua_Jalledex_KHitManager()
    {
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetHitTable_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            // Unity objects such as GameObject are read with the generic checkType, whereas plain
            // values like the string in slot 2 use the non-generic overloads.
            checkType<UnityEngine.GameObject>(l,1,out a1);
            System.String a2;
            checkType(l,2,out a2);
            var ret=Jalledex.KHitManager.GetHitTable(a1,a2);
            // The return value goes back as the function's single Lua result.
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TestHit_s(IntPtr l)
    {
        try
        {
            Jalledex.KLuaReferenceBehavior a1;
            // Slot 1 must convert to KLuaReferenceBehavior and slot 2 to Boolean. If either
            // conversion fails, the catch below raises a Lua error.
            checkType<Jalledex.KLuaReferenceBehavior>(l,1,out a1);
            System.Boolean a2;
            checkType(l,2,out a2);
            var ret=Jalledex.KHitManager.TestHit(a1,a2);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CatchColliders_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l,1,out a1);
            System.Collections.Generic.List<System.Int32> a2;
            // The second argument arrives as a List of Int32, read through the generic checkType.
            checkType<System.Collections.Generic.List<System.Int32>>(l,2,out a2);
            var ret=Jalledex.KHitManager.CatchColliders(a1,a2);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetOffsetRayCastVerticalMap_s(IntPtr l)
    {
        try
        {
            System.Single a1;
            checkType(l,1,out a1);
            System.Single a2;
            checkType(l,2,out a2);
            var ret=Jalledex.KHitManager.GetOffsetRayCastVerticalMap(a1,a2);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RayCastVerticalInMap_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l,1,out a1);
            // Returns 0 because the member's result, if any, is not pushed, so Lua gets no values
            // from this call.
            Jalledex.KHitManager.RayCastVerticalInMap(a1);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RayCastHorizontalInMap_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l,1,out a1);
            Jalledex.KHitManager.RayCastHorizontalInMap(a1);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LineCastMapPoint_s(IntPtr l)
    {
        try
        {
            // The slot count here equals the argument count, since no self occupies slot 1. For
            // example, LineCastMapPoint(go, 1.5, 2) gives 3 and reaches the (GameObject, Single,
            // Single) overload, while LineCastMapPoint(go, v) gives 2 and reaches the Vector2
            // overload.
            int count = LuaDLL.lua_gettop(l);
            if (count == 3)
            {
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l,1,out a1);
                System.Single a2;
                checkType(l,2,out a2);
                System.Single a3;
                checkType(l,3,out a3);
                var ret=Jalledex.KHitManager.LineCastMapPoint(a1,a2,a3);
                pushValue(l,ret);
                return 1;
            }
            else if (count == 2)
            {
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l,1,out a1);
                UnityEngine.Vector2 a2;
                checkType(l,2,out a2);
                var ret=Jalledex.KHitManager.LineCastMapPoint(a1,a2);
                pushValue(l,ret);
                return 1;
            }
            // Any other count, such as a call with only the GameObject, raises this Lua error.
            LuaDLL.luaL_error(l, "No matched override function to call");return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LineCastMapVerticalCenterY_s(IntPtr l)
    {
        try
        {
            System.Single a1;
            checkType(l,1,out a1);
            var ret=Jalledex.KHitManager.LineCastMapVerticalCenterY(a1);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_AttackNodeName(IntPtr l)
    {
        try
        {
            LuaObject.pushValue(l,Jalledex.KHitManager.AttackNodeName);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_AttackNodeName(IntPtr l)
    {
        try
        {
            System.String v;
            // Although the field is static, the new value is read from slot 2, not from slot 1 as
            // the static functions above use.
            checkType(l,2,out v);
            Jalledex.KHitManager.AttackNodeName=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_CollidedTable(IntPtr l)
    {
        try
        {
            LuaObject.pushValue(l,Jalledex.KHitManager.CollidedTable);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_CollidedTable(IntPtr l)
    {
        try
        {
            LuaInterface.LuaTable v;
            checkType(l,2,out v);
            Jalledex.KHitManager.CollidedTable=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// reg passes null as the setter for this field, so Lua can read CollidedCount but has no
    /// binding through which to assign it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_CollidedCount(IntPtr l)
    {
        try
        {
            LuaObject.pushValue(l,Jalledex.KHitManager.CollidedCount);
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
        getTypeTable(l,"Jalledex.KHitManager");
        addMember(l,GetHitTable_s);
        addMember(l,TestHit_s);
        addMember(l,CatchColliders_s);
        addMember(l,GetOffsetRayCastVerticalMap_s);
        addMember(l,RayCastVerticalInMap_s);
        addMember(l,RayCastHorizontalInMap_s);
        addMember(l,LineCastMapPoint_s);
        addMember(l,LineCastMapVerticalCenterY_s);
        // The trailing false registers these fields as static, unlike the instance fields of
        // KHUDText, which pass true.
        addMember(l,"AttackNodeName",get_AttackNodeName,set_AttackNodeName,false);
        addMember(l,"CollidedTable",get_CollidedTable,set_CollidedTable,false);
        addMember(l,"CollidedCount",get_CollidedCount,null,false);
        // The constructor is null and no base type is given, so Lua cannot create KHitManager
        // objects through this metatable.
        createTypeMetatable(l,null, typeof(Jalledex.KHitManager));
    }
}
