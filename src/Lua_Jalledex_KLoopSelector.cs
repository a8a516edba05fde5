/*
 * Binds KLoopSelector instances to Lua. reg registers ResetBehavior, a read-only CompositeType
 * property and a read-write LoopCount property, and links the metatable to KComposite. Instance
 * wrappers get the target object with checkSelf and read further arguments from slot 2 onward.
 * Exceptions become Lua errors.
 */
using System;
using Jalledex;
using LuaInterface;

public class Lua_Jalledex_KLoopSelector : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			string a1;
			// The constructor's string argument comes from slot 2; slot 1 is not read.
			checkType(l,2,out a1);
			KLoopSelector o=new KLoopSelector(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ResetBehavior(IntPtr l)
	{
		try
		{
			KLoopSelector self=(KLoopSelector)checkSelf(l);
			KBehaviorTreeStatus a1;
			checkType(l,2,out a1);
			self.ResetBehavior(a1);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CompositeType(IntPtr l)
	{
		try
		{
			KLoopSelector self=(KLoopSelector)checkSelf(l);
			// The enum is pushed as its integer value, so Lua receives a number rather than a
			// name.
			pushEnum(l,(int)self.CompositeType);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LoopCount(IntPtr l)
	{
		try
		{
			KLoopSelector self=(KLoopSelector)checkSelf(l);
			pushValue(l,self.LoopCount);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LoopCount(IntPtr l)
	{
		try
		{
			KLoopSelector self=(KLoopSelector)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.LoopCount=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"Jalledex.KLoopSelector");
		addMember(l,ResetBehavior);
		// Passing null as the setter leaves CompositeType with no setter on the Lua side.
		addMember(l,"CompositeType",get_CompositeType,null,true);
		addMember(l,"LoopCount",get_LoopCount,set_LoopCount,true);
		// KComposite is named as the parent type when the metatable is built.
		createTypeMetatable(l,constructor, typeof(KLoopSelector),typeof(KComposite));
	}
}
