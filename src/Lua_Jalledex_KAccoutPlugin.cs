/*
 * Exposes a Unity MonoBehaviour component to Lua scripts. Each static function is a Lua-callable
 * entry point: it takes the component instance from stack slot 1, reads any arguments from the
 * slots after it, and forwards the call to the matching instance member. The int it returns is the
 * number of values left for Lua, 1 when a result was pushed and 0 otherwise. The callback slots
 * OnPay, OnLogin, OnLogout, OnRegist, OnMethod and OnExt are exposed as properties through
 * get_/set_ pairs, while OnInit has only a setter. None of this is visible to Lua until reg has
 * filled and sealed the type table.
 */
using System;
using Jalledex;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds no state of its own; everything read or written lives on the component instance passed in
/// as self.
/// </summary>
public class Lua_Jalledex_KAccoutPlugin : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int BeginUnityDictionary(IntPtr l) {
		try{
			// checkSelf reads slot 1, so Lua must use method syntax,
			// plugin:BeginUnityDictionary(name), to put the string in slot 2. A dot call would
			// move the string into the self slot.
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.BeginUnityDictionary(a1);
			// Returns 0 because BeginUnityDictionary is void and nothing was pushed.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PushUnityDictionaryItem(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.PushUnityDictionaryItem(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EndUnityDictionary(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.EndUnityDictionary(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetUserName(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			// The string result is pushed and 1 is returned, so the Lua caller receives exactly
			// one value.
			System.String ret=self.GetUserName();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPassword(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.String ret=self.GetPassword();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFamilyId(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			// The Int32 result reaches Lua as a number.
			System.Int32 ret=self.GetFamilyId();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnExtCallback(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.OnExtCallback(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Init(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.Collections.Generic.Dictionary<System.String,System.String> a1;
			// The Lua value in slot 2 is converted into a Dictionary<string,string> before Init
			// runs, and Init's bool result is pushed back as a Lua boolean.
			checkType(l,2,out a1);
			System.Boolean ret=self.Init(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Final(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			// Final takes no arguments beyond self and returns nothing to Lua.
			self.Final();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetChannelId(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.Int32 ret=self.GetChannelId();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Config(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.Collections.Generic.Dictionary<System.String,System.String> a1;
			checkType(l,2,out a1);
			// Config, Init and Login share this shape (dictionary in, bool out), while Pay and
			// Regist take the same dictionary but push nothing.
			System.Boolean ret=self.Config(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Pay(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.Collections.Generic.Dictionary<System.String,System.String> a1;
			checkType(l,2,out a1);
			// Pay is void here, so a Lua call like plugin:Pay(t) gets no return value.
			self.Pay(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Login(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.Collections.Generic.Dictionary<System.String,System.String> a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.Login(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Regist(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.Collections.Generic.Dictionary<System.String,System.String> a1;
			checkType(l,2,out a1);
			self.Regist(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Logout(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			self.Logout();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CallMethod(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			System.String a1;
			// The method name is read from slot 2 and its argument dictionary from slot 3,
			// matching a Lua call plugin:CallMethod("name", t).
			checkType(l,2,out a1);
			System.Collections.Generic.Dictionary<System.String,System.String> a2;
			checkType(l,3,out a2);
			self.CallMethod(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnInit(IntPtr l) {
		try{
			// OnInit is typed as KAccoutPlugin.OnInitHandler, a delegate, while the other callback
			// slots are plain LuaFunction fields, so it needs the delegate-aware path below.
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			KAccoutPlugin.OnInitHandler v;
			// checkDelegate reports how Lua assigned the value. op 0 replaces the handler, 1 adds
			// v to the existing invocation list and 2 removes it. Any other code leaves OnInit
			// unchanged.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnInit=v;
			else if(op==1) self.OnInit+=v;
			else if(op==2) self.OnInit-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnPay(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			// Pushes whatever LuaFunction is currently stored, so Lua reads back the same callback
			// it set earlier.
			pushValue(l,self.OnPay);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnPay(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			LuaFunction v;
			checkType(l,2,out v);
			// Plain assignment: setting OnPay from Lua replaces any earlier callback. There is no
			// add or remove form as there is for OnInit.
			self.OnPay=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnLogin(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			pushValue(l,self.OnLogin);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnLogin(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			LuaFunction v;
			checkType(l,2,out v);
			self.OnLogin=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnLogout(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			pushValue(l,self.OnLogout);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnLogout(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			LuaFunction v;
			checkType(l,2,out v);
			self.OnLogout=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnRegist(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			pushValue(l,self.OnRegist);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnRegist(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			LuaFunction v;
			checkType(l,2,out v);
			self.OnRegist=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnMethod(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			pushValue(l,self.OnMethod);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnMethod(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			LuaFunction v;
			checkType(l,2,out v);
			self.OnMethod=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnExt(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			pushValue(l,self.OnExt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnExt(IntPtr l) {
		try{
			KAccoutPlugin self=(KAccoutPlugin)checkSelf(l);
			LuaFunction v;
			checkType(l,2,out v);
			self.OnExt=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Registers every entry point on the type table named after the C# type. Methods are added by
	/// function alone and properties by name with a getter and a setter. OnInit is given a null
	/// getter, so Lua has no registered accessor for reading it.
	/// </summary>
	public static void reg(IntPtr l) {
		getTypeTable(l,"Jalledex.KAccoutPlugin");
		addMember(l,BeginUnityDictionary);
		addMember(l,PushUnityDictionaryItem);
		addMember(l,EndUnityDictionary);
		addMember(l,GetUserName);
		addMember(l,GetPassword);
		addMember(l,GetFamilyId);
		addMember(l,OnExtCallback);
		addMember(l,Init);
		addMember(l,Final);
		addMember(l,GetChannelId);
		addMember(l,Config);
		addMember(l,Pay);
		addMember(l,Login);
		addMember(l,Regist);
		addMember(l,Logout);
		addMember(l,CallMethod);
		addMember(l,"OnInit",null,set_OnInit,true);
		addMember(l,"OnPay",get_OnPay,set_OnPay,true);
		addMember(l,"OnLogin",get_OnLogin,set_OnLogin,true);
		addMember(l,"OnLogout",get_OnLogout,set_OnLogout,true);
		addMember(l,"OnRegist",get_OnRegist,set_OnRegist,true);
		addMember(l,"OnMethod",get_OnMethod,set_OnMethod,true);
		addMember(l,"OnExt",get_OnExt,set_OnExt,true);
		// Passing null for the constructor means Lua cannot create this component itself and must
		// work with an existing instance. MonoBehaviour is named as the parent type of the new
		// metatable.
		createTypeMetatable(l,null, typeof(KAccoutPlugin),typeof(UnityEngine.MonoBehaviour));
	}
}
