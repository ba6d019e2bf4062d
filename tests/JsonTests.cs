/*
 * Checks JsonServiceClass parsing, typed getters, editing and saving, and the empty defaults that
 * missing members give. The read tests parse strings. The edit test parses a temp file so that
 * Save can write back to it, and then parses that file again to check the result.
 */
namespace CalneDor.Tests
{
	using System.IO;
	using Xunit;

	public class JsonTests : RegisteredTests
	{
		[Fact]
		public void ReadsValuesChildrenAndArrayElements()
		{
			var json = new JsonServiceClass();
			// "u" holds ulong.MaxValue, which is beyond long's range, so it reads as UINT while
			// -42 reads as INT.
			Assert.True(json.ParseString("{\"s\":\"text\",\"i\":-42,\"u\":18446744073709551615,\"b\":true,\"d\":2.5,\"child\":{\"x\":7},\"list\":[10,\"two\"]}"));

			Assert.Equal("text", json.GetStringValue("s"));
			Assert.Equal(-42, json.GetIntValue("i"));
			Assert.Equal(ulong.MaxValue, json.GetUIntValue("u"));
			Assert.True(json.GetBoolValue("b"));
			Assert.Equal(2.5, json.GetDoubleValue("d"));
			Assert.Equal(EWrlJsonType.JSONTYPE_INT, json.GetValueType("i"));
			Assert.Equal(EWrlJsonType.JSONTYPE_UINT, json.GetValueType("u"));
			Assert.Equal(EWrlJsonType.JSONTYPE_OBJECT, json.GetValueType("child"));
			Assert.Equal(2.5, json.GetVariantValue("d"));
			Assert.Equal(7, json.GetChildByName("child").GetIntValue("x"));

			JsonService list = json.GetChildByName("list");
			Assert.Equal("two", list.GetArrayString(1));
			// Array elements come back as long with an empty key. On an object, GetArrayValue
			// indexes the members in order and returns the member's name as the key.
			Assert.Equal(10L, list.GetArrayValue(0, out string key));
			Assert.Equal("", key);
			Assert.Equal(7L, json.GetChildByName("child").GetArrayValue(0, out key));
			Assert.Equal("x", key);
		}

		[Fact]
		public void EditsSaveToTheParsedFile()
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, "{\"keep\":1,\"drop\":2}");
			var json = new JsonServiceClass();
			Assert.True(json.ParseFile(path));

			json.set_StringValue("name", "café");
			var child = new JsonServiceClass();
			child.set_ChildValue("n", 5);
			// The same child is attached by PutChild and added twice by AddNode. AddNode on an
			// empty document makes it an array, so "list" reads back as an array of two objects.
			json.PutChild("child", child);
			var list = new JsonServiceClass();
			list.AddNode(child);
			list.AddNode(child);
			json.set_ChildValue("list", list);
			// Remove returns the removed node the first time and null once the member is gone.
			Assert.NotNull(json.Remove("drop"));
			Assert.Null(json.Remove("drop"));
			json.Save(true);

			Assert.Contains("caf\\u00e9", File.ReadAllText(path));
			var read = new JsonServiceClass();
			Assert.True(read.ParseFile(path));
			Assert.Equal("café", read.GetStringValue("name"));
			Assert.Equal(5, read.GetChildByName("child").GetIntValue("n"));
			Assert.Equal(EWrlJsonType.JSONTYPE_ARRAY, read.GetValueType("list"));
			Assert.Equal(5, read.GetChildByName("list").GetChildByIndex(1).GetIntValue("n"));
			Assert.False(read.get_IsExist("drop"));
			Assert.True(read.get_IsExist("keep"));
		}

		[Fact]
		public void InvalidJsonKeepsTheDocumentAndMissingMembersAreEmpty()
		{
			var json = new JsonServiceClass();
			Assert.True(json.ParseString("{\"a\":1}"));
			// A failed parse or a missing file returns false and keeps the document from before,
			// so "a" still reads 1.
			Assert.False(json.ParseString("{\"a\":"));
			Assert.False(json.ParseFile(Path.Combine(Path.GetTempPath(), "no-such-file.json")));
			Assert.Equal(1, json.GetIntValue("a"));

			// Missing members give empty or zero defaults, or null, instead of throwing.
			Assert.False(json.get_IsExist("missing"));
			Assert.Equal(EWrlJsonType.JSONTYPE_NULL, json.GetValueType("missing"));
			Assert.Equal("", json.GetStringValue("missing"));
			Assert.False(json.GetBoolValue("missing"));
			Assert.Equal(0, json.GetIntValue("missing"));
			Assert.Equal(0.0, json.GetDoubleValue("missing"));
			Assert.Null(json.GetVariantValue("missing"));
			Assert.Null(json.GetChildByName("missing"));
			Assert.Null(json.GetArrayValue(5, out string key));
			Assert.Equal("", key);
		}
	}
}
