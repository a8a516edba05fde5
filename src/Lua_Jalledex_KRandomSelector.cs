/*
 * Exposes Jalledex.KRandomSelector to Lua through a constructor taking one string, four instance
 * methods, a static RandomService property and a read-only CompositeType. Callbacks resolve the
 * instance where one applies, read arguments from stack index 2 and call the C# member. Only
 * Remove and the getters push a result. reg registers everything and names KComposite as the
 * parent type.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua binding for Jalledex.KRandomSelector, a KComposite that chooses among AI behaviours.
/// </summary>
public class Lua_Jalledex_KRandomSelector : LuaObject {
	public Lua_Jalledex_KRandomSelector() {
	}

	/// <summary>
	/// The constructor's string is read from index 2, not 1; index 1 is left unread.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			string a1;
			checkType(l, 2, out a1);
			Jalledex.KRandomSelector o=new Jalledex.KRandomSelector(a1);
			pushValue(l, o);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Add reads a KAIBehavior and a KBehaviorParameterCollection through the generic
	/// checkType&lt;T&gt;, then passes both to KRandomSelector.Add.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Add(IntPtr l) {
		try {
			Jalledex.KRandomSelector self = (Jalledex.KRandomSelector)checkSelf(l);
			Jalledex.KAIBehavior a1;
			checkType<Jalledex.KAIBehavior>(l, 2, out a1);
			Jalledex.KBehaviorParameterCollection a2;
			checkType<Jalledex.KBehaviorParameterCollection>(l, 3, out a2);
			self.Add(a1, a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UpdateTotalWeight(IntPtr l) {
		try {
			Jalledex.KRandomSelector self = (Jalledex.KRandomSelector)checkSelf(l);
			self.UpdateTotalWeight();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveAll(IntPtr l) {
		try {
			Jalledex.KRandomSelector self = (Jalledex.KRandomSelector)checkSelf(l);
			self.RemoveAll();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Remove pushes the bool returned by KRandomSelector.Remove, so Lua receives exactly one
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Remove(IntPtr l) {
		try {
			Jalledex.KRandomSelector self = (Jalledex.KRandomSelector)checkSelf(l);
			Jalledex.KAIBehavior a1;
			checkType<Jalledex.KAIBehavior>(l, 2, out a1);
			System.Boolean ret = self.Remove(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Neither RandomService accessor calls checkSelf, because the property is static. Its value is
	/// shared by every KRandomSelector, and setting it from Lua replaces it for all of them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_RandomService(IntPtr l) {
		try {
			pushValue(l, Jalledex.KRandomSelector.RandomService);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_RandomService(IntPtr l) {
		try {
			Jalledex.IRandomService v;
			checkType(l, 2, out v);
			Jalledex.KRandomSelector.RandomService=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CompositeType(IntPtr l) {
		try {
			Jalledex.KRandomSelector self = (Jalledex.KRandomSelector)checkSelf(l);
			// pushEnum receives the enum cast to int, so Lua sees the CompositeType as a number.
			// No setter is registered for it.
			pushEnum(l,(int)self.CompositeType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"Jalledex.KRandomSelector");
		addMember(l,Add);
		addMember(l,UpdateTotalWeight);
		addMember(l,RemoveAll);
		addMember(l,Remove);
		// false registers RandomService as a static member, which matches accessors that never
		// resolve an instance.
		addMember(l,"RandomService",get_RandomService,set_RandomService,false);
		addMember(l,"CompositeType",get_CompositeType,null,true);
		createTypeMetatable(l,constructor, typeof(Jalledex.KRandomSelector),typeof(Jalledex.KComposite));
	}
}
