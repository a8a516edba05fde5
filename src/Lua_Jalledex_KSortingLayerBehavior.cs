/*
 * Exposes the sorting controls of KSortingLayerBehavior to Lua. Scripts set a sorting index, read
 * the computed offset, reset the component, compare two instances, and read or write ZOffset and
 * BaseOffset. No constructor is registered, so instances come from elsewhere. Each wrapper pulls
 * the instance from slot 1 and returns the count of values it pushed.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Lua binding for Jalledex.KSortingLayerBehavior, whose offsets decide which objects draw in front.
/// </summary>
public class Lua_Jalledex_KSortingLayerBehavior : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetSortingIndex(IntPtr l)
    {
        try
        {
            Jalledex.KSortingLayerBehavior self = (Jalledex.KSortingLayerBehavior)checkSelf(l);
            int index;
            // The index is read as an int from slot 2 and passed on unchanged. No range is checked
            // here.
            checkType(l, 2, out index);
            self.SetSortingIndex(index);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetOffset(IntPtr l)
    {
        try
        {
            Jalledex.KSortingLayerBehavior self = (Jalledex.KSortingLayerBehavior)checkSelf(l);
            // GetOffset takes no arguments, so only the instance is read before the float result
            // is pushed. The return of 1 tells Lua that one value is waiting on the stack.
            float offset = self.GetOffset();
            pushValue(l, offset);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Reset(IntPtr l)
    {
        try
        {
            Jalledex.KSortingLayerBehavior self = (Jalledex.KSortingLayerBehavior)checkSelf(l);
            // Reset takes nothing and returns nothing, so the wrapper pushes no result.
            self.Reset();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CompareTo(IntPtr l)
    {
        try
        {
            Jalledex.KSortingLayerBehavior self = (Jalledex.KSortingLayerBehavior)checkSelf(l);
            Jalledex.KSortingLayerBehavior other;
            // The second instance comes from slot 2. The int from CompareTo is pushed unchanged,
            // so scripts get the same integer a C# caller would.
            checkType<Jalledex.KSortingLayerBehavior>(l, 2, out other);
            int result = self.CompareTo(other);
            pushValue(l, result);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_ZOffset(IntPtr l)
    {
        try
        {
            Jalledex.KSortingLayerBehavior self = (Jalledex.KSortingLayerBehavior)checkSelf(l);
            pushValue(l, self.ZOffset);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_ZOffset(IntPtr l)
    {
        try
        {
            Jalledex.KSortingLayerBehavior self = (Jalledex.KSortingLayerBehavior)checkSelf(l);
            float zOffset;
            checkType(l, 2, out zOffset);
            // Only ZOffset is written. BaseOffset keeps its value, because the two are set
            // independently from Lua.
            self.ZOffset = zOffset;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_BaseOffset(IntPtr l)
    {
        try
        {
            Jalledex.KSortingLayerBehavior self = (Jalledex.KSortingLayerBehavior)checkSelf(l);
            pushValue(l, self.BaseOffset);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_BaseOffset(IntPtr l)
    {
        try
        {
            Jalledex.KSortingLayerBehavior self = (Jalledex.KSortingLayerBehavior)checkSelf(l);
            float baseOffset;
            checkType(l, 2, out baseOffset);
            // Only BaseOffset is written. ZOffset keeps its value, and GetOffset is not called
            // here.
            self.BaseOffset = baseOffset;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "Jalledex.KSortingLayerBehavior");
        addMember(l, SetSortingIndex);
        addMember(l, GetOffset);
        addMember(l, Reset);
        addMember(l, CompareTo);
        // ZOffset and BaseOffset are both registered with a getter and a setter, so scripts can
        // read and assign either one.
        addMember(l, "ZOffset", get_ZOffset, set_ZOffset, true);
        addMember(l, "BaseOffset", get_BaseOffset, set_BaseOffset, true);
        // A null constructor means calling the type from Lua builds nothing. Scripts must already
        // hold a KSortingLayerBehavior, for example one read through mSortingLayer.
        createTypeMetatable(l, null, typeof(Jalledex.KSortingLayerBehavior), typeof(MonoBehaviour));
    }
}
