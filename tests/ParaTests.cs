/*
 * Checks ParaServiceClass as a map that keeps insertion order, and its conversions to and from
 * JsonServiceClass.
 */
namespace CalneDor.Tests
{
	using Xunit;

	public class ParaTests : RegisteredTests
	{
		[Fact]
		public void KeepsOrderedParametersAndTheirJsonForm()
		{
			var para = new ParaServiceClass();
			para.AddString("name", "ada");
			para.AddNumber("level", 2);
			para.Add("admin", true);
			// Adding "level" again replaces its value in place, so the count stays 3 and "level"
			// stays second in the iteration order.
			para.AddNumber("level", 3);
			Assert.Equal(3, para.GetCount());
			Assert.Equal(3u, para.GetNumber("level"));
			Assert.Equal("ada", para.GetString("name"));
			Assert.Equal(0u, para.GetNumber("missing"));
			Assert.Equal("", para.GetString("missing"));

			JsonService json = para.GetJson();
			Assert.Equal(EWrlJsonType.JSONTYPE_STRING, json.GetValueType("name"));
			// The uint number becomes a JSON integer, while the string and bool keep their JSON
			// types.
			Assert.Equal(EWrlJsonType.JSONTYPE_INT, json.GetValueType("level"));
			Assert.True(json.GetBoolValue("admin"));

			// Begin resets the cursor. Next then gives the values in insertion order, and past the
			// end it gives null with an empty key.
			para.Begin();
			Assert.Equal("ada", para.Next(out string key));
			Assert.Equal("name", key);
			Assert.Equal(3u, para.Next(out key));
			Assert.Equal("level", key);
			Assert.Equal(true, para.Next(out key));
			Assert.Null(para.Next(out key));
			Assert.Equal("", key);

			para.RemovePara("name");
			Assert.False(para.IsExist("name"));
			Assert.Equal(2, para.GetCount());
			para.Clear();
			Assert.Equal(0, para.GetCount());
		}

		[Fact]
		public void JsonGetStringGivesOneParameterPerMember()
		{
			var json = new JsonServiceClass();
			json.ParseString("{\"a\":1,\"o\":{\"b\":[2]}}");
			// GetString turns each top-level member into one parameter, and the nested object is
			// kept as compact JSON text.
			ParaService para = json.GetString();
			Assert.Equal(2, para.GetCount());
			Assert.Equal(1u, para.GetNumber("a"));
			Assert.Equal("{\"b\":[2]}", para.GetString("o"));
		}
	}
}
