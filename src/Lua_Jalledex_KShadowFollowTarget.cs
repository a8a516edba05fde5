/*
 * Lets Lua scripts create a KShadowFollowTarget and read or write the GameObject it follows and
 * its KSortingLayerBehavior. reg puts one method and two read-write fields on the type table, then
 * builds the metatable with a constructor that takes no arguments. Each wrapper casts slot 1 to
 * the instance and reads any value from slot 2. It returns how many values it pushed back onto the
 * Lua stack.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Lua binding for Jalledex.KShadowFollowTarget; scripts set the followed object either through
/// SetTarget or by writing mTarget directly.
/// </summary>
public class Lua_Jalledex_KShadowFollowTarget : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            Jalledex.KShadowFollowTarget follower = new Jalledex.KShadowFollowTarget();
            pushValue(l, follower);
            return 1;
        }
        catch (Exception e)
        {
            // A C# exception is raised as a Lua error carrying the exception text, so the script
            // sees it as a normal Lua error. The return after it only ends the C# path.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetTarget(IntPtr l)
    {
        try
        {
            Jalledex.KShadowFollowTarget self = (Jalledex.KShadowFollowTarget)checkSelf(l);
            GameObject target;
            // Slot 1 holds the instance, so the first real argument, the GameObject to follow,
            // sits in slot 2.
            checkType<GameObject>(l, 2, out target);
            self.SetTarget(target);
            // SetTarget hands nothing back to Lua, so the wrapper returns 0 results.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_mTarget(IntPtr l)
    {
        try
        {
            Jalledex.KShadowFollowTarget self = (Jalledex.KShadowFollowTarget)checkSelf(l);
            pushValue(l, self.mTarget);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_mTarget(IntPtr l)
    {
        try
        {
            Jalledex.KShadowFollowTarget self = (Jalledex.KShadowFollowTarget)checkSelf(l);
            GameObject target;
            checkType<GameObject>(l, 2, out target);
            // Writing the field directly skips whatever SetTarget does beyond storing the object,
            // so the two routes are not guaranteed to behave alike.
            self.mTarget = target;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_mSortingLayer(IntPtr l)
    {
        try
        {
            Jalledex.KShadowFollowTarget self = (Jalledex.KShadowFollowTarget)checkSelf(l);
            pushValue(l, self.mSortingLayer);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_mSortingLayer(IntPtr l)
    {
        try
        {
            Jalledex.KShadowFollowTarget self = (Jalledex.KShadowFollowTarget)checkSelf(l);
            Jalledex.KSortingLayerBehavior sortingLayer;
            checkType<Jalledex.KSortingLayerBehavior>(l, 2, out sortingLayer);
            // The value must be a KSortingLayerBehavior, the same component type that
            // Lua_Jalledex_KSortingLayerBehavior exposes to scripts.
            self.mSortingLayer = sortingLayer;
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
        getTypeTable(l, "Jalledex.KShadowFollowTarget");
        addMember(l, SetTarget);
        // Both fields get a getter and a setter, so scripts can read and assign them.
        addMember(l, "mTarget", get_mTarget, set_mTarget, true);
        addMember(l, "mSortingLayer", get_mSortingLayer, set_mSortingLayer, true);
        // The last argument is the base type, so members registered on Jalledex.KBehaviour are also
        // reachable from scripts.
        createTypeMetatable(l, constructor, typeof(Jalledex.KShadowFollowTarget), typeof(Jalledex.KBehaviour));
    }
}
