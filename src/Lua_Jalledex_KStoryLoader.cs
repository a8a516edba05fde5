using System;
using LuaInterface;

/// <summary>
/// Binds Jalledex.KStoryLoader. Its Load is static, so it gets the _s suffix and takes no self
/// argument.
/// </summary>
public class Lua_Jalledex_KStoryLoader : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			Jalledex.KStoryLoader o = new Jalledex.KStoryLoader();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Load_s(IntPtr l)
	{
		try
		{
			System.String d;
			// Static calls have no self argument, so parameters start at stack index 1.
			checkType(l, 1, out d);
			LuaFunction func;
			// The Lua function is kept as a LuaFunction reference and handed to Load to be called
			// when loading finishes.
			checkType(l, 2, out func);
			Jalledex.KStoryLoader.Load(d, func);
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
		getTypeTable(l, "Jalledex.KStoryLoader");
		addMember(l, Load_s);
		createTypeMetatable(l, constructor, typeof(Jalledex.KStoryLoader));
	}
}
