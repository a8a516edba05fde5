/*
 * Exposes Jalledex.KVisibleBind to Lua: reg builds its type table with the Bind method and a
 * constructor, and links the metatable to Jalledex.KControlBind as the parent type.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Script wrapper for Jalledex.KVisibleBind; each entry point returns how many values it left on the
/// Lua stack.
/// </summary>
public class Lua_Jalledex_KVisibleBind : LuaObject
{
    public Lua_Jalledex_KVisibleBind()
    {
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			// Creates the object and pushes it as the single result, so Lua receives the new
			// instance.
			Jalledex.KVisibleBind o = new Jalledex.KVisibleBind();
			LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Bind(IntPtr l)
	{
		try
		{
			Jalledex.KVisibleBind self=(Jalledex.KVisibleBind)checkSelf(l);
			LuaInterface.LuaTable a1;
			// Slot 1 holds the object; slot 2 must be a Lua table and slot 3 a string, and both
			// are passed to Bind in that order.
			LuaObject.checkType(l,2,out a1);
			string a2;
			LuaObject.checkType(l,3,out a2);
			self.Bind(a1,a2);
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
		LuaObject.getTypeTable(l,"Jalledex.KVisibleBind");
		LuaObject.addMember(l,Bind);
		LuaObject.createTypeMetatable(l,constructor, typeof(Jalledex.KVisibleBind),typeof(Jalledex.KControlBind));
	}
}
