/*
 * Publishes three static query methods and one read-only constant to Lua. None of them touches an
 * instance, so none calls checkSelf, and reg adds all four to the type table before building the
 * metatable.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Jalledex.KSystemUtil's static queries. Each _s function takes no arguments and pushes one
/// string.
/// </summary>
public class Lua_Jalledex_KSystemUtil : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			Jalledex.KSystemUtil o = new Jalledex.KSystemUtil();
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
	public static int GetPluginClassName_s(IntPtr l)
	{
		try
		{
			System.String o = Jalledex.KSystemUtil.GetPluginClassName();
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
	public static int GetNetworkType_s(IntPtr l)
	{
		try
		{
			System.String o = Jalledex.KSystemUtil.GetNetworkType();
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
	public static int GetExePath_s(IntPtr l)
	{
		try
		{
			System.String o = Jalledex.KSystemUtil.GetExePath();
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
	public static int get_NativeJavaClassName(IntPtr l)
	{
		try
		{
			// The getter pushes a fixed string literal without consulting KSystemUtil, so scripts
			// see the same value whatever the runtime state.
			pushValue(l, "com/jalledex/KNative");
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
		getTypeTable(l, "Jalledex.KSystemUtil");
		// The _s suffix marks static functions for addMember, so scripts call them on the type
		// table without a self argument.
		addMember(l, GetPluginClassName_s);
		addMember(l, GetNetworkType_s);
		addMember(l, GetExePath_s);
		// The null setter makes NativeJavaClassName read-only, and false, where the instance
		// properties elsewhere pass true, registers it as static to match a getter that reads no
		// self.
		addMember(l, "NativeJavaClassName", get_NativeJavaClassName, null, false);
		createTypeMetatable(l, constructor, typeof(Jalledex.KSystemUtil));
	}
}
