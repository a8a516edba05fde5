/*
 * Makes the static members of KLoadingPregress callable from Lua. reg fills the type table with
 * the _s wrappers and the Progress property, then builds the metatable with constructor as the
 * creation function. Each _s wrapper and each property accessor reads its arguments from the Lua
 * stack and calls the matching static member. It then returns how many values it pushed. Any
 * exception is caught and reported to Lua through luaL_error.
 */
using System;
using Jalledex;
using LuaInterface;

public class Lua_Jalledex_KLoadingPregress : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			KLoadingPregress o=new KLoadingPregress();
			LuaObject.pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddLuaTask_s(IntPtr l)
	{
		try
		{
			LuaFunction a1;
			// This is a static call, so the function argument is read from slot 1 and there is no
			// self object on the stack.
			checkType(l,1,out a1);
			KLoadingPregress.AddLuaTask(a1);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddBatchLuaTask_s(IntPtr l)
	{
		try
		{
			LuaTable a1;
			checkType(l,1,out a1);
			KLoadingPregress.AddBatchLuaTask(a1);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddAsyncTask_s(IntPtr l)
	{
		try
		{
			// This wrapper takes no arguments, so nothing on the stack is read.
			KLoadingPregress.AddAsyncTask();
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Start_s(IntPtr l)
	{
		try
		{
			KLoadingPregress.Start();
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Cancel_s(IntPtr l)
	{
		try
		{
			KLoadingPregress.Cancel();
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Progress(IntPtr l)
	{
		try
		{
			pushValue(l,KLoadingPregress.Progress);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_Progress(IntPtr l)
	{
		try
		{
			float v;
			// The new value is read from slot 2; slot 1 is not read here.
			checkType(l,2,out v);
			KLoadingPregress.Progress=v;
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
		getTypeTable(l,"Jalledex.KLoadingPregress");
		addMember(l,AddLuaTask_s);
		addMember(l,AddBatchLuaTask_s);
		addMember(l,AddAsyncTask_s);
		addMember(l,Start_s);
		addMember(l,Cancel_s);
		// The last argument is false here, while the instance properties in the other wrappers
		// pass true.
		addMember(l,"Progress",get_Progress,set_Progress,false);
		createTypeMetatable(l,constructor, typeof(KLoadingPregress));
	}
}
