/*
 * Exposes Jalledex.KPropBinder to Lua through a parameterless constructor, six methods and a
 * read-only IsBinded property. Each method callback resolves the instance, converts any arguments
 * from stack index 2 onward and calls the C# method of the same name. Only GetPropName pushes a
 * result, its string. reg registers the members and then creates the metatable, passing no parent
 * type.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua binding for Jalledex.KPropBinder: binding to a property, unbinding, and change notification.
/// </summary>
public class Lua_Jalledex_KPropBinder : LuaObject {
	public Lua_Jalledex_KPropBinder() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			Jalledex.KPropBinder o=new Jalledex.KPropBinder();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPropName(IntPtr l) {
		try {
			Jalledex.KPropBinder self = (Jalledex.KPropBinder)checkSelf(l);
			System.String ret = self.GetPropName();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Bind reads a LuaTable, a string and, at index 4, a Lua value that
	/// LuaDelegation.checkDelegate turns into a KPropBinder.ValueSetter delegate. Lua code can
	/// therefore supply the setter as a function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Bind(IntPtr l) {
		try {
			Jalledex.KPropBinder self = (Jalledex.KPropBinder)checkSelf(l);
			LuaTable a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			Jalledex.KPropBinder.ValueSetter a3;
			LuaDelegation.checkDelegate(l,4,out a3);
			self.Bind(a1, a2, a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Unbind(IntPtr l) {
		try {
			Jalledex.KPropBinder self = (Jalledex.KPropBinder)checkSelf(l);
			self.Unbind();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnDestroy(IntPtr l) {
		try {
			Jalledex.KPropBinder self = (Jalledex.KPropBinder)checkSelf(l);
			self.OnDestroy();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Fire(IntPtr l) {
		try {
			Jalledex.KPropBinder self = (Jalledex.KPropBinder)checkSelf(l);
			self.Fire();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// OnValueChanged reads a string and two values of any type. checkType&lt;object&gt; accepts
	/// whatever sits at indices 3 and 4 and hands it on typed as object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnValueChanged(IntPtr l) {
		try {
			Jalledex.KPropBinder self = (Jalledex.KPropBinder)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			object a2;
			checkType<object>(l, 3, out a2);
			object a3;
			checkType<object>(l, 4, out a3);
			self.OnValueChanged(a1, a2, a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsBinded(IntPtr l) {
		try {
			Jalledex.KPropBinder self = (Jalledex.KPropBinder)checkSelf(l);
			pushValue(l,self.IsBinded);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"Jalledex.KPropBinder");
		addMember(l,GetPropName);
		addMember(l,Bind);
		addMember(l,Unbind);
		addMember(l,OnDestroy);
		addMember(l,Fire);
		addMember(l,OnValueChanged);
		// Passing null as the setter makes IsBinded readable but not assignable from Lua.
		addMember(l,"IsBinded",get_IsBinded,null,true);
		createTypeMetatable(l,constructor, typeof(Jalledex.KPropBinder));
	}
}
