/*
 * Binds the KArchive class to Lua, with a constructor so scripts can create archives. Get and Set
 * each map one Lua name onto two C# overloads and choose between them only by how many values are
 * on the stack. NewTable returns a Hashtable that can then be passed as the first argument of
 * those Hashtable overloads. Load and Save each take a string and push a string back.
 */
using System;
using Jalledex;
using LuaInterface;

public class Lua_Jalledex_KArchive : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try{
			KArchive o=new KArchive();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Get(IntPtr l) {
		try{
			// The count includes self. archive:Get("k") gives 2 and picks Get(string), while
			// archive:Get(t, "k") gives 3 and picks Get(Hashtable, string). Argument types are not
			// compared, so any call with three values takes the Hashtable branch.
			int count = LuaDLL.lua_gettop(l);

			if(count==2){
				KArchive self=(KArchive)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Object ret=self.Get(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(count==3){
				KArchive self=(KArchive)checkSelf(l);
				System.Collections.Hashtable a1;
				checkType(l,2,out a1);
				System.String a2;
				checkType(l,3,out a2);
				System.Object ret=self.Get(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else{
				LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int NewTable(IntPtr l) {
		try{
			KArchive self=(KArchive)checkSelf(l);
			System.Collections.Hashtable ret=self.NewTable();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Set(IntPtr l) {
		try{
			// Same scheme with one more value. archive:Set("k", v) gives 3, archive:Set(t, "k", v)
			// gives 4, and any other count raises the no-match error.
			int count = LuaDLL.lua_gettop(l);

			if(count==3){
				KArchive self=(KArchive)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Object a2;
				// The value slot is read as System.Object rather than a fixed type.
				checkType<System.Object>(l,3,out a2);
				self.Set(a1,a2);
				return 0;
			}
			else if(count==4){
				KArchive self=(KArchive)checkSelf(l);
				System.Collections.Hashtable a1;
				checkType(l,2,out a1);
				System.String a2;
				checkType(l,3,out a2);
				System.Object a3;
				checkType<System.Object>(l,4,out a3);
				self.Set(a1,a2,a3);
				return 0;
			}
			else{
				LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Load(IntPtr l) {
		try{
			KArchive self=(KArchive)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String ret=self.Load(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Save(IntPtr l) {
		try{
			KArchive self=(KArchive)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String ret=self.Save(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"Jalledex.KArchive");
		addMember(l,Get);
		addMember(l,NewTable);
		addMember(l,Set);
		addMember(l,Load);
		addMember(l,Save);
		// Passing constructor here, unlike the other two bindings, is what makes KArchive
		// creatable from Lua.
		createTypeMetatable(l,constructor, typeof(KArchive));
	}
}
