/*
 * Binds KUIStretchSize for Lua: the SetTarget method plus read-write access to BorderWidth,
 * BorderHeight, target, oldWidth and oldHeight. Each wrapper takes the component from stack slot
 * one with checkSelf and reads any new value from slot two. It reports the number of results it
 * pushed: one for getters, zero otherwise. Exceptions become Lua errors through luaL_error. reg
 * fills the type table first and creates the metatable last, with no constructor.
 */
using System;

using Jalledex;

using LuaInterface;







public class Lua_Jalledex_KUIStretchSize : LuaObject


{


	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int SetTarget(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			UnityEngine.GameObject a1;


			// SetTarget takes a GameObject, whereas the target field is typed UIWidget, so the two
			// paths accept different Lua values.
			checkType(l,2,out a1);


			self.SetTarget(a1);


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_BorderWidth(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			pushValue(l, self.BorderWidth);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_BorderWidth(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			System.Int32 v;


			// BorderWidth is an Int32, so slot two is read as an integer, not a float.
			checkType(l,2,out v);


			self.BorderWidth=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_BorderHeight(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			pushValue(l, self.BorderHeight);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_BorderHeight(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			System.Int32 v;


			// As with BorderWidth, the height is read as Int32.
			checkType(l,2,out v);


			self.BorderHeight=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_target(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			pushValue(l, self.target);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_target(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			UIWidget v;


			// Assigning target reads a UIWidget from slot two and stores it directly, without
			// going through SetTarget.
			checkType(l,2,out v);


			self.target=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_oldWidth(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			// oldWidth can be read as well as written, so Lua sees whatever value the component
			// currently holds.
			pushValue(l, self.oldWidth);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_oldWidth(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			System.Int32 v;


			checkType(l,2,out v);


			// Writing oldWidth from Lua overwrites the component's stored value directly.
			self.oldWidth=v;


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_oldHeight(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			pushValue(l, self.oldHeight);


			return 1;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_oldHeight(IntPtr l)


	{


		try


		{


			Jalledex.KUIStretchSize self=(Jalledex.KUIStretchSize)checkSelf(l);


			System.Int32 v;


			checkType(l,2,out v);


			// oldHeight is written the same way as oldWidth, straight from slot two.
			self.oldHeight=v;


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


		getTypeTable(l,"Jalledex.KUIStretchSize");


		addMember(l,SetTarget);


		addMember(l,"BorderWidth",get_BorderWidth,set_BorderWidth,true);


		addMember(l,"BorderHeight",get_BorderHeight,set_BorderHeight,true);


		// target is registered under its lower-case field name, separate from the SetTarget method
		// added above.
		addMember(l,"target",get_target,set_target,true);


		addMember(l,"oldWidth",get_oldWidth,set_oldWidth,true);


		addMember(l,"oldHeight",get_oldHeight,set_oldHeight,true);


		// Created after every addMember, so the metatable covers all five properties and the
		// method.
		createTypeMetatable(l,null, typeof(Jalledex.KUIStretchSize),typeof(UnityEngine.MonoBehaviour));


	}


}
