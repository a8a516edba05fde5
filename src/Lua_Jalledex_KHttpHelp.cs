/*
 * Lets Lua create a Jalledex.KHttpHelp and call its three static download functions. Each function
 * reads its arguments from slot 1 upward and turns Lua functions into the listener delegate types
 * through LuaDelegation.checkDelegate. It then calls the static member and returns 0, since none
 * of them pushes a result back. Any exception, including a failed conversion of an argument or a
 * delegate, is raised to Lua as an error carrying the exception text.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Binds Jalledex.KHttpHelp's static download helpers; Lua passes callbacks as functions, converted to
/// the listener delegates.
/// </summary>
public class Lua_Jalledex_KHttpHelp : LuaObject
{
    public Lua_Jalledex_KHttpHelp()
    {
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            Jalledex.KHttpHelp o = new Jalledex.KHttpHelp();
            LuaObject.pushValue(l, o);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DownloadUrl_s(IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l,1,out a1);
            Jalledex.KHttpHelp.HttpInfo a2;
            checkType<Jalledex.KHttpHelp.HttpInfo>(l,2,out a2);
            Jalledex.KHttpHelp.DownloadContentListener a3;
            // Slots 3 to 6 take four different listener types in a fixed order, and each slot is
            // converted to its own delegate type. Swapping two Lua functions in the call therefore
            // swaps the roles they are given.
            LuaDelegation.checkDelegate(l,3,out a3);
            Jalledex.KHttpHelp.DownloadFinishedListener a4;
            LuaDelegation.checkDelegate(l,4,out a4);
            Jalledex.KHttpHelp.DownloadFailedListener a5;
            LuaDelegation.checkDelegate(l,5,out a5);
            Jalledex.KHttpHelp.DownloadDestroyListener a6;
            LuaDelegation.checkDelegate(l,6,out a6);
            System.Int64 a7;
            // Slot 7 is read as Int64 and slot 8 as Single, and both are passed on unchanged.
            checkType(l,7,out a7);
            System.Single a8;
            checkType(l,8,out a8);
            Jalledex.KHttpHelp.DownloadUrl(a1,a2,a3,a4,a5,a6,a7,a8);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DownloadText_s(IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l,1,out a1);
            Jalledex.KHttpHelp.HttpInfo a2;
            checkType<Jalledex.KHttpHelp.HttpInfo>(l,2,out a2);
            Jalledex.KHttpHelp.DownloadFinishedListener a3;
            LuaDelegation.checkDelegate(l,3,out a3);
            Jalledex.KHttpHelp.DownloadFailedListener a4;
            LuaDelegation.checkDelegate(l,4,out a4);
            Jalledex.KHttpHelp.DownloadTextFinishedListener a5;
            LuaDelegation.checkDelegate(l,5,out a5);
            System.Single a6;
            checkType(l,6,out a6);
            // Here the text listener comes last among the delegates, in slot 5, after the finished
            // and failed listeners.
            Jalledex.KHttpHelp.DownloadText(a1,a2,a3,a4,a5,a6);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DownloadFile_s(IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l,1,out a1);
            System.String a2;
            checkType(l,2,out a2);
            Jalledex.KHttpHelp.HttpInfo a3;
            checkType<Jalledex.KHttpHelp.HttpInfo>(l,3,out a3);
            Jalledex.KHttpHelp.DownloadFinishedListener a4;
            LuaDelegation.checkDelegate(l,4,out a4);
            Jalledex.KHttpHelp.DownloadFailedListener a5;
            LuaDelegation.checkDelegate(l,5,out a5);
            System.Single a6;
            checkType(l,6,out a6);
            System.Boolean a7;
            checkType(l,7,out a7);
            // The Boolean in slot 7 is the final argument, and no value is pushed back to Lua.
            Jalledex.KHttpHelp.DownloadFile(a1,a2,a3,a4,a5,a6,a7);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(IntPtr l)
    {
        getTypeTable(l,"Jalledex.KHttpHelp");
        addMember(l,DownloadUrl_s);
        addMember(l,DownloadText_s);
        addMember(l,DownloadFile_s);
        // Unlike KHitManager's binding, this one registers a constructor, so Lua can create
        // instances even though every function bound here is static.
        createTypeMetatable(l,constructor, typeof(Jalledex.KHttpHelp));
    }
}
