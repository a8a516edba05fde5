using System;
using LuaInterface;

/// <summary>
/// Only the constructor is exposed; every other member comes through the KControlBind base
/// metatable.
/// </summary>
public class Lua_Jalledex_KLabelBind : LuaObject
{
	public Lua_Jalledex_KLabelBind()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KLabelBind o = new Jalledex.KLabelBind();
			LuaObject.pushValue(l, o);
			result = 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "Jalledex.KLabelBind");
		LuaObject.createTypeMetatable(l, new LuaCSFunction(Lua_Jalledex_KLabelBind.constructor), typeof(Jalledex.KLabelBind), typeof(Jalledex.KControlBind));
	}
}
