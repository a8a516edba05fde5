/*
 * Exposes one overloaded static call, FadeAndLoadLevel, and chooses between the texture and color
 * overloads by checking the Lua argument types at run time.
 */
using System;
using LuaInterface;
using UnityEngine;

public class Lua_Jalledex_KLevelLoadFade : LuaObject
{
	public Lua_Jalledex_KLevelLoadFade()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int FadeAndLoadLevel_s(IntPtr l)
	{
		try
		{
			// argc is the number of arguments on the stack and is passed to matchType together
			// with the starting slot 1.
			int argc = LuaDLL.lua_gettop(l);
			// The texture signature is tried first; a call such as ("Menu", someColor, 0.5) fails
			// this match at slot 2 and falls through to the color branch.
			if (LuaObject.matchType(l, argc, 1, new Type[]
			{
				typeof(string),
				typeof(Texture2D),
				typeof(float)
			}))
			{
				string levelName;
				LuaObject.checkType(l, 1, out levelName);
				Texture2D texture;
				LuaObject.checkType<Texture2D>(l, 2, out texture);
				float fadeDuration;
				LuaObject.checkType(l, 3, out fadeDuration);
				Jalledex.KLevelLoadFade.FadeAndLoadLevel(levelName, texture, fadeDuration);
				return 0;
			}
			else if (LuaObject.matchType(l, argc, 1, new Type[]
			{
				typeof(string),
				typeof(Color),
				typeof(float)
			}))
			{
				string levelName;
				LuaObject.checkType(l, 1, out levelName);
				Color color;
				LuaObject.checkType(l, 2, out color);
				float fadeDuration;
				LuaObject.checkType(l, 3, out fadeDuration);
				Jalledex.KLevelLoadFade.FadeAndLoadLevel(levelName, color, fadeDuration);
				return 0;
			}
			else
			{
				// This is reached when the arguments match neither overload, for example a wrong
				// argument count or a number in slot 2.
				LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
			}
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "Jalledex.KLevelLoadFade");
		LuaObject.addMember(l, FadeAndLoadLevel_s);
		LuaObject.createTypeMetatable(l, null, typeof(Jalledex.KLevelLoadFade), typeof(MonoBehaviour));
	}
}
