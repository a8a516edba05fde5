/*
 * Exposes KSequenceSelector to Lua. reg builds the type table and adds a read-only CompositeType
 * property. It then installs constructor, so calling the type from a script builds a selector from
 * a name string.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for Jalledex.KSequenceSelector, registered under its full type name with Jalledex.KComposite
/// as its base so inherited members resolve through the parent table.
/// </summary>
public class Lua_Jalledex_KSequenceSelector : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            string name;
            // The name comes from stack slot 2, because slot 1 is not read as an argument.
            checkType(l, 2, out name);
            Jalledex.KSequenceSelector selector = new Jalledex.KSequenceSelector(name);
            pushValue(l, selector);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_CompositeType(IntPtr l)
    {
        try
        {
            Jalledex.KSequenceSelector self = (Jalledex.KSequenceSelector)checkSelf(l);
            // The enum is pushed as its integer value, so scripts compare CompositeType against
            // numbers, not names.
            pushEnum(l, (int)self.CompositeType);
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
        getTypeTable(l, "Jalledex.KSequenceSelector");
        // Passing null as the setter lets scripts read CompositeType but gives them no way to
        // assign it.
        addMember(l, "CompositeType", get_CompositeType, null, true);
        createTypeMetatable(l, constructor, typeof(Jalledex.KSequenceSelector), typeof(Jalledex.KComposite));
    }
}
