using System;
using LuaInterface;

/// <summary>
/// Lua binding for Jalledex.KSliderBind; it adds no members of its own, and everything scripts call
/// comes from Jalledex.KProgressBarBind.
/// </summary>
public class Lua_Jalledex_KSliderBind : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            Jalledex.KSliderBind bind = new Jalledex.KSliderBind();
            pushValue(l, bind);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "Jalledex.KSliderBind");
        createTypeMetatable(l, constructor, typeof(Jalledex.KSliderBind), typeof(Jalledex.KProgressBarBind));
    }
}
