/*
 * Binds the NGUIJoystick component to Lua with one method, SetRadius, and nine members that
 * scripts can read and assign. Every entry point takes the joystick from stack slot 1 via
 * checkSelf. The setters and SetRadius read their arguments from slot 2 onward and push nothing,
 * while each getter pushes exactly one value. reg publishes all of them under the name
 * NGUIJoystick, registers no constructor, and names MonoBehaviour as the parent type.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class Lua_NGUIJoystick : LuaObject
{
    public Lua_NGUIJoystick()
    {
    }

	/// <summary>
	/// SetRadius reads two floats from slots 2 and 3 and passes them in that order, so swapping
	/// them in Lua swaps them in the call. It returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetRadius(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			System.Single a1;
			LuaObject.checkType(l,2,out a1);
			System.Single a2;
			LuaObject.checkType(l,3,out a2);
			self.SetRadius(a1,a2);
			return 0;
		}
		catch(Exception e)
		{
			// Any failure from checkSelf, checkType or the call itself is raised to Lua as an
			// error carrying the exception text.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_radius(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			// radius, deadRadiusRatio and normalizedRadius are all exchanged as single-precision
			// floats in both directions.
			LuaObject.pushValue(l,self.radius);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_radius(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			System.Single v;
			LuaObject.checkType(l,2,out v);
			self.radius=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_deadRadiusRatio(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			LuaObject.pushValue(l,self.deadRadiusRatio);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_deadRadiusRatio(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			System.Single v;
			LuaObject.checkType(l,2,out v);
			// The value is stored as given, and this wrapper does no range check on the ratio.
			self.deadRadiusRatio=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_normalizedRadius(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			LuaObject.pushValue(l,self.normalizedRadius);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_normalizedRadius(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			System.Single v;
			LuaObject.checkType(l,2,out v);
			self.normalizedRadius=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_center(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			// center and worldCenter travel as Vector3 values, unlike position and
			// normalizedPosition below, which use Vector2.
			LuaObject.pushValue(l,self.center);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_center(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			UnityEngine.Vector3 v;
			// Vector3 is a struct, so the value read from slot 2 is copied into center, and later
			// edits to the Lua-side vector do not reach it.
			LuaObject.checkType(l,2,out v);
			self.center=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_worldCenter(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			LuaObject.pushValue(l,self.worldCenter);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_worldCenter(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			UnityEngine.Vector3 v;
			LuaObject.checkType(l,2,out v);
			// worldCenter is read and written separately from center, and this wrapper keeps no
			// link between the two.
			self.worldCenter=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_position(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			LuaObject.pushValue(l,self.position);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_position(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			UnityEngine.Vector2 v;
			// position takes a Vector2, so Lua must supply a value that checkType can read as one.
			LuaObject.checkType(l,2,out v);
			self.position=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_normalizedPosition(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			LuaObject.pushValue(l,self.normalizedPosition);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_normalizedPosition(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			UnityEngine.Vector2 v;
			LuaObject.checkType(l,2,out v);
			// normalizedPosition is assigned as given, and nothing here rescales it or keeps it in
			// step with position.
			self.normalizedPosition=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_activeFlag(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			// activeFlag and lastPressed are exchanged as plain booleans.
			LuaObject.pushValue(l,self.activeFlag);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_activeFlag(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			System.Boolean v;
			LuaObject.checkType(l,2,out v);
			self.activeFlag=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_lastPressed(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			LuaObject.pushValue(l,self.lastPressed);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_lastPressed(IntPtr l)
	{
		try
		{
			NGUIJoystick self=(NGUIJoystick)checkSelf(l);
			System.Boolean v;
			LuaObject.checkType(l,2,out v);
			// Assigning lastPressed from Lua overwrites whatever the component stored, with no
			// check against its current state.
			self.lastPressed=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l)
	{
		// The table is registered under the bare name NGUIJoystick, with no namespace, and that is
		// the name Lua scripts find it by.
		LuaObject.getTypeTable(l,"NGUIJoystick");
		// SetRadius is added as a method by its delegate alone, while each property after it
		// passes a name plus a getter and a setter.
		LuaObject.addMember(l,SetRadius);
		LuaObject.addMember(l,"radius",get_radius,set_radius,true);
		LuaObject.addMember(l,"deadRadiusRatio",get_deadRadiusRatio,set_deadRadiusRatio,true);
		LuaObject.addMember(l,"normalizedRadius",get_normalizedRadius,set_normalizedRadius,true);
		LuaObject.addMember(l,"center",get_center,set_center,true);
		LuaObject.addMember(l,"worldCenter",get_worldCenter,set_worldCenter,true);
		LuaObject.addMember(l,"position",get_position,set_position,true);
		LuaObject.addMember(l,"normalizedPosition",get_normalizedPosition,set_normalizedPosition,true);
		LuaObject.addMember(l,"activeFlag",get_activeFlag,set_activeFlag,true);
		LuaObject.addMember(l,"lastPressed",get_lastPressed,set_lastPressed,true);
		// A null constructor leaves Lua no way to create an NGUIJoystick through this table, and
		// MonoBehaviour is named as the parent type.
		LuaObject.createTypeMetatable(l,null, typeof(NGUIJoystick),typeof(UnityEngine.MonoBehaviour));
	}
}
