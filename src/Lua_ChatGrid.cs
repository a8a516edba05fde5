/*
 * Exposes ChatGrid to Lua scripts: each static method here is a LuaCSFunction that reads its
 * arguments from the Lua stack, calls or assigns the matching ChatGrid member, and returns how
 * many values it pushed back. Instance members take the ChatGrid from stack slot 1 through
 * checkSelf, and assigned values come from slot 2. reg must run once per Lua state to open the
 * "ChatGrid" type table, add every binding to it, and then build its metatable with
 * UIWidgetContainer as the parent type. Every binding catches managed exceptions and turns them
 * into Lua errors.
 */
using System;
using LuaInterface;
using UnityEngine;

public class Lua_ChatGrid : LuaObject
{
	public Lua_ChatGrid()
	{
	}

	/// <summary>
	/// Runs when Lua creates a ChatGrid. It pushes the new object and returns 1, which tells Lua
	/// that one result sits on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			ChatGrid o = new ChatGrid();
			LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			// The exception text becomes a Lua error, so the failure reaches the Lua caller
			// instead of leaving the native callback as a managed exception. The 0 means no
			// results were pushed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The cast throws if slot 1 holds some other type, and that lands in the catch as a Lua error.
	/// Nothing is pushed, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Reposition(IntPtr l)
	{
		try
		{
			ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
			chatGrid.Reposition();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// A static binding, so no self is read. Both Transforms come from slots 1 and 2, and the int
	/// that SortByName gives is pushed as the single result, for example a comparer value for
	/// Lua-side sorting.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SortByName_s(IntPtr l)
	{
		try
		{
			Transform left;
			LuaObject.checkType<Transform>(l, 1, out left);
			Transform right;
			LuaObject.checkType<Transform>(l, 2, out right);
			int d = ChatGrid.SortByName(left, right);
			LuaObject.pushValue(l, d);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The enum is pushed as its int value, so Lua sees a number. set_arrangement turns that number
	/// back into ChatGrid.Arrangement through checkEnum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_arrangement(IntPtr l)
	{
		try
		{
			ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
			LuaObject.pushEnum(l, (int)chatGrid.arrangement);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_arrangement(IntPtr l)
	{
		try
		{
			ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
			ChatGrid.Arrangement arrangement;
			// Slot 2 holds the assigned value, because slot 1 is the object being written to.
			LuaObject.checkEnum<ChatGrid.Arrangement>(l, 2, out arrangement);
			chatGrid.arrangement = arrangement;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// PADDING is static, so checkSelf is not called. The value is shared by every ChatGrid, and
	/// writing it from Lua changes it for all of them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_PADDING(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, ChatGrid.PADDING);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_PADDING(IntPtr l)
	{
		try
		{
			int padding;
			// Slot 2 is read here as well, since slot 1 holds the type table that receives the
			// assignment.
			LuaObject.checkType(l, 2, out padding);
			ChatGrid.PADDING = padding;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_maxPerLine(IntPtr l)
	{
		try
		{
			ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatGrid.maxPerLine);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_maxPerLine(IntPtr l)
	{
		try
		{
			ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
			int maxPerLine;
			LuaObject.checkType(l, 2, out maxPerLine);
			chatGrid.maxPerLine = maxPerLine;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_animateSmoothly(IntPtr l)
    {
        try
        {
            ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, chatGrid.animateSmoothly);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_animateSmoothly(IntPtr l)
    {
        try
        {
            ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
            bool animateSmoothly;
            LuaObject.checkType(l, 2, out animateSmoothly);
            chatGrid.animateSmoothly = animateSmoothly;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_sorted(IntPtr l)
    {
        try
        {
            ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, chatGrid.sorted);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_sorted(IntPtr l)
    {
        try
        {
            ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
            bool sorted;
            LuaObject.checkType(l, 2, out sorted);
            chatGrid.sorted = sorted;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_hideInactive(IntPtr l)
    {
        try
        {
            ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, chatGrid.hideInactive);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_hideInactive(IntPtr l)
    {
        try
        {
            ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
            bool hideInactive;
            LuaObject.checkType(l, 2, out hideInactive);
            chatGrid.hideInactive = hideInactive;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

	/// <summary>
	/// checkDelegate reports an operation code: 0 replaces the whole handler list, 1 adds d, and 2
	/// removes d. Any other code leaves onReposition unchanged and still returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onReposition(IntPtr l)
	{
		try
		{
			ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
			ChatGrid.OnReposition d;
			int op = LuaDelegation.checkDelegate(l, 2, out d);
			if (op == 0)
			{
                chatGrid.onReposition = d;
			}
			else if (op == 1)
			{
                chatGrid.onReposition += d;
			}
			else if (op == 2)
			{
                chatGrid.onReposition -= d;
			}
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

    /// <summary>
    /// There is no getter, so Lua can only write this flag. Reading it from Lua finds no getter
    /// binding.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_repositionNow(IntPtr l)
    {
        try
        {
            ChatGrid chatGrid = (ChatGrid)LuaObject.checkSelf(l);
            bool repositionNow;
            LuaObject.checkType(l, 2, out repositionNow);
            chatGrid.repositionNow = repositionNow;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

	/// <summary>
	/// The type table opened by getTypeTable is filled by the addMember calls, and
	/// createTypeMetatable is called after all of them.
	/// </summary>
	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "ChatGrid");
		LuaObject.addMember(l, Reposition);
		LuaObject.addMember(l, SortByName_s);
		// The last argument is true for instance members and false for the static PADDING. A null
		// getter, as for onReposition and repositionNow, leaves a member write-only.
		LuaObject.addMember(l, "arrangement", get_arrangement, set_arrangement, true);
		LuaObject.addMember(l, "PADDING", get_PADDING, set_PADDING, false);
		LuaObject.addMember(l, "maxPerLine", get_maxPerLine, set_maxPerLine, true);
		LuaObject.addMember(l, "animateSmoothly", get_animateSmoothly, set_animateSmoothly, true);
		LuaObject.addMember(l, "sorted", get_sorted, set_sorted, true);
		LuaObject.addMember(l, "hideInactive", get_hideInactive, set_hideInactive, true);
		LuaObject.addMember(l, "onReposition", null, set_onReposition, true);
        LuaObject.addMember(l, "repositionNow", null, set_repositionNow, true);
		// The constructor binding lets Lua create ChatGrid objects. Naming UIWidgetContainer as
		// the parent type ties this table to its parent's bindings.
		LuaObject.createTypeMetatable(l, constructor, typeof(ChatGrid), typeof(UIWidgetContainer));
	}
}
