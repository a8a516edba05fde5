/*
 * Registers a Lua type for KSpriteBind that has only a constructor and no members of its own,
 * naming KControlBind as its parent type.
 */
using System;
using LuaInterface;

public class Lua_Jalledex_KSpriteBind : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			Jalledex.KSpriteBind o = new Jalledex.KSpriteBind();
			pushValue(l, o);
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
		getTypeTable(l, "Jalledex.KSpriteBind");
		createTypeMetatable(l, constructor, typeof(Jalledex.KSpriteBind), typeof(Jalledex.KControlBind));
	}
}
