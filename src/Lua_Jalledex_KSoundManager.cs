/*
 * Exposes a sound manager object to Lua scripts. reg fills a type table named
 * Jalledex.KSoundManager with method wrappers and property getter/setter pairs, then builds its
 * metatable with a constructor and KSingleton<KSoundManager> as the parent type. Each wrapper
 * takes the instance from stack index 1 through checkSelf, converts any argument at index 2,
 * forwards the call and pushes at most one result. Exceptions thrown by the manager or by the
 * argument checks are caught and reported as Lua errors carrying the exception text, rather than
 * escaping into the native Lua call.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Jalledex.KSoundManager for Lua. Every entry point follows the same Lua C-function contract:
/// the return value is the count of values pushed on the Lua stack, and index 1 holds the instance
/// for member calls.
/// </summary>
public class Lua_Jalledex_KSoundManager : LuaObject
{
	/// <summary>
	/// Creates a fresh instance with new rather than fetching a shared one, pushes it and reports
	/// one return value to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager o = new Jalledex.KSoundManager();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			// luaL_error raises a Lua error whose message is the exception's full ToString text,
			// stack trace included; the 0 after it only satisfies the C# return type and is not a
			// meaningful result count.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Clear(IntPtr l)
	{
		try
		{
			// checkSelf reads index 1, so Lua must call this with method syntax such as
			// mgr:Clear() or pass the manager explicitly as the first argument.
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			self.Clear();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Cache(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			System.String a1;
			// The clip name comes from index 2, after self, and checkType converts the Lua value
			// to a string before Cache sees it.
			checkType(l, 2, out a1);
			self.Cache(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayEffect(IntPtr l)
	{
		try
		{
			// The stack size is handed to matchType so it checks argument 2 against the arguments
			// the caller actually supplied.
			int count = LuaDLL.lua_gettop(l);

			// Overloads are tried in order, string first: PlayEffect("hit") takes this branch, an
			// AudioClip object takes the next one, and a number or table matches neither and
			// reaches the error branch.
			if (matchType(l, count, 2, typeof(System.String)))
			{
				Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
				System.String a1;
				checkType(l, 2, out a1);
				self.PlayEffect(a1);
				return 0;
			}
			else if (matchType(l, count, 2, typeof(UnityEngine.AudioClip)))
			{
				Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
				UnityEngine.AudioClip a1;
				checkType(l, 2, out a1);
				self.PlayEffect(a1);
				return 0;
			}
			else
			{
				// No overload fits the argument, so a Lua error is raised instead of attempting a
				// conversion.
				LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
			}
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayMusic(IntPtr l)
	{
		try
		{
			// Only a string form of PlayMusic is bound, so no type dispatch happens here and a
			// mismatched argument is left to checkType.
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.PlayMusic(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StopMusic(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			self.StopMusic();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Pause(IntPtr l)
	{
		try
		{
			// Pause, Resume and Stop share Clear's shape: no arguments beyond self and nothing
			// pushed, hence return 0.
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			self.Pause();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Resume(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			self.Resume();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Stop(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			self.Stop();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_MaxClipCount(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			// Getters push exactly one value and return 1, so the Lua expression evaluates to the
			// property value.
			pushValue(l, self.MaxClipCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_MaxClipCount(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			System.Int32 v;
			// Setters receive the new value at index 2, after self; here checkType converts the
			// Lua number to Int32.
			checkType(l, 2, out v);
			self.MaxClipCount = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_MusicVolume(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			pushValue(l, self.MusicVolume);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_MusicVolume(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			System.Single v;
			// MusicVolume, EffectVolume and MainVolume are Single, so checkType converts the
			// incoming Lua number to float before assignment.
			checkType(l, 2, out v);
			self.MusicVolume = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_EffectVolume(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			pushValue(l, self.EffectVolume);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_EffectVolume(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.EffectVolume = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get__isMusicEnable(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			// The _isMusicEnable pair and the IsMusicEnable pair further down are bound
			// independently, so scripts can reach either name and each goes to its own member.
			pushValue(l, self._isMusicEnable);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set__isMusicEnable(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self._isMusicEnable = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get__isEffectEnable(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			pushValue(l, self._isEffectEnable);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set__isEffectEnable(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self._isEffectEnable = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_MainVolume(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			pushValue(l, self.MainVolume);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_MainVolume(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.MainVolume = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsMusicEnable(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			pushValue(l, self.IsMusicEnable);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsMusicEnable(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			// Assigns through IsMusicEnable, which is a different member from the _isMusicEnable
			// pair above.
			self.IsMusicEnable = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsEffectEnable(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			pushValue(l, self.IsEffectEnable);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsEffectEnable(IntPtr l)
	{
		try
		{
			Jalledex.KSoundManager self = (Jalledex.KSoundManager)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.IsEffectEnable = v;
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
		// getTypeTable opens the table for this type name; the addMember calls below fill it, and
		// createTypeMetatable runs last to build the metatable from it.
		getTypeTable(l, "Jalledex.KSoundManager");
		// Methods are registered by delegate, and Lua sees each one under the wrapper method's own
		// name, so renaming a wrapper renames it for scripts.
		addMember(l, Clear);
		addMember(l, Cache);
		addMember(l, PlayEffect);
		addMember(l, PlayMusic);
		addMember(l, StopMusic);
		addMember(l, Pause);
		addMember(l, Resume);
		addMember(l, Stop);
		// Property entries pass a getter, a setter and true, marking them as instance members that
		// expect self at index 1.
		addMember(l, "MaxClipCount", get_MaxClipCount, set_MaxClipCount, true);
		addMember(l, "MusicVolume", get_MusicVolume, set_MusicVolume, true);
		addMember(l, "EffectVolume", get_EffectVolume, set_EffectVolume, true);
		addMember(l, "_isMusicEnable", get__isMusicEnable, set__isMusicEnable, true);
		addMember(l, "_isEffectEnable", get__isEffectEnable, set__isEffectEnable, true);
		addMember(l, "MainVolume", get_MainVolume, set_MainVolume, true);
		addMember(l, "IsMusicEnable", get_IsMusicEnable, set_IsMusicEnable, true);
		addMember(l, "IsEffectEnable", get_IsEffectEnable, set_IsEffectEnable, true);
		// The constructor becomes the type's call target, and KSingleton<KSoundManager> is named
		// as the parent type in the metatable.
		createTypeMetatable(l, constructor, typeof(Jalledex.KSoundManager), typeof(Jalledex.KSingleton<Jalledex.KSoundManager>));
	}
}
