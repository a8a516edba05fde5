/*
 * Exposes a number-rolling label component to Lua. SetValue takes a begin and an end integer from
 * slots 2 and 3. Duration and OnEnd are read and written as properties through get_ and set_
 * wrappers. Unlike the other bindings here, reg passes null as the constructor and MonoBehaviour
 * as the parent type.
 */
using System;
using LuaInterface;
using UnityEngine;

public class Lua_Jalledex_KLabelNumberRollEffect : LuaObject
{
	public Lua_Jalledex_KLabelNumberRollEffect()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetValue(IntPtr l)
	{
		try
		{
			Jalledex.KLabelNumberRollEffect self = (Jalledex.KLabelNumberRollEffect)LuaObject.checkSelf(l);
			int begin;
			// Begin is slot 2 and end is slot 3, for example SetValue(0, 500) to roll from 0 to
			// 500; neither value is checked or ordered here.
			LuaObject.checkType(l, 2, out begin);
			int end;
			LuaObject.checkType(l, 3, out end);
			self.SetValue(begin, end);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Duration(IntPtr l)
	{
		try
		{
			Jalledex.KLabelNumberRollEffect self = (Jalledex.KLabelNumberRollEffect)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.Duration);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_Duration(IntPtr l)
	{
		try
		{
			Jalledex.KLabelNumberRollEffect self = (Jalledex.KLabelNumberRollEffect)LuaObject.checkSelf(l);
			float v;
			LuaObject.checkType(l, 2, out v);
			// Duration is stored as a float exactly as given, and any handling of zero or negative
			// values is left to the component.
			self.Duration = v;
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnEnd(IntPtr l)
	{
		try
		{
			Jalledex.KLabelNumberRollEffect self = (Jalledex.KLabelNumberRollEffect)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.OnEnd);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnEnd(IntPtr l)
	{
		try
		{
			Jalledex.KLabelNumberRollEffect self = (Jalledex.KLabelNumberRollEffect)LuaObject.checkSelf(l);
			LuaFunction v;
			LuaObject.checkType(l, 2, out v);
			// The Lua function is stored so the component can call back into the script later.
			self.OnEnd = v;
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
		LuaObject.getTypeTable(l, "Jalledex.KLabelNumberRollEffect");
		LuaObject.addMember(l, SetValue);
		LuaObject.addMember(l, "Duration", get_Duration, set_Duration, true);
		LuaObject.addMember(l, "OnEnd", get_OnEnd, set_OnEnd, true);
		// The null constructor means this binding offers no way to create the component from Lua,
		// so scripts work only with instances obtained elsewhere.
		LuaObject.createTypeMetatable(l, null, typeof(Jalledex.KLabelNumberRollEffect), typeof(MonoBehaviour));
	}
}
