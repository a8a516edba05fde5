/*
 * Lets Lua call two static methods of Jalledex.KSceneLoader and read or replace its SortLayerValue
 * array. The wrappers follow the usual pattern: checkType reads the arguments by stack slot,
 * pushValue returns the results, and any exception becomes a Lua error.
 */
using System;public class Lua_Jalledex_KSceneLoader : LuaInterface.LuaObject{
public Lua_Jalledex_KSceneLoader(){
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int CreateSceneObject_s(IntPtr l){
try{
LuaInterface.LuaTable a1;
checkType(l,1,out a1);
UnityEngine.GameObject o=Jalledex.KSceneLoader.CreateSceneObject(a1);
pushValue(l,o);
return 1;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int LoadScene_s(IntPtr l){
try{
System.String a1;
checkType(l,1,out a1);
LuaInterface.LuaTable a2;
checkType(l,2,out a2);
System.Int32 a3;
checkType(l,3,out a3);
// The arguments are a string, a Lua table and an Int32, in slots 1 to 3. LoadScene returns
// nothing, so no result is pushed.
Jalledex.KSceneLoader.LoadScene(a1,a2,a3);
return 0;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int get_SortLayerValue(IntPtr l){
try{
pushValue(l,Jalledex.KSceneLoader.SortLayerValue);
return 1;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
static public int set_SortLayerValue(IntPtr l){
try{
System.Int32[] v;
// The setter reads the new value from slot 2 and replaces the whole Int32 array.
checkType(l,2,out v);
Jalledex.KSceneLoader.SortLayerValue=v;
return 0;
}
catch(Exception e){
LuaInterface.LuaDLL.luaL_error(l, e.ToString());
return 0;
}
}
static public void reg(IntPtr l){
getTypeTable(l,"Jalledex.KSceneLoader");
addMember(l,CreateSceneObject_s);
addMember(l,LoadScene_s);
addMember(l,"SortLayerValue",get_SortLayerValue,set_SortLayerValue,false);
// null is passed where the KResourcePool binding passes its constructor wrapper. This binding
// defines no constructor wrapper.
createTypeMetatable(l,null, typeof(Jalledex.KSceneLoader));
}
}
