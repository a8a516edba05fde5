// Stand-in for LuaInterface's LuaTable and LuaFunction: C# handles holding a registry reference
// to a Lua table or function. Dispose releases it (twice is harmless); a handle the .NET GC
// collects undisposed is released at the next LuaSvr.tick(). Two handles of the same Lua value are
// Equals. Calls from C# into Lua are protected: a Lua error becomes an Exception.
namespace LuaInterface
{
using System;

public abstract class LuaRef : IDisposable
{
    internal readonly LuaState state;
    int mRef;
    readonly IntPtr mPtr;

    internal LuaRef(LuaState s, IntPtr l, int reference)
    {
        state = s;
        mRef = reference;
        push(l);
        mPtr = LuaDLL.lua_topointer(l, -1);
        LuaDLL.lua_settop(l, -2);
    }

    public void push(IntPtr l)
    {
        if (mRef > 0) LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, mRef);
        else LuaDLL.lua_pushnil(l);
    }

    public void Dispose()
    {
        if (mRef > 0) LuaDLL.luaL_unref(state.L, LuaIndexes.LUA_REGISTRYINDEX, mRef);
        mRef = 0;
        GC.SuppressFinalize(this);
    }

    ~LuaRef()
    {
        if (mRef > 0) state.unrefs.Enqueue(mRef);
    }

    public override bool Equals(object o)
    {
        LuaRef r = o as LuaRef;
        return r != null && r.state == state && r.mPtr == mPtr;
    }

    public override int GetHashCode() { return mPtr.GetHashCode(); }
}

public class LuaTable : LuaRef
{
    /// <summary>A new empty table.</summary>
    public LuaTable(LuaState s) : base(s, s.L, NewTable(s.L)) { }

    /// <summary>Takes ownership of a registry reference made with luaL_ref.</summary>
    public LuaTable(IntPtr l, int reference) : base(LuaState.Get(l), l, reference) { }

    static int NewTable(IntPtr l)
    {
        LuaDLL.lua_createtable(l, 0, 0);
        return LuaDLL.luaL_ref(l, LuaIndexes.LUA_REGISTRYINDEX);
    }

    public object this[string key] { get { return Get(key); } set { Set(key, value); } }

    /// <summary>Raw Lua integer keys: t[1] is the first array element.</summary>
    public object this[int key] { get { return Get(key); } set { Set(key, value); } }

    // t[k] and t[k] = v run in Lua (metamethods included) under pcall.
    object Get(object key)
    {
        IntPtr l = state.L;
        int top = LuaDLL.lua_gettop(l);
        try
        {
            LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, state.getRef);
            push(l);
            LuaObject.pushValue(l, key);
            LuaState.Call(l, 2, 1);
            return LuaObject.checkVar(l, -1);
        }
        finally { LuaDLL.lua_settop(l, top); }
    }

    void Set(object key, object value)
    {
        IntPtr l = state.L;
        int top = LuaDLL.lua_gettop(l);
        try
        {
            LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, state.setRef);
            push(l);
            LuaObject.pushValue(l, key);
            LuaObject.pushValue(l, value);
            LuaState.Call(l, 3, 0);
        }
        finally { LuaDLL.lua_settop(l, top); }
    }
}

public class LuaFunction : LuaRef
{
    internal LuaFunction(IntPtr l, int reference) : base(LuaState.Get(l), l, reference) { }

    public void Call()
    {
        Invoke(null, 0);
    }

    public void Call(params object[] args)
    {
        Invoke(args, 0);
    }

    /// <summary>The first result: nil gives null, a number a double, a table a LuaTable.</summary>
    public object CallReturn(params object[] args)
    {
        return Invoke(args, 1);
    }

    object Invoke(object[] args, int nresults)
    {
        IntPtr l = state.L;
        int top = LuaDLL.lua_gettop(l);
        int n = args == null ? 0 : args.Length;
        try
        {
            LuaDLL.lua_checkstack(l, n + 2);
            push(l);
            for (int i = 0; i < n; i++) LuaObject.pushValue(l, args[i]);
            LuaState.Call(l, n, nresults);
            return nresults > 0 ? LuaObject.checkVar(l, -1) : null;
        }
        finally { LuaDLL.lua_settop(l, top); }
    }
}
}
