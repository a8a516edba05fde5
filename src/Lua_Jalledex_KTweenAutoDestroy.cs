/*
 * Exposes the tween and chain fields of a KTweenAutoDestroy component to Lua as read-write
 * properties. Each accessor takes the component from Lua stack slot one via checkSelf, and each
 * setter reads the new value from slot two. Any exception is turned into a Lua error. reg builds
 * the type table these accessors are registered on, so it has to run for a Lua state before
 * scripts use the type.
 */
using UnityEngine;
using Jalledex;
using LuaInterface;
using System;

public class Lua_Jalledex_KTweenAutoDestroy : LuaObject {
	[MonoPInvokeCallback (typeof (LuaCSFunction))]
	static public int get_tween(IntPtr l) {
		try {
			Jalledex.KTweenAutoDestroy self = (Jalledex.KTweenAutoDestroy)checkSelf(l);
			// Returning 1 tells Lua that one value, the tween, was pushed as the result.
			pushValue(l,self.tween);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			// The error message is the exception's ToString text, which includes its stack trace.
			return 0;
		}
	}

	[MonoPInvokeCallback (typeof (LuaCSFunction))]
	static public int set_tween(IntPtr l) {
		try {
			Jalledex.KTweenAutoDestroy self = (Jalledex.KTweenAutoDestroy)checkSelf(l);
			GoTween v;
			checkType<GoTween>(l,2,out v);
			self.tween=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback (typeof (LuaCSFunction))]
	static public int get_chain(IntPtr l) {
		try {
			Jalledex.KTweenAutoDestroy self = (Jalledex.KTweenAutoDestroy)checkSelf(l);
			pushValue(l,self.chain);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback (typeof (LuaCSFunction))]
	static public int set_chain(IntPtr l) {
		try {
			Jalledex.KTweenAutoDestroy self = (Jalledex.KTweenAutoDestroy)checkSelf(l);
			GoTweenChain v;
			checkType<GoTweenChain>(l,2,out v);
			self.chain=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"Jalledex.KTweenAutoDestroy");
		addMember(l,"tween",get_tween,set_tween,true);
		addMember(l,"chain",get_chain,set_chain,true);
		createTypeMetatable(l,null, typeof(Jalledex.KTweenAutoDestroy),typeof(UnityEngine.MonoBehaviour));
	}
}
