// Stand-in for LuaInterface's LuaObject (base of the generated bindings, with the static helpers
// they call to register members and move values across the stack) and LuaDelegation.
// Values: nil <-> null; numbers come to C# as double and checkType converts them (integers are
// truncated and wrap to the width of the type); enums are integers; Vector2/Vector3 are tables
// {x=,y=[,z=]}, Color {r=,g=,b=,a=}; byte[] a Lua string; other C# objects are userdata mapping
// back to the same object.
namespace LuaInterface
{
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using UnityEngine;

public class LuaObject
{
    // ---- registration: getTypeTable, addMember..., createTypeMetatable (see LuaState)

    /// <summary>Opens the member table of type name (e.g. "Jalledex.KTween") on the stack.</summary>
    public static void getTypeTable(IntPtr l, string name)
    {
        LuaDLL.lua_createtable(l, 0, 8);
        foreach (string k in new[] { "m", "g", "s", "sm", "sg", "ss" })
        {
            LuaDLL.lua_pushstring(l, k);
            LuaDLL.lua_createtable(l, 0, 0);
            LuaDLL.lua_rawset(l, -3);
        }
        LuaDLL.lua_pushstring(l, "name");
        LuaDLL.lua_pushstring(l, name);
        LuaDLL.lua_rawset(l, -3);
    }

    static void setMember(IntPtr l, string kind, string name, LuaCSFunction f)
    {
        if (f == null) return;
        LuaDLL.lua_pushstring(l, kind);
        LuaDLL.lua_rawget(l, -2);
        LuaDLL.lua_pushstring(l, name);
        LuaState.Get(l).PushFunction(l, f);
        LuaDLL.lua_rawset(l, -3);
        LuaDLL.lua_settop(l, -2);
    }

    static string luaName(LuaCSFunction f)
    {
        string n = f.Method.Name;
        return n.EndsWith("_s") ? n.Substring(0, n.Length - 2) : n;
    }

    /// <summary>A method named by its wrapper: "X_s" is the static X, any other name an instance method.</summary>
    public static void addMember(IntPtr l, LuaCSFunction func)
    {
        setMember(l, func.Method.Name.EndsWith("_s") ? "sm" : "m", luaName(func), func);
    }

    public static void addMember(IntPtr l, LuaCSFunction func, bool isStatic)
    {
        setMember(l, isStatic ? "sm" : "m", luaName(func), func);
    }

    /// <summary>A property; a null getter or setter makes it write-only or read-only.</summary>
    public static void addMember(IntPtr l, string name, LuaCSFunction getter, LuaCSFunction setter, bool isInstance)
    {
        setMember(l, isInstance ? "g" : "sg", name, getter);
        setMember(l, isInstance ? "s" : "ss", name, setter);
    }

    public static void createTypeMetatable(IntPtr l, LuaCSFunction ctor, Type self)
    {
        createTypeMetatable(l, ctor, self, null);
    }

    /// <summary>Places the type table at its dotted name and pops it; ctor runs when it is called.</summary>
    public static void createTypeMetatable(IntPtr l, LuaCSFunction ctor, Type self, Type parent)
    {
        LuaState.Get(l).FinishClass(l, ctor, self, parent);
    }

    // ---- reading values

    /// <summary>Any Lua value: nil null, number double, string, bool, LuaTable, LuaFunction, C# object.</summary>
    public static object checkVar(IntPtr l, int p)
    {
        switch (LuaDLL.lua_type(l, p))
        {
            case LuaDLL.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(l, p) != 0;
            case LuaDLL.LUA_TNUMBER: return LuaDLL.lua_tonumber(l, p);
            case LuaDLL.LUA_TSTRING: return LuaDLL.lua_tostring(l, p);
            case LuaDLL.LUA_TTABLE:
                LuaDLL.lua_pushvalue(l, p);
                return new LuaTable(l, LuaDLL.luaL_ref(l, LuaIndexes.LUA_REGISTRYINDEX));
            case LuaDLL.LUA_TFUNCTION:
                LuaDLL.lua_pushvalue(l, p);
                return new LuaFunction(l, LuaDLL.luaL_ref(l, LuaIndexes.LUA_REGISTRYINDEX));
            case LuaDLL.LUA_TUSERDATA: return LuaState.ToObject(l, p);
            default: return null;
        }
    }

