// Stand-in for the MiniJSON class that src/XUPorterJSON/MiniJsonExtensions.cs calls: JSON objects
// become Hashtable, arrays ArrayList, numbers double, and true/false/null bool and null.
using System;
using System.Collections;
using System.Globalization;
using System.Text;

public static class MiniJSON
{
	/// <summary>Returns null when the text is not valid JSON.</summary>
	public static object jsonDecode(string json)
	{
		if (json == null)
			return null;
		int index = 0;
		bool ok = true;
		object value = ParseValue(json, ref index, ref ok);
		SkipWhite(json, ref index);
		return ok && index == json.Length ? value : null;
	}

	public static string jsonEncode(object value)
	{
		StringBuilder sb = new StringBuilder();
		Encode(value, sb);
		return sb.ToString();
	}

	static void SkipWhite(string s, ref int i)
	{
		while (i < s.Length && char.IsWhiteSpace(s[i]))
			i++;
	}

	static object ParseValue(string s, ref int i, ref bool ok)
	{
		SkipWhite(s, ref i);
		if (i >= s.Length) { ok = false; return null; }
		char c = s[i];
		if (c == '{')
		{
			Hashtable table = new Hashtable();
			i++;
			SkipWhite(s, ref i);
			if (i < s.Length && s[i] == '}') { i++; return table; }
			while (ok)
			{
				SkipWhite(s, ref i);
				if (i >= s.Length || s[i] != '"') { ok = false; break; }
				string key = ParseString(s, ref i, ref ok);
				SkipWhite(s, ref i);
				if (i >= s.Length || s[i] != ':') { ok = false; break; }
				i++;
				table[key] = ParseValue(s, ref i, ref ok);
				SkipWhite(s, ref i);
				if (i < s.Length && s[i] == ',') { i++; continue; }
				if (i < s.Length && s[i] == '}') { i++; return table; }
				ok = false;
			}
			return null;
		}
		if (c == '[')
		{
			ArrayList list = new ArrayList();
			i++;
			SkipWhite(s, ref i);
			if (i < s.Length && s[i] == ']') { i++; return list; }
			while (ok)
			{
				list.Add(ParseValue(s, ref i, ref ok));
				SkipWhite(s, ref i);
				if (i < s.Length && s[i] == ',') { i++; continue; }
				if (i < s.Length && s[i] == ']') { i++; return list; }
				ok = false;
			}
			return null;
		}
		if (c == '"')
			return ParseString(s, ref i, ref ok);
		foreach (string word in new[] { "true", "false", "null" })
		{
			if (string.CompareOrdinal(s, i, word, 0, word.Length) == 0)
			{
				i += word.Length;
				return word == "null" ? null : (object)(word == "true");
			}
		}
		int start = i;
		while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0)
			i++;
		double number;
		if (!double.TryParse(s.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			ok = false;
		return number;
	}

	static string ParseString(string s, ref int i, ref bool ok)
	{
		StringBuilder sb = new StringBuilder();
		i++;
		while (i < s.Length)
		{
			char c = s[i++];
			if (c == '"')
				return sb.ToString();
			if (c != '\\')
			{
				sb.Append(c);
				continue;
			}
			if (i >= s.Length)
				break;
			c = s[i++];
			switch (c)
			{
				case 'b': sb.Append('\b'); break;
				case 'f': sb.Append('\f'); break;
				case 'n': sb.Append('\n'); break;
				case 'r': sb.Append('\r'); break;
				case 't': sb.Append('\t'); break;
				case 'u':
					if (i + 4 > s.Length) { ok = false; return null; }
					sb.Append((char)Convert.ToInt32(s.Substring(i, 4), 16));
					i += 4;
					break;
				default: sb.Append(c); break;
			}
		}
		ok = false;
		return null;
	}

	static void Encode(object value, StringBuilder sb)
	{
		if (value == null)
			sb.Append("null");
		else if (value is string || value is char)
			EncodeString(value.ToString(), sb);
		else if (value is bool)
			sb.Append((bool)value ? "true" : "false");
		else if (value is IDictionary)
		{
			IDictionary dict = (IDictionary)value;
			sb.Append('{');
			bool first = true;
			foreach (DictionaryEntry entry in dict)
			{
				if (!first)
					sb.Append(',');
				first = false;
				EncodeString(entry.Key.ToString(), sb);
				sb.Append(':');
				Encode(entry.Value, sb);
			}
			sb.Append('}');
		}
		else if (value is IEnumerable)
		{
			sb.Append('[');
			bool first = true;
			foreach (object item in (IEnumerable)value)
			{
				if (!first)
					sb.Append(',');
				first = false;
				Encode(item, sb);
			}
			sb.Append(']');
		}
		else if (value is IConvertible)
			sb.Append(Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture));
		else
			EncodeString(value.ToString(), sb);
	}

	static void EncodeString(string s, StringBuilder sb)
	{
		sb.Append('"');
		foreach (char c in s)
		{
			switch (c)
			{
				case '"': sb.Append("\\\""); break;
				case '\\': sb.Append("\\\\"); break;
				case '\n': sb.Append("\\n"); break;
				case '\r': sb.Append("\\r"); break;
				case '\t': sb.Append("\\t"); break;
				default:
					if (c < ' ')
						sb.Append("\\u").Append(((int)c).ToString("x4"));
					else
						sb.Append(c);
					break;
			}
		}
		sb.Append('"');
	}
}
