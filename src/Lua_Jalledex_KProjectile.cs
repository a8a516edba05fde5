/*
 * Exposes the fields of Jalledex.KProjectile to Lua as fifteen readable and writable members. Each
 * member is backed by one static getter and one static setter callback. Getters resolve the
 * instance and push one value. Setters resolve the instance, convert the Lua value at stack index
 * 2 to the field's C# type and assign it. reg attaches every getter/setter pair by name, then
 * creates the metatable with the constructor and KBehaviour as the parent type. Every callback
 * catches exceptions and reports them to Lua as errors that carry the exception text.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua binding for Jalledex.KProjectile. Every callback follows the Lua C calling convention: the
/// return value is the number of results pushed onto the Lua stack.
/// </summary>
public class Lua_Jalledex_KProjectile : LuaObject {
	/// <summary>
	/// Holds no state: every callback below is static and works only through the Lua state pointer
	/// l, so no callback uses an instance of this binding class.
	/// </summary>
	public Lua_Jalledex_KProjectile() {
	}

	/// <summary>
	/// Creates a KProjectile with its parameterless constructor and pushes it as the single result,
	/// so Lua receives the new object. reg hands this method to createTypeMetatable as the type's
	/// constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			Jalledex.KProjectile o=new Jalledex.KProjectile();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e) {
			// luaL_error raises a Lua error whose message is the exception's full ToString text,
			// including type, message and stack trace. A failed conversion or a failure in
			// checkSelf therefore reaches the Lua caller as an error instead of escaping this
			// native callback.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Every get_ method here follows this pattern. checkSelf resolves the object the call is made
	/// on, the field is pushed, and returning 1 tells Lua one result is on the stack. The cast
	/// throws InvalidCastException if the resolved object is not a KProjectile, and the catch turns
	/// that into a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_MoveTime(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.MoveTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Every set_ method here follows this pattern. The new value sits at stack index 2, after the
	/// object, and checkType converts it into a local of the field's type. The field is assigned
	/// only after that, so if checkType throws, the assignment is skipped and the field keeps its
	/// old value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_MoveTime(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			self.MoveTime=v;
			// Returns 0 because a setter pushes nothing back to Lua.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_SpeedX(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.SpeedX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_SpeedX(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			self.SpeedX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_SpeedY(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.SpeedY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_SpeedY(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			self.SpeedY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BackSpeedX(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.BackSpeedX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_BackSpeedX(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			self.BackSpeedX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BackSpeedY(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.BackSpeedY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_BackSpeedY(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			self.BackSpeedY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_attackHitType(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.attackHitType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_attackHitType(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			// attackHitType is an int, so here the Lua value is converted to int, not float as for
			// the speed, time and distance fields.
			int v;
			checkType(l, 2, out v);
			self.attackHitType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hitStateTime(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.hitStateTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hitStateTime(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			self.hitStateTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hitEffectPath(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.hitEffectPath);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hitEffectPath(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			// The Lua value at index 2 must convert to a C# string before it is stored in
			// hitEffectPath.
			string v;
			checkType(l, 2, out v);
			self.hitEffectPath=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hitBackDistance(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.hitBackDistance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hitBackDistance(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			self.hitBackDistance=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_onHitAnimationIndex(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.onHitAnimationIndex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onHitAnimationIndex(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.onHitAnimationIndex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hitCallbackModule(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.hitCallbackModule);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hitCallbackModule(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			// hitCallbackModule and senderBehavior both take a Jalledex.KLuaReferenceBehavior, so
			// Lua must pass an object convertible to that type at index 2.
			Jalledex.KLuaReferenceBehavior v;
			checkType(l, 2, out v);
			self.hitCallbackModule=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_sender(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.sender);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_sender(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			// sender is typed as GameObject, so the value at index 2 must convert to a
			// UnityEngine.GameObject.
			GameObject v;
			checkType(l, 2, out v);
			self.sender=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_senderBehavior(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.senderBehavior);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_senderBehavior(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			Jalledex.KLuaReferenceBehavior v;
			checkType(l, 2, out v);
			self.senderBehavior=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_fireOffset(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.fireOffset);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_fireOffset(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			// fireOffset is a Vector3 struct, so the assignment copies the value. Later changes to
			// v do not affect the stored field.
			Vector3 v;
			checkType(l, 2, out v);
			self.fireOffset=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hitDuration(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			pushValue(l,self.hitDuration);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hitDuration(IntPtr l) {
		try {
			Jalledex.KProjectile self = (Jalledex.KProjectile)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			self.hitDuration=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// getTypeTable opens the table under the full type name. Each addMember line attaches one
	/// field under its C# name with its getter and setter. createTypeMetatable then finishes the
	/// registration with the constructor, the runtime type and KBehaviour as the parent type.
	/// </summary>
	public static void reg(IntPtr l) {
		getTypeTable(l,"Jalledex.KProjectile");
		// The trailing true marks the member as belonging to an instance. In
		// Lua_Jalledex_KRandomSelector, the static RandomService, whose accessors never call
		// checkSelf, is registered with false instead.
		addMember(l,"MoveTime",get_MoveTime,set_MoveTime,true);
		addMember(l,"SpeedX",get_SpeedX,set_SpeedX,true);
		addMember(l,"SpeedY",get_SpeedY,set_SpeedY,true);
		addMember(l,"BackSpeedX",get_BackSpeedX,set_BackSpeedX,true);
		addMember(l,"BackSpeedY",get_BackSpeedY,set_BackSpeedY,true);
		addMember(l,"attackHitType",get_attackHitType,set_attackHitType,true);
		addMember(l,"hitStateTime",get_hitStateTime,set_hitStateTime,true);
		addMember(l,"hitEffectPath",get_hitEffectPath,set_hitEffectPath,true);
		addMember(l,"hitBackDistance",get_hitBackDistance,set_hitBackDistance,true);
		addMember(l,"onHitAnimationIndex",get_onHitAnimationIndex,set_onHitAnimationIndex,true);
		addMember(l,"hitCallbackModule",get_hitCallbackModule,set_hitCallbackModule,true);
		addMember(l,"sender",get_sender,set_sender,true);
		addMember(l,"senderBehavior",get_senderBehavior,set_senderBehavior,true);
		addMember(l,"fireOffset",get_fireOffset,set_fireOffset,true);
		addMember(l,"hitDuration",get_hitDuration,set_hitDuration,true);
		createTypeMetatable(l,constructor, typeof(Jalledex.KProjectile),typeof(Jalledex.KBehaviour));
	}
}