    /// <summary>The receiver in slot 1; fails unless it is a live C# object (a call with '.' instead of ':').</summary>
    public static object checkSelf(IntPtr l)
    {
        object o = LuaState.ToObject(l, 1);
        if (o == null) throw new Exception("argument 1 is not a live object (call instance members with ':')");
        return o;
    }

    public static void checkType<T>(IntPtr l, int p, out T v)
    {
        v = (T)toType(l, p, typeof(T));
    }

    public static void checkEnum<T>(IntPtr l, int p, out T v)
    {
        if (LuaDLL.lua_type(l, p) != LuaDLL.LUA_TNUMBER) throw new Exception("argument " + p + ": number expected for " + typeof(T).Name);
        v = (T)Enum.ToObject(typeof(T), (long)LuaDLL.lua_tonumber(l, p));
    }

    static bool isNumeric(Type t)
    {
        TypeCode c = Type.GetTypeCode(t);
        return !t.IsEnum && c >= TypeCode.SByte && c <= TypeCode.Decimal;
    }

    static double field(IntPtr l, int p, string name, double dflt)
    {
        LuaDLL.lua_pushstring(l, name);
        LuaDLL.lua_rawget(l, p);
        int t = LuaDLL.lua_type(l, -1);
        double d = LuaDLL.lua_tonumber(l, -1);
        LuaDLL.lua_settop(l, -2);
        if (t == LuaDLL.LUA_TNUMBER) return d;
        if (t == LuaDLL.LUA_TNIL && !double.IsNaN(dflt)) return dflt;
        throw new Exception("field '" + name + "' must be a number");
    }

    /// <summary>The value at p converted to t; throws when it does not fit.</summary>
    internal static object toType(IntPtr l, int p, Type t)
    {
        if (p < 0 && p > LuaIndexes.LUA_REGISTRYINDEX) p = LuaDLL.lua_gettop(l) + p + 1;
        int lt = LuaDLL.lua_type(l, p);
        if (lt == LuaDLL.LUA_TTABLE)
        {
            if (t == typeof(Vector2)) return new Vector2((float)field(l, p, "x", double.NaN), (float)field(l, p, "y", double.NaN));
            if (t == typeof(Vector3)) return new Vector3((float)field(l, p, "x", double.NaN), (float)field(l, p, "y", double.NaN), (float)field(l, p, "z", 0));
            if (t == typeof(Color)) return new Color((float)field(l, p, "r", double.NaN), (float)field(l, p, "g", double.NaN), (float)field(l, p, "b", double.NaN), (float)field(l, p, "a", 1));
            object c = tableToCollection(l, p, t);
            if (c != null) return c;
        }
        else if (lt == LuaDLL.LUA_TSTRING && t == typeof(byte[]))
            return LuaDLL.lua_tobytes(l, p);
        else if (lt == LuaDLL.LUA_TNUMBER && t == typeof(string))
            return LuaDLL.lua_tostring(l, p);
        try { return convert(checkVar(l, p), t); }
        catch (Exception e) { throw new Exception("argument " + p + ": " + e.Message); }
    }

