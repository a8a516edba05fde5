/*
 * Exposes a KBehaviorTree to Lua through SLua. Each static wrapper takes the Lua state pointer and
 * gets the target object from stack slot 1 with checkSelf. It reads any further arguments from
 * slot 2 upward, forwards the call or property access to the C# object and pushes at most one
 * result back. An exception thrown on the C# side is caught and raised as a Lua error carrying the
 * exception's text. The wrappers keep no shared state, and reg connects them by filling the
 * "Jalledex.KBehaviorTree" type table, which has to happen before scripts use the type.
 */
using System;
using Jalledex;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Binds Jalledex.KBehaviorTree for SLua scripts. Every wrapper reads its arguments off the Lua stack
/// and returns how many values it pushed back.
/// </summary>
public class Lua_Jalledex_KBehaviorTree : LuaObject
{
    /// <summary>
    /// Empty instance constructor; every wrapper is static and works only on the Lua state passed
    /// to it.
    /// </summary>
    public Lua_Jalledex_KBehaviorTree()
    {
    }

    /// <summary>
    /// Builds a tree with its parameterless constructor and returns it as the single Lua value;
    /// arguments given to the Lua call are not read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        // Every wrapper uses this same guard: the C# exception is caught here so it does not
        // travel back into native Lua code, and luaL_error reports it with e.ToString(), which
        // includes the stack trace.
        try
        {
            KBehaviorTree o = new KBehaviorTree();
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
    /// Passes the string from slot 2 and the Lua table from slot 3 to the tree in that order and
    /// pushes nothing, so the Lua call yields no values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetRandomSelectorChildWeights(IntPtr l)
    {
        try
        {
            // checkSelf hands back an object; this cast throws if slot 1 resolves to something
            // other than a KBehaviorTree, and the catch turns that into a Lua error.
            KBehaviorTree self = (KBehaviorTree)checkSelf(l);
            System.String arg0;
            checkType(l, 2,out arg0);
            LuaTable arg1;
            checkType(l, 3,out arg1);
            self.SetRandomSelectorChildWeights(arg0,arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Forwards the string from slot 2 and pushes the tree's result as the one return value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetRandomSelectorChildRecursion(IntPtr l)
    {
        try
        {
            KBehaviorTree self = (KBehaviorTree)checkSelf(l);
            System.String arg0;
            checkType(l, 2,out arg0);
            var ret= self.GetRandomSelectorChildRecursion(arg0);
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
    /// No arguments beyond self and no return values; Reset below has the same shape.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int ForceUpdate(IntPtr l)
    {
        try
        {
            KBehaviorTree self = (KBehaviorTree)checkSelf(l);
            self.ForceUpdate();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Reset(IntPtr l)
    {
        try
        {
            KBehaviorTree self = (KBehaviorTree)checkSelf(l);
            self.Reset();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Passes the string from slot 2 to Load and returns no values to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Load(IntPtr l)
    {
        try
        {
            KBehaviorTree self = (KBehaviorTree)checkSelf(l);
            System.String arg0;
            checkType(l, 2,out arg0);
            self.Load(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Static binding: no self is read from the stack, so it needs no instance. The _s suffix is
    /// how SLua's addMember recognises it as a static function when reg registers it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Clear_s(IntPtr l)
    {
        try
        {
            KBehaviorTree.Clear();
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Root is the one property whose value is typed by the tree's own object model: the getter
    /// pushes the current root, and the setter below converts slot 2 to KDecorator.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Root(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            pushValue(l,self.Root);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Root(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            // The value in slot 2 must convert to a KDecorator, or checkType fails and the catch
            // reports it as a Lua error.
            KDecorator v;checkType(l,2,out v);
            self.Root=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pause is a read/write boolean; set_Pause reads slot 2 as System.Boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Pause(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            pushValue(l,self.Pause);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Pause(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            System.Boolean v;checkType(l,2,out v);
            self.Pause=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// UpdateTimeInterval is a float (System.Single). A Lua number is narrowed to single precision
    /// when set, so 0.1 is stored as the nearest float, about 0.100000001, and reads back as that
    /// value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_UpdateTimeInterval(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            pushValue(l,self.UpdateTimeInterval);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_UpdateTimeInterval(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            System.Single v;checkType(l,2,out v);
            self.UpdateTimeInterval=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// AID is read and written as a string.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_AID(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            pushValue(l,self.AID);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_AID(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            System.String v;checkType(l,2,out v);
            self.AID=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// ContinuousUpdate is read and written as a boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ContinuousUpdate(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            pushValue(l,self.ContinuousUpdate);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ContinuousUpdate(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            System.Boolean v;checkType(l,2,out v);
            self.ContinuousUpdate=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// UserData is typed System.Object: the setter stores whatever checkType converts from slot 2,
    /// and the getter pushes the stored object back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_UserData(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            pushValue(l,self.UserData);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_UserData(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            System.Object v;checkType(l,2,out v);
            self.UserData=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Status has only this getter; reg gives it a null setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Status(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            pushValue(l,self.Status);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Name is read and written as a string.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Name(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            pushValue(l,self.Name);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Name(IntPtr l)
    {
        try
        {
            KBehaviorTree self=(KBehaviorTree)checkSelf(l);
            System.String v;checkType(l,2,out v);
            self.Name=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Builds the type table for "Jalledex.KBehaviorTree". getTypeTable opens it, and each
    /// addMember adds either a method or a property with a getter and setter, where the trailing
    /// true marks an instance property. createTypeMetatable comes last: it installs constructor and
    /// names KLuaBehavior as the parent, so members not listed here are looked up through that
    /// type's bindings.
    /// </summary>
    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l,"Jalledex.KBehaviorTree");
        LuaObject.addMember(l,SetRandomSelectorChildWeights);
        LuaObject.addMember(l,GetRandomSelectorChildRecursion);
        LuaObject.addMember(l,ForceUpdate);
        LuaObject.addMember(l,Reset);
        LuaObject.addMember(l,Load);
        LuaObject.addMember(l,Clear_s);
        LuaObject.addMember(l,"Root",get_Root,set_Root,true);
        LuaObject.addMember(l,"Pause",get_Pause,set_Pause,true);
        LuaObject.addMember(l,"UpdateTimeInterval",get_UpdateTimeInterval,set_UpdateTimeInterval,true);
        LuaObject.addMember(l,"AID",get_AID,set_AID,true);
        LuaObject.addMember(l,"ContinuousUpdate",get_ContinuousUpdate,set_ContinuousUpdate,true);
        LuaObject.addMember(l,"UserData",get_UserData,set_UserData,true);
        // A null setter makes Status read-only from Lua.
        LuaObject.addMember(l,"Status",get_Status,null,true);
        LuaObject.addMember(l,"Name",get_Name,set_Name,true);
        LuaObject.createTypeMetatable(l,constructor, typeof(Jalledex.KBehaviorTree),typeof(Jalledex.KLuaBehavior));
    }
}
