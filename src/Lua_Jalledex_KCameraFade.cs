/*
 * Exposes the KCameraFade component to Lua scripts. Each static callback receives the Lua state,
 * reads its arguments off the Lua stack with checkSelf, checkType or checkDelegate, and forwards
 * them to the component or its static method. It then returns how many values it pushed back to
 * Lua. Any exception thrown along the way is passed to luaL_error with the exception text, so the
 * failure is reported to the calling script. reg fills the type table with the methods and field
 * accessors and then builds the metatable that ties the type to MonoBehaviour, and Lua can only
 * reach these callbacks through what reg registers.
 */
using System;
using LuaInterface;

/// <summary>
/// Instance callbacks take the component from stack slot 1 through checkSelf, so a value passed to
/// a setter sits in slot 2.
/// </summary>
public class Lua_Jalledex_KCameraFade : LuaObject {
	/// <summary>
	/// Calls init on the component taken from slot 1 and returns 0 because nothing is pushed back
	/// to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int init(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);
			self.init();
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This is a static entry point, so there is no self and the arguments start at slot 1. The
	/// overload is picked by argument count alone: (color, bool, float) calls the three-argument
	/// form, one more float calls the four-argument form, and a further function calls the
	/// five-argument form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StartAlphaFade_s(IntPtr l) {
		try {
			int count = LuaDLL.lua_gettop(l);

			if (count == 3) {
				UnityEngine.Color arg0;
				checkType(l, 1, out arg0);
				System.Boolean arg1;
				checkType(l, 2, out arg1);
				System.Single arg2;
				checkType(l, 3, out arg2);
				Jalledex.KCameraFade.StartAlphaFade(arg0,arg1,arg2);
				return 0;
			}
			else if (count == 4) {
				UnityEngine.Color arg0;
				checkType(l, 1, out arg0);
				System.Boolean arg1;
				checkType(l, 2, out arg1);
				System.Single arg2;
				checkType(l, 3, out arg2);
				System.Single arg3;
				checkType(l, 4, out arg3);
				Jalledex.KCameraFade.StartAlphaFade(arg0,arg1,arg2,arg3);
				return 0;
			}
			else if (count == 5) {
				UnityEngine.Color arg0;
				checkType(l, 1, out arg0);
				System.Boolean arg1;
				checkType(l, 2, out arg1);
				System.Single arg2;
				checkType(l, 3, out arg2);
				System.Single arg3;
				checkType(l, 4, out arg3);
				System.Action arg4;
				// The fifth slot is converted into a System.Action delegate instead of being read
				// with checkType.
				LuaDelegation.checkDelegate(l, 5, out arg4);
				Jalledex.KCameraFade.StartAlphaFade(arg0,arg1,arg2,arg3,arg4);
				return 0;
			}

			// This is reached for any argument count other than 3, 4 or 5, including zero.
			// Argument types play no part in choosing the overload, so a wrongly typed argument
			// within a matched count fails inside checkType and reaches the catch below.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the field's current value and returns 1, the number of results Lua receives. Every
	/// getter below has this same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_BackgroundStyle(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			pushValue(l, self.m_BackgroundStyle);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 holds the new value, which is written straight to the field after checkType's
	/// conversion. The setters below repeat this pattern, each with its own field type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_BackgroundStyle(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			UnityEngine.GUIStyle v;
			checkType(l, 2, out v);
			self.m_BackgroundStyle = v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_FadeTexture(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			pushValue(l, self.m_FadeTexture);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_FadeTexture(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			UnityEngine.Texture2D v;
			checkType(l, 2, out v);
			self.m_FadeTexture = v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_CurrentScreenOverlayColor(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			pushValue(l, self.m_CurrentScreenOverlayColor);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_CurrentScreenOverlayColor(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			UnityEngine.Color v;
			checkType(l, 2, out v);
			self.m_CurrentScreenOverlayColor = v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_TargetScreenOverlayColor(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			pushValue(l, self.m_TargetScreenOverlayColor);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_TargetScreenOverlayColor(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			UnityEngine.Color v;
			checkType(l, 2, out v);
			self.m_TargetScreenOverlayColor = v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_DeltaColor(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			pushValue(l, self.m_DeltaColor);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_DeltaColor(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			UnityEngine.Color v;
			checkType(l, 2, out v);
			self.m_DeltaColor = v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_FadeGUIDepth(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			pushValue(l, self.m_FadeGUIDepth);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_FadeGUIDepth(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			System.Int32 v;
			checkType(l, 2, out v);
			self.m_FadeGUIDepth = v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_FadeDelay(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			pushValue(l, self.m_FadeDelay);
			return 1;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_FadeDelay(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			System.Single v;
			checkType(l, 2, out v);
			self.m_FadeDelay = v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike the other setters, this one lets checkDelegate report how the delegate should be
	/// applied: 0 replaces the current handler, 1 adds v to the invocation list, and 2 removes it.
	/// Any other code leaves the field unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_OnFadeFinish(IntPtr l) {
		try {
			Jalledex.KCameraFade self = (Jalledex.KCameraFade)checkSelf(l);

			System.Action v;
			int op = LuaDelegation.checkDelegate(l, 2, out v);

			if (op == 0) self.m_OnFadeFinish = v;
			else if(op == 1) self.m_OnFadeFinish += v;
			else if(op == 2) self.m_OnFadeFinish -= v;
			return 0;
		}
		catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Members are added between getTypeTable and createTypeMetatable. The last call passes
	/// MonoBehaviour as the base type of the registered KCameraFade type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l, "Jalledex.KCameraFade");
		addMember(l, init);
		addMember(l, StartAlphaFade_s);
		addMember(l, "m_BackgroundStyle", get_m_BackgroundStyle,set_m_BackgroundStyle, true);
		addMember(l, "m_FadeTexture", get_m_FadeTexture,set_m_FadeTexture, true);
		addMember(l, "m_CurrentScreenOverlayColor", get_m_CurrentScreenOverlayColor,set_m_CurrentScreenOverlayColor, true);
		addMember(l, "m_TargetScreenOverlayColor", get_m_TargetScreenOverlayColor,set_m_TargetScreenOverlayColor, true);
		addMember(l, "m_DeltaColor", get_m_DeltaColor,set_m_DeltaColor, true);
		addMember(l, "m_FadeGUIDepth", get_m_FadeGUIDepth,set_m_FadeGUIDepth, true);
		addMember(l, "m_FadeDelay", get_m_FadeDelay,set_m_FadeDelay, true);
		// The getter slot is null, so no read accessor is registered for m_OnFadeFinish. Lua code
		// can only assign, add or remove handlers through set_m_OnFadeFinish.
		addMember(l, "m_OnFadeFinish", null,set_m_OnFadeFinish, true);
		createTypeMetatable(l, null, typeof(Jalledex.KCameraFade), typeof(UnityEngine.MonoBehaviour));
	}
}