    // A Lua table as a new array, List<>, Dictionary<,> or Hashtable; null for other types.
    static object tableToCollection(IntPtr l, int p, Type t)
    {
        Type[] ga = t.IsGenericType ? t.GetGenericArguments() : null;
        if (t.IsArray || (ga != null && t.GetGenericTypeDefinition() == typeof(List<>)))
        {
            Type et = t.IsArray ? t.GetElementType() : ga[0];
            int n = (int)(ulong)LuaDLL.lua_objlen(l, p);
            IList list = t.IsArray ? (IList)Array.CreateInstance(et, n) : (IList)Activator.CreateInstance(t);
            for (int i = 0; i < n; i++)
            {
                LuaDLL.lua_rawgeti(l, p, i + 1);
                object v = toType(l, -1, et);
                LuaDLL.lua_settop(l, -2);
                if (t.IsArray) list[i] = v; else list.Add(v);
            }
            return list;
        }
        if (t == typeof(Hashtable) || (ga != null && t.GetGenericTypeDefinition() == typeof(Dictionary<,>)))
        {
            IDictionary d = (IDictionary)Activator.CreateInstance(t);
            Type kt = ga == null ? typeof(object) : ga[0], vt = ga == null ? typeof(object) : ga[1];
            LuaDLL.lua_pushnil(l);
            while (LuaDLL.lua_next(l, p) != 0)
            {
                d[toType(l, -2, kt)] = toType(l, -1, vt);
                LuaDLL.lua_settop(l, -2);
            }
            return d;
        }
        return null;
    }

    /// <summary>Converts a value read from Lua (see checkVar) to t.</summary>
    internal static object convert(object v, Type t)
    {
        if (v == null)
        {
            if (t.IsValueType && Nullable.GetUnderlyingType(t) == null) throw new Exception(t.Name + " expected, got nil");
            return null;
        }
        if (t.IsInstanceOfType(v)) return v;
        if (v is string && (isNumeric(t) || t.IsEnum))
        {
            double parsed;
            if (double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed)) v = parsed;
        }
        if (v is double)
        {
            double d = (double)v;
            if (t.IsEnum) return Enum.ToObject(t, (long)d);
            TypeCode c = Type.GetTypeCode(t);
            if (c == TypeCode.Single || c == TypeCode.Double || c == TypeCode.Decimal) return Convert.ChangeType(d, t);
            // Integers wrap to the width of the type, as a C cast of the Lua number does.
            long n = (long)d;
            switch (c)
            {
                case TypeCode.SByte: return (sbyte)n;
                case TypeCode.Byte: return (byte)n;
                case TypeCode.Int16: return (short)n;
                case TypeCode.UInt16: return (ushort)n;
                case TypeCode.Int32: return (int)n;
                case TypeCode.UInt32: return (uint)n;
                case TypeCode.Int64: return n;
                case TypeCode.UInt64: return (ulong)n;
            }
            if (t == typeof(string)) return d.ToString("G14", CultureInfo.InvariantCulture);
        }
        if (v is string && t == typeof(byte[])) return System.Text.Encoding.UTF8.GetBytes((string)v);
        if (v is LuaFunction && typeof(Delegate).IsAssignableFrom(t)) return LuaDelegation.make(t, (LuaFunction)v);
        throw new Exception(t.Name + " expected, got " + v.GetType().Name);
    }

    /// <summary>True when argc == from - 1 + types.Length and each slot fits its type: a number fits
    /// number and enum types only, a string fits string and byte[] only; nil fits class types other
    /// than string.</summary>
    public static bool matchType(IntPtr l, int argc, int from, params Type[] types)
    {
        if (argc != from - 1 + types.Length) return false;
        for (int i = 0; i < types.Length; i++)
            if (!matchType(l, from + i, types[i])) return false;
        return true;
    }

