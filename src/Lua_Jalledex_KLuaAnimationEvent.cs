/*
 * Wraps KLuaAnimationEvent for Lua. reg registers its effect, text and callback methods and the
 * CacheOnDestroy property, and links the metatable to KLuaReferenceBehavior. Each instance wrapper
 * gets the object with checkSelf, reads arguments from slot 2 upward in the order the C# method
 * declares them, and pushes any return value. PlayRemoteEffectImplement is the one wrapper that
 * picks between two C# overloads, which it does by counting the values on the Lua stack.
 * Exceptions are reported to Lua through luaL_error rather than propagating.
 */
using System;
using UnityEngine;
using Jalledex;
using LuaInterface;

public class Lua_Jalledex_KLuaAnimationEvent : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent o=new KLuaAnimationEvent();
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
	public static int OnEnd(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			LuaFunction a1;
			// The Lua function is converted to a LuaFunction and handed to the instance; this
			// wrapper returns nothing to Lua.
			checkType(l,2,out a1);
			self.OnEnd(a1);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetScriptPath(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// The LuaTable returned by the method is pushed as the single result.
			LuaTable o=self.SetScriptPath(a1);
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
	public static int SetAnimationEventLuaCallback(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			self.SetAnimationEventLuaCallback();
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayExplodeEffectImplement(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			KLuaReferenceBehavior a2;
			// The string is read from slot 2 and the KLuaReferenceBehavior from slot 3.
			checkType(l,3,out a2);
			KLuaAnimationEvent o=self.PlayExplodeEffectImplement(a1,a2);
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
	public static int PlayAttackEffectImplement(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			Transform a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			float a4;
			checkType(l,5,out a4);
			bool a5;
			// Six arguments occupy slots 2 to 7 in order: Transform, string, two floats, bool and
			// string. A Lua call therefore passes the instance plus six values.
			checkType(l,6,out a5);
			string a6;
			checkType(l,7,out a6);
			KLuaAnimationEvent o=self.PlayAttackEffectImplement(a1,a2,a3,a4,a5,a6);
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
	public static int PlayRemoteEffectImplement(IntPtr l)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, self included, and that count
			// selects the overload.
			int count = LuaDLL.lua_gettop(l);
			// With six values, only slots 1 to 3 are read: self, the AnimationEvent and the
			// PathType enum. Slots 4 to 6 are not read. The three out results of the C# call are
			// pushed in order and 3 is returned, so Lua receives three values.
			if(count==6)
			{
				KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
				AnimationEvent a1;
				checkType(l,2,out a1);
				KProjectile.PathType a2;
				checkEnum(l,3,out a2);
				KLuaReferenceBehavior a3;
				string a4,a5;
				self.PlayRemoteEffectImplement(a1,a2,out a3,out a4,out a5);
				pushValue(l,a3);
				pushValue(l,a4);
				pushValue(l,a5);
				return 3;
			}
			else if(count==11)
			{
				// Eleven values means self plus ten arguments in slots 2 to 11, which matches the
				// ten-parameter overload that returns a single KLuaReferenceBehavior. For example,
				// a call with self and only nine arguments gives a count of 10 and falls through
				// to the error below.
				KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
				KProjectile.PathType a1;
				checkEnum(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				string a3;
				checkType(l,4,out a3);
				float a4;
				checkType(l,5,out a4);
				float a5;
				checkType(l,6,out a5);
				float a6;
				checkType(l,7,out a6);
				float a7;
				checkType(l,8,out a7);
				float a8;
				checkType(l,9,out a8);
				string a9;
				checkType(l,10,out a9);
				string a10;
				checkType(l,11,out a10);
				KLuaReferenceBehavior o=self.PlayRemoteEffectImplement(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10);
				pushValue(l,o);
				return 1;
			}
			// Any count other than 6 or 11 ends up here and raises this Lua error.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayHitEffect(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.PlayHitEffect(a1);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayBuffTxt(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			self.PlayBuffTxt(a1,a2);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayHurtTxt_(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			KHUDText a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			float a4;
			checkType(l,5,out a4);
			int a5;
			checkType(l,6,out a5);
			int a6;
			checkType(l,7,out a6);
			// Slots 2 to 7 hold a KHUDText, two ints, a float and two more ints, passed straight
			// through in that order.
			self.PlayHurtTxt_(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayHurtTxts(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			LuaTable a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			// This differs from PlayHurtTxt only in the second argument, an int here against a
			// float there. The two are separate Lua members, not overloads chosen by count.
			self.PlayHurtTxts(a1,a2);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayHurtTxt(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			LuaTable a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.PlayHurtTxt(a1,a2);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CacheOnDestroy(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			pushValue(l,self.CacheOnDestroy);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_CacheOnDestroy(IntPtr l)
	{
		try
		{
			KLuaAnimationEvent self=(KLuaAnimationEvent)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.CacheOnDestroy=v;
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
		getTypeTable(l,"Jalledex.KLuaAnimationEvent");
		addMember(l,OnEnd);
		addMember(l,SetScriptPath);
		addMember(l,SetAnimationEventLuaCallback);
		addMember(l,PlayExplodeEffectImplement);
		addMember(l,PlayAttackEffectImplement);
		addMember(l,PlayRemoteEffectImplement);
		addMember(l,PlayHitEffect);
		addMember(l,PlayBuffTxt);
		addMember(l,PlayHurtTxt_);
		addMember(l,PlayHurtTxts);
		addMember(l,PlayHurtTxt);
		addMember(l,"CacheOnDestroy",get_CacheOnDestroy,set_CacheOnDestroy,true);
		// KLuaReferenceBehavior is named as the parent type. It is the same type that
		// PlayExplodeEffectImplement takes and the ten-argument PlayRemoteEffectImplement returns.
		createTypeMetatable(l,constructor, typeof(KLuaAnimationEvent),typeof(KLuaReferenceBehavior));
	}
}
