using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua binding for Jalledex.KJoystick; instance methods read the joystick from stack slot 1 through
/// checkSelf, so their own arguments start at slot 2.
/// </summary>
public class Lua_Jalledex_KJoystick : LuaObject
{
	public Lua_Jalledex_KJoystick()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick o = new Jalledex.KJoystick();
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

	/// <summary>
	/// Lua calls this with method syntax, joystick:SetPlayer(obj), so that the joystick lands in
	/// slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetPlayer(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			GameObject playerObj;
			LuaObject.checkType<GameObject>(l, 2, out playerObj);
			self.SetPlayer(playerObj);
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// The Lua table is handed to the joystick as is, with no copy made at this level, so later
	/// changes to the table are visible through it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetPlayerControl(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaTable control;
			LuaObject.checkType(l, 2, out control);
			self.SetPlayerControl(control);
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Argument order matters: the owner object comes first, then the player object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Attach(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			GameObject owner;
			LuaObject.checkType<GameObject>(l, 2, out owner);
			GameObject playerObj;
			LuaObject.checkType<GameObject>(l, 3, out playerObj);
			self.Attach(owner, playerObj);
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// This is exposed so Lua can call the gizmo drawing directly; it has no effect beyond what the
	/// joystick's own method does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnDrawGizmos(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			self.OnDrawGizmos();
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_playerMove(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.playerMove);
			result = 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_playerMove(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			Jalledex.KMoveBehavior v;
			LuaObject.checkType<Jalledex.KMoveBehavior>(l, 2, out v);
			self.playerMove = v;
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_playerControlSetInputFunc(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.playerControlSetInputFunc);
			result = 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores a Lua function reference on the joystick; it stays referenced for as long as the
	/// field keeps holding it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_playerControlSetInputFunc(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaFunction v;
			LuaObject.checkType(l, 2, out v);
			self.playerControlSetInputFunc = v;
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_playerControl(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.playerControl);
			result = 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_playerControl(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaTable v;
			LuaObject.checkType(l, 2, out v);
			self.playerControl = v;
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bgObject(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.bgObject);
			result = 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bgObject(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			UIRect v;
			LuaObject.checkType<UIRect>(l, 2, out v);
			self.bgObject = v;
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_pressAlpha(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.pressAlpha);
			result = 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// The value is stored unchecked, so any range limits on the alpha are up to the joystick
	/// itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_pressAlpha(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			float v;
			LuaObject.checkType(l, 2, out v);
			self.pressAlpha = v;
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FollowPressPosition(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.FollowPressPosition);
			result = 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FollowPressPosition(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			bool v;
			LuaObject.checkType(l, 2, out v);
			self.FollowPressPosition = v;
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// The final true on each property registration marks it as an instance member, as opposed to a
	/// static one.
	/// </summary>
	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "Jalledex.KJoystick");
		LuaObject.addMember(l, new LuaCSFunction(Lua_Jalledex_KJoystick.SetPlayer));
		LuaObject.addMember(l, new LuaCSFunction(Lua_Jalledex_KJoystick.SetPlayerControl));
		LuaObject.addMember(l, new LuaCSFunction(Lua_Jalledex_KJoystick.Attach));
		LuaObject.addMember(l, new LuaCSFunction(Lua_Jalledex_KJoystick.OnDrawGizmos));
		LuaObject.addMember(l, "playerMove", new LuaCSFunction(Lua_Jalledex_KJoystick.get_playerMove), new LuaCSFunction(Lua_Jalledex_KJoystick.set_playerMove), true);
		LuaObject.addMember(l, "playerControlSetInputFunc", new LuaCSFunction(Lua_Jalledex_KJoystick.get_playerControlSetInputFunc), new LuaCSFunction(Lua_Jalledex_KJoystick.set_playerControlSetInputFunc), true);
		LuaObject.addMember(l, "playerControl", new LuaCSFunction(Lua_Jalledex_KJoystick.get_playerControl), new LuaCSFunction(Lua_Jalledex_KJoystick.set_playerControl), true);
		LuaObject.addMember(l, "bgObject", new LuaCSFunction(Lua_Jalledex_KJoystick.get_bgObject), new LuaCSFunction(Lua_Jalledex_KJoystick.set_bgObject), true);
		LuaObject.addMember(l, "pressAlpha", new LuaCSFunction(Lua_Jalledex_KJoystick.get_pressAlpha), new LuaCSFunction(Lua_Jalledex_KJoystick.set_pressAlpha), true);
		LuaObject.addMember(l, "FollowPressPosition", new LuaCSFunction(Lua_Jalledex_KJoystick.get_FollowPressPosition), new LuaCSFunction(Lua_Jalledex_KJoystick.set_FollowPressPosition), true);
		// Passing NGUIJoystick as the base type lets Lua reach inherited members through the
		// parent metatable.
		LuaObject.createTypeMetatable(l, new LuaCSFunction(Lua_Jalledex_KJoystick.constructor), typeof(Jalledex.KJoystick), typeof(NGUIJoystick));
	}
}
