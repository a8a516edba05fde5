/*
 * Lets Lua scripts read and write five settings of a Jalledex.ShakeObject component: Duration,
 * Times, Strength, Delay and IsVertical. Each getter takes the object from stack slot 1 and pushes
 * one value. Each setter also reads the new value from slot 2, assigns it and pushes nothing. Any
 * exception inside an accessor is reported to Lua as an error carrying the exception text.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class Lua_Jalledex_ShakeObject : LuaObject
{
    public Lua_Jalledex_ShakeObject()
    {
    }

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction callback, so native Lua code can call it,
	/// which AOT platforms need.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Duration(IntPtr l)
	{
		try
		{
			Jalledex.ShakeObject self=(Jalledex.ShakeObject)checkSelf(l);
			LuaObject.pushValue(l,self.Duration);
			return 1;
		}
		catch(Exception e)
		{
			// Turns the C# exception, with the message and stack trace from ToString, into a Lua
			// error raised on this state.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_Duration(IntPtr l)
	{
		try
		{
			Jalledex.ShakeObject self=(Jalledex.ShakeObject)checkSelf(l);
			float v;
			// Duration, Strength and Delay are read as floats, Times as an int and IsVertical as a
			// bool, matching each property's type.
			LuaObject.checkType(l,2,out v);
			self.Duration=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Times(IntPtr l)
	{
		try
		{
			Jalledex.ShakeObject self=(Jalledex.ShakeObject)checkSelf(l);
			LuaObject.pushValue(l,self.Times);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_Times(IntPtr l)
	{
		try
		{
			Jalledex.ShakeObject self=(Jalledex.ShakeObject)checkSelf(l);
			int v;
			// Times is the only integer setting, so the Lua number is read as an int here rather
			// than a float.
			LuaObject.checkType(l,2,out v);
			self.Times=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Strength(IntPtr l)
	{
		try
		{
			Jalledex.ShakeObject self=(Jalledex.ShakeObject)checkSelf(l);
			LuaObject.pushValue(l,self.Strength);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_Strength(IntPtr l)
	{
		try
		{
			Jalledex.ShakeObject self=(Jalledex.ShakeObject)checkSelf(l);
			float v;
			LuaObject.checkType(l,2,out v);
			self.Strength=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Delay(IntPtr l)
	{
		try
		{
			Jalledex.ShakeObject self=(Jalledex.ShakeObject)checkSelf(l);
			LuaObject.pushValue(l,self.Delay);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_Delay(IntPtr l)
	{
		try
		{
			Jalledex.ShakeObject self=(Jalledex.ShakeObject)checkSelf(l);
			float v;
			LuaObject.checkType(l,2,out v);
			self.Delay=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsVertical(IntPtr l)
	{
		try
		{
			Jalledex.ShakeObject self=(Jalledex.ShakeObject)checkSelf(l);
			LuaObject.pushValue(l,self.IsVertical);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsVertical(IntPtr l)
	{
		try
		{
			Jalledex.ShakeObject self=(Jalledex.ShakeObject)checkSelf(l);
			bool v;
			LuaObject.checkType(l,2,out v);
			self.IsVertical=v;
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
		// getTypeTable starts the table for this name, each addMember call adds one named getter
		// and setter pair, and createTypeMetatable finishes the table.
		LuaObject.getTypeTable(l,"Jalledex.ShakeObject");
		LuaObject.addMember(l,"Duration",get_Duration,set_Duration,true);
		LuaObject.addMember(l,"Times",get_Times,set_Times,true);
		LuaObject.addMember(l,"Strength",get_Strength,set_Strength,true);
		LuaObject.addMember(l,"Delay",get_Delay,set_Delay,true);
		LuaObject.addMember(l,"IsVertical",get_IsVertical,set_IsVertical,true);
		// Passing null as the constructor gives Lua no way to create a ShakeObject through this
		// table, and MonoBehaviour is named as the parent type.
		LuaObject.createTypeMetatable(l,null, typeof(Jalledex.ShakeObject),typeof(UnityEngine.MonoBehaviour));
	}
}
