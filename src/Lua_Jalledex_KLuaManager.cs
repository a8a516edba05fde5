/*
 * Makes KLuaManager callable from Lua through static callbacks that receive a raw Lua state
 * pointer. Each callback takes the instance from stack slot 1 with checkSelf and reads its other
 * arguments by position from slot 2 onward with checkType. It then calls the matching KLuaManager
 * member, pushes any result, and returns how many values it pushed. Any exception becomes a Lua
 * error through luaL_error, so C# failures show up in the calling script. reg has to run against a
 * state before scripts can reach these callbacks, because it builds the type table and its
 * metatable.
 */
using System;
using LuaInterface;
using Jalledex;

/// <summary>
/// Holds no state of its own. Every binding is static and works only on the Lua stack passed to it.
/// </summary>
public class Lua_Jalledex_KLuaManager : LuaObject
{
	public Lua_Jalledex_KLuaManager()
		: base()
	{ }

	/// <summary>
	/// The attribute lets Mono and IL2CPP turn this static method into a native function pointer
	/// that Lua can call. Every binding in this class carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			// Each Lua-side construction creates a new KLuaManager rather than reusing an existing
			// one.
			KLuaManager o = new KLuaManager();
			LuaObject.pushValue(l, o);
			// Returning 1 tells Lua that exactly one value, the new object, is on top of the stack
			// as the call's result.
			return 1;
		}
		catch (Exception e)
		{
			// The full exception text, including its type and stack trace, becomes the Lua error
			// message.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadSource(IntPtr l)
	{
		try
		{
			// With colon syntax, as in m:LoadSource(p), the instance sits in slot 1, so its string
			// argument starts at slot 2.
			KLuaManager self = (KLuaManager)checkSelf(l);
			string path;
			checkType(l, 2, out path);
			var ret = self.LoadSource(path);
			// The loader's return value goes back to Lua as this call's single result.
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetLua(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			LuaState ret = self.GetLua();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetGlobalTable(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			LuaTable ret = self.GetGlobalTable();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CreateTable(IntPtr l)
	{
		try
		{
			// The count includes the instance itself, so m:CreateTable() gives 1 and
			// m:CreateTable("name") gives 2.
			int argc = LuaDLL.lua_gettop(l);

			if (argc == 1)
			{
				KLuaManager self = (KLuaManager)checkSelf(l);
				var ret = self.CreateTable();
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2)
			{
				KLuaManager self = (KLuaManager)checkSelf(l);
				System.String tableName;
				checkType(l, 2, out tableName);
				// This picks the named overload of CreateTable. The branch above calls the
				// overload with no arguments.
				var ret = self.CreateTable(tableName);
				pushValue(l, ret);
				return 1;
			}
			else
			{
				// Any other count is rejected, so m:CreateTable("a", "b") gives argc 3 and lands
				// here.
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
	public static int LoadPackage(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			self.LoadPackage();
			// Returning 0 leaves nothing on the stack, so the Lua call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Initialize(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			self.Initialize();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Final(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			self.Final();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UnloadPackage(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			self.UnloadPackage();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadWidthEnv(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			string fileName;
			checkType(l, 2, out fileName);
			LuaTable env;
			// The environment table is the third stack value, after the instance and the file
			// name.
			checkType(l, 3, out env);
			self.LoadWidthEnv(fileName, env);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadAbs(IntPtr l)
	{
		try
		{
			// The three arguments are read from slots 2, 3 and 4 in order, so all of them must be
			// passed from Lua.
			KLuaManager self = (KLuaManager)checkSelf(l);
			string path;
			checkType(l, 2, out path);
			string ext;
			checkType(l, 3, out ext);
			System.Boolean force;
			checkType(l, 4, out force);
			self.LoadAbs(path, ext, force);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Load(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			string fileName;
			checkType(l, 2, out fileName);
			System.Boolean force;
			checkType(l, 3, out force);
			// Unlike LoadWidthEnv and LoadAbs, Load returns a value, and that value is pushed back
			// to the script.
			var ret = self.Load(fileName, force);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int _GetFunction(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			string funcName;
			checkType(l, 2, out funcName);
			// The function is looked up by the name in slot 2, and whatever comes back is pushed
			// unchanged.
			var ret = self._GetFunction(funcName);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFunc(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			string funcName;
			checkType(l, 2, out funcName);
			// The KLuaFunc result is pushed as a single value.
			KLuaFunc ret = self.GetFunc(funcName);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GC(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			self.GC();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMemoryInfo(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			// The memory info is pushed back as one value.
			var ret = self.GetMemoryInfo();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int lua_setuserdata_metatable(IntPtr l)
	{
		try
		{
			// Takes no arguments beyond the instance.
			KLuaManager self = (KLuaManager)checkSelf(l);
			self.lua_setuserdata_metatable();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetMetaTable(IntPtr l)
	{
		try
		{
			// Reads the target table from slot 2 and its metatable from slot 3.
			KLuaManager self = (KLuaManager)checkSelf(l);
			LuaTable t;
			checkType(l, 2, out t);
			LuaTable metaTable;
			// Argument order is the table first and its metatable second, as in Lua's
			// setmetatable(t, metaTable).
			checkType(l, 3, out metaTable);
			self.SetMetaTable(t, metaTable);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTableDict(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			LuaTable table;
			checkType(l, 2, out table);
			// The dictionary built from the table is pushed back to Lua through pushValue.
			var ret = self.GetTableDict(table);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTableStrDict(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			LuaTable table;
			checkType(l, 2, out table);
			var ret = self.GetTableStrDict(table);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTableList(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			LuaTable table;
			checkType(l, 2, out table);
			// The list result is pushed back the same way as the two dictionary variants above.
			var ret = self.GetTableList(table);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadBytes(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			byte[] bytes;
			// The byte array, chunk name and wrapping environment are read from slots 2, 3 and 4
			// in that order.
			checkType(l, 2, out bytes);
			string rawFileName;
			checkType(l, 3, out rawFileName);
			LuaTable wrapEnv;
			checkType(l, 4, out wrapEnv);
			self.LoadBytes(bytes, rawFileName, wrapEnv);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LuaLoader_s(IntPtr l)
	{
		try
		{
			string fileName;
			// There is no instance here because LuaLoader is static, so the file name is read from
			// slot 1.
			checkType(l, 1, out fileName);
			var ret = KLuaManager.LuaLoader(fileName);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OnLuaException(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			// Pushes the callback currently stored on the instance.
			pushValue(l, self.OnLuaException);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_OnLuaException(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			LuaFunction v;
			// On property assignment the new value is in slot 2, after the instance in slot 1.
			checkType(l, 2, out v);
			self.OnLuaException = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LuaScheduleUpdate(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			pushValue(l, self.LuaScheduleUpdate);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LuaScheduleUpdate(IntPtr l)
	{
		try
		{
			KLuaManager self = (KLuaManager)checkSelf(l);
			LuaFunction v;
			checkType(l, 2, out v);
			// The script replaces the stored update callback with the function it supplies.
			self.LuaScheduleUpdate = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Registers every binding on the type table named "Jalledex.KLuaManager"; that name is how Lua
	/// scripts reach this type.
	/// </summary>
	public static void reg(IntPtr l)
	{
		// Opens the type table that every addMember call below fills in. It must come first.
		LuaObject.getTypeTable(l, "Jalledex.KLuaManager");
		LuaObject.addMember(l, LoadSource);
		LuaObject.addMember(l, GetLua);
		LuaObject.addMember(l, GetGlobalTable);
		LuaObject.addMember(l, CreateTable);
		LuaObject.addMember(l, LoadPackage);
		LuaObject.addMember(l, Initialize);
		LuaObject.addMember(l, Final);
		LuaObject.addMember(l, UnloadPackage);
		LuaObject.addMember(l, LoadWidthEnv);
		LuaObject.addMember(l, LoadAbs);
		LuaObject.addMember(l, Load);
		LuaObject.addMember(l, _GetFunction);
		LuaObject.addMember(l, GetFunc);
		LuaObject.addMember(l, GC);
		LuaObject.addMember(l, GetMemoryInfo);
		LuaObject.addMember(l, lua_setuserdata_metatable);
		LuaObject.addMember(l, SetMetaTable);
		LuaObject.addMember(l, GetTableDict);
		LuaObject.addMember(l, GetTableStrDict);
		LuaObject.addMember(l, GetTableList);
		LuaObject.addMember(l, LoadBytes);
		// Registered without the trailing true flag that AtLuaPanic and both properties below
		// pass.
		LuaObject.addMember(l, LuaLoader_s);
		// AtLuaPanic is added straight from KLuaManager, with no wrapper from this class.
		LuaObject.addMember(l, KLuaManager.AtLuaPanic, true);
		// The property is registered by name with its getter and setter pair, so reading and
		// assigning it in Lua run the two callbacks above.
		LuaObject.addMember(l, "OnLuaException", get_OnLuaException, set_OnLuaException, true);
		LuaObject.addMember(l, "LuaScheduleUpdate", get_LuaScheduleUpdate, set_LuaScheduleUpdate, true);
        // Runs last so that it closes the type with its constructor. It also names
        // KSingleton<KLuaManager> alongside KLuaManager.
        LuaObject.createTypeMetatable(l, constructor, typeof(KLuaManager), typeof(KSingleton<KLuaManager>));
	}
}
