/*
 * Registers Jalledex.KLabelBind with Lua. It provides only a constructor and no members of its
 * own, and names KControlBind as its parent type.
 */
using System;
using LuaInterface;

public class Lua_Jalledex_KLabelBind : LuaObject
{
	public Lua_Jalledex_KLabelBind()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			Jalledex.KLabelBind o = new Jalledex.KLabelBind();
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
		LuaObject.getTypeTable(l, "Jalledex.KLabelBind");
		// Because no members are added, scripts reach functionality only through what the
		// KControlBind parent exposes.
		LuaObject.createTypeMetatable(l, constructor, typeof(Jalledex.KLabelBind), typeof(Jalledex.KControlBind));
	}
}
