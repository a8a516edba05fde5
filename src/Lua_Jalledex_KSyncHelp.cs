/*
 * Wraps Run and Update for Lua; each takes the instance from index 1 and pushes nothing.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Jalledex.KSyncHelp, a singleton through KSingleton&lt;KSyncHelp&gt;, with Run and Update
/// exposed to scripts.
/// </summary>
public class Lua_Jalledex_KSyncHelp : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			Jalledex.KSyncHelp o = new Jalledex.KSyncHelp();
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
	public static int Run(IntPtr l)
	{
		try
		{
			Jalledex.KSyncHelp self = (Jalledex.KSyncHelp)checkSelf(l);
			Jalledex.KSyncHelp.Runnable a1;
			// checkDelegate turns the value at index 2 into a Runnable delegate, so a script can
			// pass a Lua function where Run expects that delegate type.
			LuaDelegation.checkDelegate(l, 2, out a1);
			self.Run(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Update(IntPtr l)
	{
		try
		{
			Jalledex.KSyncHelp self = (Jalledex.KSyncHelp)checkSelf(l);
			self.Update();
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
		getTypeTable(l, "Jalledex.KSyncHelp");
		addMember(l, Run);
		addMember(l, Update);
		// Registration mirrors the sound manager binding: methods first, then the metatable naming
		// KSingleton<KSyncHelp> as the parent type.
		createTypeMetatable(l, constructor, typeof(Jalledex.KSyncHelp), typeof(Jalledex.KSingleton<Jalledex.KSyncHelp>));
	}
}
