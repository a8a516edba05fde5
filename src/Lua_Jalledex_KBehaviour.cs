/*
 * Exposes KBehaviour, registered with UnityEngine.MonoBehaviour as its parent, to Lua through
 * twelve method wrappers. Each wrapper reads the component from slot 1 and its arguments from slot
 * 2 upward, then forwards to the C# method. It returns one value for LoadAssets and the two child
 * lookups, and none for the rest. Failures become Lua errors carrying the exception text. reg
 * installs no constructor, so scripts use existing components and cannot create new ones through
 * the type table.
 */
using System;
using Jalledex;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Binds Jalledex.KBehaviour, helpers for MonoBehaviour-based objects. The spellings "Destory" are the
/// real member names and must be kept for scripts to resolve them.
/// </summary>
public class Lua_Jalledex_KBehaviour : LuaObject
{
    public Lua_Jalledex_KBehaviour()
    {
    }

    /// <summary>
    /// LuaDelegation.checkDelegate turns the Lua function in slot 2 into a
    /// KBehaviour.CoroutineDelegate, which lets C# call back into Lua through that delegate after
    /// this wrapper has returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int StartCoroutineDelegate(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            KBehaviour.CoroutineDelegate arg0;
            LuaDelegation.checkDelegate(l, 2, out arg0);
            self.StartCoroutineDelegate(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Takes a LuaFunction from slot 2 and two floats from slots 3 and 4, passed to RepeatInvoke in
    /// that order; each Lua number is narrowed to single precision on the way.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int RepeatInvoke(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            LuaFunction arg0;
            checkType(l, 2,out arg0);
            System.Single arg1;
            checkType(l, 3,out arg1);
            System.Single arg2;
            checkType(l, 4,out arg2);
            self.RepeatInvoke(arg0,arg1,arg2);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same conversion as RepeatInvoke but with only one float, read from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Invoke(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            LuaFunction arg0;
            checkType(l, 2,out arg0);
            System.Single arg1;
            checkType(l, 3,out arg1);
            self.Invoke(arg0,arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// No arguments beyond self and no return values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int FinishInvoke(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            self.FinishInvoke();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// LoadAssets, GetChildRecursion and GetGameObjectChildWithName all share this shape: a string
    /// from slot 2 goes in, and the method's result is pushed as the single return value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int LoadAssets(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            System.String arg0;
            checkType(l, 2,out arg0);
            var ret= self.LoadAssets(arg0);
            pushValue(l,ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetChildRecursion(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            System.String arg0;
            checkType(l, 2,out arg0);
            var ret= self.GetChildRecursion(arg0);
            pushValue(l,ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// HorizontalFlip, DestorySelf and DelayDestorySelfUntilAnimEnd take nothing beyond self and
    /// push nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int HorizontalFlip(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            self.HorizontalFlip();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int DestorySelf(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            self.DestorySelf();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int DelayDestorySelfUntilAnimEnd(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            self.DelayDestorySelfUntilAnimEnd();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Unlike the self-only variants above, this one reads a GameObject from slot 2 and passes it
    /// on.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int DelayDestoryUntilAnimEnd(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            GameObject arg0;
            checkType(l, 2,out arg0);
            self.DelayDestoryUntilAnimEnd(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads one float from slot 2; a Lua number is narrowed to single precision before
    /// DelayDestroy receives it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int DelayDestroy(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            System.Single arg0;
            checkType(l, 2,out arg0);
            self.DelayDestroy(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetGameObjectChildWithName(IntPtr l)
    {
        try
        {
            KBehaviour self = (KBehaviour)checkSelf(l);
            System.String arg0;
            checkType(l, 2,out arg0);
            var ret= self.GetGameObjectChildWithName(arg0);
            pushValue(l,ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Registers the twelve methods in the type table for "Jalledex.KBehaviour".
    /// createTypeMetatable receives null as the constructor, so none is installed, and links
    /// UnityEngine.MonoBehaviour as the parent so members not listed here are looked up through
    /// that type's bindings.
    /// </summary>
    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l,"Jalledex.KBehaviour");
        LuaObject.addMember(l,StartCoroutineDelegate);
        LuaObject.addMember(l,RepeatInvoke);
        LuaObject.addMember(l,Invoke);
        LuaObject.addMember(l,FinishInvoke);
        LuaObject.addMember(l,LoadAssets);
        LuaObject.addMember(l,GetChildRecursion);
        LuaObject.addMember(l,HorizontalFlip);
        LuaObject.addMember(l,DestorySelf);
        LuaObject.addMember(l,DelayDestorySelfUntilAnimEnd);
        LuaObject.addMember(l,DelayDestoryUntilAnimEnd);
        LuaObject.addMember(l,DelayDestroy);
        LuaObject.addMember(l,GetGameObjectChildWithName);
        LuaObject.createTypeMetatable(l,null, typeof(Jalledex.KBehaviour),typeof(UnityEngine.MonoBehaviour));
    }
}
