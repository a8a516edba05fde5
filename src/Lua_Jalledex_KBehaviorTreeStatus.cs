/*
 * Exposes KBehaviorTreeStatus to Lua as a constructor that wraps a KBehaviorTree, four methods and
 * five read-only properties. Each wrapper fetches the status object from slot 1, forwards the call
 * and pushes at most one result. An exception becomes a Lua error carrying the exception text. reg
 * builds the "Jalledex.KBehaviorTreeStatus" type table and, unlike the tree binding, links no
 * parent type.
 */
using System;
using Jalledex;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Binds Jalledex.KBehaviorTreeStatus, the run status of one tree.
/// </summary>
public class Lua_Jalledex_KBehaviorTreeStatus : LuaObject
{
    public Lua_Jalledex_KBehaviorTreeStatus()
    {
    }

    /// <summary>
    /// Reads the tree from slot 2, since slot 1 holds the type table the call was made on, and
    /// returns the new status as the single value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            KBehaviorTree arg0;
            checkType(l, 2,out arg0);
            KBehaviorTreeStatus o=new KBehaviorTreeStatus(arg0);
            LuaObject.pushValue(l,o);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Interrupt and Begin take no arguments beyond self and push nothing; any change they make is
    /// held inside the status object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Interrupt(IntPtr l)
    {
        try
        {
            KBehaviorTreeStatus self = (KBehaviorTreeStatus)checkSelf(l);
            self.Interrupt();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Returns the LuaTable produced by GetModule as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetModule(IntPtr l)
    {
        try
        {
            KBehaviorTreeStatus self = (KBehaviorTreeStatus)checkSelf(l);
            LuaTable ret= self.GetModule();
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
    /// Forwards the string from slot 2 and pushes the looked-up result as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetLuaFunc(IntPtr l)
    {
        try
        {
            KBehaviorTreeStatus self = (KBehaviorTreeStatus)checkSelf(l);
            System.String arg0;
            checkType(l, 2,out arg0);
            var ret= self.GetLuaFunc(arg0);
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
    public static int Begin(IntPtr l)
    {
        try
        {
            KBehaviorTreeStatus self = (KBehaviorTreeStatus)checkSelf(l);
            self.Begin();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Every property from here on has only a getter; reg registers each with a null setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Exception(IntPtr l)
    {
        try
        {
            KBehaviorTreeStatus self=(KBehaviorTreeStatus)checkSelf(l);
            pushValue(l,self.Exception);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_RunningActions(IntPtr l)
    {
        try
        {
            KBehaviorTreeStatus self=(KBehaviorTreeStatus)checkSelf(l);
            pushValue(l,self.RunningActions);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// UpdateId is cast to long explicitly, so pushValue receives a long whatever integer type the
    /// property declares.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_UpdateId(IntPtr l)
    {
        try
        {
            KBehaviorTreeStatus self=(KBehaviorTreeStatus)checkSelf(l);
            pushValue(l,(long)self.UpdateId);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the object held in the status's Tree property.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Tree(IntPtr l)
    {
        try
        {
            KBehaviorTreeStatus self=(KBehaviorTreeStatus)checkSelf(l);
            pushValue(l,self.Tree);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_IsInterrupted(IntPtr l)
    {
        try
        {
            KBehaviorTreeStatus self=(KBehaviorTreeStatus)checkSelf(l);
            pushValue(l,self.IsInterrupted);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Registers the four methods and the getter-only properties. createTypeMetatable gets only the
    /// constructor and the type, so no parent is linked and lookups on a status stop at these
    /// members.
    /// </summary>
    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l,"Jalledex.KBehaviorTreeStatus");
        LuaObject.addMember(l,Interrupt);
        LuaObject.addMember(l,GetModule);
        LuaObject.addMember(l,GetLuaFunc);
        LuaObject.addMember(l,Begin);
        LuaObject.addMember(l,"Exception",get_Exception,null,true);
        LuaObject.addMember(l,"RunningActions",get_RunningActions,null,true);
        LuaObject.addMember(l,"UpdateId",get_UpdateId,null,true);
        LuaObject.addMember(l,"Tree",get_Tree,null,true);
        LuaObject.addMember(l,"IsInterrupted",get_IsInterrupted,null,true);
        LuaObject.createTypeMetatable(l,constructor, typeof(Jalledex.KBehaviorTreeStatus));
    }
}
