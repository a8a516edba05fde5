/*
 * Instance wrappers take the behaviour from slot 1 through checkSelf and their arguments from slot
 * 2 on. The _s statics have no self and read from slot 1. A wrapper returns how many values it
 * pushed, and every caught exception goes back through luaL_error, whose result the wrapper
 * returns. RepeatInvoke is the one overloaded entry and picks its form by the argument types on
 * the stack. reg gathers the methods, the two properties and the constructor into the
 * "Jalledex.KLuaBehavior" type table.
 */
using System;
using LuaInterface;

/// <summary>
/// SLua binding that exposes Jalledex.KLuaBehavior to Lua, so its members are reached on every
/// subclass whose binding names it as the parent. RepeatInvoke also takes the KBehaviour form with a
/// function, which a name-only entry here would hide.
/// </summary>
public class Lua_Jalledex_KLuaBehavior : LuaObject {
	/// <summary>
	/// Holds no state; every binding member is static and works on the Lua stack.
	/// </summary>
	public Lua_Jalledex_KLuaBehavior() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			// Built with new and pushed as one value. This is the constructor reg hands to
			// createTypeMetatable, so scripts can call the type to get one.
			Jalledex.KLuaBehavior o = new Jalledex.KLuaBehavior();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetScriptTable(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			LuaInterface.LuaTable arg0 = null;
			// The table comes from slot 2, since slot 1 is the behaviour itself.
			checkType(l, 2, out arg0);
			self.SetScriptTable(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetScriptTable(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			LuaInterface.LuaTable o = self.GetScriptTable();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PutExdata(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			System.String arg1 = null;
			checkType(l, 3, out arg1);
			// Key first, then value, both as strings; GetExdata and RemoveExdata read the same key
			// from slot 2.
			self.PutExdata(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetExdata(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			// The string GetExdata returns for the key is pushed as the single result.
			System.String o = self.GetExdata(arg0);
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveExdata(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			self.RemoveExdata(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClearExdata(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			// Takes nothing beyond the behaviour and returns no values.
			self.ClearExdata();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetModuleTable(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			LuaInterface.LuaTable o = self.GetModuleTable();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFunction(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			// The instance form takes only the name; GetFunction_s below takes a table and a name
			// and has no self.
			LuaInterface.LuaFunction o = self.GetFunction(arg0);
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMetaTable(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			LuaInterface.LuaTable o = self.GetMetaTable();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetScriptPath(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			// Unlike the other setter-style calls, this one pushes the table SetScriptPath
			// returns, so scripts get one result.
			LuaInterface.LuaTable o = self.SetScriptPath(arg0);
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RepeatInvoke(IntPtr l) {
		try {
			// Stack height counts the behaviour plus its arguments, e.g. 4 for
			// obj:RepeatInvoke("Tick", 1, 0.5).
			int count = LuaDLL.lua_gettop(l);

			// The name form is tested first; a function goes to the KBehaviour form.
			if (matchType(l, count, 2, typeof(System.String), typeof(System.Single), typeof(System.Single))) {
				Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
				System.String arg0 = null;
				checkType(l, 2, out arg0);
				System.Single arg1 = 0;
				checkType(l, 3, out arg1);
				System.Single arg2 = 0;
				checkType(l, 4, out arg2);
				self.RepeatInvoke(arg0,arg1,arg2);
				return 0;
			}
			else if (matchType(l, count, 2, typeof(LuaInterface.LuaFunction), typeof(System.Single), typeof(System.Single))) {
				Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
				LuaInterface.LuaFunction arg0 = null;
				checkType(l, 2, out arg0);
				System.Single arg1 = 0;
				checkType(l, 3, out arg1);
				System.Single arg2 = 0;
				checkType(l, 4, out arg2);
				self.RepeatInvoke(arg0,arg1,arg2);
				return 0;
			}
			// Reached when neither shape fits, such as a missing argument or a number in slot 2.
			return LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFunction_s(IntPtr l) {
		try {
			LuaInterface.LuaTable arg0 = null;
			// Static: slot 1 is the table, not a behaviour, so scripts call it with a dot.
			checkType(l, 1, out arg0);
			System.String arg1 = null;
			checkType(l, 2, out arg1);
			LuaInterface.LuaFunction o = Jalledex.KLuaBehavior.GetFunction(arg0,arg1);
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CreateNormalLuaTable_s(IntPtr l) {
		try {
			System.String arg0 = null;
			checkType(l, 1, out arg0);
			UnityEngine.GameObject arg1 = null;
			// The generic checkType converts slots 2 and 3 to Unity object references of the named
			// types.
			checkType<UnityEngine.GameObject>(l, 2, out arg1);
			Jalledex.KLuaBehavior arg2 = null;
			checkType<Jalledex.KLuaBehavior>(l, 3, out arg2);
			LuaInterface.LuaTable o = Jalledex.KLuaBehavior.CreateNormalLuaTable(arg0,arg1,arg2);
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ScriptPath(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			pushValue(l, self.ScriptPath);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ScriptPath(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			// Assigning the property from Lua returns nothing, unlike the SetScriptPath call.
			self.ScriptPath = v;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ModuleName(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			pushValue(l, self.ModuleName);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ModuleName(IntPtr l) {
		try {
			Jalledex.KLuaBehavior self = (Jalledex.KLuaBehavior)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.ModuleName = v;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l, "Jalledex.KLuaBehavior");
		addMember(l, SetScriptTable);
		addMember(l, GetScriptTable);
		addMember(l, PutExdata);
		addMember(l, GetExdata);
		addMember(l, RemoveExdata);
		addMember(l, ClearExdata);
		addMember(l, GetModuleTable);
		addMember(l, GetFunction);
		addMember(l, GetMetaTable);
		addMember(l, SetScriptPath);
		addMember(l, RepeatInvoke);
		addMember(l, GetFunction_s);
		addMember(l, CreateNormalLuaTable_s);
		// Both properties are instance members with a getter and a setter, so scripts can read and
		// assign them on any behaviour object.
		addMember(l, "ScriptPath", get_ScriptPath, set_ScriptPath, true);
		addMember(l, "ModuleName", get_ModuleName, set_ModuleName, true);
		// Unlike the engine binding, a constructor is passed here, and KBehaviour is named as
		// parent so its members resolve too.
		createTypeMetatable(l, constructor, typeof(Jalledex.KLuaBehavior), typeof(Jalledex.KBehaviour));
	}
}
