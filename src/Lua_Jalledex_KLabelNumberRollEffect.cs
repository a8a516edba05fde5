using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua binding for the number roll effect; it is a MonoBehaviour, so it is obtained from a
/// GameObject rather than built with new.
/// </summary>
public class Lua_Jalledex_KLabelNumberRollEffect : LuaObject
{
	public Lua_Jalledex_KLabelNumberRollEffect()
	{
	}

	/// <summary>
	/// The number rolls from begin to end over Duration, e.g. 0 to 100; Duration should be set
	/// before calling this.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetValue(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KLabelNumberRollEffect self = (Jalledex.KLabelNumberRollEffect)LuaObject.checkSelf(l);
			int begin;
			LuaObject.checkType(l, 2, out begin);
			int end;
			LuaObject.checkType(l, 3, out end);
			self.SetValue(begin, end);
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
	public static int get_Duration(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KLabelNumberRollEffect self = (Jalledex.KLabelNumberRollEffect)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.Duration);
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
	public static int set_Duration(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KLabelNumberRollEffect self = (Jalledex.KLabelNumberRollEffect)LuaObject.checkSelf(l);
			float v;
			LuaObject.checkType(l, 2, out v);
			self.Duration = v;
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
	public static int get_OnEnd(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KLabelNumberRollEffect self = (Jalledex.KLabelNumberRollEffect)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.OnEnd);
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
	/// Lua sets this callback to be notified when the roll finishes; assigning it again replaces
	/// the previous function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnEnd(IntPtr l)
	{
		int result;
		try
		{
			Jalledex.KLabelNumberRollEffect self = (Jalledex.KLabelNumberRollEffect)LuaObject.checkSelf(l);
			LuaFunction v;
			LuaObject.checkType(l, 2, out v);
			self.OnEnd = v;
			result = 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			result = 0;
		}
		return result;
	}

	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "Jalledex.KLabelNumberRollEffect");
		LuaObject.addMember(l, new LuaCSFunction(Lua_Jalledex_KLabelNumberRollEffect.SetValue));
		LuaObject.addMember(l, "Duration", new LuaCSFunction(Lua_Jalledex_KLabelNumberRollEffect.get_Duration), new LuaCSFunction(Lua_Jalledex_KLabelNumberRollEffect.set_Duration), true);
		LuaObject.addMember(l, "OnEnd", new LuaCSFunction(Lua_Jalledex_KLabelNumberRollEffect.get_OnEnd), new LuaCSFunction(Lua_Jalledex_KLabelNumberRollEffect.set_OnEnd), true);
		// A null constructor means Lua cannot create this type directly; it has to come from a
		// component on a GameObject.
		LuaObject.createTypeMetatable(l, null, typeof(Jalledex.KLabelNumberRollEffect), typeof(MonoBehaviour));
	}
}
