/*
 * Exposes instances of Jalledex.KJoystick to Lua: four methods and six properties. Every wrapper
 * takes the joystick from slot 1 through checkSelf and reads any further arguments from slot 2
 * onward. Getters push exactly one value, while setters read the new value from slot 2, assign it
 * directly and push nothing. reg registers the methods, then each property as a name with its
 * getter and setter, and finally builds the metatable with NGUIJoystick as the parent type.
 */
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
		try
		{
			Jalledex.KJoystick o = new Jalledex.KJoystick();
			LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetPlayer(IntPtr l)
	{
		try
		{
			// checkSelf returns the receiver as object, and the cast throws if slot 1 holds a
			// different type; the catch then turns that into a Lua error.
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			GameObject playerObj;
			LuaObject.checkType<GameObject>(l, 2, out playerObj);
			self.SetPlayer(playerObj);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetPlayerControl(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaTable control;
			// The control table is handed over as a LuaTable reference; the binding does not read
			// any of its fields.
			LuaObject.checkType(l, 2, out control);
			self.SetPlayerControl(control);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Attach(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			GameObject owner;
			// Attach takes two objects in order, owner in slot 2 and player in slot 3, so a script
			// must pass them in that order.
			LuaObject.checkType<GameObject>(l, 2, out owner);
			GameObject playerObj;
			LuaObject.checkType<GameObject>(l, 3, out playerObj);
			self.Attach(owner, playerObj);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnDrawGizmos(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			// OnDrawGizmos is registered like any other method, so a script can call it directly,
			// outside the editor's own gizmo pass.
			self.OnDrawGizmos();
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_playerMove(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			// Getter pattern: the field value is pushed as one result, converted by pushValue
			// according to its type.
			LuaObject.pushValue(l, self.playerMove);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_playerMove(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			Jalledex.KMoveBehavior v;
			LuaObject.checkType<Jalledex.KMoveBehavior>(l, 2, out v);
			// The setter assigns whatever checkType produced from slot 2, with no validation or
			// change notification.
			self.playerMove = v;
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_playerControlSetInputFunc(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.playerControlSetInputFunc);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_playerControlSetInputFunc(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaFunction v;
			// A Lua function stored here stays referenced from C# through this field until it is
			// replaced.
			LuaObject.checkType(l, 2, out v);
			self.playerControlSetInputFunc = v;
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_playerControl(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.playerControl);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_playerControl(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaTable v;
			LuaObject.checkType(l, 2, out v);
			self.playerControl = v;
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bgObject(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.bgObject);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bgObject(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			UIRect v;
			LuaObject.checkType<UIRect>(l, 2, out v);
			self.bgObject = v;
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_pressAlpha(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.pressAlpha);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_pressAlpha(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			float v;
			LuaObject.checkType(l, 2, out v);
			// The alpha value is stored as given; no clamping to a 0 to 1 range happens in the
			// binding.
			self.pressAlpha = v;
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FollowPressPosition(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.FollowPressPosition);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FollowPressPosition(IntPtr l)
	{
		try
		{
			Jalledex.KJoystick self = (Jalledex.KJoystick)LuaObject.checkSelf(l);
			bool v;
			LuaObject.checkType(l, 2, out v);
			self.FollowPressPosition = v;
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "Jalledex.KJoystick");
		LuaObject.addMember(l, SetPlayer);
		LuaObject.addMember(l, SetPlayerControl);
		LuaObject.addMember(l, Attach);
		LuaObject.addMember(l, OnDrawGizmos);
		// Each property name maps field reads to its get_ wrapper and field writes to its set_
		// wrapper.
		LuaObject.addMember(l, "playerMove", get_playerMove, set_playerMove, true);
		LuaObject.addMember(l, "playerControlSetInputFunc", get_playerControlSetInputFunc, set_playerControlSetInputFunc, true);
		LuaObject.addMember(l, "playerControl", get_playerControl, set_playerControl, true);
		LuaObject.addMember(l, "bgObject", get_bgObject, set_bgObject, true);
		LuaObject.addMember(l, "pressAlpha", get_pressAlpha, set_pressAlpha, true);
		LuaObject.addMember(l, "FollowPressPosition", get_FollowPressPosition, set_FollowPressPosition, true);
		// Passing NGUIJoystick as the parent type links this type table to that base type's
		// binding.
		LuaObject.createTypeMetatable(l, constructor, typeof(Jalledex.KJoystick), typeof(NGUIJoystick));
	}
}
