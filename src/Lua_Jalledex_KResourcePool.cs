/*
 * Lets Lua scripts call the static resource-pool methods of Jalledex.KResourcePool and create
 * instances of it. Each wrapper reads its arguments from the Lua stack with checkType and calls
 * the matching static method. It pushes any result back with pushValue and returns how many values
 * it pushed. Any exception is passed to Lua as an error through luaL_error. reg adds all six
 * static wrappers to the type table and passes constructor when it builds the type metatable.
 */
using System;public class Lua_Jalledex_KResourcePool : LuaInterface.LuaObject{
public Lua_Jalledex_KResourcePool(){
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int constructor(IntPtr l){
try{
Jalledex.KResourcePool o=new Jalledex.KResourcePool();
LuaInterface.LuaObject.pushValue(l,o);
// A return value of 1 tells Lua there is one result on the stack, which is the new pool pushed
// just above.
return 1;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int GetResource_s(IntPtr l){
try{
System.String a1;
// These are static calls with no self value, so the first Lua argument, the resource name, is in
// slot 1.
checkType(l,1,out a1);
UnityEngine.Object o=Jalledex.KResourcePool.GetResource(a1);
pushValue(l,o);
return 1;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int AddResource_s(IntPtr l){
try{
System.String a1;
checkType(l,1,out a1);
UnityEngine.Object o=Jalledex.KResourcePool.AddResource(a1);
pushValue(l,o);
return 1;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int FetchGameObject_s(IntPtr l){
try{
System.String a1;
checkType(l,1,out a1);
UnityEngine.GameObject o=Jalledex.KResourcePool.FetchGameObject(a1);
pushValue(l,o);
return 1;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int ReturnGameObject_s(IntPtr l){
try{
UnityEngine.GameObject a1;
checkType(l,1,out a1);
Jalledex.KResourcePool.ReturnGameObject(a1);
// ReturnGameObject gives nothing back, so no value is pushed and the count is 0.
return 0;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int DestroyOnClear_s(IntPtr l){
try{
UnityEngine.GameObject a1;
checkType(l,1,out a1);
System.Boolean a2;
// Slot 2 must hold a boolean, and it becomes the second argument to DestroyOnClear.
checkType(l,2,out a2);
Jalledex.KResourcePool.DestroyOnClear(a1,a2);
return 0;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int Clear_s(IntPtr l){
try{
Jalledex.KResourcePool.Clear();
return 0;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
static public void reg(IntPtr l){
// getTypeTable opens the table named for the type, and each addMember adds one wrapper to it.
// createTypeMetatable then finishes the type, with constructor as the way to create instances.
getTypeTable(l,"Jalledex.KResourcePool");
addMember(l,GetResource_s);
addMember(l,AddResource_s);
addMember(l,FetchGameObject_s);
addMember(l,ReturnGameObject_s);
addMember(l,DestroyOnClear_s);
addMember(l,Clear_s);
createTypeMetatable(l,constructor, typeof(Jalledex.KResourcePool));
}
}
