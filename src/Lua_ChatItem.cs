/*
 * Exposes ChatItem to Lua as a set of property bindings with no methods: each get_ pushes one
 * field value and returns 1, and each set_ reads the new value from slot 2, assigns it and returns
 * 0. Six string fields are static and so shared by all ChatItem instances, while the rest are read
 * from the instance that checkSelf returns. reg adds every binding to the "ChatItem" type table
 * and finishes it with MonoBehaviour as the parent type. No constructor is registered, so Lua
 * works only with ChatItem objects it receives from elsewhere.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class Lua_ChatItem : LuaObject
{
	public Lua_ChatItem()
	{
	}

	/// <summary>
	/// EMO_START is static, so it is read from the type and no instance is needed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_EMO_START(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, ChatItem.EMO_START);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_EMO_START(IntPtr l)
	{
		try
		{
			string emoStart;
			// checkType fills emoStart from a Lua value, which can be nil; there is no check for
			// null or empty here.
			LuaObject.checkType(l, 2, out emoStart);
			ChatItem.EMO_START = emoStart;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// EMO_END is read the same way as EMO_START, from the static field with no checkSelf.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_EMO_END(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, ChatItem.EMO_END);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_EMO_END(IntPtr l)
	{
		// Like the other static strings, EMO_END is assigned without any check against EMO_START
		// or EMO_PATTERN.
		try
		{
			string emoEnd;
			LuaObject.checkType(l, 2, out emoEnd);
			ChatItem.EMO_END = emoEnd;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The pattern string is stored apart from the start and end markers. Nothing in these bindings
	/// keeps it consistent with them when one of them changes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_EMO_PATTERN(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, ChatItem.EMO_PATTERN);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_EMO_PATTERN(IntPtr l)
	{
		try
		{
			string emoPattern;
			LuaObject.checkType(l, 2, out emoPattern);
			ChatItem.EMO_PATTERN = emoPattern;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// VIP_START, VIP_END and VIP_PATTERN mirror the three EMO_ statics and are exposed the same
	/// way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_VIP_START(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, ChatItem.VIP_START);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_VIP_START(IntPtr l)
	{
		try
		{
			string vipStart;
			LuaObject.checkType(l, 2, out vipStart);
			ChatItem.VIP_START = vipStart;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_VIP_END(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, ChatItem.VIP_END);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_VIP_END(IntPtr l)
	{
		try
		{
			string vipEnd;
			LuaObject.checkType(l, 2, out vipEnd);
			ChatItem.VIP_END = vipEnd;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_VIP_PATTERN(IntPtr l)
	{
		try
		{
			LuaObject.pushValue(l, ChatItem.VIP_PATTERN);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_VIP_PATTERN(IntPtr l)
	{
		try
		{
			string vipPattern;
			LuaObject.checkType(l, 2, out vipPattern);
			ChatItem.VIP_PATTERN = vipPattern;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads an instance field, so slot 1 must hold a ChatItem. Otherwise the cast throws and Lua
	/// gets an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_cellHeight(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.cellHeight);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_cellHeight(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			int cellHeight;
			LuaObject.checkType(l, 2, out cellHeight);
			chatItem.cellHeight = cellHeight;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_MaxLineWidth(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.MaxLineWidth);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_MaxLineWidth(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			int maxLineWidth;
			LuaObject.checkType(l, 2, out maxLineWidth);
			chatItem.MaxLineWidth = maxLineWidth;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_containerWidth(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.containerWidth);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_containerWidth(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			int containerWidth;
			LuaObject.checkType(l, 2, out containerWidth);
			chatItem.containerWidth = containerWidth;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// isAlignRight and isMyself are independent flags. Setting one through these bindings does not
	/// change the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isAlignRight(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.isAlignRight);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isAlignRight(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			bool isAlignRight;
			LuaObject.checkType(l, 2, out isAlignRight);
			chatItem.isAlignRight = isAlignRight;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isMyself(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.isMyself);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isMyself(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			bool isMyself;
			LuaObject.checkType(l, 2, out isMyself);
			chatItem.isMyself = isMyself;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// nameText is pushed as a Lua string, or as whatever pushValue produces for a null string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_nameText(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.nameText);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_nameText(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			string nameText;
			LuaObject.checkType(l, 2, out nameText);
			chatItem.nameText = nameText;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// faceBase, vipBase and labelBase are GameObject references, and Lua reads and writes them as
	/// Unity objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_faceBase(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.faceBase);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_faceBase(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			GameObject faceBase;
			// The generic checkType<GameObject> form requires slot 2 to convert to a GameObject. A
			// value of the wrong type fails into the catch.
			LuaObject.checkType<GameObject>(l, 2, out faceBase);
			chatItem.faceBase = faceBase;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_vipBase(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.vipBase);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_vipBase(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			GameObject vipBase;
			LuaObject.checkType<GameObject>(l, 2, out vipBase);
			chatItem.vipBase = vipBase;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The List&lt;string&gt; is pushed as a C# object rather than converted field by field into a
	/// Lua table by this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_faceList(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.faceList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_faceList(IntPtr l)
	{
		try
		{
			// The list comes from slot 2 through checkType<List<string>> and is assigned directly
			// to faceList.
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			List<string> faceList;
			LuaObject.checkType<List<string>>(l, 2, out faceList);
			chatItem.faceList = faceList;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_labelBase(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.labelBase);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_labelBase(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			GameObject labelBase;
			LuaObject.checkType<GameObject>(l, 2, out labelBase);
			chatItem.labelBase = labelBase;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// isNormal is a plain bool field, read from the ChatItem instance in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isNormal(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.isNormal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isNormal(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			bool isNormal;
			LuaObject.checkType(l, 2, out isNormal);
			chatItem.isNormal = isNormal;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// text is one string field on the instance, pushed as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_text(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, chatItem.text);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_text(IntPtr l)
	{
		try
		{
			ChatItem chatItem = (ChatItem)LuaObject.checkSelf(l);
			string text;
			LuaObject.checkType(l, 2, out text);
			chatItem.text = text;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Registers every ChatItem binding in one pass. It must run against the same Lua state the
	/// scripts use.
	/// </summary>
	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "ChatItem");
		// false marks the six static strings, and true marks the instance fields that follow.
		LuaObject.addMember(l, "EMO_START", get_EMO_START, set_EMO_START, false);
		LuaObject.addMember(l, "EMO_END", get_EMO_END, set_EMO_END, false);
		LuaObject.addMember(l, "EMO_PATTERN", get_EMO_PATTERN, set_EMO_PATTERN, false);
		LuaObject.addMember(l, "VIP_START", get_VIP_START, set_VIP_START, false);
		LuaObject.addMember(l, "VIP_END", get_VIP_END, set_VIP_END, false);
		LuaObject.addMember(l, "VIP_PATTERN", get_VIP_PATTERN, set_VIP_PATTERN, false);
		LuaObject.addMember(l, "cellHeight", get_cellHeight, set_cellHeight, true);
		LuaObject.addMember(l, "MaxLineWidth", get_MaxLineWidth, set_MaxLineWidth, true);
		LuaObject.addMember(l, "containerWidth", get_containerWidth, set_containerWidth, true);
		LuaObject.addMember(l, "isAlignRight", get_isAlignRight, set_isAlignRight, true);
		LuaObject.addMember(l, "isMyself", get_isMyself, set_isMyself, true);
		LuaObject.addMember(l, "nameText", get_nameText, set_nameText, true);
		LuaObject.addMember(l, "faceBase", get_faceBase, set_faceBase, true);
		LuaObject.addMember(l, "vipBase", get_vipBase, set_vipBase, true);
		LuaObject.addMember(l, "faceList", get_faceList, set_faceList, true);
		LuaObject.addMember(l, "labelBase", get_labelBase, set_labelBase, true);
		LuaObject.addMember(l, "isNormal", get_isNormal, set_isNormal, true);
		LuaObject.addMember(l, "text", get_text, set_text, true);
		// The null constructor means Lua cannot create a ChatItem through this type. MonoBehaviour
		// is named as the parent type of this table.
		LuaObject.createTypeMetatable(l, null, typeof(ChatItem), typeof(MonoBehaviour));
	}
}