    static bool matchType(IntPtr l, int p, Type t)
    {
        if (t == typeof(object)) return true;
        switch (LuaDLL.lua_type(l, p))
        {
            case LuaDLL.LUA_TNIL: return !t.IsValueType && t != typeof(string);
            case LuaDLL.LUA_TBOOLEAN: return t == typeof(bool);
            case LuaDLL.LUA_TNUMBER: return isNumeric(t) || t.IsEnum;
            case LuaDLL.LUA_TSTRING: return t == typeof(string) || t == typeof(byte[]);
            case LuaDLL.LUA_TFUNCTION: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
            case LuaDLL.LUA_TTABLE:
                if (t == typeof(Color)) return hasField(l, p, "r");
                if (t == typeof(Vector2) || t == typeof(Vector3)) return hasField(l, p, "x");
                return t == typeof(LuaTable) || t.IsArray || t == typeof(Hashtable) || (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition() == typeof(Dictionary<,>)));
            case LuaDLL.LUA_TUSERDATA: return t.IsInstanceOfType(LuaState.ToObject(l, p));
            default: return false;
        }
    }

    static bool hasField(IntPtr l, int p, string name)
    {
        LuaDLL.lua_pushstring(l, name);
        LuaDLL.lua_rawget(l, p);
        bool has = LuaDLL.lua_type(l, -1) == LuaDLL.LUA_TNUMBER;
        LuaDLL.lua_settop(l, -2);
        return has;
    }

    // ---- pushing values

    public static void pushValue(IntPtr l, int v) { LuaDLL.lua_pushnumber(l, v); }
    public static void pushValue(IntPtr l, long v) { LuaDLL.lua_pushnumber(l, v); }
    public static void pushValue(IntPtr l, float v) { LuaDLL.lua_pushnumber(l, v); }
    public static void pushValue(IntPtr l, bool v) { LuaDLL.lua_pushboolean(l, v ? 1 : 0); }
    public static void pushValue(IntPtr l, string v) { LuaDLL.lua_pushstring(l, v); }

    /// <summary>A Unity object as userdata of its runtime type; a destroyed one as nil.</summary>
    public static void pushValue(IntPtr l, UnityEngine.Object v)
    {
        if (v == null) LuaDLL.lua_pushnil(l);
        else LuaState.Get(l).PushObject(l, v);
    }

    public static void pushValue(IntPtr l, object v)
    {
        if (v == null) { LuaDLL.lua_pushnil(l); return; }
        if (v is UnityEngine.Object) { pushValue(l, (UnityEngine.Object)v); return; }
        if (v is bool) { LuaDLL.lua_pushboolean(l, (bool)v ? 1 : 0); return; }
        if (v is string) { LuaDLL.lua_pushstring(l, (string)v); return; }
        if (v is Enum) { LuaDLL.lua_pushnumber(l, Convert.ToInt64(v)); return; }
        if (isNumeric(v.GetType()) || v is char) { LuaDLL.lua_pushnumber(l, Convert.ToDouble(v, CultureInfo.InvariantCulture)); return; }
        if (v is LuaRef) { ((LuaRef)v).push(l); return; }
        if (v is byte[]) { byte[] b = (byte[])v; LuaDLL.lua_pushlstring(l, b, (UIntPtr)(uint)b.Length); return; }
        if (v is Vector2) { Vector2 a = (Vector2)v; pushTable(l, "x", a.x, "y", a.y); return; }
        if (v is Vector3) { Vector3 a = (Vector3)v; pushTable(l, "x", a.x, "y", a.y, "z", a.z); return; }
        if (v is Color) { Color a = (Color)v; pushTable(l, "r", a.r, "g", a.g, "b", a.b, "a", a.a); return; }
        LuaState.Get(l).PushObject(l, v);
    }

    static void pushTable(IntPtr l, params object[] kv)
    {
        LuaDLL.lua_createtable(l, 0, kv.Length / 2);
        for (int i = 0; i < kv.Length; i += 2)
        {
            LuaDLL.lua_pushstring(l, (string)kv[i]);
            LuaDLL.lua_pushnumber(l, (float)kv[i + 1]);
            LuaDLL.lua_rawset(l, -3);
        }
    }

    public static void pushEnum(IntPtr l, int v) { LuaDLL.lua_pushnumber(l, v); }

    /// <summary>Pushes o as userdata (the same userdata while Lua still holds one for o).</summary>
    public static void pushObject(IntPtr l, object o)
    {
        if (o == null) LuaDLL.lua_pushnil(l);
        else LuaState.Get(l).PushObject(l, o);
    }
}

