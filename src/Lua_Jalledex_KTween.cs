/*
 * Exposes KTween's static tween API to Lua scripts. reg builds a type table of static functions
 * plus getter-only properties. Each bound function reads its arguments off the Lua stack, forwards
 * them to one KTween call and returns the count of values it pushed. Eight entry points choose a
 * KTween overload from the number of stack arguments, while NewConfig, DestroyTweensWithTarget and
 * Begin_ read a fixed layout. The property getters supply the loop and ease ints and the propType
 * strings, which a script can fetch from this table and pass back into Begin or Chain. Nothing is
 * kept between calls; each call works only on the stack it is given.
 */
using System;
using Jalledex;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Binds Jalledex.KTween to Lua. Every entry point checks its arguments by stack position, calls the
/// matching KTween overload and turns any exception into a Lua error, so a script never sees a raw
/// CLR exception.
/// </summary>
public class Lua_Jalledex_KTween : LuaObject
{
	public Lua_Jalledex_KTween()
	{
	}

	/// <summary>
	/// Lua-side constructor that reg hands to createTypeMetatable. It builds a fresh KTween and
	/// pushes it, and the 1 it returns tells Lua that one result sits on the stack. No stack
	/// arguments are read, so any values a script passes are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			KTween kTween = new KTween();
			LuaObject.pushValue(l, kTween);
			return 1;
		}
		catch (Exception exception)
		{
			// exception.ToString() carries the exception type, message and stack trace, so the Lua
			// error text names the CLR frame that failed. Every catch block in this class uses the
			// same pattern. The 0 returned afterwards declares no results for this path.
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads exactly four positional arguments with no count check: delay as float, times as int,
	/// then loopType and easeType as ints. The ints are the codes pushed by the getters further
	/// down, e.g. KTween.LoopPingPong for position 3. The config built by KTween.NewConfig is
	/// pushed back as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int NewConfig_s(IntPtr l)
	{
		try
		{
			LuaObject.checkType(l, 1, out float delay);
			LuaObject.checkType(l, 2, out int times);
			LuaObject.checkType(l, 3, out int loopType);
			LuaObject.checkType(l, 4, out int easeType);
			LuaObject.pushValue(l, KTween.NewConfig(delay, times, loopType, easeType));
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DestroyTweensWithTarget_s(IntPtr l)
	{
		try
		{
			// Position 1 is accepted as any object, so a GameObject, a component or a plain
			// table-backed value all reach DestroyTweensWithTarget unchanged.
			LuaObject.checkType<object>(l, 1, out object target);
			KTween.DestroyTweensWithTarget(target);
			// Returns 0 because nothing is pushed; the call is made only for its effect on KTween.
			return 0;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Twelve fixed positional arguments with no count dispatch. It is the only binding that
	/// forwards play and onRemoved to KTween. Unlike the LuaFunction callbacks taken by Begin_s,
	/// its two callbacks are converted by LuaDelegation.checkDelegate into
	/// Action&lt;AbstractGoTween&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Begin__s(IntPtr l)
	{
		try
		{
			LuaObject.checkType<object>(l, 1, out object obj);
			LuaObject.checkType(l, 2, out string propType);
			LuaObject.checkType(l, 3, out float duration);
			LuaObject.checkType<object>(l, 4, out object value);
			// Position 5 is the completion-style callback and position 12 the removal callback,
			// with loop settings, relative and play between them. A script must supply every slot
			// up to 12 in this order.
			LuaDelegation.checkDelegate(l, 5, out Action<AbstractGoTween> callback);
			LuaObject.checkType(l, 6, out float delay);
			LuaObject.checkType(l, 7, out int times);
			LuaObject.checkType(l, 8, out int loopType);
			LuaObject.checkType(l, 9, out int easeType);
			LuaObject.checkType(l, 10, out bool relative);
			LuaObject.checkType(l, 11, out bool play);
			LuaDelegation.checkDelegate(l, 12, out Action<AbstractGoTween> onRemoved);
			// The argument order here matches the Lua stack order one to one, so swapping two
			// checkType lines would misroute values without any type error when both slots share a
			// type.
			LuaObject.pushValue(l, KTween.Begin_(obj, propType, duration, value, callback, delay, times, loopType, easeType, relative, play, onRemoved));
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Begin_s(IntPtr l)
	{
		try
		{
			object obj;
			string propType;
			float duration;
			object value;
			LuaFunction callback;
			float delay;
			int times;
			int loopType;
			int easeType;
			bool relative;
			// lua_gettop gives the number of values the script passed, explicit trailing nils
			// included. For example, Begin(obj, "Position", 1, v, nil, 0) counts as 6 and takes
			// the callback-and-delay branch with callback read from a nil slot.
			int argc = LuaDLL.lua_gettop(l);
			// Full form: obj, propType, duration, value, callback, delay, times, loopType,
			// easeType, relative. Play and onRemoved are not reachable through this binding;
			// Begin_ covers them.
			if (argc == 10)
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out duration);
				LuaObject.checkType<object>(l, 4, out value);
				LuaObject.checkType(l, 5, out callback);
				LuaObject.checkType(l, 6, out delay);
				LuaObject.checkType(l, 7, out times);
				LuaObject.checkType(l, 8, out loopType);
				LuaObject.checkType(l, 9, out easeType);
				LuaObject.checkType(l, 10, out relative);
				LuaObject.pushValue(l, KTween.Begin(obj, propType, duration, value, callback, delay, times, loopType, easeType, relative));
			}
			else if (argc != 6)
			{
				if (argc != 4)
				{
					// Reached for counts other than 4, 6 or 10. No KTween call is made and nothing
					// is pushed.
					LuaDLL.luaL_error(l, "No matched override function to call");
					return 0;
				}
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out duration);
				LuaObject.checkType<object>(l, 4, out value);
				// Bare form: only the target, property name, duration and end value, leaving
				// callback, delay and loop settings to whatever the four-argument KTween.Begin
				// uses.
				LuaObject.pushValue(l, KTween.Begin(obj, propType, duration, value));
			}
			else
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out duration);
				LuaObject.checkType<object>(l, 4, out value);
				LuaObject.checkType(l, 5, out callback);
				LuaObject.checkType(l, 6, out delay);
				// Six-argument form: the callback at 5 must come with a delay at 6; there is no
				// form with a callback alone.
				LuaObject.pushValue(l, KTween.Begin(obj, propType, duration, value, callback, delay));
			}
			// Reached by the three matched branches only, each of which pushed exactly one value,
			// the object returned by KTween.Begin.
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Every slot after value shifts right by one compared with Begin_s, because x and y take
	/// positions 4 and 5. For example, relative sits at 11 here against 10 in Begin_s.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Begin2f_s(IntPtr l)
	{
		try
		{
			object obj;
			string propType;
			float duration;
			float x;
			float y;
			LuaFunction callback;
			float delay;
			int times;
			int loopType;
			int easeType;
			// Same scheme as Begin_s but with two floats in place of one value: 11 arguments for
			// the full form, 7 with a callback and a float, 5 for the bare form.
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 11)
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out duration);
				LuaObject.checkType(l, 4, out x);
				LuaObject.checkType(l, 5, out y);
				LuaObject.checkType(l, 6, out callback);
				LuaObject.checkType(l, 7, out delay);
				LuaObject.checkType(l, 8, out times);
				LuaObject.checkType(l, 9, out loopType);
				LuaObject.checkType(l, 10, out easeType);
				LuaObject.checkType(l, 11, out bool relative);
				LuaObject.pushValue(l, KTween.Begin2f(obj, propType, duration, x, y, callback, delay, times, loopType, easeType, relative));
			}
			else if (argc != 7)
			{
				if (argc != 5)
				{
					LuaDLL.luaL_error(l, "No matched override function to call");
					return 0;
				}
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out duration);
				LuaObject.checkType(l, 4, out x);
				LuaObject.checkType(l, 5, out y);
				LuaObject.pushValue(l, KTween.Begin2f(obj, propType, duration, x, y));
			}
			else
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out duration);
				LuaObject.checkType(l, 4, out x);
				LuaObject.checkType(l, 5, out y);
				LuaObject.checkType(l, 6, out callback);
				LuaObject.checkType(l, 7, out delay);
				LuaObject.pushValue(l, KTween.Begin2f(obj, propType, duration, x, y, callback, delay));
			}
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Three-float variant: x, y and z fill positions 4 to 6, so callback moves to 7 and relative
	/// to 12. The accepted counts are 12, 8 and 6; anything else raises the no-match error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Begin3f_s(IntPtr l)
	{
		try
		{
			object obj;
			string propType;
			float duration;
			float x;
			float y;
			float z;
			LuaFunction callback;
			float delay;
			int times;
			int loopType;
			int easeType;
			int argc = LuaDLL.lua_gettop(l);
			// Worked case: a call with obj, propType, duration, x, y, z, callback and delay gives
			// argc 8. That fails the 12 test, fails the "not 8" test, and lands in the else branch
			// below, which calls the eight-argument Begin3f.
			if (argc == 12)
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out duration);
				LuaObject.checkType(l, 4, out x);
				LuaObject.checkType(l, 5, out y);
				LuaObject.checkType(l, 6, out z);
				LuaObject.checkType(l, 7, out callback);
				LuaObject.checkType(l, 8, out delay);
				LuaObject.checkType(l, 9, out times);
				LuaObject.checkType(l, 10, out loopType);
				LuaObject.checkType(l, 11, out easeType);
				LuaObject.checkType(l, 12, out bool relative);
				LuaObject.pushValue(l, KTween.Begin3f(obj, propType, duration, x, y, z, callback, delay, times, loopType, easeType, relative));
			}
			else if (argc != 8)
			{
				if (argc != 6)
				{
					LuaDLL.luaL_error(l, "No matched override function to call");
					return 0;
				}
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out duration);
				LuaObject.checkType(l, 4, out x);
				LuaObject.checkType(l, 5, out y);
				LuaObject.checkType(l, 6, out z);
				LuaObject.pushValue(l, KTween.Begin3f(obj, propType, duration, x, y, z));
			}
			else
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out duration);
				LuaObject.checkType(l, 4, out x);
				LuaObject.checkType(l, 5, out y);
				LuaObject.checkType(l, 6, out z);
				LuaObject.checkType(l, 7, out callback);
				LuaObject.checkType(l, 8, out delay);
				LuaObject.pushValue(l, KTween.Begin3f(obj, propType, duration, x, y, z, callback, delay));
			}
			// Reached by the three matched branches only, each of which pushed one value.
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Chain passes durations and values as LuaTable references straight to KTween.Chain without
	/// reading them here, so any check on their length or element types happens inside KTween. The
	/// accepted counts are 10, 5 and 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Chain_s(IntPtr l)
	{
		try
		{
			object obj;
			string propType;
			LuaTable durations;
			LuaTable values;
			LuaFunction callback;
			float delay;
			int times;
			int loopType;
			int easeType;
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 10)
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out durations);
				LuaObject.checkType(l, 4, out values);
				LuaObject.checkType(l, 5, out callback);
				LuaObject.checkType(l, 6, out delay);
				LuaObject.checkType(l, 7, out times);
				LuaObject.checkType(l, 8, out loopType);
				LuaObject.checkType(l, 9, out easeType);
				LuaObject.checkType(l, 10, out bool relative);
				LuaObject.pushValue(l, KTween.Chain(obj, propType, durations, values, callback, delay, times, loopType, easeType, relative));
			}
			else if (argc != 5)
			{
				if (argc != 4)
				{
					LuaDLL.luaL_error(l, "No matched override function to call");
					return 0;
				}
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out durations);
				LuaObject.checkType(l, 4, out values);
				LuaObject.pushValue(l, KTween.Chain(obj, propType, durations, values));
			}
			else
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out durations);
				LuaObject.checkType(l, 4, out values);
				LuaObject.checkType(l, 5, out callback);
				// Five-argument form: tables plus callback only. Delay and loop settings are left
				// to the KTween.Chain overload.
				LuaObject.pushValue(l, KTween.Chain(obj, propType, durations, values, callback));
			}
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same stack layout and accepted counts (10, 5, 4) as Chain_s. Only the KTween method differs,
	/// so the tables at positions 3 and 4 are handed to Chain2f unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Chain2f_s(IntPtr l)
	{
		try
		{
			object obj;
			string propType;
			LuaTable durations;
			LuaTable values;
			LuaFunction callback;
			float delay;
			int times;
			int loopType;
			int easeType;
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 10)
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out durations);
				LuaObject.checkType(l, 4, out values);
				LuaObject.checkType(l, 5, out callback);
				LuaObject.checkType(l, 6, out delay);
				LuaObject.checkType(l, 7, out times);
				LuaObject.checkType(l, 8, out loopType);
				LuaObject.checkType(l, 9, out easeType);
				LuaObject.checkType(l, 10, out bool relative);
				LuaObject.pushValue(l, KTween.Chain2f(obj, propType, durations, values, callback, delay, times, loopType, easeType, relative));
			}
			else if (argc != 5)
			{
				if (argc != 4)
				{
					LuaDLL.luaL_error(l, "No matched override function to call");
					return 0;
				}
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out durations);
				LuaObject.checkType(l, 4, out values);
				// Bare two-table form; both tables are passed through as the script supplied them.
				LuaObject.pushValue(l, KTween.Chain2f(obj, propType, durations, values));
			}
			else
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out durations);
				LuaObject.checkType(l, 4, out values);
				LuaObject.checkType(l, 5, out callback);
				LuaObject.pushValue(l, KTween.Chain2f(obj, propType, durations, values, callback));
			}
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same stack layout and accepted counts as Chain_s and Chain2f_s; the tables go to
	/// KTween.Chain3f unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Chain3f_s(IntPtr l)
	{
		try
		{
			object obj;
			string propType;
			LuaTable durations;
			LuaTable values;
			LuaFunction callback;
			float delay;
			int times;
			int loopType;
			int easeType;
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 10)
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out durations);
				LuaObject.checkType(l, 4, out values);
				LuaObject.checkType(l, 5, out callback);
				LuaObject.checkType(l, 6, out delay);
				LuaObject.checkType(l, 7, out times);
				LuaObject.checkType(l, 8, out loopType);
				LuaObject.checkType(l, 9, out easeType);
				LuaObject.checkType(l, 10, out bool relative);
				LuaObject.pushValue(l, KTween.Chain3f(obj, propType, durations, values, callback, delay, times, loopType, easeType, relative));
			}
			else if (argc != 5)
			{
				if (argc != 4)
				{
					LuaDLL.luaL_error(l, "No matched override function to call");
					return 0;
				}
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out durations);
				LuaObject.checkType(l, 4, out values);
				// Bare form with only target, property name and the two tables.
				LuaObject.pushValue(l, KTween.Chain3f(obj, propType, durations, values));
			}
			else
			{
				LuaObject.checkType<object>(l, 1, out obj);
				LuaObject.checkType(l, 2, out propType);
				LuaObject.checkType(l, 3, out durations);
				LuaObject.checkType(l, 4, out values);
				LuaObject.checkType(l, 5, out callback);
				LuaObject.pushValue(l, KTween.Chain3f(obj, propType, durations, values, callback));
			}
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Unlike the Begin and Chain bindings, both forms return 0 and push nothing, so a script gets
	/// no tween handle back. The target must convert to a GameObject at position 1, and the color
	/// value at position 4 is read as a uint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int BeginSpriteColor_s(IntPtr l)
	{
		try
		{
			GameObject gameObject;
			float duration;
			float delay;
			uint value;
			int argc = LuaDLL.lua_gettop(l);
			// Five arguments add a trailing LuaFunction callback; four omit it. No other count is
			// accepted.
			if (argc == 5)
			{
				LuaObject.checkType<GameObject>(l, 1, out gameObject);
				LuaObject.checkType(l, 2, out duration);
				LuaObject.checkType(l, 3, out delay);
				LuaObject.checkType(l, 4, out value);
				LuaObject.checkType(l, 5, out LuaFunction callback);
				// The callback is passed as the raw LuaFunction rather than converted to a
				// delegate as Begin_ does.
				KTween.BeginSpriteColor(gameObject, duration, delay, value, callback);
				return 0;
			}
			if (argc != 4)
			{
				LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
			}
			LuaObject.checkType<GameObject>(l, 1, out gameObject);
			LuaObject.checkType(l, 2, out duration);
			LuaObject.checkType(l, 3, out delay);
			LuaObject.checkType(l, 4, out value);
			KTween.BeginSpriteColor(gameObject, duration, delay, value);
			return 0;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The argument order differs from BeginSpriteColor: the int loop comes second, before duration
	/// and delay. Origin and dest are both read as uint. Seven arguments add a callback, six omit
	/// it, and nothing is pushed in either case.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SpriteColorFromTo_s(IntPtr l)
	{
		try
		{
			GameObject gameObject;
			int loop;
			float duration;
			float delay;
			uint origin;
			uint dest;
			int argc = LuaDLL.lua_gettop(l);
			// Callback form: positions 1 to 6 as in the six-argument form, plus the LuaFunction at
			// 7.
			if (argc == 7)
			{
				LuaObject.checkType<GameObject>(l, 1, out gameObject);
				LuaObject.checkType(l, 2, out loop);
				LuaObject.checkType(l, 3, out duration);
				LuaObject.checkType(l, 4, out delay);
				LuaObject.checkType(l, 5, out origin);
				LuaObject.checkType(l, 6, out dest);
				LuaObject.checkType(l, 7, out LuaFunction callback);
				KTween.SpriteColorFromTo(gameObject, loop, duration, delay, origin, dest, callback);
				return 0;
			}
			// Any count other than 6 or 7 is rejected before a KTween call is made.
			if (argc != 6)
			{
				LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
			}
			LuaObject.checkType<GameObject>(l, 1, out gameObject);
			LuaObject.checkType(l, 2, out loop);
			LuaObject.checkType(l, 3, out duration);
			LuaObject.checkType(l, 4, out delay);
			LuaObject.checkType(l, 5, out origin);
			LuaObject.checkType(l, 6, out dest);
			// Six-argument form: the same call without a callback.
			KTween.SpriteColorFromTo(gameObject, loop, duration, delay, origin, dest);
			return 0;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The loop and ease getters below push KTween's own constants, which are the ints that the
	/// loopType and easeType parameters of Begin, Chain and NewConfig expect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_DefaultLoop(IntPtr l)
	{
		try
		{
			// KTween.DefaultLoop is read at each access rather than copied when reg runs, so Lua
			// sees its current value.
			LuaObject.pushValue(l, KTween.DefaultLoop);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_DefaultEase(IntPtr l)
	{
		try
		{
			// Read at each access like DefaultLoop; the result is an ease code usable at any
			// easeType position.
			LuaObject.pushValue(l, KTween.DefaultEase);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LoopNone(IntPtr l)
	{
		try
		{
			// LoopNone, LoopFromBegin and LoopPingPong push the codes accepted by the loopType
			// parameters of NewConfig, Begin, Chain and their float variants.
			LuaObject.pushValue(l, KTween.LoopNone);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LoopFromBegin(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.LoopFromBegin);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LoopPingPong(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.LoopPingPong);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Linear(IntPtr l)
	{
		try
		{
			// Ease codes run without gaps from Linear at 0 to BounceInOut at 31. Inserting a curve
			// means renumbering every later ease constant in KTween.
			LuaObject.pushValue(l, KTween.Linear);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_SineIn(IntPtr l)
	{
		try
		{
			// Like every ease getter below, this only forwards the KTween field and does no range
			// checking of its own.
			LuaObject.pushValue(l, KTween.SineIn);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_SineOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.SineOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_SineInOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.SineInOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_QuadIn(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.QuadIn);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_QuadOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.QuadOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_QuadInOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.QuadInOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CubicIn(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.CubicIn);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CubicOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.CubicOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CubicInOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.CubicInOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_QuartIn(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.QuartIn);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_QuartOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.QuartOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_QuartInOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.QuartInOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_QuintIn(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.QuintIn);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_QuintOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.QuintOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_QuintInOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.QuintInOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ExpoIn(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.ExpoIn);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ExpoOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.ExpoOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ExpoInOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.ExpoInOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CircIn(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.CircIn);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CircOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.CircOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CircInOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.CircInOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ElasticIn(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.ElasticIn);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ElasticOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.ElasticOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ElasticInOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.ElasticInOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Punch(IntPtr l)
	{
		try
		{
			// Punch is exposed alongside the ease codes and is read the same way, straight from
			// KTween.
			LuaObject.pushValue(l, KTween.Punch);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BackIn(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.BackIn);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BackOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.BackOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BackInOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.BackInOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BounceIn(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.BounceIn);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BounceOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.BounceOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BounceInOut(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, KTween.BounceInOut);
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Position(IntPtr l)
	{
		try
		{
			// Unlike the loop and ease getters, the property-name getters push a string literal
			// written in this file rather than a KTween field. What a script reads here is exactly
			// the text that then reaches the propType argument of Begin or Chain.
			LuaObject.pushValue(l, "Position");
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LocalPosition(IntPtr l)
	{
		try
		{
			// Passed as propType, this literal selects the tween target property by name; KTween
			// receives the string as written here.
			LuaObject.pushValue(l, "LocalPosition");
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Scale(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, "Scale");
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Rotation(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, "Rotation");
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LocalRotation(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, "LocalRotation");
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_UIAlpha(IntPtr l)
	{
		try
		{
			// A string literal like Position; the value a script passes as propType is this exact
			// text.
			LuaObject.pushValue(l, "UIAlpha");
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_RigidBody2DVel(IntPtr l)
	{
		try
		{
			// Last of the propType strings; like the others it is a fixed literal and has no
			// setter registered.
			LuaObject.pushValue(l, "RigidBody2DVel");
			return 1;
		}
		catch (Exception exception)
		{
			LuaDLL.luaL_error(l, exception.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Registers the bindings. getTypeTable must run first so every addMember lands in the
	/// "Jalledex.KTween" table, and createTypeMetatable must run last because it closes that table and
	/// attaches the constructor.
	/// </summary>
	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "Jalledex.KTween");
		// Functions are registered by delegate alone. Begin__s and Begin_s are separate members,
		// so scripts reach the twelve-argument form and the count-dispatched form under different
		// names.
		LuaObject.addMember(l, NewConfig_s);
		LuaObject.addMember(l, DestroyTweensWithTarget_s);
		LuaObject.addMember(l, Begin__s);
		LuaObject.addMember(l, Begin_s);
		LuaObject.addMember(l, Begin2f_s);
		LuaObject.addMember(l, Begin3f_s);
		LuaObject.addMember(l, Chain_s);
		LuaObject.addMember(l, Chain2f_s);
		LuaObject.addMember(l, Chain3f_s);
		LuaObject.addMember(l, BeginSpriteColor_s);
		LuaObject.addMember(l, SpriteColorFromTo_s);
		// Properties pass a getter and null for the setter, so scripts get a getter binding only
		// for these names.
		LuaObject.addMember(l, "DefaultLoop", get_DefaultLoop, null, false);
		LuaObject.addMember(l, "DefaultEase", get_DefaultEase, null, false);
		LuaObject.addMember(l, "LoopNone", get_LoopNone, null, false);
		LuaObject.addMember(l, "LoopFromBegin", get_LoopFromBegin, null, false);
		LuaObject.addMember(l, "LoopPingPong", get_LoopPingPong, null, false);
		LuaObject.addMember(l, "Linear", get_Linear, null, false);
		LuaObject.addMember(l, "SineIn", get_SineIn, null, false);
		LuaObject.addMember(l, "SineOut", get_SineOut, null, false);
		LuaObject.addMember(l, "SineInOut", get_SineInOut, null, false);
		LuaObject.addMember(l, "QuadIn", get_QuadIn, null, false);
		LuaObject.addMember(l, "QuadOut", get_QuadOut, null, false);
		LuaObject.addMember(l, "QuadInOut", get_QuadInOut, null, false);
		LuaObject.addMember(l, "CubicIn", get_CubicIn, null, false);
		LuaObject.addMember(l, "CubicOut", get_CubicOut, null, false);
		LuaObject.addMember(l, "CubicInOut", get_CubicInOut, null, false);
		LuaObject.addMember(l, "QuartIn", get_QuartIn, null, false);
		LuaObject.addMember(l, "QuartOut", get_QuartOut, null, false);
		LuaObject.addMember(l, "QuartInOut", get_QuartInOut, null, false);
		LuaObject.addMember(l, "QuintIn", get_QuintIn, null, false);
		LuaObject.addMember(l, "QuintOut", get_QuintOut, null, false);
		LuaObject.addMember(l, "QuintInOut", get_QuintInOut, null, false);
		LuaObject.addMember(l, "ExpoIn", get_ExpoIn, null, false);
		LuaObject.addMember(l, "ExpoOut", get_ExpoOut, null, false);
		LuaObject.addMember(l, "ExpoInOut", get_ExpoInOut, null, false);
		LuaObject.addMember(l, "CircIn", get_CircIn, null, false);
		LuaObject.addMember(l, "CircOut", get_CircOut, null, false);
		LuaObject.addMember(l, "CircInOut", get_CircInOut, null, false);
		LuaObject.addMember(l, "ElasticIn", get_ElasticIn, null, false);
		LuaObject.addMember(l, "ElasticOut", get_ElasticOut, null, false);
		LuaObject.addMember(l, "ElasticInOut", get_ElasticInOut, null, false);
		LuaObject.addMember(l, "Punch", get_Punch, null, false);
		LuaObject.addMember(l, "BackIn", get_BackIn, null, false);
		LuaObject.addMember(l, "BackOut", get_BackOut, null, false);
		LuaObject.addMember(l, "BackInOut", get_BackInOut, null, false);
		LuaObject.addMember(l, "BounceIn", get_BounceIn, null, false);
		LuaObject.addMember(l, "BounceOut", get_BounceOut, null, false);
		LuaObject.addMember(l, "BounceInOut", get_BounceInOut, null, false);
		// The propType string properties are registered last, after the loop and ease codes, and
		// before the metatable is closed.
		LuaObject.addMember(l, "Position", get_Position, null, false);
		LuaObject.addMember(l, "LocalPosition", get_LocalPosition, null, false);
		LuaObject.addMember(l, "Scale", get_Scale, null, false);
		LuaObject.addMember(l, "Rotation", get_Rotation, null, false);
		LuaObject.addMember(l, "LocalRotation", get_LocalRotation, null, false);
		LuaObject.addMember(l, "UIAlpha", get_UIAlpha, null, false);
		LuaObject.addMember(l, "RigidBody2DVel", get_RigidBody2DVel, null, false);
		// Must stay after every addMember call. It attaches the constructor binding and KTween's
		// type to the table that getTypeTable opened.
		LuaObject.createTypeMetatable(l, constructor, typeof(KTween));
	}
}
