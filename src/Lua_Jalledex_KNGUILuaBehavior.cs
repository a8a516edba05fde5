/*
 * Exposes Jalledex.KNGUILuaBehavior to Lua scripts through static callbacks that a native Lua
 * state invokes with its state pointer. Each callback takes the instance from stack slot 1 and any
 * argument from slot 2, forwards to the C# object, pushes any result and returns how many values
 * it pushed. The handler methods take a LuaFunction, while the properties carry handler names as
 * strings, KLuaSignal objects, and one bool and one float setting. Every callback catches any
 * exception and raises it as a Lua error, so failures surface inside the script. reg must run on a
 * Lua state before scripts use the type, because it builds the type table and metatable that route
 * Lua calls to these callbacks.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Jalledex.KNGUILuaBehavior to Lua: each static method here is a Lua-callable entry point that
/// reads its arguments from the Lua stack and forwards to the C# object. Lua argument 1 is always
/// the instance and argument 2, when used, is the value or handler.
/// </summary>
public class Lua_Jalledex_KNGUILuaBehavior : LuaObject
{
	/// <summary>
	/// The binding object holds no state of its own; Lua never calls it directly and only reaches
	/// the static callbacks that reg places on the type table.
	/// </summary>
	public Lua_Jalledex_KNGUILuaBehavior()
	{
	}

	/// <summary>
	/// The attribute marks the method as a native-callable LuaCSFunction, as every callback here
	/// does; this one is what runs when a script creates the type, because reg passes it to
	/// createTypeMetatable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			// The instance starts with whatever defaults the C# type sets, so no handler, handler
			// name or signal exists until a script sets or registers one.
			Jalledex.KNGUILuaBehavior o = new Jalledex.KNGUILuaBehavior();
			// Pushing leaves the new object on the Lua stack, and the 1 returned below tells Lua
			// to take exactly that one value as the call's result.
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			// ToString carries the exception type, message and stack trace, so the Lua error
			// message shows where on the C# side the failure came from.
			LuaDLL.luaL_error(l, e.ToString());
			// Zero results are reported on this path; the script sees the raised error, not a
			// return value.
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnSubmited(IntPtr l)
	{
		try
		{
			// If slot 1 does not hold a KNGUILuaBehavior, an exception is thrown here or at the
			// forwarded call and reported as a Lua error; this is what a script gets when it
			// writes obj.OnSubmited(fn) instead of obj:OnSubmited(fn), since fn then lands in slot
			// 1.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			// The handler is read before anything on the instance changes, so a wrong type in slot
			// 2 aborts the call and leaves the instance as it was.
			checkType(l, 2, out arg0);
			self.OnSubmited(arg0);
			// Registering a handler yields nothing to Lua, so the call returns zero results and a
			// script cannot chain on it.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnValueChanged(IntPtr l)
	{
		try
		{
			// Value-changed handlers go through the same self-then-handler sequence;
			// RemoveValueChanged takes the handler back off and OnValueChangedSignal is the
			// matching signal property.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			// Slot 2 must hold a Lua function for this handler just as for submit; any other value
			// is turned into a Lua error by the catch.
			checkType(l, 2, out arg0);
			self.OnValueChanged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnClicked(IntPtr l)
	{
		try
		{
			// Click handlers have two ways back out from Lua: RemoveClicked for one function and
			// ClearClicked, which takes no function at all.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			// The LuaFunction is handed over as read, and what happens to an earlier click handler
			// is decided by the C# method, not here.
			self.OnClicked(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnDoubleClicked(IntPtr l)
	{
		try
		{
			// Double-click handlers follow the same pattern and pair with RemoveDoubleClicked and
			// OnDoubleClickSignal.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			self.OnDoubleClicked(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnHovered(IntPtr l)
	{
		try
		{
			// Hover handlers are read and forwarded like the others; among the Remove bindings
			// registered in reg, none is for hover.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			self.OnHovered(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnPressed(IntPtr l)
	{
		try
		{
			// Press handlers pair with RemovePressed; ContinuousPress and ContinuousFeq are
			// separate properties on the same instance and are set through their own setters.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			self.OnPressed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnSelected(IntPtr l)
	{
		try
		{
			// Select handlers pair with RemoveSelected and OnSelectSignal, and fail the same way
			// on a bad slot 1 or slot 2.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			self.OnSelected(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnScrolled(IntPtr l)
	{
		try
		{
			// Scroll handlers are forwarded like the rest; reg registers no Remove binding for
			// scroll, only OnScrollSignal and OnScrollFuncName.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			self.OnScrolled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnDraged(IntPtr l)
	{
		try
		{
			// Drag handlers pair with RemoveDraged, which uses the same spelling as this method,
			// so a script must call both by these exact names.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			self.OnDraged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnDroped(IntPtr l)
	{
		try
		{
			// Drop handlers pair with RemoveDroped and OnDropSignal; the Lua-facing name is this
			// method's spelling.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			self.OnDroped(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnKeyEvent(IntPtr l)
	{
		try
		{
			// Key handlers are forwarded like the others, while the matching properties are
			// OnKeyFuncName and OnKeySignal.
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			self.OnKeyEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClearClicked(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// ClearClicked reads nothing past slot 1, so any extra arguments a script passes are
			// never read.
			self.ClearClicked();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveClicked(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			// The function to remove is read from slot 2 like the one given to OnClicked; how it
			// is matched against registered handlers is up to the C# method.
			checkType(l, 2, out arg0);
			self.RemoveClicked(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveDraged(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			// Removal returns zero results like registration, so a script cannot tell from the
			// call whether a handler was actually removed.
			self.RemoveDraged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveSubmited(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			// Submit handler removal takes a function in slot 2, and a non-function there raises a
			// Lua error before the instance is touched.
			self.RemoveSubmited(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveValueChanged(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			// Value-changed removal follows the same read-then-forward order as every Remove
			// callback.
			self.RemoveValueChanged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveDoubleClicked(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			self.RemoveDoubleClicked(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemovePressed(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			// Press handler removal; it does not touch ContinuousPress or ContinuousFeq.
			self.RemovePressed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveSelected(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			// Select handler removal reads slot 2 as a LuaFunction before calling into the
			// instance.
			self.RemoveSelected(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveDroped(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			// Drop handler removal; like the other Remove callbacks it returns no result.
			self.RemoveDroped(arg0);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnSubmitFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// The property value is pushed as a string result, and the 1 below makes it the single
			// value the Lua field read returns.
			pushValue(l, self.OnSubmitFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnSubmitFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			// The new name comes from slot 2; a value checkType cannot read as a string raises a
			// Lua error and the property keeps its old value.
			checkType(l, 2, out v);
			self.OnSubmitFuncName = v;
			// An assignment yields nothing to Lua, so every setter here returns zero results.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnClickFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Reading the click handler name pushes the current property value as a string.
			pushValue(l, self.OnClickFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnClickFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			// The click handler name is read as a string from slot 2 before assignment.
			checkType(l, 2, out v);
			self.OnClickFuncName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnDoubleClickFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Double-click handler names use the same string getter pattern as the other name
			// properties.
			pushValue(l, self.OnDoubleClickFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnDoubleClickFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.OnDoubleClickFuncName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnHoverFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Hover handler name getter; one value is pushed and 1 is returned.
			pushValue(l, self.OnHoverFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnHoverFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.OnHoverFuncName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnPressFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Press handler name getter, pushing the string held on the instance.
			pushValue(l, self.OnPressFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnPressFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.OnPressFuncName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnSelectFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Select handler name getter with the same push-then-return-1 sequence.
			pushValue(l, self.OnSelectFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnSelectFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.OnSelectFuncName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnScrollFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Scroll handler name getter; it pushes whatever the instance holds, including a null
			// string if that is the value.
			pushValue(l, self.OnScrollFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnScrollFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.OnScrollFuncName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnDragFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Drag handler name getter following the same pattern.
			pushValue(l, self.OnDragFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnDragFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.OnDragFuncName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnDropFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Drop handler name getter following the same pattern.
			pushValue(l, self.OnDropFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnDropFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.OnDropFuncName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnInputFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// OnInputFuncName has a name property but no matching signal property among the
			// bindings registered in reg.
			pushValue(l, self.OnInputFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnInputFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.OnInputFuncName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnKeyFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Key handler name getter; it pairs with OnKeySignal below.
			pushValue(l, self.OnKeyFuncName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnKeyFuncName(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.OnKeyFuncName = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnSubmitSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Signal getters push the KLuaSignal object held by the property, so Lua sees that
			// object, not a string or function.
			pushValue(l, self.OnSubmitSignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnSubmitSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			// Signals are typed as Jalledex.KLuaSignal through the generic checkType, so only a value
			// of that type in slot 2 is accepted; anything else raises a Lua error through the
			// catch.
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			self.OnSubmitSignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnValueChangedSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			pushValue(l, self.OnValueChangedSignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnValueChangedSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			// Unlike the string, bool and float setters, signal setters call the generic checkType
			// with KLuaSignal named explicitly, so the same type check applies to each of them.
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			// Assignment replaces the value-changed signal reference on the instance with the one
			// read from slot 2.
			self.OnValueChangedSignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnClickSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Click signal getter; one object is pushed and returned.
			pushValue(l, self.OnClickSignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnClickSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			// The click signal must be a KLuaSignal, and a wrong type aborts before assignment.
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			self.OnClickSignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnDoubleClickSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Double-click signal getter with the same one-result return.
			pushValue(l, self.OnDoubleClickSignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnDoubleClickSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			self.OnDoubleClickSignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnHoverSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Hover signal getter following the signal pattern.
			pushValue(l, self.OnHoverSignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnHoverSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			self.OnHoverSignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnPressSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Press signal getter following the signal pattern.
			pushValue(l, self.OnPressSignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnPressSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			self.OnPressSignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnSelectSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Select signal getter following the signal pattern.
			pushValue(l, self.OnSelectSignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnSelectSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			self.OnSelectSignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnScrollSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Scroll signal getter following the signal pattern.
			pushValue(l, self.OnScrollSignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnScrollSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			self.OnScrollSignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnDragSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Drag signal getter following the signal pattern.
			pushValue(l, self.OnDragSignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnDragSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			self.OnDragSignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnDropSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Drop signal getter following the signal pattern.
			pushValue(l, self.OnDropSignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnDropSignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			self.OnDropSignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnKeySignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// Key signal getter following the signal pattern.
			pushValue(l, self.OnKeySignal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnKeySignal(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			Jalledex.KLuaSignal v;
			checkType<Jalledex.KLuaSignal>(l, 2, out v);
			self.OnKeySignal = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ContinuousPress(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// The bool property is pushed as one result.
			pushValue(l, self.ContinuousPress);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ContinuousPress(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			bool v;
			// The value in slot 2 is read as a bool before assignment, and a read failure becomes
			// a Lua error.
			checkType(l, 2, out v);
			self.ContinuousPress = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ContinuousFeq(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			// The float property is pushed as one result, so Lua gets a number back.
			pushValue(l, self.ContinuousFeq);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ContinuousFeq(IntPtr l)
	{
		try
		{
			Jalledex.KNGUILuaBehavior self = (Jalledex.KNGUILuaBehavior)checkSelf(l);
			float v;
			// The property is a float, so a Lua number is held only to float precision; 0.1 set
			// here is stored as the nearest float, which differs slightly from the Lua value.
			checkType(l, 2, out v);
			self.ContinuousFeq = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Registers every binding on the Lua type table for Jalledex.KNGUILuaBehavior. Call it once per
	/// Lua state while the type tables are built, before scripts use the type.
	/// </summary>
	public static void reg(IntPtr l)
	{
		// The type table is fetched first because every addMember call below adds to the table it
		// leaves in place, and createTypeMetatable closes that sequence.
		getTypeTable(l, "Jalledex.KNGUILuaBehavior");
		// These methods are added without a name string, unlike the properties below, which give
		// their Lua name explicitly.
		addMember(l, OnSubmited);
		addMember(l, OnValueChanged);
		addMember(l, OnClicked);
		addMember(l, OnDoubleClicked);
		addMember(l, OnHovered);
		addMember(l, OnPressed);
		addMember(l, OnSelected);
		addMember(l, OnScrolled);
		addMember(l, OnDraged);
		addMember(l, OnDroped);
		addMember(l, OnKeyEvent);
		// ClearClicked goes in with the handler methods even though it reads no function argument.
		addMember(l, ClearClicked);
		addMember(l, RemoveClicked);
		addMember(l, RemoveDraged);
		addMember(l, RemoveSubmited);
		addMember(l, RemoveValueChanged);
		addMember(l, RemoveDoubleClicked);
		addMember(l, RemovePressed);
		addMember(l, RemoveSelected);
		addMember(l, RemoveDroped);
		// Each property pairs a getter and a setter under the quoted name, and that quoted name is
		// the one scripts must use.
		addMember(l, "OnSubmitFuncName", get_OnSubmitFuncName, set_OnSubmitFuncName, true);
		addMember(l, "OnClickFuncName", get_OnClickFuncName, set_OnClickFuncName, true);
		addMember(l, "OnDoubleClickFuncName", get_OnDoubleClickFuncName, set_OnDoubleClickFuncName, true);
		addMember(l, "OnHoverFuncName", get_OnHoverFuncName, set_OnHoverFuncName, true);
		addMember(l, "OnPressFuncName", get_OnPressFuncName, set_OnPressFuncName, true);
		addMember(l, "OnSelectFuncName", get_OnSelectFuncName, set_OnSelectFuncName, true);
		addMember(l, "OnScrollFuncName", get_OnScrollFuncName, set_OnScrollFuncName, true);
		addMember(l, "OnDragFuncName", get_OnDragFuncName, set_OnDragFuncName, true);
		addMember(l, "OnDropFuncName", get_OnDropFuncName, set_OnDropFuncName, true);
		addMember(l, "OnInputFuncName", get_OnInputFuncName, set_OnInputFuncName, true);
		addMember(l, "OnKeyFuncName", get_OnKeyFuncName, set_OnKeyFuncName, true);
		// The signal properties are added in the same pattern as the name properties, one getter
		// and one setter each.
		addMember(l, "OnSubmitSignal", get_OnSubmitSignal, set_OnSubmitSignal, true);
		addMember(l, "OnValueChangedSignal", get_OnValueChangedSignal, set_OnValueChangedSignal, true);
		addMember(l, "OnClickSignal", get_OnClickSignal, set_OnClickSignal, true);
		addMember(l, "OnDoubleClickSignal", get_OnDoubleClickSignal, set_OnDoubleClickSignal, true);
		addMember(l, "OnHoverSignal", get_OnHoverSignal, set_OnHoverSignal, true);
		addMember(l, "OnPressSignal", get_OnPressSignal, set_OnPressSignal, true);
		addMember(l, "OnSelectSignal", get_OnSelectSignal, set_OnSelectSignal, true);
		addMember(l, "OnScrollSignal", get_OnScrollSignal, set_OnScrollSignal, true);
		addMember(l, "OnDragSignal", get_OnDragSignal, set_OnDragSignal, true);
		addMember(l, "OnDropSignal", get_OnDropSignal, set_OnDropSignal, true);
		addMember(l, "OnKeySignal", get_OnKeySignal, set_OnKeySignal, true);
		// ContinuousPress and ContinuousFeq are the last members added before the metatable is
		// built, using the bool and float callbacks.
		addMember(l, "ContinuousPress", get_ContinuousPress, set_ContinuousPress, true);
		addMember(l, "ContinuousFeq", get_ContinuousFeq, set_ContinuousFeq, true);
		// Naming Jalledex.KLuaBehavior as the parent type lets Lua look up members it does not find
		// here on the base binding, so the base type must be registered for those lookups to
		// succeed. The constructor passed here is what runs when a script creates the type.
		createTypeMetatable(l, constructor, typeof(Jalledex.KNGUILuaBehavior), typeof(Jalledex.KLuaBehavior));
	}
}
