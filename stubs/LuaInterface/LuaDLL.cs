// Stand-in for the LuaInterface C API facade (LuaDLL and its small types): P/Invoke over Debian's
// real Lua 5.1 library (liblua5.1.so.0), with the Lua 5.1 macros the code uses written in C#.
// luaL_error does not longjmp (that would unwind .NET frames): it records the message, and the
// function LuaState registered with Lua raises it on the Lua side once the C# frames have returned.
namespace LuaInterface
{
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate int LuaCSFunction(IntPtr l);

/// <summary>Marks methods native code calls through a function pointer; a marker on .NET.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}

public enum LuaGCOptions
{
    LUA_GCSTOP = 0, LUA_GCRESTART = 1, LUA_GCCOLLECT = 2, LUA_GCCOUNT = 3, LUA_GCCOUNTB = 4, LUA_GCSTEP = 5,
}

public static class LuaIndexes
{
    public const int LUA_REGISTRYINDEX = -10000;
    public const int LUA_GLOBALSINDEX = -10002;
}

public static class LuaDLL
{
    const string DLL = "liblua5.1.so.0";
    public const int LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3,
        LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7, LUA_TTHREAD = 8;
    public const int LUA_MULTRET = -1;

    // Delegates handed to native code stay referenced for the life of the process.
    static readonly List<LuaCSFunction> keep = new List<LuaCSFunction>();

    [ThreadStatic] internal static string pendingError;

    /// <summary>Records the message; it becomes a Lua error when the registered C# function returns.</summary>
    public static int luaL_error(IntPtr l, string message)
    {
        pendingError = message ?? "";
        return 0;
    }

    public static IntPtr lua_atpanic(IntPtr l, LuaCSFunction panicf)
    {
        lock (keep) keep.Add(panicf);
        return lua_atpanic_(l, panicf);
    }

    public static int luaL_loadbuffer(IntPtr l, byte[] buff, int size, string name)
    {
        return luaL_loadbuffer_(l, buff, (UIntPtr)(uint)size, name);
    }

    public static void lua_pop(IntPtr l, int n) { lua_settop(l, -n - 1); }
    public static bool lua_isnil(IntPtr l, int i) { return lua_type(l, i) == LUA_TNIL; }
    public static bool lua_istable(IntPtr l, int i) { return lua_type(l, i) == LUA_TTABLE; }
    public static int lua_upvalueindex(int i) { return LuaIndexes.LUA_GLOBALSINDEX - i; }

    public static void lua_pushstring(IntPtr l, string s)
    {
        if (s == null) { lua_pushnil(l); return; }
        byte[] b = Encoding.UTF8.GetBytes(s);
        lua_pushlstring(l, b, (UIntPtr)(uint)b.Length);
    }

    /// <summary>The raw bytes of a string (or number) at index i, without converting the value in place.</summary>
    public static byte[] lua_tobytes(IntPtr l, int i)
    {
        int t = lua_type(l, i);
        if (t != LUA_TSTRING && t != LUA_TNUMBER) return null;
        lua_pushvalue(l, i);
        UIntPtr len;
        IntPtr p = lua_tolstring(l, -1, out len);
        byte[] b = new byte[(int)len];
        Marshal.Copy(p, b, 0, b.Length);
        lua_settop(l, -2);
        return b;
    }

    public static string lua_tostring(IntPtr l, int i)
    {
        byte[] b = lua_tobytes(l, i);
        return b == null ? null : Encoding.UTF8.GetString(b);
    }

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr luaL_newstate();
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_openlibs(IntPtr l);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_atpanic")] static extern IntPtr lua_atpanic_(IntPtr l, LuaCSFunction f);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "luaL_loadbuffer")]
    static extern int luaL_loadbuffer_(IntPtr l, byte[] buff, UIntPtr size, [MarshalAs(UnmanagedType.LPUTF8Str)] string name);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_ref(IntPtr l, int t);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_unref(IntPtr l, int t, int r);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettop(IntPtr l);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_settop(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushvalue(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_insert(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_checkstack(IntPtr l, int n);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_type(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_isnumber(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_isuserdata(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern double lua_tonumber(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_toboolean(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tolstring(IntPtr l, int i, out UIntPtr len);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern UIntPtr lua_objlen(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_touserdata(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_topointer(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnil(IntPtr l);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnumber(IntPtr l, double n);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushboolean(IntPtr l, int b);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushlstring(IntPtr l, byte[] s, UIntPtr len);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushcclosure(IntPtr l, LuaCSFunction f, int n);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_createtable(IntPtr l, int narr, int nrec);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_newuserdata(IntPtr l, UIntPtr size);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawget(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawgeti(IntPtr l, int i, int n);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawset(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_getmetatable(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_setmetatable(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_setfenv(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_next(IntPtr l, int i);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_pcall(IntPtr l, int nargs, int nresults, int errfunc);
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gc(IntPtr l, LuaGCOptions what, int data);
}
}
