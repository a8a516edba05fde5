/*
 * Lets Lua call the two static animation-info loaders. With no self, each reads its LuaTable from
 * slot 1 and forwards it to the static method.
 */
using System;
using Jalledex;
using LuaInterface;

public class Lua_Jalledex_KAnimationInfoLoader : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadAnimationInfo_s(IntPtr l) {
		try{
			LuaTable a1;
			checkType(l,1,out a1);
			KAnimationInfoLoader.LoadAnimationInfo(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DoLoadAnimationInfo_s(IntPtr l) {
		try{
			LuaTable a1;
			checkType(l,1,out a1);
			// The IEnumerator is pushed to Lua as an object, and the caller steps it.
			// LoadAnimationInfo pushes nothing.
			System.Collections.IEnumerator ret=KAnimationInfoLoader.DoLoadAnimationInfo(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"Jalledex.KAnimationInfoLoader");
		addMember(l,LoadAnimationInfo_s);
		addMember(l,DoLoadAnimationInfo_s);
		createTypeMetatable(l,null, typeof(KAnimationInfoLoader));
	}
}
