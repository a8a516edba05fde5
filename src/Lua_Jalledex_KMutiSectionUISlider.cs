/// <summary>
/// SLua binding that exposes Jalledex.KMutiSectionUISlider to Lua. Every callback follows the same
/// pattern: it checks argument 1 as the instance and argument 2 as the value, then returns the
/// count of values it pushed.
/// </summary>
public class Lua_Jalledex_KMutiSectionUISlider : LuaInterface.LuaObject {
    public Lua_Jalledex_KMutiSectionUISlider() {
    }
    /// <summary>
    /// Passed to createTypeMetatable in reg rather than to addMember, this callback reads nothing
    /// from the Lua stack and always yields either one new slider or a Lua error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            // Creates the slider with new, not through AddComponent. Whether it then works as a
            // component depends on the Jalledex type itself.
            Jalledex.KMutiSectionUISlider o = new Jalledex.KMutiSectionUISlider();
            // The new slider is pushed onto the Lua stack, and returning 1 tells Lua that exactly
            // one result is waiting there.
            LuaInterface.LuaObject.pushValue(l, o);
            return 1;
        }
        catch (System.Exception e) {
            // In the Lua C API luaL_error raises an error and does not return normally, so the
            // return 0 that follows is there to satisfy the C# compiler rather than to report a
            // count.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int AddColorInt(System.IntPtr l) {
        try {
            // checkSelf takes argument 1. If it holds some other object type, the cast throws, and
            // the catch below turns that exception into a Lua error carrying its text.
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            System.Int32 a1;
            // The Int32 read from argument 2 goes straight to the instance method, with no range
            // or sign check in this binding.
            LuaInterface.LuaObject.checkType(l, 2, out a1);
            self.AddColorInt(a1);
            // Returning 0 gives the Lua caller no results, so any value AddColorInt might compute
            // is not passed back to Lua.
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int AddColor(System.IntPtr l) {
        try {
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            UnityEngine.Color a1;
            // UnityEngine.Color is a struct, so AddColor receives its own copy of the colour read
            // from argument 2.
            LuaInterface.LuaObject.checkType(l, 2, out a1);
            self.AddColor(a1);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetSectionNum(System.IntPtr l) {
        try {
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            System.Int32 a1;
            LuaInterface.LuaObject.checkType(l, 2, out a1);
            self.SetSectionNum(a1);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Colors(System.IntPtr l) {
        try {
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            // Returning 1 hands Lua the Colors value as a single result.
            LuaInterface.LuaObject.pushValue(l, self.Colors);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Colors(System.IntPtr l) {
        try {
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            System.Collections.Generic.List<UnityEngine.Color> v;
            // The whole list from argument 2 is assigned to Colors in one step, unlike AddColor,
            // which supplies one entry per call.
            LuaInterface.LuaObject.checkType<System.Collections.Generic.List<UnityEngine.Color>>(l, 2, out v);
            self.Colors = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_mSectionNum(System.IntPtr l) {
        try {
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            // Lua can read the section count here and change it in two ways: through
            // set_mSectionNum below, or through the SetSectionNum method registered in reg.
            LuaInterface.LuaObject.pushValue(l, self.mSectionNum);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_mSectionNum(System.IntPtr l) {
        try {
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            System.Int32 v;
            LuaInterface.LuaObject.checkType(l, 2, out v);
            // The Int32 from Lua is assigned as is, so a zero or negative count reaches
            // mSectionNum unchanged.
            self.mSectionNum = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_mCurSectionIndex(System.IntPtr l) {
        try {
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            // Returns 1 so the current section index arrives in Lua as one number.
            LuaInterface.LuaObject.pushValue(l, self.mCurSectionIndex);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_mCurSectionIndex(System.IntPtr l) {
        try {
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            System.Int32 v;
            LuaInterface.LuaObject.checkType(l, 2, out v);
            // No check against mSectionNum is made here; any Int32, including -1 or a value past
            // the last section, is stored directly.
            self.mCurSectionIndex = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_value(System.IntPtr l) {
        try {
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            // Pushes the slider's float value as one Lua number.
            LuaInterface.LuaObject.pushValue(l, self.value);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_value(System.IntPtr l) {
        try {
            Jalledex.KMutiSectionUISlider self = (Jalledex.KMutiSectionUISlider)LuaInterface.LuaObject.checkSelf(l);
            System.Single v;
            // value is System.Single, so the Lua number is narrowed to float; 0.1, for example, is
            // stored as the nearest float and may read back as 0.100000001.
            LuaInterface.LuaObject.checkType(l, 2, out v);
            self.value = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Builds the Lua type table for "Jalledex.KMutiSectionUISlider". The member names given here are
    /// the names Lua scripts must use.
    /// </summary>
    public static void reg(System.IntPtr l) {
        // This call sets up the type table that the following addMember calls fill, so it has to
        // come before them.
        LuaInterface.LuaObject.getTypeTable(l, "Jalledex.KMutiSectionUISlider");
        // These three methods are added without an explicit name string, unlike the property pairs
        // further down.
        LuaInterface.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.AddColorInt));
        LuaInterface.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.AddColor));
        LuaInterface.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.SetSectionNum));
        // Each property pair binds one quoted Lua name to a get_ callback returning 1 and a set_
        // callback returning 0. Both read the instance from argument 1, and the setter also reads
        // argument 2.
        LuaInterface.LuaObject.addMember(l, "Colors", new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.get_Colors), new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.set_Colors), true);
        LuaInterface.LuaObject.addMember(l, "mSectionNum", new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.get_mSectionNum), new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.set_mSectionNum), true);
        LuaInterface.LuaObject.addMember(l, "mCurSectionIndex", new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.get_mCurSectionIndex), new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.set_mCurSectionIndex), true);
        LuaInterface.LuaObject.addMember(l, "value", new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.get_value), new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.set_value), true);
        // This call comes last. It attaches the constructor callback and gives UISlider as the
        // base type alongside Jalledex.KMutiSectionUISlider, after every member above has been
        // added.
        LuaInterface.LuaObject.createTypeMetatable(l, new LuaInterface.LuaCSFunction(Lua_Jalledex_KMutiSectionUISlider.constructor), typeof(Jalledex.KMutiSectionUISlider), typeof(UISlider));
    }
}
