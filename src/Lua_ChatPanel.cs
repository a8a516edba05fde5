/// <summary>
/// Exposes ChatPanel to Lua scripts as a set of static callbacks that native Lua code can call.
/// Each callback takes the raw Lua state, reads the ChatPanel receiver from stack slot 1 with
/// checkSelf, reads any further arguments from slot 2 upward, calls the matching instance member,
/// and pushes at most one result. Every callback wraps its work in the same try/catch, which turns
/// a managed exception into a Lua error instead of letting it cross the native boundary. reg ties
/// the callbacks together: it fills the "ChatPanel" type table with methods and get/set property
/// pairs, then builds the metatable with UnityEngine.MonoBehaviour given as the base type.
/// </summary>
public class Lua_ChatPanel : LuaInterface.LuaObject {
    /// <summary>
    /// Holds no state, because every binding is static and gets everything it needs through the Lua
    /// state pointer passed on each call.
    /// </summary>
    public Lua_ChatPanel() {
    }
    /// <summary>
    /// The attribute marks the method as a LuaCSFunction callback, so native Lua can invoke it
    /// through a delegate, which ahead-of-time compiled builds require.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Init(System.IntPtr l) {
        // The same guard appears in every binding, so that any exception from reading the stack or
        // from ChatPanel itself becomes a Lua error rather than escaping into native code.
        try {
            // Slot 1 holds the receiver, so Lua code must call this with colon syntax or pass the
            // panel explicitly as the first argument.
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            self.Init();
            // The return value is the number of results left on the Lua stack, and a void method
            // leaves none.
            return 0;
        }
        catch(System.Exception e) {
            // Passes the full exception text, stack trace included, to Lua as the error message.
            // The return below reports zero results if control comes back here.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int OnKeyUpArrow(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            self.OnKeyUpArrow();
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int OnKeyDownArrow(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            self.OnKeyDownArrow();
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Clear(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            self.Clear();
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int AddLeftMessages(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            string arg0;
            LuaInterface.LuaObject.checkType(l, 2, out arg0);
            string arg1;
            LuaInterface.LuaObject.checkType(l, 3, out arg1);
            bool arg2;
            LuaInterface.LuaObject.checkType(l, 4, out arg2);
            byte[] arg3;
            // The byte array uses the generic checkType overload with the type written out, unlike
            // the string and bool reads around it.
            LuaInterface.LuaObject.checkType<byte[]>(l, 5, out arg3);
            bool arg4;
            LuaInterface.LuaObject.checkType(l, 6, out arg4);
            bool arg5;
            LuaInterface.LuaObject.checkType(l, 7, out arg5);
            // The panel is touched only after all six reads have run, so a read that throws skips
            // this call and leaves the panel unchanged.
            self.AddLeftMessages(arg0, arg1, arg2, arg3, arg4, arg5);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int AddRightMessage(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            string arg0;
            LuaInterface.LuaObject.checkType(l, 2, out arg0);
            string arg1;
            LuaInterface.LuaObject.checkType(l, 3, out arg1);
            bool arg2;
            LuaInterface.LuaObject.checkType(l, 4, out arg2);
            byte[] arg3;
            LuaInterface.LuaObject.checkType<byte[]>(l, 5, out arg3);
            bool arg4;
            LuaInterface.LuaObject.checkType(l, 6, out arg4);
            bool arg5;
            LuaInterface.LuaObject.checkType(l, 7, out arg5);
            self.AddRightMessage(arg0, arg1, arg2, arg3, arg4, arg5);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int AddHistorys(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            string arg0;
            LuaInterface.LuaObject.checkType(l, 2, out arg0);
            self.AddHistorys(arg0);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetHistoryUp(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            string o = self.GetHistoryUp();
            LuaInterface.LuaObject.pushValue(l, o);
            // Returning 1 tells Lua that the value pushed just above is this call's result.
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetHistoryDown(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            string o = self.GetHistoryDown();
            LuaInterface.LuaObject.pushValue(l, o);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int RepositionGrid(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            self.RepositionGrid();
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ChatCell(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            LuaInterface.LuaObject.pushValue(l, self.ChatCell);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ChatCell(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            UnityEngine.GameObject v;
            // The new value must be read as a UnityEngine.GameObject to be stored in ChatCell.
            LuaInterface.LuaObject.checkType<UnityEngine.GameObject>(l, 2, out v);
            self.ChatCell = v;
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_scrollBar(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            LuaInterface.LuaObject.pushValue(l, self.scrollBar);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_scrollBar(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            UIScrollBar v;
            // The value in slot 2 is read as a UIScrollBar.
            LuaInterface.LuaObject.checkType<UIScrollBar>(l, 2, out v);
            self.scrollBar = v;
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_input(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            LuaInterface.LuaObject.pushValue(l, self.input);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_input(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            UIInput v;
            // The value in slot 2 is read as a UIInput.
            LuaInterface.LuaObject.checkType<UIInput>(l, 2, out v);
            self.input = v;
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_scrollPanel(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            LuaInterface.LuaObject.pushValue(l, self.scrollPanel);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_scrollPanel(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            UIPanel v;
            // The value in slot 2 is read as a UIPanel.
            LuaInterface.LuaObject.checkType<UIPanel>(l, 2, out v);
            self.scrollPanel = v;
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_MaxCount(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            LuaInterface.LuaObject.pushValue(l, self.MaxCount);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_MaxCount(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            int v;
            // The number is read as an int and assigned as it is, since this binding does no range
            // checking of its own.
            LuaInterface.LuaObject.checkType(l, 2, out v);
            self.MaxCount = v;
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_autoScrollEnd(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            LuaInterface.LuaObject.pushValue(l, self.autoScrollEnd);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_autoScrollEnd(System.IntPtr l) {
        try {
            ChatPanel self = (ChatPanel)LuaInterface.LuaObject.checkSelf(l);
            bool v;
            // Slot 2 is read as a bool before the assignment below.
            LuaInterface.LuaObject.checkType(l, 2, out v);
            self.autoScrollEnd = v;
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Registers every binding above under the Lua type name "ChatPanel", and must run before Lua
    /// code can use these members on a panel.
    /// </summary>
    public static void reg(System.IntPtr l) {
        // Opens the "ChatPanel" type table, which the addMember calls below then fill.
        LuaInterface.LuaObject.getTypeTable(l, "ChatPanel");
        // The method overload takes no name string, unlike the property calls further down, which
        // name each member explicitly.
        LuaInterface.LuaObject.addMember(l, Init);
        LuaInterface.LuaObject.addMember(l, OnKeyUpArrow);
        LuaInterface.LuaObject.addMember(l, OnKeyDownArrow);
        LuaInterface.LuaObject.addMember(l, Clear);
        LuaInterface.LuaObject.addMember(l, AddLeftMessages);
        LuaInterface.LuaObject.addMember(l, AddRightMessage);
        LuaInterface.LuaObject.addMember(l, AddHistorys);
        LuaInterface.LuaObject.addMember(l, GetHistoryUp);
        LuaInterface.LuaObject.addMember(l, GetHistoryDown);
        LuaInterface.LuaObject.addMember(l, RepositionGrid);
        // Each property is added as a name with a getter and setter pair, so reading the field in
        // Lua calls the get_ callback and assigning to it calls the set_ callback.
        LuaInterface.LuaObject.addMember(l, "ChatCell", get_ChatCell, set_ChatCell, true);
        LuaInterface.LuaObject.addMember(l, "scrollBar", get_scrollBar, set_scrollBar, true);
        LuaInterface.LuaObject.addMember(l, "input", get_input, set_input, true);
        LuaInterface.LuaObject.addMember(l, "scrollPanel", get_scrollPanel, set_scrollPanel, true);
        LuaInterface.LuaObject.addMember(l, "MaxCount", get_MaxCount, set_MaxCount, true);
        LuaInterface.LuaObject.addMember(l, "autoScrollEnd", get_autoScrollEnd, set_autoScrollEnd, true);
        // Runs after every member has been added, building the metatable for typeof(ChatPanel)
        // with UnityEngine.MonoBehaviour given as the base type.
        LuaInterface.LuaObject.createTypeMetatable(l, null, typeof(ChatPanel), typeof(UnityEngine.MonoBehaviour));
    }
}
