using System;
using LuaInterface;

/// <summary>
/// Lua binding for Jalledex.KControlBind, the base the bind bindings name as parent: Bind, Unbind
/// and Fire reach every control bind. No constructor: a bind is a component on its widget.
/// </summary>
public class Lua_Jalledex_KControlBind : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Bind(IntPtr l)
	{
		try
		{
			Jalledex.KControlBind self = (Jalledex.KControlBind)checkSelf(l);
			LuaTable a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			self.Bind(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Unbind(IntPtr l)
	{
		try
		{
			Jalledex.KControlBind self = (Jalledex.KControlBind)checkSelf(l);
			self.Unbind();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Fire(IntPtr l)
	{
		try
		{
			Jalledex.KControlBind self = (Jalledex.KControlBind)checkSelf(l);
			self.Fire();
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
		getTypeTable(l, "Jalledex.KControlBind");
		addMember(l, Bind);
		addMember(l, Unbind);
		addMember(l, Fire);
		createTypeMetatable(l, null, typeof(Jalledex.KControlBind), typeof(UnityEngine.MonoBehaviour));
	}
}
