/*
 * Binds a KTweenPlayer component's Play method and its Delay, Times, Forward, IncludeChildren and
 * TweenGroup properties for Lua. Every wrapper reads the receiver from stack slot one and any
 * argument from slot two. It returns how many values it pushed: one for getters, zero for setters
 * and Play. A failing cast or call is caught and reported to Lua through luaL_error with the full
 * exception text. reg adds all wrappers to the type table before building the metatable.
 */
using System;

using Jalledex;

using LuaInterface;







public class Lua_Jalledex_KTweenPlayer : LuaObject


{


	/// <summary>
	/// The attribute marks the static method as a native callback target, which ahead-of-time
	/// compiled Unity builds need before Lua can call it through a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int Play(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			System.Boolean a1;


			// A colon call such as player:Play(true) puts the player in slot one and the boolean
			// in slot two, which is read here.
			checkType(l,2,out a1);


			self.Play(a1);


			// Play gives Lua nothing back, so zero results are reported.
			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_Delay(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			pushValue(l, self.Delay);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_Delay(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			System.Single v;


			// The value in slot two is read as a single-precision float before it is stored in
			// Delay.
			checkType(l,2,out v);


			self.Delay=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_Times(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			pushValue(l, self.Times);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_Times(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			System.Int32 v;


			// Times takes a 32-bit integer, so slot two is read as Int32 rather than as a float.
			checkType(l,2,out v);


			self.Times=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_Forward(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			pushValue(l, self.Forward);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_Forward(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			System.Boolean v;


			checkType(l,2,out v);


			self.Forward=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_IncludeChildren(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			pushValue(l, self.IncludeChildren);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_IncludeChildren(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			System.Boolean v;


			checkType(l,2,out v);


			self.IncludeChildren=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_TweenGroup(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			pushValue(l, self.TweenGroup);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_TweenGroup(IntPtr l)


	{


		try


		{


			Jalledex.KTweenPlayer self=(Jalledex.KTweenPlayer)checkSelf(l);


			System.Int32 v;


			checkType(l,2,out v);


			self.TweenGroup=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	public static void reg(IntPtr l)


	{


		getTypeTable(l,"Jalledex.KTweenPlayer");


		// Play is added as a method; the get/set pairs that follow pass true as their last
		// argument, like the other per-instance members in these bindings.
		addMember(l,Play);


		addMember(l,"Delay",get_Delay,set_Delay,true);


		addMember(l,"Times",get_Times,set_Times,true);


		addMember(l,"Forward",get_Forward,set_Forward,true);


		addMember(l,"IncludeChildren",get_IncludeChildren,set_IncludeChildren,true);


		addMember(l,"TweenGroup",get_TweenGroup,set_TweenGroup,true);


		// Runs after every addMember, so the metatable is built from the completed table. It
		// passes null where KUIFollowTarget's binding passes its constructor.
		createTypeMetatable(l,null, typeof(Jalledex.KTweenPlayer),typeof(UnityEngine.MonoBehaviour));


	}


}
