/*
 * Registers Jalledex.KLabelColorBind with Lua. It provides only a constructor, adds no members of
 * its own, and names KControlBind as its parent type.
 */
using System;
using LuaInterface;

public class Lua_Jalledex_KLabelColorBind : LuaObject
{
	public Lua_Jalledex_KLabelColorBind()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			Jalledex.KLabelColorBind o = new Jalledex.KLabelColorBind();
			LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "Jalledex.KLabelColorBind");
		// This has the same shape as the KLabelBind registration; only the bound type differs.
		LuaObject.createTypeMetatable(l, constructor, typeof(Jalledex.KLabelColorBind), typeof(Jalledex.KControlBind));
	}
}
