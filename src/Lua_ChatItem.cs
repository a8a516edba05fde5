using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Binds ChatItem, one chat line, to Lua. Setters read the new value from slot 2 because slot 1
/// holds self, and every exception becomes a Lua error that carries the exception text.
/// </summary>
public class Lua_ChatItem : LuaObject
{
	public Lua_ChatItem()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_EMO_START(IntPtr l)
	{
		int result;
		try
		{
			// The EMO_ and VIP_ members are static strings, so a value set from Lua changes it for
			// every chat line.
			LuaObject.pushValue(l, ChatItem.EMO_START);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_EMO_START(IntPtr l)
	{
		int result;
		try
		{
			string eMO_START;
			// checkType fills eMO_START from a Lua value, which can be nil; there is no check for
			// null or empty here.
			LuaObject.checkType(l, 2, out eMO_START);
			ChatItem.EMO_START = eMO_START;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_EMO_END(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, ChatItem.EMO_END);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_EMO_END(IntPtr l)
	{
		int result;
		try
		{
			string eMO_END;
			LuaObject.checkType(l, 2, out eMO_END);
			ChatItem.EMO_END = eMO_END;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_EMO_PATTERN(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, ChatItem.EMO_PATTERN);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_EMO_PATTERN(IntPtr l)
	{
		int result;
		try
		{
			string eMO_PATTERN;
			LuaObject.checkType(l, 2, out eMO_PATTERN);
			// Setting a pattern does not redraw existing chat lines; whatever reads the pattern
			// sees the new value only when it next runs.
			ChatItem.EMO_PATTERN = eMO_PATTERN;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_VIP_START(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, ChatItem.VIP_START);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_VIP_START(IntPtr l)
	{
		int result;
		try
		{
			string vIP_START;
			LuaObject.checkType(l, 2, out vIP_START);
			ChatItem.VIP_START = vIP_START;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_VIP_END(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, ChatItem.VIP_END);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_VIP_END(IntPtr l)
	{
		int result;
		try
		{
			string vIP_END;
			LuaObject.checkType(l, 2, out vIP_END);
			ChatItem.VIP_END = vIP_END;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_VIP_PATTERN(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, ChatItem.VIP_PATTERN);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_VIP_PATTERN(IntPtr l)
	{
		int result;
		try
		{
			string vIP_PATTERN;
			LuaObject.checkType(l, 2, out vIP_PATTERN);
			ChatItem.VIP_PATTERN = vIP_PATTERN;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_cellHeight(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.cellHeight);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_cellHeight(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			int cellHeight;
			// Lua numbers are converted to int here, so a fractional height or width is not kept
			// as given.
			LuaObject.checkType(l, 2, out cellHeight);
			chatItem.cellHeight = cellHeight;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_MaxLineWidth(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.MaxLineWidth);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_MaxLineWidth(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			int maxLineWidth;
			LuaObject.checkType(l, 2, out maxLineWidth);
			chatItem.MaxLineWidth = maxLineWidth;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_containerWidth(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.containerWidth);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_containerWidth(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			int containerWidth;
			LuaObject.checkType(l, 2, out containerWidth);
			chatItem.containerWidth = containerWidth;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isAlignRight(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.isAlignRight);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isAlignRight(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			bool isAlignRight;
			LuaObject.checkType(l, 2, out isAlignRight);
			chatItem.isAlignRight = isAlignRight;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isMyself(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.isMyself);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isMyself(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			bool isMyself;
			LuaObject.checkType(l, 2, out isMyself);
			chatItem.isMyself = isMyself;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_nameText(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.nameText);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_nameText(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			string nameText;
			LuaObject.checkType(l, 2, out nameText);
			chatItem.nameText = nameText;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_faceBase(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.faceBase);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_faceBase(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			GameObject faceBase;
			// Lua must pass a GameObject; other userdata fails the check and raises a Lua error.
			LuaObject.checkType<GameObject>(l, 2, out faceBase);
			chatItem.faceBase = faceBase;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_vipBase(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.vipBase);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_vipBase(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			GameObject vipBase;
			LuaObject.checkType<GameObject>(l, 2, out vipBase);
			chatItem.vipBase = vipBase;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_faceList(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			// The list object itself is handed to Lua, so changes made from Lua can show up in
			// chatItem.faceList.
			LuaObject.pushValue(l, chatItem.faceList);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_faceList(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			List<string> faceList;
			// faceList is replaced outright with the list from Lua; nothing is merged with the old
			// list.
			LuaObject.checkType<List<string>>(l, 2, out faceList);
			chatItem.faceList = faceList;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_labelBase(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.labelBase);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_labelBase(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			GameObject labelBase;
			LuaObject.checkType<GameObject>(l, 2, out labelBase);
			chatItem.labelBase = labelBase;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isNormal(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.isNormal);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isNormal(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			bool isNormal;
			LuaObject.checkType(l, 2, out isNormal);
			chatItem.isNormal = isNormal;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_text(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.text);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_text(IntPtr l)
	{
		int result;
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			string text;
			LuaObject.checkType(l, 2, out text);
			// Only the field is assigned here; whatever rebuilds the line from text is left to
			// ChatItem.
			chatItem.text = text;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "ChatItem");
		// false registers these six as static members, reached through the ChatItem type rather
		// than one instance.
		LuaObject.addMember(l, "EMO_START", new LuaCSFunction(Lua_ChatItem.get_EMO_START), new LuaCSFunction(Lua_ChatItem.set_EMO_START), false);
		LuaObject.addMember(l, "EMO_END", new LuaCSFunction(Lua_ChatItem.get_EMO_END), new LuaCSFunction(Lua_ChatItem.set_EMO_END), false);
		LuaObject.addMember(l, "EMO_PATTERN", new LuaCSFunction(Lua_ChatItem.get_EMO_PATTERN), new LuaCSFunction(Lua_ChatItem.set_EMO_PATTERN), false);
		LuaObject.addMember(l, "VIP_START", new LuaCSFunction(Lua_ChatItem.get_VIP_START), new LuaCSFunction(Lua_ChatItem.set_VIP_START), false);
		LuaObject.addMember(l, "VIP_END", new LuaCSFunction(Lua_ChatItem.get_VIP_END), new LuaCSFunction(Lua_ChatItem.set_VIP_END), false);
		LuaObject.addMember(l, "VIP_PATTERN", new LuaCSFunction(Lua_ChatItem.get_VIP_PATTERN), new LuaCSFunction(Lua_ChatItem.set_VIP_PATTERN), false);
		LuaObject.addMember(l, "cellHeight", new LuaCSFunction(Lua_ChatItem.get_cellHeight), new LuaCSFunction(Lua_ChatItem.set_cellHeight), true);
		LuaObject.addMember(l, "MaxLineWidth", new LuaCSFunction(Lua_ChatItem.get_MaxLineWidth), new LuaCSFunction(Lua_ChatItem.set_MaxLineWidth), true);
		LuaObject.addMember(l, "containerWidth", new LuaCSFunction(Lua_ChatItem.get_containerWidth), new LuaCSFunction(Lua_ChatItem.set_containerWidth), true);
		LuaObject.addMember(l, "isAlignRight", new LuaCSFunction(Lua_ChatItem.get_isAlignRight), new LuaCSFunction(Lua_ChatItem.set_isAlignRight), true);
		LuaObject.addMember(l, "isMyself", new LuaCSFunction(Lua_ChatItem.get_isMyself), new LuaCSFunction(Lua_ChatItem.set_isMyself), true);
		LuaObject.addMember(l, "nameText", new LuaCSFunction(Lua_ChatItem.get_nameText), new LuaCSFunction(Lua_ChatItem.set_nameText), true);
		LuaObject.addMember(l, "faceBase", new LuaCSFunction(Lua_ChatItem.get_faceBase), new LuaCSFunction(Lua_ChatItem.set_faceBase), true);
		LuaObject.addMember(l, "vipBase", new LuaCSFunction(Lua_ChatItem.get_vipBase), new LuaCSFunction(Lua_ChatItem.set_vipBase), true);
		LuaObject.addMember(l, "faceList", new LuaCSFunction(Lua_ChatItem.get_faceList), new LuaCSFunction(Lua_ChatItem.set_faceList), true);
		LuaObject.addMember(l, "labelBase", new LuaCSFunction(Lua_ChatItem.get_labelBase), new LuaCSFunction(Lua_ChatItem.set_labelBase), true);
		LuaObject.addMember(l, "isNormal", new LuaCSFunction(Lua_ChatItem.get_isNormal), new LuaCSFunction(Lua_ChatItem.set_isNormal), true);
		LuaObject.addMember(l, "text", new LuaCSFunction(Lua_ChatItem.get_text), new LuaCSFunction(Lua_ChatItem.set_text), true);
		// No constructor is given, so Lua cannot create a ChatItem; it can only use ones handed to
		// it. Members bound for MonoBehaviour are inherited.
		LuaObject.createTypeMetatable(l, null, typeof(ChatItem), typeof(MonoBehaviour));
	}
}