/// <summary>Builds C# delegates from Lua functions. The value in the slot may be a function or nil
/// (assign: returns 0), {"+=", f} (add: returns 1) or {"-=", f} (remove: returns 2). The add form
/// remembers its delegate so that "-=" with the same function gives back an equal one.</summary>
public class LuaDelegation
{
    static readonly Dictionary<Type, Func<LuaFunction, Delegate>> factories = new Dictionary<Type, Func<LuaFunction, Delegate>>();

    public static int checkDelegate<T>(IntPtr l, int p, out T d) where T : class
    {
        int op = 0;
        int top = LuaDLL.lua_gettop(l);
        try
        {
            if (LuaDLL.lua_type(l, p) == LuaDLL.LUA_TTABLE)
            {
                LuaDLL.lua_rawgeti(l, p, 1);
                string s = LuaDLL.lua_tostring(l, -1);
                op = s == "+=" ? 1 : s == "-=" ? 2 : -1;
                if (op < 0) throw new Exception("argument " + p + ": expected a function, nil, {\"+=\", f} or {\"-=\", f}");
                LuaDLL.lua_rawgeti(l, p, 2);
                p = -1;
            }
            int lt = LuaDLL.lua_type(l, p);
            if (lt == LuaDLL.LUA_TNIL && op == 0) { d = null; return 0; }
            if (lt != LuaDLL.LUA_TFUNCTION) throw new Exception("argument " + p + ": function expected for " + typeof(T).Name);
            LuaState s2 = LuaState.Get(l);
            var key = (typeof(T), LuaDLL.lua_topointer(l, p));
            Delegate made;
            if (op == 0 || !s2.added.TryGetValue(key, out made)) made = make(typeof(T), (LuaFunction)LuaObject.checkVar(l, p));
            if (op == 1) s2.added[key] = made;
            if (op == 2) s2.added.Remove(key);
            d = (T)(object)made;
            return op;
        }
        finally { LuaDLL.lua_settop(l, top); }
    }

    /// <summary>A delegate of type t that calls fn; its result is converted to the return type.</summary>
    internal static Delegate make(Type t, LuaFunction fn)
    {
        Func<LuaFunction, Delegate> f;
        lock (factories)
        {
            if (!factories.TryGetValue(t, out f))
            {
                MethodInfo inv = t.GetMethod("Invoke");
                List<ParameterExpression> ps = new List<ParameterExpression>();
                List<Expression> boxed = new List<Expression>();
                foreach (ParameterInfo pi in inv.GetParameters())
                {
                    ParameterExpression pe = Expression.Parameter(pi.ParameterType, pi.Name);
                    ps.Add(pe);
                    boxed.Add(Expression.Convert(pe, typeof(object)));
                }
                ParameterExpression fp = Expression.Parameter(typeof(LuaFunction), "fn");
                Expression args = Expression.NewArrayInit(typeof(object), boxed);
                Expression body = inv.ReturnType == typeof(void)
                    ? (Expression)Expression.Call(fp, typeof(LuaFunction).GetMethod("Call", new[] { typeof(object[]) }), args)
                    : Expression.Convert(Expression.Call(typeof(LuaDelegation).GetMethod("result", BindingFlags.NonPublic | BindingFlags.Static),
                        Expression.Call(fp, typeof(LuaFunction).GetMethod("CallReturn"), args), Expression.Constant(inv.ReturnType)), inv.ReturnType);
                f = Expression.Lambda<Func<LuaFunction, Delegate>>(Expression.Lambda(t, body, ps), fp).Compile();
                factories[t] = f;
            }
        }
        return f(fn);
    }

    static object result(object v, Type t)
    {
        if (v == null && t.IsValueType) return Activator.CreateInstance(t);
        return LuaObject.convert(v, t);
    }
}
}
