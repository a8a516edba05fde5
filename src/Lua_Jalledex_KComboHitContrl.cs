/*
 * Exposes the combo counter type to Lua through static callbacks that all follow one pattern. Each
 * callback fetches the target object from stack slot 1 with checkSelf, reads any argument from
 * slot 2 with checkType, works on the object, and returns the number of results it pushed. Any
 * exception thrown by a check or by the counter is caught and becomes a Lua error carrying the
 * exception text, so the failure reaches the calling script. reg must run for a Lua state before
 * scripts use the type: it fills the type table with the three methods and the field accessor
 * pairs, then builds the metatable.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Jalledex.KComboHitContrl into Lua so scripts can create the combo counter, call its three
/// methods and read or write each listed field. Every entry point below receives the Lua state and
/// returns how many values it pushed onto the Lua stack.
/// </summary>
public class Lua_Jalledex_KComboHitContrl : LuaObject
{
	/// <summary>
	/// Holds no state; every binding is static and works only on objects handed over on the Lua
	/// stack.
	/// </summary>
	public Lua_Jalledex_KComboHitContrl()
	{
	}

	/// <summary>
	/// Creates a counter with the parameterless constructor and pushes it as the single result; any
	/// arguments a script passes to the constructor are not read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = new Jalledex.KComboHitContrl();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			// The exception text, stack trace included, is handed to Lua as the error message; the
			// return 0 after it only completes the method.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes nothing beyond the receiver and pushes nothing, so the Lua call yields no value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ResetMaxHit(IntPtr l)
	{
		try
		{
			// The receiver must sit at stack slot 1, which colon syntax such as obj:ResetMaxHit()
			// arranges. If checkSelf yields an object of another type, the cast throws and the
			// catch turns it into a Lua error.
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			o.ResetMaxHit();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Runs update_combo on the receiver with no arguments and no results. The binding adds no
	/// timing of its own, so how often the update happens is set entirely by the Lua caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int update_combo(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			o.update_combo();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Forwards one integer argument to add_hit_num and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int add_hit_num(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			int a1;
			// Slot 2 must hold a value that checkType accepts as an int. Otherwise it throws and
			// the script gets a Lua error before add_hit_num runs, which leaves the counter
			// untouched.
			checkType(l, 2, out a1);
			o.add_hit_num(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getters push exactly one value and return 1. number_hits is a GameObject field, so the
	/// script receives the Unity object itself, not a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_number_hits(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.number_hits);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Setters read the new value from slot 2 and return 0 because they push nothing. Here the
	/// value must convert to UnityEngine.GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_number_hits(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l, 2, out v);
			o.number_hits = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Returns the GameObject held in number_hits_txt as one Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_number_hits_txt(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.number_hits_txt);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Replacing number_hits_txt from Lua only swaps which GameObject the counter references;
	/// nothing here checks what that object contains.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_number_hits_txt(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l, 2, out v);
			o.number_hits_txt = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// number_hit_time_slider is also a GameObject field, pushed as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_number_hit_time_slider(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.number_hit_time_slider);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// A value in slot 2 that is not a GameObject makes checkType throw, so the old reference stays
	/// in place.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_number_hit_time_slider(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l, 2, out v);
			o.number_hit_time_slider = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// last_hit_time is a float field; Lua receives it as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_last_hit_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.last_hit_time);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Accepts a Lua number as a float with no range check, so negative or very large times are
	/// stored as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_last_hit_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			o.last_hit_time = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// hit_combo_cnt is an int field, pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hit_combo_cnt(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.hit_combo_cnt);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Writing hit_combo_cnt here assigns the field directly and does not go through add_hit_num.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hit_combo_cnt(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			o.hit_combo_cnt = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// hit_fade_interval is a float field read straight from the counter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hit_fade_interval(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.hit_fade_interval);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Stores the float from slot 2 with no validation; zero and negative intervals are accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hit_fade_interval(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			o.hit_fade_interval = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the float hit_combo_hold_time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hit_combo_hold_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.hit_combo_hold_time);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns hit_combo_hold_time directly; the binding does not check it against any other timing
	/// field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hit_combo_hold_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			o.hit_combo_hold_time = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the float hit_fade_passed_time as it currently stands on the object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hit_fade_passed_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.hit_fade_passed_time);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Overwrites hit_fade_passed_time, so a script can move this elapsed time forward or back at
	/// will.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hit_fade_passed_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			o.hit_fade_passed_time = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// hit_fading is a bool field; Lua receives a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hit_fading(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.hit_fading);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The value in slot 2 must convert to bool through checkType, or the call ends in a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hit_fading(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			bool v;
			checkType(l, 2, out v);
			o.hit_fading = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the bool is_visible.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_is_visible(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.is_visible);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Writing is_visible only changes the stored flag; this binding shows or hides nothing itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_is_visible(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			bool v;
			checkType(l, 2, out v);
			o.is_visible = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the float last_show_combo_trigger_time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_last_show_combo_trigger_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.last_show_combo_trigger_time);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns last_show_combo_trigger_time from a Lua number, with no ordering check against
	/// last_hit_time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_last_show_combo_trigger_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			o.last_show_combo_trigger_time = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the float last_show_combo_passed_time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_last_show_combo_passed_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.last_show_combo_passed_time);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Overwrites last_show_combo_passed_time directly from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_last_show_combo_passed_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			o.last_show_combo_passed_time = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// hit_scale is a float field pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hit_scale(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.hit_scale);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Stores any float for hit_scale, zero and negative values included.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hit_scale(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			o.hit_scale = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the float hit_scale_time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hit_scale_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.hit_scale_time);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns hit_scale_time with no lower bound.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hit_scale_time(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			o.hit_scale_time = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the float hit_show_interval.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hit_show_interval(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.hit_show_interval);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Stores hit_show_interval exactly as the script passes it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hit_show_interval(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			o.hit_show_interval = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the float scale_size.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_scale_size(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.scale_size);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns scale_size from slot 2 with no range check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_scale_size(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			o.scale_size = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// max_queue_sise is an int field; the name is used exactly as the counter declares it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_max_queue_sise(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.max_queue_sise);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Stored as given with no lower bound, so zero or negative sizes are not rejected here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_max_queue_sise(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			o.max_queue_sise = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	/// <summary>
	/// Pushes the int max_hit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_max_hit(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.max_hit);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Writes max_hit directly from a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_max_hit(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			o.max_hit = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	/// <summary>
	/// Pushes the counter's List&lt;int&gt; as one Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hit_combo_queue(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			pushValue(l, o.hit_combo_queue);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns the list obtained from slot 2 to the field, so the counter stops referencing the
	/// list it held before.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hit_combo_queue(IntPtr l)
	{
		try
		{
			Jalledex.KComboHitContrl o = (Jalledex.KComboHitContrl)checkSelf(l);
			System.Collections.Generic.List<int> v;
			checkType(l, 2, out v);
			o.hit_combo_queue = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Must run for a Lua state before scripts use the type. getTypeTable opens the table that each
	/// addMember call below adds to, so it has to come first.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "Jalledex.KComboHitContrl");
		// Methods are added by delegate alone, with no explicit Lua name passed.
		addMember(l, ResetMaxHit);
		addMember(l, update_combo);
		addMember(l, add_hit_num);
		// Each field is added with a Lua name and a getter and setter pair, so reading
		// obj.number_hits in Lua runs get_number_hits and assigning to it runs set_number_hits.
		addMember(l, "number_hits", get_number_hits, set_number_hits, true);
		addMember(l, "number_hits_txt", get_number_hits_txt, set_number_hits_txt, true);
		addMember(l, "number_hit_time_slider", get_number_hit_time_slider, set_number_hit_time_slider, true);
		addMember(l, "last_hit_time", get_last_hit_time, set_last_hit_time, true);
		addMember(l, "hit_combo_cnt", get_hit_combo_cnt, set_hit_combo_cnt, true);
		addMember(l, "hit_fade_interval", get_hit_fade_interval, set_hit_fade_interval, true);
		addMember(l, "hit_combo_hold_time", get_hit_combo_hold_time, set_hit_combo_hold_time, true);
		addMember(l, "hit_fade_passed_time", get_hit_fade_passed_time, set_hit_fade_passed_time, true);
		addMember(l, "hit_fading", get_hit_fading, set_hit_fading, true);
		addMember(l, "is_visible", get_is_visible, set_is_visible, true);
		addMember(l, "last_show_combo_trigger_time", get_last_show_combo_trigger_time, set_last_show_combo_trigger_time, true);
		addMember(l, "last_show_combo_passed_time", get_last_show_combo_passed_time, set_last_show_combo_passed_time, true);
		addMember(l, "hit_scale", get_hit_scale, set_hit_scale, true);
		addMember(l, "hit_scale_time", get_hit_scale_time, set_hit_scale_time, true);
		addMember(l, "hit_show_interval", get_hit_show_interval, set_hit_show_interval, true);
		addMember(l, "scale_size", get_scale_size, set_scale_size, true);
		addMember(l, "max_queue_sise", get_max_queue_sise, set_max_queue_sise, true);
		addMember(l, "max_hit", get_max_hit, set_max_hit, true);
		// hit_combo_queue is the only field whose accessors move a collection rather than a single
		// value.
		addMember(l, "hit_combo_queue", get_hit_combo_queue, set_hit_combo_queue, true);
		// Registration must come last: it builds the metatable from the type table filled above,
		// wires the constructor, and names Jalledex.KBehaviour as the parent type so members bound for
		// that type can be reached from Lua too.
		createTypeMetatable(l, constructor, typeof(Jalledex.KComboHitContrl), typeof(Jalledex.KBehaviour));
	}
}
