/*
 * Exposes a single static call to Lua. GetAccountPlugin_s takes no arguments, pushes the returned
 * KAccoutPlugin and reports one result. Any exception becomes a Lua error carrying its text.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Jalledex.KAccountManager: scripts reach the account plugin with GetAccountPlugin.
/// </summary>
public class Lua_Jalledex_KAccountManager : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetAccountPlugin_s(IntPtr l)
    {
        try
        {
            Jalledex.KAccoutPlugin o = Jalledex.KAccountManager.GetAccountPlugin();
            pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "Jalledex.KAccountManager");
        addMember(l, GetAccountPlugin_s);
        // No constructor or parent type is given, so scripts can only reach the static call.
        createTypeMetatable(l, null, typeof(Jalledex.KAccountManager));
    }
}
