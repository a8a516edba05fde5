/*
 * Extension methods wrapping MiniJSON: encode a Hashtable or string dictionary, decode to
 * ArrayList or Hashtable.
 */
using System.Collections;
using System.Collections.Generic;

namespace XUPorterJSON {
	public static class MiniJsonExtensions
	{
		public static string toJson(this Hashtable obj)
		{
			return MiniJSON.jsonEncode(obj);
		}

		public static string toJson(this Dictionary<string, string> obj)
		{
			return MiniJSON.jsonEncode(obj);
		}

		public static ArrayList arrayListFromJson(this string json)
		{
			// The as cast yields null when the decoded value isn't an ArrayList.
			return MiniJSON.jsonDecode(json) as ArrayList;
		}

		public static Hashtable hashtableFromJson(this string json)
		{
			return MiniJSON.jsonDecode(json) as Hashtable;
		}
	}
}
