/*
 * Binds a KTweenSpriteColor component for Lua: the Destroy and Reset methods, the static
 * DefaultIgnoreNode string, and the useSpriteColor, resetRenderer and callback instance fields.
 * Instance wrappers take the component from stack slot one and their arguments from the slots
 * after it. The static accessors skip checkSelf and read or write the shared class value.
 * Exceptions are caught and raised in Lua via luaL_error, and each wrapper returns the count of
 * values it pushed.
 */
using System;

using Jalledex;

using LuaInterface;







public class Lua_Jalledex_KTweenSpriteColor : LuaObject


{


	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int Destroy(IntPtr l)


	{


		try


		{


			Jalledex.KTweenSpriteColor self=(Jalledex.KTweenSpriteColor)checkSelf(l);


			self.Destroy();


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int Reset(IntPtr l)


	{


		try


		{


			Jalledex.KTweenSpriteColor self=(Jalledex.KTweenSpriteColor)checkSelf(l);


			System.Single a1;


			// Reset reads six arguments from stack slots two through seven, in the order they go
			// to self.Reset: two floats, two Colors, an integer and a Lua function.
			checkType(l,2,out a1);


			System.Single a2;


			checkType(l,3,out a2);


			UnityEngine.Color a3;


			checkType(l,4,out a3);


			UnityEngine.Color a4;


			checkType(l,5,out a4);


			System.Int32 a5;


			checkType(l,6,out a5);


			LuaInterface.LuaFunction a6;


			// The sixth argument arrives as a LuaFunction object, the same type as the callback
			// field exposed below.
			checkType(l,7,out a6);


			self.Reset(a1,a2,a3,a4,a5,a6);


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_DefaultIgnoreNode(IntPtr l)


	{


		try


		{


			// DefaultIgnoreNode is static, so no instance is read from the stack and the value is
			// shared by every KTweenSpriteColor.
			pushValue(l, Jalledex.KTweenSpriteColor.DefaultIgnoreNode);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_DefaultIgnoreNode(IntPtr l)


	{


		try


		{


			System.String v;


			// The static setter still reads the new string from slot two, the same slot the
			// instance setters use.
			checkType(l,2,out v);


			Jalledex.KTweenSpriteColor.DefaultIgnoreNode=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_useSpriteColor(IntPtr l)


	{


		try


		{


			Jalledex.KTweenSpriteColor self=(Jalledex.KTweenSpriteColor)checkSelf(l);


			pushValue(l, self.useSpriteColor);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_useSpriteColor(IntPtr l)


	{


		try


		{


			Jalledex.KTweenSpriteColor self=(Jalledex.KTweenSpriteColor)checkSelf(l);


			System.Boolean v;


			checkType(l,2,out v);


			self.useSpriteColor=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_resetRenderer(IntPtr l)


	{


		try


		{


			Jalledex.KTweenSpriteColor self=(Jalledex.KTweenSpriteColor)checkSelf(l);


			pushValue(l, self.resetRenderer);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_resetRenderer(IntPtr l)


	{


		try


		{


			Jalledex.KTweenSpriteColor self=(Jalledex.KTweenSpriteColor)checkSelf(l);


			System.Boolean v;


			checkType(l,2,out v);


			self.resetRenderer=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_callback(IntPtr l)


	{


		try


		{


			Jalledex.KTweenSpriteColor self=(Jalledex.KTweenSpriteColor)checkSelf(l);


			pushValue(l, self.callback);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_callback(IntPtr l)


	{


		try


		{


			Jalledex.KTweenSpriteColor self=(Jalledex.KTweenSpriteColor)checkSelf(l);


			LuaInterface.LuaFunction v;


			checkType(l,2,out v);


			self.callback=v;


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


		getTypeTable(l,"Jalledex.KTweenSpriteColor");


		addMember(l,Destroy);


		addMember(l,Reset);


		// The final false registers DefaultIgnoreNode as a static member, unlike the instance
		// fields that follow with true.
		addMember(l,"DefaultIgnoreNode",get_DefaultIgnoreNode,set_DefaultIgnoreNode,false);


		addMember(l,"useSpriteColor",get_useSpriteColor,set_useSpriteColor,true);


		addMember(l,"resetRenderer",get_resetRenderer,set_resetRenderer,true);


		addMember(l,"callback",get_callback,set_callback,true);


		// Built last, once all members are in place, with no constructor and
		// UnityEngine.MonoBehaviour given as the base type.
		createTypeMetatable(l,null, typeof(Jalledex.KTweenSpriteColor),typeof(UnityEngine.MonoBehaviour));


	}


}
