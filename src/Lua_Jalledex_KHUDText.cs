/*
 * Lets Lua scripts create a Jalledex.KHUDText, call nine of its methods and read or write five of
 * its fields. Every binding follows the same path: checkSelf takes the object from stack slot 1,
 * checkType or checkEnum convert the later slots in order, the member is called, and the function
 * returns how many values it pushed. A managed exception in any step, including a failed argument
 * conversion, becomes a Lua error carrying the exception text. None of these functions is
 * reachable from Lua until reg has filled the type table and created the metatable.
 */
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Exposes Jalledex.KHUDText to Lua: each static function reads its arguments from the Lua stack, calls
/// the matching member and returns the count of values it pushed back.
/// </summary>
public class Lua_Jalledex_KHUDText : LuaObject
{
    public Lua_Jalledex_KHUDText()
    {
    }
    /// <summary>
    /// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a C
    /// function pointer on ahead-of-time compiled platforms, and every binding function below
    /// carries it. This constructor reads nothing from the stack, so any arguments given to the Lua
    /// constructor call are ignored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText o = new Jalledex.KHUDText();
            LuaObject.pushValue(l, o);
            // One result, the new object, which Lua receives as the constructor call's return
            // value.
            return 1;
        }
        catch(Exception e)
        {
            // luaL_error raises a Lua error and does not return normally, so the return 0 that
            // follows only satisfies the compiler's need for an int on this path.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetFont(IntPtr l)
    {
        try
        {
            // checkSelf reads slot 1, which holds the object in a colon call such as
            // hud:SetFont(name), so the first real argument sits in slot 2.
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            self.SetFont(a1);
            // Returns 0 because nothing is pushed back, so the Lua call yields no values.
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetAlphaTween(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            LuaInterface.LuaTable a1;
            checkType(l,2,out a1);
            LuaInterface.LuaTable a2;
            checkType(l,3,out a2);
            // Both tables are passed on as LuaTable references, and their keys and values are not
            // inspected here.
            self.SetAlphaTween(a1,a2);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetScaleTween(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            LuaInterface.LuaTable a1;
            checkType(l,2,out a1);
            LuaInterface.LuaTable a2;
            checkType(l,3,out a2);
            self.SetScaleTween(a1,a2);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddItem(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            UnityEngine.Color a2;
            checkType(l,3,out a2);
            LuaInterface.LuaTable a3;
            checkType(l,4,out a3);
            LuaInterface.LuaTable a4;
            checkType(l,5,out a4);
            Jalledex.KHUDText.HUD_Scale_Type a5;
            // The fifth argument, in slot 6, is read with checkEnum rather than checkType. Extra
            // arguments beyond slot 6 are never read and so are ignored.
            checkEnum(l,6,out a5);
            self.AddItem(a1,a2,a3,a4,a5);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddWorldItem(IntPtr l)
    {
        try
        {
            // lua_gettop counts every stack slot, including self in slot 1, and this count alone
            // chooses the overload. For example, hud:AddWorldItem(s, t1, t2) gives 4 and reaches
            // the (string, LuaTable, LuaTable) member, while hud:AddWorldItem(s, color, t1, t2)
            // gives 5 and reaches the member that takes a Color. Argument types are not checked
            // before the branch is picked, so a wrong type in a slot fails inside checkType and is
            // reported through the catch below.
            int count = LuaDLL.lua_gettop(l);
            if (count == 4)
            {
                Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
                System.String a1;
                checkType(l,2,out a1);
                LuaInterface.LuaTable a2;
                checkType(l,3,out a2);
                LuaInterface.LuaTable a3;
                checkType(l,4,out a3);
                self.AddWorldItem(a1,a2,a3);
                return 0;
            }
            else if (count == 5)
            {
                Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
                System.String a1;
                checkType(l,2,out a1);
                UnityEngine.Color a2;
                checkType(l,3,out a2);
                LuaInterface.LuaTable a3;
                checkType(l,4,out a3);
                LuaInterface.LuaTable a4;
                checkType(l,5,out a4);
                self.AddWorldItem(a1,a2,a3,a4);
                return 0;
            }
            // Any other count ends here, for example 3 when an argument is missing or 6 when there
            // is an extra one. Unlike the single-overload bindings, which ignore surplus
            // arguments, this function rejects them.
            LuaDLL.luaL_error(l, "No matched override function to call");return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Has its own Lua name because, with four arguments, its slot count of 5 would collide with
    /// the Color branch of AddWorldItem, which is chosen by count alone. Slot 3 is read as UInt32.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddWorldItem1i(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.UInt32 a2;
            checkType(l,3,out a2);
            LuaInterface.LuaTable a3;
            checkType(l,4,out a3);
            LuaInterface.LuaTable a4;
            checkType(l,5,out a4);
            self.AddWorldItem1i(a1,a2,a3,a4);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads a string, three Single values and two LuaTables from slots 2 to 7. Its count of 7
    /// matches no AddWorldItem branch, which is why it is bound under a separate name.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddWorldItem3f(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.Single a2;
            checkType(l,3,out a2);
            System.Single a3;
            checkType(l,4,out a3);
            System.Single a4;
            checkType(l,5,out a4);
            LuaInterface.LuaTable a5;
            checkType(l,6,out a5);
            LuaInterface.LuaTable a6;
            checkType(l,7,out a6);
            self.AddWorldItem3f(a1,a2,a3,a4,a5,a6);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int _AddWorldItem(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            UnityEngine.Color a2;
            checkType(l,3,out a2);
            System.Collections.Generic.List<System.Single> a3;
            // The lists are read with the generic checkType, the same form used for the Camera and
            // UIFont fields.
            checkType<System.Collections.Generic.List<System.Single>>(l,4,out a3);
            System.Collections.Generic.List<UnityEngine.Vector3> a4;
            checkType<System.Collections.Generic.List<UnityEngine.Vector3>>(l,5,out a4);
            Jalledex.KHUDText.HUD_Scale_Type a5;
            checkEnum(l,6,out a5);
            self._AddWorldItem(a1,a2,a3,a4,a5);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int _AddItem(IntPtr l)
    {
        try
        {
            // Differs from _AddWorldItem only by the extra Single in slot 4, which shifts the
            // lists to slots 5 and 6 and the enum to slot 7.
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            UnityEngine.Color a2;
            checkType(l,3,out a2);
            System.Single a3;
            checkType(l,4,out a3);
            System.Collections.Generic.List<System.Single> a4;
            checkType<System.Collections.Generic.List<System.Single>>(l,5,out a4);
            System.Collections.Generic.List<UnityEngine.Vector3> a5;
            checkType<System.Collections.Generic.List<UnityEngine.Vector3>>(l,6,out a5);
            Jalledex.KHUDText.HUD_Scale_Type a6;
            checkEnum(l,7,out a6);
            self._AddItem(a1,a2,a3,a4,a5,a6);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_worldCamera(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            // Getters read nothing but self and push the field's current value as their single
            // result.
            LuaObject.pushValue(l,self.worldCamera);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_worldCamera(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            UnityEngine.Camera v;
            // A Lua assignment such as hud.worldCamera = cam delivers the value in slot 2. Because
            // the conversion happens before the field is written, a wrong type raises an error and
            // leaves the old camera in place.
            checkType<UnityEngine.Camera>(l,2,out v);
            self.worldCamera=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_guiCamera(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            LuaObject.pushValue(l,self.guiCamera);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_guiCamera(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            UnityEngine.Camera v;
            checkType<UnityEngine.Camera>(l,2,out v);
            self.guiCamera=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_font(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            // Pushed as the UIFont object itself, and set_font below reads it back with the
            // generic checkType.
            LuaObject.pushValue(l,self.font);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_font(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            UIFont v;
            checkType<UIFont>(l,2,out v);
            self.font=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_effect(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            // The enum is cast to int before pushEnum, so what reaches Lua is built from its
            // numeric value. set_effect reads it back with checkEnum.
            LuaObject.pushEnum(l,(int)self.effect);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_effect(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            UILabel.Effect v;
            checkEnum(l,2,out v);
            self.effect=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_maxCount(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            LuaObject.pushValue(l,self.maxCount);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_maxCount(IntPtr l)
    {
        try
        {
            Jalledex.KHUDText self=(Jalledex.KHUDText)checkSelf(l);
            System.Int32 v;
            // No range check is made here, so zero or negative counts are stored exactly as given.
            checkType(l,2,out v);
            self.maxCount=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Registers each method by delegate under the member's name in the table that getTypeTable
    /// opens, and registers each field by name with its getter and setter pair.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l,"Jalledex.KHUDText");
        addMember(l,SetFont);
        addMember(l,SetAlphaTween);
        addMember(l,SetScaleTween);
        addMember(l,AddItem);
        addMember(l,AddWorldItem);
        addMember(l,AddWorldItem1i);
        addMember(l,AddWorldItem3f);
        addMember(l,_AddWorldItem);
        addMember(l,_AddItem);
        // The trailing true marks these as instance members, whereas the static fields in
        // KHitManager's binding pass false.
        addMember(l,"worldCamera",get_worldCamera,set_worldCamera,true);
        addMember(l,"guiCamera",get_guiCamera,set_guiCamera,true);
        addMember(l,"font",get_font,set_font,true);
        addMember(l,"effect",get_effect,set_effect,true);
        addMember(l,"maxCount",get_maxCount,set_maxCount,true);
        // Registered as deriving from Jalledex.KBehaviour, so Lua can also reach members bound on that
        // base type.
        createTypeMetatable(l,constructor, typeof(Jalledex.KHUDText),typeof(Jalledex.KBehaviour));
    }
}
