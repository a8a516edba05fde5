/*
 * Lets Lua scripts drive a Jalledex.KLuaReferenceBehavior. Each static entry point reads the
 * target object from Lua stack index 1 and its arguments from index 2 upward, converting them with
 * SLua's checkType, checkEnum or matchType helpers. It then calls the managed member of the same
 * name and pushes any result back with pushValue. The entry points keep no fields of their own, so
 * the only thing they share is the Lua stack handed to each call. reg ties them together: it opens
 * the type table, adds every method and property accessor, and last builds the metatable with the
 * constructor and KLuaBehavior as base type. Only AddOppoBodyColliderLayer and
 * GetAnimateStateTable pick a managed overload at run time; every other entry point reads one
 * fixed argument list.
 */
using System;
using LuaInterface;

/// <summary>
/// SLua binding that exposes Jalledex.KLuaReferenceBehavior to Lua. Every entry point has the native
/// signature int f(IntPtr l) and returns how many values it pushed onto the Lua stack. Any managed
/// exception is caught and turned into a Lua error, so it never unwinds across the native boundary.
/// </summary>
public class Lua_Jalledex_KLuaReferenceBehavior : LuaObject {
	/// <summary>
	/// The binding class holds no instance state; everything Lua reaches goes through the static
	/// members, which receive the Lua state as the pointer l.
	/// </summary>
	public Lua_Jalledex_KLuaReferenceBehavior() {
	}

