/*
 * Gives Lua scripts access to a KSliderMultiScrollEffect component. Scripts call Reset with a
 * repeat count and a starting value, and read or set its slider, times, destValue and OnFinished
 * callback. No Lua constructor is registered, so scripts work on an instance obtained elsewhere
 * instead of creating one. Each wrapper takes the instance from slot 1 and further arguments from
 * slot 2 onward, then returns how many values it pushed.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Lua binding for Jalledex.KSliderMultiScrollEffect, which runs the slider fill several times and then
/// calls a Lua finish callback.
/// </summary>
public class Lua_Jalledex_KSliderMultiScrollEffect : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Reset(IntPtr l)
    {
        try
        {
            Jalledex.KSliderMultiScrollEffect self = (Jalledex.KSliderMultiScrollEffect)checkSelf(l);
            int multi;
            // Arguments are read in the order Reset takes them: the int from slot 2, then the
            // float from slot 3. Swapping them in the script call would feed the count into the
            // float parameter and the value into the int parameter.
            checkType(l, 2, out multi);
            float cur;
            checkType(l, 3, out cur);
            // Reset hands nothing back, so no result is pushed and the wrapper returns 0.
            self.Reset(multi, cur);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_slider(IntPtr l)
    {
        try
        {
            Jalledex.KSliderMultiScrollEffect self = (Jalledex.KSliderMultiScrollEffect)checkSelf(l);
            pushValue(l, self.slider);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_slider(IntPtr l)
    {
        try
        {
            Jalledex.KSliderMultiScrollEffect self = (Jalledex.KSliderMultiScrollEffect)checkSelf(l);
            UISlider slider;
            // The value in slot 2 is read as a UISlider before the field is written.
            checkType<UISlider>(l, 2, out slider);
            self.slider = slider;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_times(IntPtr l)
    {
        try
        {
            Jalledex.KSliderMultiScrollEffect self = (Jalledex.KSliderMultiScrollEffect)checkSelf(l);
            pushValue(l, self.times);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_times(IntPtr l)
    {
        try
        {
            Jalledex.KSliderMultiScrollEffect self = (Jalledex.KSliderMultiScrollEffect)checkSelf(l);
            int times;
            // times is an int, so the Lua number in slot 2 is read as an integer before it is
            // stored.
            checkType(l, 2, out times);
            self.times = times;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_destValue(IntPtr l)
    {
        try
        {
            Jalledex.KSliderMultiScrollEffect self = (Jalledex.KSliderMultiScrollEffect)checkSelf(l);
            pushValue(l, self.destValue);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_destValue(IntPtr l)
    {
        try
        {
            Jalledex.KSliderMultiScrollEffect self = (Jalledex.KSliderMultiScrollEffect)checkSelf(l);
            float destValue;
            // destValue is read as a float from slot 2 and stored as given. No range is enforced
            // here.
            checkType(l, 2, out destValue);
            self.destValue = destValue;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnFinished(IntPtr l)
    {
        try
        {
            Jalledex.KSliderMultiScrollEffect self = (Jalledex.KSliderMultiScrollEffect)checkSelf(l);
            // The stored LuaFunction is pushed back, so a script can fetch the callback it set
            // earlier.
            pushValue(l, self.OnFinished);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnFinished(IntPtr l)
    {
        try
        {
            Jalledex.KSliderMultiScrollEffect self = (Jalledex.KSliderMultiScrollEffect)checkSelf(l);
            LuaFunction onFinished;
            // The callback arrives as a LuaFunction reference kept in a field of the component.
            // The Lua function therefore stays reachable from C# after this call returns.
            checkType(l, 2, out onFinished);
            self.OnFinished = onFinished;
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
        getTypeTable(l, "Jalledex.KSliderMultiScrollEffect");
        addMember(l, Reset);
        addMember(l, "slider", get_slider, set_slider, true);
        addMember(l, "times", get_times, set_times, true);
        addMember(l, "destValue", get_destValue, set_destValue, true);
        addMember(l, "OnFinished", get_OnFinished, set_OnFinished, true);
        // With null as the constructor, calling the type from Lua creates nothing. MonoBehaviour
        // as the base lets inherited members resolve through the parent table.
        createTypeMetatable(l, null, typeof(Jalledex.KSliderMultiScrollEffect), typeof(MonoBehaviour));
    }
}
