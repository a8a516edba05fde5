/*
 * Binds KUIFollowTarget for Lua, including a constructor, the SetOffset method and the Target and
 * Offset properties. Among these bindings it is the only one that hands a constructor to
 * createTypeMetatable and names Jalledex.KBehaviour as the base type.
 */
using System;

using Jalledex;

using LuaInterface;







public class Lua_Jalledex_KUIFollowTarget : LuaObject


{


	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	static public int constructor(IntPtr l)


	{


		try


		{


			// The object is created with new and no Lua arguments are read.
			Jalledex.KUIFollowTarget o=new Jalledex.KUIFollowTarget();


			pushValue(l,o);


			// One value, the new object, is returned to Lua.
			return 1;


		}


		catch(Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int SetOffset(IntPtr l)


	{


		try


		{


			Jalledex.KUIFollowTarget self=(Jalledex.KUIFollowTarget)checkSelf(l);


			System.Single a1;


			checkType(l,2,out a1);


			System.Single a2;


			checkType(l,3,out a2);


			// SetOffset takes two floats from slots two and three, whereas assigning Offset reads
			// a full Vector3 from slot two.
			self.SetOffset(a1,a2);


			return 0;


		}


		catch (Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_Target(IntPtr l)


	{


		try


		{


			Jalledex.KUIFollowTarget self=(Jalledex.KUIFollowTarget)checkSelf(l);


			pushValue(l,self.Target);


			return 1;


		}


		catch(Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_Target(IntPtr l)


	{


		try


		{


			Jalledex.KUIFollowTarget self=(Jalledex.KUIFollowTarget)checkSelf(l);


			UnityEngine.GameObject v;


			// The new Target is read from slot two as a UnityEngine.GameObject.
			checkType(l,2,out v);


			self.Target=v;


			return 0;


		}


		catch(Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int get_Offset(IntPtr l)


	{


		try


		{


			Jalledex.KUIFollowTarget self=(Jalledex.KUIFollowTarget)checkSelf(l);


			pushValue(l,self.Offset);


			return 1;


		}


		catch(Exception e)


		{


			LuaDLL.luaL_error(l, e.ToString());


			return 0;


		}


	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]


	public static int set_Offset(IntPtr l)


	{


		try


		{


			Jalledex.KUIFollowTarget self=(Jalledex.KUIFollowTarget)checkSelf(l);


			UnityEngine.Vector3 v;


			checkType(l,2,out v);


			self.Offset=v;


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


		getTypeTable(l,"Jalledex.KUIFollowTarget");


		addMember(l,SetOffset);


		addMember(l,"Target",get_Target,set_Target,true);


		addMember(l,"Offset",get_Offset,set_Offset,true);


		// Passing constructor here links creation of the type to the wrapper above, with
		// KBehaviour named as the base.
		createTypeMetatable(l,constructor, typeof(Jalledex.KUIFollowTarget),typeof(Jalledex.KBehaviour));


	}


}
