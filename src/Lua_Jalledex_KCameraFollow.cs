/*
 * Exposes a Jalledex.KCameraFollow camera component to Lua scripts through wrapper functions for
 * its methods and getter/setter pairs for its fields, all of which reg installs into the type's
 * Lua table. Every wrapper follows one path: checkSelf resolves the component, checkType reads any
 * further arguments from index 2 upward, the component member runs, and any result goes back
 * through pushValue. The binding keeps no state of its own, so each call reads or writes the live
 * component directly. Any exception along the way becomes a Lua error carrying the exception's
 * text. Scripts can reach none of these names until reg has run on the Lua state.
 */
using System;
using LuaInterface;
using UnityEngine;
using Jalledex;
/// <summary>
/// Script binding for Jalledex.KCameraFollow. Each static method is a Lua C function: arguments sit on
/// the Lua stack with the component itself at index 1, and the int returned is the count of values
/// pushed back to the script.
/// </summary>
public class Lua_Jalledex_KCameraFollow : LuaObject
{
	/// <summary>
	/// Nothing needs an instance of this binding, because every member that does work is static.
	/// </summary>
	public Lua_Jalledex_KCameraFollow()
	{
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as a target for native Lua code through the
	/// LuaCSFunction delegate type, and every wrapper below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetHalfCamWidth(IntPtr l)
	{
		try
		{
			// The cast throws if the value at index 1 is not a KCameraFollow; a null value would
			// pass the cast and fail on the next call instead, landing in the same catch.
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float halfCamWidth = kCameraFollow.GetHalfCamWidth();
			// The float goes back as a Lua number, so the script receives one value.
			pushValue(l, halfCamWidth);
			return 1;
		}
		catch (Exception e)
		{
			// luaL_error raises a Lua error whose message is the full exception text, stack trace
			// included; the return after it only gives this path a value.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetHalfCamHeight(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float halfCamHeight = kCameraFollow.GetHalfCamHeight();
			pushValue(l, halfCamHeight);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClampPosition(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			// Arguments are read by position, x from index 2 and y from index 3, so
			// cam:ClampPosition(3.5, -2) passes x = 3.5 and y = -2, and the script gets back the
			// returned Vector2 as one value.
			Vector2 v = kCameraFollow.ClampPosition(x, y);
			pushValue(l, v);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Retarget(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			GameObject target;
			// The generic checkType reads index 2 as a GameObject, and because Retarget pushes
			// nothing, the script gets no return values.
			checkType<GameObject>(l, 2, out target);
			kCameraFollow.Retarget(target);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CalcHalfCamWidth(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			// CalcHalfCamWidth and GetHalfCamWidth are separate component methods that this
			// binding passes straight through in the same way, so any difference between them lies
			// in the component.
			float value = kCameraFollow.CalcHalfCamWidth();
			pushValue(l, value);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CalcHalfCamHeight(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			// Like CalcHalfCamWidth, this pushes the component's result unchanged, with no caching
			// in the binding.
			float value = kCameraFollow.CalcHalfCamHeight();
			pushValue(l, value);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCurCameraHorizontal(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			// The component's value is pushed as is, and no clamping or conversion happens here.
			float curCameraHorizontal = kCameraFollow.GetCurCameraHorizontal();
			pushValue(l, curCameraHorizontal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetCameraHorizontalMin(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float cameraHorizontalMin;
			// A single number from index 2; the binding compares nothing against the max, leaving
			// any ordering of min and max to the component.
			checkType(l, 2, out cameraHorizontalMin);
			kCameraFollow.SetCameraHorizontalMin(cameraHorizontalMin);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetCameraHorizontalMax(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float cameraHorizontalMax;
			// Mirrors SetCameraHorizontalMin with index 2 as the new max, and the script gets
			// nothing back.
			checkType(l, 2, out cameraHorizontalMax);
			kCameraFollow.SetCameraHorizontalMax(cameraHorizontalMax);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCameraHorizontalBorderMin(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			// This binding exposes getters for the border values but no setter for them, only
			// setters for the min, the max and the range.
			float cameraHorizontalBorderMin = kCameraFollow.GetCameraHorizontalBorderMin();
			pushValue(l, cameraHorizontalBorderMin);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCameraHorizontalBorderMax(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float cameraHorizontalBorderMax = kCameraFollow.GetCameraHorizontalBorderMax();
			pushValue(l, cameraHorizontalBorderMax);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetCameraHorizontalRange(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float cameraHorizontalMin;
			checkType(l, 2, out cameraHorizontalMin);
			float cameraHorizontalMax;
			checkType(l, 3, out cameraHorizontalMax);
			// Min comes from index 2 and max from index 3, so cam:SetCameraHorizontalRange(-10,
			// 10) hands -10 then 10 to the component in one call rather than two separate setter
			// calls.
			kCameraFollow.SetCameraHorizontalRange(cameraHorizontalMin, cameraHorizontalMax);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ResetPosition(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float curFollowX;
			checkType(l, 2, out curFollowX);
			float curFollowY;
			checkType(l, 3, out curFollowY);
			// curFollowX is read from index 2 and curFollowY from index 3; swapping the arguments
			// in a script swaps the axes.
			kCameraFollow.ResetPosition(curFollowX, curFollowY);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetMargin(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float xmargin;
			checkType(l, 2, out xmargin);
			float ymargin;
			checkType(l, 3, out ymargin);
			// Both axes are set in one call here, while the xMargin and yMargin properties
			// registered below let a script read or write one axis at a time.
			kCameraFollow.SetMargin(xmargin, ymargin);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetSmooth(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float xsmooth;
			checkType(l, 2, out xsmooth);
			float ysmooth;
			checkType(l, 3, out ysmooth);
			// Like SetMargin, both smoothing values arrive together, x from index 2 and y from
			// index 3.
			kCameraFollow.SetSmooth(xsmooth, ysmooth);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_xMargin(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			// Property getters such as this one push the field's current value and return 1, and
			// their matching setters read index 2 and return 0.
			pushValue(l, kCameraFollow.xMargin);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_xMargin(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float xMargin;
			// The new value sits at index 2, after the component at index 1, and is written to the
			// field with no range check in the binding.
			checkType(l, 2, out xMargin);
			kCameraFollow.xMargin = xMargin;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_yMargin(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			pushValue(l, kCameraFollow.yMargin);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_yMargin(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float yMargin;
			checkType(l, 2, out yMargin);
			kCameraFollow.yMargin = yMargin;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_xSmooth(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			pushValue(l, kCameraFollow.xSmooth);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_xSmooth(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float xSmooth;
			checkType(l, 2, out xSmooth);
			kCameraFollow.xSmooth = xSmooth;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ySmooth(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			pushValue(l, kCameraFollow.ySmooth);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ySmooth(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			float ySmooth;
			checkType(l, 2, out ySmooth);
			kCameraFollow.ySmooth = ySmooth;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsFixedUpdate(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			pushValue(l, kCameraFollow.IsFixedUpdate);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsFixedUpdate(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			bool isFixedUpdate;
			// checkType reads a Lua boolean from index 2 for this flag.
			checkType(l, 2, out isFixedUpdate);
			kCameraFollow.IsFixedUpdate = isFixedUpdate;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsHighPartPriority(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			pushValue(l, kCameraFollow.IsHighPartPriority);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsHighPartPriority(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			bool isHighPartPriority;
			// Same boolean read as set_IsFixedUpdate, written straight to the component's field.
			checkType(l, 2, out isHighPartPriority);
			kCameraFollow.IsHighPartPriority = isHighPartPriority;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_mTarget(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			pushValue(l, kCameraFollow.mTarget);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_mTarget(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			Transform mTarget;
			// The Transform at index 2 is stored directly in the field, and unlike Retarget, which
			// takes a GameObject, no component method runs.
			checkType<Transform>(l, 2, out mTarget);
			kCameraFollow.mTarget = mTarget;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_mCameraRangeX(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			// Vector2 is a struct, so the getter hands the script a copy; changing that copy does
			// not touch the component's field.
			pushValue(l, kCameraFollow.mCameraRangeX);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_mCameraRangeX(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			Vector2 mCameraRangeX;
			// A script changes the range by assigning a whole new Vector2 here, which overwrites
			// both components of the field at once.
			checkType(l, 2, out mCameraRangeX);
			kCameraFollow.mCameraRangeX = mCameraRangeX;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_mCameraRangeY(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			pushValue(l, kCameraFollow.mCameraRangeY);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_mCameraRangeY(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			Vector2 mCameraRangeY;
			checkType(l, 2, out mCameraRangeY);
			kCameraFollow.mCameraRangeY = mCameraRangeY;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_mMapRangeX(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			// Same copy rule as mCameraRangeX: the pushed Vector2 is detached from the field.
			pushValue(l, kCameraFollow.mMapRangeX);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_mMapRangeX(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			Vector2 mMapRangeX;
			checkType(l, 2, out mMapRangeX);
			// Both components of mMapRangeX are replaced together by the Vector2 read from index
			// 2.
			kCameraFollow.mMapRangeX = mMapRangeX;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_mMapRangeY(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			pushValue(l, kCameraFollow.mMapRangeY);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_mMapRangeY(IntPtr l)
	{
		try
		{
			Jalledex.KCameraFollow kCameraFollow = (Jalledex.KCameraFollow)checkSelf(l);
			Vector2 mMapRangeY;
			checkType(l, 2, out mMapRangeY);
			kCameraFollow.mMapRangeY = mMapRangeY;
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
		// getTypeTable opens the table for this type name, and every addMember after it writes
		// into that table, so the calls must stay between this line and createTypeMetatable.
		getTypeTable(l, "Jalledex.KCameraFollow");
		// Plain method members go in under their own names, one addMember per wrapper.
		addMember(l, GetHalfCamWidth);
		addMember(l, GetHalfCamHeight);
		addMember(l, ClampPosition);
		addMember(l, Retarget);
		addMember(l, CalcHalfCamWidth);
		addMember(l, CalcHalfCamHeight);
		addMember(l, GetCurCameraHorizontal);
		addMember(l, SetCameraHorizontalMin);
		addMember(l, SetCameraHorizontalMax);
		addMember(l, GetCameraHorizontalBorderMin);
		addMember(l, GetCameraHorizontalBorderMax);
		addMember(l, SetCameraHorizontalRange);
		addMember(l, ResetPosition);
		addMember(l, SetMargin);
		addMember(l, SetSmooth);
		// The named form pairs a getter and a setter under one property name; a field left out
		// here stays invisible to scripts even though its get_ and set_ wrappers exist.
		addMember(l, "xMargin", get_xMargin, set_xMargin, true);
		addMember(l, "yMargin", get_yMargin, set_yMargin, true);
		addMember(l, "xSmooth", get_xSmooth, set_xSmooth, true);
		addMember(l, "ySmooth", get_ySmooth, set_ySmooth, true);
		addMember(l, "IsFixedUpdate", get_IsFixedUpdate, set_IsFixedUpdate, true);
		addMember(l, "IsHighPartPriority", get_IsHighPartPriority, set_IsHighPartPriority, true);
		addMember(l, "mTarget", get_mTarget, set_mTarget, true);
		addMember(l, "mCameraRangeX", get_mCameraRangeX, set_mCameraRangeX, true);
		addMember(l, "mCameraRangeY", get_mCameraRangeY, set_mCameraRangeY, true);
		addMember(l, "mMapRangeX", get_mMapRangeX, set_mMapRangeX, true);
		addMember(l, "mMapRangeY", get_mMapRangeY, set_mMapRangeY, true);
		// createTypeMetatable comes last so that it sees every member added above; it is also
		// given typeof(MonoBehaviour) next to the component's own type.
		createTypeMetatable(l, null, typeof(Jalledex.KCameraFollow), typeof(MonoBehaviour));
	}
}