	/// <summary>
	/// MonoPInvokeCallback marks each static method as callable from native code through the
	/// LuaCSFunction delegate type, which ahead-of-time compiled players require. Without it,
	/// registering these methods as Lua C functions can fail on such platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior obj = new Jalledex.KLuaReferenceBehavior();
			pushValue(l, obj);
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises the error inside Lua and does not return normally; the return only
			// satisfies the int signature shared by every entry point.
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Takes only the receiver and forwards to the managed OnStart, pushing nothing back, so the
	/// Lua call yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnStart(IntPtr l) {
		try {
			// checkSelf reads stack index 1, where Lua places the receiver for obj:Method(...)
			// calls, and the cast assumes the object is a KLuaReferenceBehavior; a failed cast
			// lands in the catch block below.
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			self.OnStart();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads one string argument and forwards it unchanged. The binding does no check on the text
	/// itself, so an unknown layer name is left to the managed method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetSelfAndColliderLayer(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			// Arguments start at index 2 because index 1 holds the receiver; calling with dot
			// syntax instead of colon shifts every argument by one slot and makes the reads fail.
			checkType(l, 2, out arg0);
			self.SetSelfAndColliderLayer(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Serves two managed overloads through one Lua name. Given obj:AddOppoBodyColliderLayer("X"),
	/// the stack holds obj and "X", count is 2, and the string branch runs; with
	/// obj:AddOppoBodyColliderLayer(8) the Int32 branch runs instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddOppoBodyColliderLayer(IntPtr l) {
		try {
			// count is the full stack height including the receiver, and it is handed to matchType
			// together with the starting index 2.
			int count = LuaDLL.lua_gettop(l);

			// The string overload is tested before the integer one. A string matches only the
			// string overload and a number only the integer one, so the order does not change
			// which overload receives an argument.
			if (matchType(l, count, 2, typeof(System.String))) {
				// checkSelf is called only after a branch is chosen, so a call whose argument
				// matches neither type never reads the receiver at all.
				Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
				System.String arg0 = null;
				checkType(l, 2, out arg0);
				self.AddOppoBodyColliderLayer(arg0);
				return 0;
			}
			else if (matchType(l, count, 2, typeof(System.Int32))) {
				Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
				System.Int32 arg0 = 0;
				checkType(l, 2, out arg0);
				self.AddOppoBodyColliderLayer(arg0);
				return 0;
			}

			// Reached when the second slot is neither a string nor a number, for example a table,
			// a boolean or nil; the caller gets a Lua error with this fixed message.
			return LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Forwards one string argument and pushes nothing; the binding itself neither validates the
	/// string nor reads the object's current layer list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ResetOppoBodyColliderLayer(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			self.ResetOppoBodyColliderLayer(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Takes only the receiver and returns no values to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClearOppoBodyColliderLayer(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			self.ClearOppoBodyColliderLayer();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// The argument is typed as another KLuaReferenceBehavior, so Lua must pass a bound object of
	/// that type at index 2; a plain table or a string fails the checkType conversion and becomes a
	/// Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetOppoBodyColliderLayer(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			Jalledex.KLuaReferenceBehavior arg0 = null;
			checkType<Jalledex.KLuaReferenceBehavior>(l, 2, out arg0);
			self.SetOppoBodyColliderLayer(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads a string and a Lua table, forwards both, and pushes the returned AnimateState as one
	/// value so Lua can keep using the object that the managed method returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddAnimateState(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			LuaInterface.LuaTable arg1 = null;
			checkType(l, 3, out arg1);
			Jalledex.AnimateState o = self.AddAnimateState(arg0,arg1);
			// Whatever the managed method returns is pushed as is; a null result reaches Lua as
			// nil rather than as an error.
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Forwards a single Lua table at index 2 and pushes nothing, unlike AddAnimateState, which
	/// returns the created state.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddAnimateStates(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			LuaInterface.LuaTable arg0 = null;
			checkType(l, 2, out arg0);
			self.AddAnimateStates(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Serves the Int32 and String overloads of GetAnimateStateTable and pushes the returned table
	/// in either case, for example obj:GetAnimateStateTable(7) goes to the Int32 overload and
	/// obj:GetAnimateStateTable("Idle") to the String one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetAnimateStateTable(IntPtr l) {
		try {
			int count = LuaDLL.lua_gettop(l);

			// Here the integer overload is tested first, the opposite order to
			// AddOppoBodyColliderLayer. A number argument selects the Int32 overload, and any
			// string reaches the String overload.
			if (matchType(l, count, 2, typeof(System.Int32))) {
				Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
				System.Int32 arg0 = 0;
				checkType(l, 2, out arg0);
				LuaInterface.LuaTable o = self.GetAnimateStateTable(arg0);
				pushValue(l, o);
				return 1;
			}
			else if (matchType(l, count, 2, typeof(System.String))) {
				Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
				System.String arg0 = null;
				checkType(l, 2, out arg0);
				LuaInterface.LuaTable o = self.GetAnimateStateTable(arg0);
				pushValue(l, o);
				return 1;
			}

			// Any argument that is neither a number nor a string, including a missing one, ends
			// here with a Lua error.
			return LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Takes only the receiver and pushes the returned Lua table, or nil if the managed method
	/// returns null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCurrentAnimateStateTable(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			LuaInterface.LuaTable o = self.GetCurrentAnimateStateTable();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Pushes the returned string as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCurrentAnimateStateName(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String o = self.GetCurrentAnimateStateName();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Pushes the returned Int32; Lua receives it as a number, which it can pass back to the Hash
	/// variants such as PlayHash or SetHashBool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCurrentAnimateStateNameHash(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Int32 o = self.GetCurrentAnimateStateNameHash();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads a path string and pushes the LuaTable returned by the managed SetScriptPath, so the
	/// caller receives that table directly as the result of the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetScriptPath(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			LuaInterface.LuaTable o = self.SetScriptPath(arg0);
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads a name and a Lua table and forwards both, pushing nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddModuleReference(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			LuaInterface.LuaTable arg1 = null;
			checkType(l, 3, out arg1);
			self.AddModuleReference(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Same name slot as AddModuleReference, but the second argument is a string rather than a
	/// table, so passing a table here fails conversion at index 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetModuleReference(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			System.String arg1 = null;
			checkType(l, 3, out arg1);
			self.SetModuleReference(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Takes only the receiver; no arguments are read and no values are returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SyncModuleReference(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			self.SyncModuleReference();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Takes only the receiver and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SyncPosition(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			self.SyncPosition();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads one float from index 2; a non-numeric argument fails the conversion and becomes a Lua
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Shake(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			self.Shake(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// The name is spelled with "Coliiders" on both the managed and Lua side, and reg registers it
	/// under that spelling, so Lua callers must use it exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetEnableAttackColiiders(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Boolean arg0 = false;
			checkType(l, 2, out arg0);
			self.SetEnableAttackColiiders(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads one boolean and forwards it, pushing no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetEnableBodyColliders(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Boolean arg0 = false;
			checkType(l, 2, out arg0);
			self.SetEnableBodyColliders(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads three arguments in order: a List of GameObject at index 2, a Transform at index 3 and
	/// a string at index 4. No value is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetAllGameObjectChildWithName(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Collections.Generic.List<UnityEngine.GameObject> arg0 = null;
			checkType<System.Collections.Generic.List<UnityEngine.GameObject>>(l, 2, out arg0);
			UnityEngine.Transform arg1 = null;
			checkType<UnityEngine.Transform>(l, 3, out arg1);
			System.String arg2 = null;
			checkType(l, 4, out arg2);
			self.GetAllGameObjectChildWithName(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads two strings from indexes 2 and 3 and forwards them in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int InitAttackCollider(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			System.String arg1 = null;
			checkType(l, 3, out arg1);
			self.InitAttackCollider(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Takes four arguments after the receiver: a GameObject, a Lua table, a float and a CatchType,
	/// at indexes 2 to 5 in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnCatched(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			UnityEngine.GameObject arg0 = null;
			checkType<UnityEngine.GameObject>(l, 2, out arg0);
			LuaInterface.LuaTable arg1 = null;
			checkType(l, 3, out arg1);
			System.Single arg2 = 0;
			checkType(l, 4, out arg2);
			Jalledex.KLuaReferenceBehavior.CatchType arg3 = 0;
			// checkEnum converts slot 5 to the nested CatchType enum; arg3 starts at 0 only
			// because an enum local needs a value before the out call.
			checkEnum<Jalledex.KLuaReferenceBehavior.CatchType>(l, 5, out arg3);
			self.OnCatched(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads one float and forwards it; the binding does not clamp or check the value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetAnimatorSpeed(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			self.SetAnimatorSpeed(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads two floats from indexes 2 and 3 and passes them in the same order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int BreakAnimation(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			self.BreakAnimation(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Forwards one string, pushing nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetLayer(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			self.SetLayer(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Forwards one string. The AttackColliderLayerName property registered in reg reaches the same
	/// managed object through its own accessors.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetAttackColliderLayerName(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			self.SetAttackColliderLayerName(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Pushes the returned string as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetAttackColliderLayerName(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String o = self.GetAttackColliderLayerName();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// SetBool, SetFloat, SetInteger, SetTrigger and Play each have a separately registered Hash
	/// counterpart taking an Int32 in place of the name string. Because they are distinct Lua
	/// names, no runtime type test like matchType is needed here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetBool(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			System.Boolean arg1 = false;
			checkType(l, 3, out arg1);
			self.SetBool(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Same as SetBool, but the first argument is read as an Int32 hash; passing a string here
	/// fails conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetHashBool(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Int32 arg0 = 0;
			checkType(l, 2, out arg0);
			System.Boolean arg1 = false;
			checkType(l, 3, out arg1);
			self.SetHashBool(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads a name string and a float value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetFloat(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			self.SetFloat(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads an Int32 hash and a float value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetHashFloat(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Int32 arg0 = 0;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			self.SetHashFloat(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads a name string and an Int32 value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetInteger(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			System.Int32 arg1 = 0;
			checkType(l, 3, out arg1);
			self.SetInteger(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Both arguments are read as Int32: the hash at index 2 and the value at index 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetHashInteger(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Int32 arg0 = 0;
			checkType(l, 2, out arg0);
			System.Int32 arg1 = 0;
			checkType(l, 3, out arg1);
			self.SetHashInteger(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads one name string and forwards it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetTrigger(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			self.SetTrigger(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads one Int32 hash and forwards it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetHashTrigger(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Int32 arg0 = 0;
			checkType(l, 2, out arg0);
			self.SetHashTrigger(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads one name string and forwards it, pushing nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Play(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String arg0 = null;
			checkType(l, 2, out arg0);
			self.Play(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads one Int32, typically a value such as the one pushed by GetCurrentAnimateStateNameHash.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayHash(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Int32 arg0 = 0;
			checkType(l, 2, out arg0);
			self.PlayHash(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Takes only the receiver; no result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SyncDirectionWithObject(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			self.SyncDirectionWithObject();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Forwards a Lua table at index 2 and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetMoveBehaviorModule(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			LuaInterface.LuaTable arg0 = null;
			checkType(l, 2, out arg0);
			self.SetMoveBehaviorModule(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads one boolean and forwards it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EnableFlip(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Boolean arg0 = false;
			checkType(l, 2, out arg0);
			self.EnableFlip(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Takes only the receiver and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Flip(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			self.Flip();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads a GameObject at index 2; a value that is not a bound GameObject fails the generic
	/// checkType and becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SameFacingTo(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			UnityEngine.GameObject arg0 = null;
			checkType<UnityEngine.GameObject>(l, 2, out arg0);
			self.SameFacingTo(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Same argument shape as SameFacingTo: one GameObject at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OppoFacingTo(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			UnityEngine.GameObject arg0 = null;
			checkType<UnityEngine.GameObject>(l, 2, out arg0);
			self.OppoFacingTo(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads two floats, passed in the order they appear on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetMoveSpeed(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			self.SetMoveSpeed(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads one boolean; IsEnableMove below reads the result back through the managed object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetEnableMove(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Boolean arg0 = false;
			checkType(l, 2, out arg0);
			self.SetEnableMove(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Pushes the returned boolean as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsEnableMove(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Boolean o = self.IsEnableMove();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads two floats from indexes 2 and 3 and forwards them in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddForce(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			self.AddForce(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Same two-float shape as AddForce, forwarded to SetVelocity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetVelocity(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			self.SetVelocity(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads a single float; SetVelocityY is the matching one-argument entry point.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetVelocityX(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			self.SetVelocityX(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads a single float and forwards it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetVelocityY(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			self.SetVelocityY(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads two floats and forwards them, pushing nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Move(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			self.Move(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Pushes the returned boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int HasManualMove(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Boolean o = self.HasManualMove();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads two floats; unlike MoveTo and MoveToEx, no callback argument is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int MoveToPos(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			self.MoveToPos(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads two floats, a boolean and a LuaFunction at indexes 2 to 5. The function is only passed
	/// through; this binding never calls it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int MoveToEx(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			System.Boolean arg2 = false;
			checkType(l, 4, out arg2);
			LuaInterface.LuaFunction arg3 = null;
			checkType(l, 5, out arg3);
			self.MoveToEx(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Like MoveToEx without the boolean, so the LuaFunction sits at index 4 instead of 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int MoveTo(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			LuaInterface.LuaFunction arg2 = null;
			checkType(l, 4, out arg2);
			self.MoveTo(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Takes only the receiver and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Stand(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			self.Stand();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Pushes the returned boolean as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsMoving(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Boolean o = self.IsMoving();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Takes only the receiver and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StopAutoMoving(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			self.StopAutoMoving();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads three floats from indexes 2, 3 and 4 and passes them in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Jump(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single arg0 = 0;
			checkType(l, 2, out arg0);
			System.Single arg1 = 0;
			checkType(l, 3, out arg1);
			System.Single arg2 = 0;
			checkType(l, 4, out arg2);
			self.Jump(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Registered as a static, read-only member, so it reads no receiver from the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_DefaultHitCallbackModuleName(IntPtr l) {
		try {
			// The value "root" is fixed here and not read from the managed type when the getter
			// runs.
			pushValue(l, "root");
		return 1;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Instance property getter; the current value is pushed as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_HitCallbackModuleName(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			pushValue(l, self.HitCallbackModuleName);
		return 1;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Property setters read the receiver at index 1 and the new value at index 2, and push
	/// nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_HitCallbackModuleName(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.HitCallbackModuleName = v;
		return 0;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Instance property getter for the layer name string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_AttackColliderLayerName(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			pushValue(l, self.AttackColliderLayerName);
		return 1;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Writes the field directly; this is a separate path from calling the
	/// SetAttackColliderLayerName method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_AttackColliderLayerName(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.AttackColliderLayerName = v;
		return 0;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Pushes the List of Int32 held in the property as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OppoBodyColliderLayers(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			pushValue(l, self.OppoBodyColliderLayers);
		return 1;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Replaces the whole list held by the property with the converted value from index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OppoBodyColliderLayers(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Collections.Generic.List<System.Int32> v;
			checkType(l, 2, out v);
			self.OppoBodyColliderLayers = v;
		return 0;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Pushes the Int32 held in the property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BattleInstanceId(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			pushValue(l, self.BattleInstanceId);
		return 1;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads an Int32 at index 2 and stores it in the property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_BattleInstanceId(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.BattleInstanceId = v;
		return 0;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Pushes the float held in the property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_AnimationSpeed(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			pushValue(l, self.AnimationSpeed);
		return 1;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Stores the float directly in the property; the binding does not route it through
	/// SetAnimatorSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_AnimationSpeed(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.AnimationSpeed = v;
		return 0;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Pushes the float held in the property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ShakeStrength(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			pushValue(l, self.ShakeStrength);
		return 1;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Reads a float at index 2 and stores it in the property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ShakeStrength(IntPtr l) {
		try {
			Jalledex.KLuaReferenceBehavior self = (Jalledex.KLuaReferenceBehavior)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.ShakeStrength = v;
		return 0;
	}
		catch(Exception e) {
			return LuaDLL.luaL_error(l, e.ToString());
		}
	}

	/// <summary>
	/// Registers every entry point under its Lua name. The order matters: getTypeTable opens the
	/// table that every later addMember fills, and createTypeMetatable must come last to finish the
	/// type.
	/// </summary>
	public static void reg(IntPtr l) {
		getTypeTable(l, "Jalledex.KLuaReferenceBehavior");
		// Methods are added by delegate, so each Lua name matches the C# method name, including
		// the Coliiders spelling.
		addMember(l, OnStart);
		addMember(l, SetSelfAndColliderLayer);
		addMember(l, AddOppoBodyColliderLayer);
		addMember(l, ResetOppoBodyColliderLayer);
		addMember(l, ClearOppoBodyColliderLayer);
		addMember(l, SetOppoBodyColliderLayer);
		addMember(l, AddAnimateState);
		addMember(l, AddAnimateStates);
		addMember(l, GetAnimateStateTable);
		addMember(l, GetCurrentAnimateStateTable);
		addMember(l, GetCurrentAnimateStateName);
		addMember(l, GetCurrentAnimateStateNameHash);
		addMember(l, SetScriptPath);
		addMember(l, AddModuleReference);
		addMember(l, SetModuleReference);
		addMember(l, SyncModuleReference);
		addMember(l, SyncPosition);
		addMember(l, Shake);
		addMember(l, SetEnableAttackColiiders);
		addMember(l, SetEnableBodyColliders);
		addMember(l, GetAllGameObjectChildWithName);
		addMember(l, InitAttackCollider);
		addMember(l, OnCatched);
		addMember(l, SetAnimatorSpeed);
		addMember(l, BreakAnimation);
		addMember(l, SetLayer);
		addMember(l, SetAttackColliderLayerName);
		addMember(l, GetAttackColliderLayerName);
		addMember(l, SetBool);
		addMember(l, SetHashBool);
		addMember(l, SetFloat);
		addMember(l, SetHashFloat);
		addMember(l, SetInteger);
		addMember(l, SetHashInteger);
		addMember(l, SetTrigger);
		addMember(l, SetHashTrigger);
		addMember(l, Play);
		addMember(l, PlayHash);
		addMember(l, SyncDirectionWithObject);
		addMember(l, SetMoveBehaviorModule);
		addMember(l, EnableFlip);
		addMember(l, Flip);
		addMember(l, SameFacingTo);
		addMember(l, OppoFacingTo);
		addMember(l, SetMoveSpeed);
		addMember(l, SetEnableMove);
		addMember(l, IsEnableMove);
		addMember(l, AddForce);
		addMember(l, SetVelocity);
		addMember(l, SetVelocityX);
		addMember(l, SetVelocityY);
		addMember(l, Move);
		addMember(l, HasManualMove);
		addMember(l, MoveToPos);
		addMember(l, MoveToEx);
		addMember(l, MoveTo);
		addMember(l, Stand);
		addMember(l, IsMoving);
		addMember(l, StopAutoMoving);
		addMember(l, Jump);
		// The false flag registers this property as static and the null leaves it without a
		// setter, so Lua can read it from the type but not assign it.
		addMember(l, "DefaultHitCallbackModuleName", get_DefaultHitCallbackModuleName, null, false);
		// The true flag marks each of these as an instance property, so Lua reads and writes them
		// on an object through the get and set pair.
		addMember(l, "HitCallbackModuleName", get_HitCallbackModuleName, set_HitCallbackModuleName, true);
		addMember(l, "AttackColliderLayerName", get_AttackColliderLayerName, set_AttackColliderLayerName, true);
		addMember(l, "OppoBodyColliderLayers", get_OppoBodyColliderLayers, set_OppoBodyColliderLayers, true);
		addMember(l, "BattleInstanceId", get_BattleInstanceId, set_BattleInstanceId, true);
		addMember(l, "AnimationSpeed", get_AnimationSpeed, set_AnimationSpeed, true);
		addMember(l, "ShakeStrength", get_ShakeStrength, set_ShakeStrength, true);
		// The constructor becomes the type's call target, and passing KLuaBehavior as the base
		// type lets Lua reach members bound for that type on these objects too.
		createTypeMetatable(l, constructor, typeof(Jalledex.KLuaReferenceBehavior), typeof(Jalledex.KLuaBehavior));
	}
}
