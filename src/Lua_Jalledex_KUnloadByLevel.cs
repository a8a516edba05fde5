/*
 * Registers the KUnloadByLevel type with Lua under its full name, without exposing any members.
 */
using System;

using Jalledex;

using LuaInterface;







public class Lua_Jalledex_KUnloadByLevel : LuaObject


{


	public static void reg(IntPtr l)


	{


		getTypeTable(l,"Jalledex.KUnloadByLevel");


		createTypeMetatable(l,null, typeof(Jalledex.KUnloadByLevel),typeof(UnityEngine.MonoBehaviour));


	}


}
