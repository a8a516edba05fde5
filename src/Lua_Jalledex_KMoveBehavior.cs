/*
 * Exposes KMoveBehavior's methods, instance fields and one constant to Lua through SLua callbacks,
 * each a static function whose only parameter is the Lua state pointer. Each instance callback
 * reads its receiver from stack slot 1 with checkSelf and its remaining arguments from slot 2
 * upward with checkType. It then calls the matching C# member and returns how many values it
 * pushed back onto the stack. Any exception along the way is raised into Lua as an error carrying
 * the exception text, so a bad argument surfaces in the calling script. Lua code sees none of
 * these callbacks until reg has put them into the type table.
 */
using LuaInterface;
using Jalledex;
using UnityEngine;
using System;

/// <summary>
/// SLua binding that exposes Jalledex.KMoveBehavior to Lua; reg builds the type table with KBehaviour
/// as base, so Lua code sees inherited members through that metatable as well as the ones listed
/// here.
/// </summary>
public class Lua_Jalledex_KMoveBehavior : LuaObject
{
    /// <summary>
    /// The attribute lets native Lua call this static method through a delegate under ahead-of-time
    /// compilation. Every callback below carries it for the same reason, and each follows the
    /// lua_CFunction contract: the int returned is the number of results left on the stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        // Every callback wraps its whole body in a try block, because a managed exception must not
        // escape into native Lua code; the catch turns it into a Lua error instead.
        try
        {
            // Constructs the object directly and takes no Lua arguments, so any arguments passed
            // to the Lua constructor call are not read.
            Jalledex.KMoveBehavior o = new Jalledex.KMoveBehavior();
            pushValue(l, o);
            // Returning 1 tells Lua that the one pushed instance is the call's result.
            return 1;
        }
        catch (Exception e)
        {
            // Passes the full exception text, stack trace included, so the Lua error shows where
            // the failure happened on the C# side.
            LuaDLL.luaL_error(l, e.ToString());
            // This return gives the catch path the int result that the compiler requires; each
            // callback's catch ends the same way.
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SyncDirection(IntPtr l)
    {
        try
        {
            // checkSelf reads slot 1, which holds the receiver when Lua uses colon syntax. The
            // cast fails if the value there is not a KMoveBehavior, and the catch then reports it
            // as a Lua error.
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            Jalledex.KMoveBehavior frm;
            // The second KMoveBehavior comes from slot 2, so Lua calls it as a:SyncDirection(b)
            // with b in that slot.
            checkType<Jalledex.KMoveBehavior>(l, 2, out frm);
            self.SyncDirection(frm);
            // The C# method returns void, so nothing is pushed and the Lua call yields no values.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes only the receiver; any extra Lua arguments are ignored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SyncDirectionWithObject(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            self.SyncDirectionWithObject();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetGrounded(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            bool grounded;
            // checkType reads slot 2 as a bool, so a:SetGrounded(true) passes true, and a
            // non-boolean argument ends in the catch block.
            checkType(l, 2, out grounded);
            self.SetGrounded(grounded);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetModule(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            LuaTable module;
            // The table is read from slot 2 and handed to SetModule as a LuaTable. The module
            // field exposed by get_module and set_module has the same type.
            checkType(l, 2, out module);
            self.SetModule(module);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads one bool from slot 2. This is a call path separate from the enableFlip field setter
    /// registered in reg.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int EnableFlip(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            bool enable;
            checkType(l, 2, out enable);
            self.EnableFlip(enable);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes only the receiver and returns no values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Flip(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            self.Flip();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SameFacingTo(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            UnityEngine.GameObject go;
            // Reads a GameObject, not a KMoveBehavior, from slot 2. Lua must pass the Unity object
            // itself here, while SyncDirection expects the behaviour.
            checkType<UnityEngine.GameObject>(l, 2, out go);
            self.SameFacingTo(go);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads its GameObject argument from slot 2 in the same way as SameFacingTo and differs only
    /// in the C# method it calls.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int OppoFacingTo(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            UnityEngine.GameObject go;
            checkType<UnityEngine.GameObject>(l, 2, out go);
            self.OppoFacingTo(go);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Stack layout for a:SetMoveSpeed(3, 0) is slot 1 = a, slot 2 = 3 and slot 3 = 0. The numbers
    /// are read as floats, so x = 3 and y = 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetMoveSpeed(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float x;
            checkType(l, 2, out x);
            float y;
            checkType(l, 3, out y);
            self.SetMoveSpeed(x, y);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Calls SetEnableMove with one bool from slot 2. The enableMove field can also be written
    /// directly through set_enableMove.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetEnableMove(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            bool isAble;
            checkType(l, 2, out isAble);
            self.SetEnableMove(isAble);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int IsEnableMove(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            // Pushes the bool that IsEnableMove returns and reports one result, so Lua receives it
            // as the call's value.
            pushValue(l, self.IsEnableMove());
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads two floats from slots 2 and 3 in the same order as SetMoveSpeed: x first, then y.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int AddForce(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float x;
            checkType(l, 2, out x);
            float y;
            checkType(l, 3, out y);
            self.AddForce(x, y);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads both components in one call, while SetVelocityX and SetVelocityY below each pass a
    /// single float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetVelocity(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float x;
            checkType(l, 2, out x);
            float y;
            checkType(l, 3, out y);
            self.SetVelocity(x, y);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Passes only x from slot 2; the y component is not read from Lua at all.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetVelocityX(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float x;
            checkType(l, 2, out x);
            self.SetVelocityX(x);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Passes only y, read from slot 2 because y is the method's first argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetVelocityY(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float y;
            checkType(l, 2, out y);
            self.SetVelocityY(y);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads two floats named axisX and axisY from slots 2 and 3 and forwards them unchanged to
    /// Move.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Move(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float axisX;
            checkType(l, 2, out axisX);
            float axisY;
            checkType(l, 3, out axisY);
            self.Move(axisX, axisY);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the bool result of HasManualMove and reports one return value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int HasManualMove(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.HasManualMove());
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads two floats from slots 2 and 3 and, unlike MoveTo and MoveToEx, takes no callback
    /// argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int MoveToPos(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float x;
            checkType(l, 2, out x);
            float y;
            checkType(l, 3, out y);
            self.MoveToPos(x, y);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Has four arguments after the receiver: x and y in slots 2 and 3, fixTarget in slot 4 and a
    /// Lua function in slot 5. For a:MoveToEx(1, 2, true, f) the slots are 2 = 1, 3 = 2, 4 = true
    /// and 5 = f.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int MoveToEx(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float x;
            checkType(l, 2, out x);
            float y;
            checkType(l, 3, out y);
            bool fixTarget;
            checkType(l, 4, out fixTarget);
            LuaFunction callback;
            // The Lua function is wrapped as a LuaFunction and passed to MoveToEx; what MoveToEx
            // does with it is decided inside that method.
            checkType(l, 5, out callback);
            self.MoveToEx(x, y, fixTarget, callback);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Has the same layout as MoveToEx without the bool. The callback therefore sits in slot 4
    /// here, not slot 5.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int MoveTo(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float x;
            checkType(l, 2, out x);
            float y;
            checkType(l, 3, out y);
            LuaFunction callback;
            checkType(l, 4, out callback);
            self.MoveTo(x, y, callback);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes only the receiver and returns nothing to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Stand(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            self.Stand();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int IsMoving(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            // Pushes the bool from IsMoving; it is one of three query callbacks in this class,
            // with IsEnableMove and HasManualMove.
            pushValue(l, self.IsMoving());
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Forwards with no arguments. The isAutoMoving field can still be read or written separately
    /// through its own getter and setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int StopAutoMoving(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            self.StopAutoMoving();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads three floats from slots 2, 3 and 4: x, y and gScale, in that order. For a:Jump(0, 5,
    /// 2) that gives x = 0, y = 5 and gScale = 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Jump(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float x;
            checkType(l, 2, out x);
            float y;
            checkType(l, 3, out y);
            float gScale;
            checkType(l, 4, out gScale);
            self.Jump(x, y, gScale);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes only the receiver. UnFixed, below, is the one that takes a float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Fixed(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            self.Fixed();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads one float from slot 2 as gravityScale and passes it to UnFixed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int UnFixed(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float gravityScale;
            checkType(l, 2, out gravityScale);
            self.UnFixed(gravityScale);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_AxisMinThreadHold(IntPtr l)
    {
        try
        {
            // Pushes the constant AxisMinThreadHold instead of reading from an object, so it needs
            // no receiver.
            pushValue(l, Jalledex.KMoveBehavior.AxisMinThreadHold);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Getter for the enableMove field: it reads the receiver from slot 1 and pushes the current
    /// value as a single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_enableMove(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.enableMove);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Setter callbacks read the new value from slot 2 and assign it directly to the field. No
    /// method of KMoveBehavior runs in this binding.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_enableMove(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            self.enableMove = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the facingRight bool as the single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_facingRight(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.facingRight);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Writes facingRight directly; nothing in this binding links it to Flip or EnableFlip.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_facingRight(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            self.facingRight = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the isAutoMoving bool as the single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_isAutoMoving(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.isAutoMoving);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Assigns isAutoMoving directly with the bool from slot 2, without going through
    /// StopAutoMoving.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_isAutoMoving(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            self.isAutoMoving = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_maxSpeed(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            // maxSpeed is a Vector2 struct, so this pushes a copy. Changing the returned vector in
            // Lua leaves the field unchanged until it is assigned back through set_maxSpeed.
            pushValue(l, self.maxSpeed);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_maxSpeed(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            UnityEngine.Vector2 v;
            // checkType converts the Lua value in slot 2 into a Vector2, and the whole struct
            // replaces the field.
            checkType(l, 2, out v);
            self.maxSpeed = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes a copy of the axis Vector2, so the same write-back rule as maxSpeed applies.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_axis(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.axis);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Replaces axis with a whole Vector2 read from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_axis(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            UnityEngine.Vector2 v;
            checkType(l, 2, out v);
            self.axis = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the LuaTable held in the module field back to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_module(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.module);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Assigns the field directly. SetModule, registered separately, is a different path to the
    /// same kind of value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_module(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            LuaTable v;
            checkType(l, 2, out v);
            self.module = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the grounded bool as the single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_grounded(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.grounded);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Assigns grounded directly, without calling SetGrounded.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_grounded(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            self.grounded = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// jumpBeginPos is a Vector3, unlike the two Vector2 fields, and is pushed as a copy.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_jumpBeginPos(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.jumpBeginPos);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads a Vector3 from slot 2 and replaces the whole field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_jumpBeginPos(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l, 2, out v);
            self.jumpBeginPos = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the jumpGravityScale float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_jumpGravityScale(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.jumpGravityScale);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Assigns the float from slot 2 to jumpGravityScale.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_jumpGravityScale(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            self.jumpGravityScale = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the enableFlip bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_enableFlip(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.enableFlip);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Assigns enableFlip directly, without calling EnableFlip.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_enableFlip(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            self.enableFlip = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the checkRunAnimator bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_checkRunAnimator(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.checkRunAnimator);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Assigns checkRunAnimator with the bool from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_checkRunAnimator(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            self.checkRunAnimator = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the zOffset float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_zOffset(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            pushValue(l, self.zOffset);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Assigns zOffset with the float from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_zOffset(IntPtr l)
    {
        try
        {
            Jalledex.KMoveBehavior self = (Jalledex.KMoveBehavior)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            self.zOffset = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Installs every callback above into the KMoveBehavior type table. The members are added
    /// between getTypeTable and createTypeMetatable, and that order has to stay.
    /// </summary>
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "Jalledex.KMoveBehavior");
        // Each method is registered under its C# method name, so Lua calls it by the same name
        // with colon syntax.
        addMember(l, SyncDirection);
        addMember(l, SyncDirectionWithObject);
        addMember(l, SetGrounded);
        addMember(l, SetModule);
        addMember(l, EnableFlip);
        addMember(l, Flip);
        addMember(l, SameFacingTo);
        addMember(l, OppoFacingTo);
        addMember(l, SetMoveSpeed);
        addMember(l, SetEnableMove);
        addMember(l, IsEnableMove);
        addMember(l, AddForce);
        addMember(l, SetVelocity);
        addMember(l, SetVelocityX);
        addMember(l, SetVelocityY);
        addMember(l, Move);
        addMember(l, HasManualMove);
        addMember(l, MoveToPos);
        addMember(l, MoveToEx);
        addMember(l, MoveTo);
        addMember(l, Stand);
        addMember(l, IsMoving);
        addMember(l, StopAutoMoving);
        addMember(l, Jump);
        addMember(l, Fixed);
        addMember(l, UnFixed);
        // The setter is null, so Lua cannot assign this constant. The false flag goes with the
        // getter not reading a receiver.
        addMember(l, "AxisMinThreadHold", get_AxisMinThreadHold, null, false);
        // Each field is registered with its name, a getter and a setter, and true marks it as a
        // per-instance member read through the object.
        addMember(l, "enableMove", get_enableMove, set_enableMove, true);
        addMember(l, "facingRight", get_facingRight, set_facingRight, true);
        addMember(l, "isAutoMoving", get_isAutoMoving, set_isAutoMoving, true);
        addMember(l, "maxSpeed", get_maxSpeed, set_maxSpeed, true);
        addMember(l, "axis", get_axis, set_axis, true);
        addMember(l, "module", get_module, set_module, true);
        addMember(l, "grounded", get_grounded, set_grounded, true);
        addMember(l, "jumpBeginPos", get_jumpBeginPos, set_jumpBeginPos, true);
        addMember(l, "jumpGravityScale", get_jumpGravityScale, set_jumpGravityScale, true);
        addMember(l, "enableFlip", get_enableFlip, set_enableFlip, true);
        addMember(l, "checkRunAnimator", get_checkRunAnimator, set_checkRunAnimator, true);
        addMember(l, "zOffset", get_zOffset, set_zOffset, true);
        // Closes the table with the constructor callback and the C# type, and names KBehaviour as
        // the base type. Members added after this call would not be part of the table it builds.
        createTypeMetatable(l, constructor, typeof(Jalledex.KMoveBehavior), typeof(Jalledex.KBehaviour));
    }
}
