/*
 * Checks the XUPorterJSON extensions. A Hashtable goes through toJson and back with escaped
 * quotes, and its numbers return as double. A Dictionary serialises compactly. arrayListFromJson
 * accepts only a top-level array and hashtableFromJson only an object; otherwise each gives null.
 */
using System.Collections;
using System.Collections.Generic;
using XUPorterJSON;
using Xunit;

namespace Jalledex.Tests
{
	public class JsonTests
	{
		[Fact]
		public void HashtableAndDictionaryRoundTrip()
		{
			Hashtable table = new Hashtable { { "name", "hero \"one\"" }, { "level", 3 }, { "items", new ArrayList { 1, true, null } } };
			Hashtable back = table.toJson().hashtableFromJson();
			Assert.Equal("hero \"one\"", back["name"]);
			Assert.Equal(3.0, back["level"]);
			Assert.Equal(new ArrayList { 1.0, true, null }, (ArrayList)back["items"]);

			string json = new Dictionary<string, string> { { "k", "v" } }.toJson();
			Assert.Equal("{\"k\":\"v\"}", json);
		}

		[Fact]
		public void ArrayListOnlyForATopLevelArray()
		{
			Assert.Equal(new ArrayList { "a", 2.5 }, "[\"a\", 2.5]".arrayListFromJson());
			Assert.Null("{\"a\":1}".arrayListFromJson());
			Assert.Null("[1]".hashtableFromJson());
		}
	}
}
