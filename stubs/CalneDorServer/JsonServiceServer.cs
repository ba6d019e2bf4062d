// Stand-in for the native server's JsonServiceClass: a JSON document whose root starts as an
// empty object. Newtonsoft.Json parses and writes it. A child handed out (GetChildByName,
// GetChildByIndex) is a view of the same tree; values put in (PutChild, AddNode) are copied.
namespace CalneDorServer
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Numerics;
	using System.Runtime.InteropServices;
	using CalneDor;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	[ClassInterface(ClassInterfaceType.None)]
	public class JsonServiceServer : JsonService
	{
		private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };
		private JToken root;
		private string filePath;

		public JsonServiceServer() : this(new JObject())
		{
		}

		internal JsonServiceServer(JToken root)
		{
			this.root = root;
		}

		private JObject Object => (JObject)root;

		private JToken Member(string key) => (root as JObject)?[key];

		private JToken At(uint index, out string key)
		{
			key = "";
			if (root is JArray array)
				return index < array.Count ? array[(int)index] : null;
			JProperty property = Object.Properties().ElementAtOrDefault((int)index);
			key = property?.Name ?? "";
			return property?.Value;
		}

		internal static JToken ToToken(object value) => value is JsonServiceServer json ? json.root.DeepClone() : new JValue(value);

		private static object ToVariant(JToken token) => token is JValue value ? (value.Value is BigInteger big ? (ulong)big : value.Value) : Wrap(token);

		private static string ToText(JToken token) => token == null || token.Type == JTokenType.Null ? "" : token.Type == JTokenType.String ? (string)token : token.ToString(Formatting.None);

		private static JsonServiceServer Wrap(JToken token) => token == null ? null : new JsonServiceServer(token);

		private static JsonService Detach(JToken token)
		{
			if (token?.Parent is JProperty property)
				property.Remove();
			else
				token?.Remove();
			return Wrap(token);
		}

		private static bool TryParse(Func<string> read, out JToken token)
		{
			try
			{
				token = JsonConvert.DeserializeObject<JToken>(read(), settings);
			}
			catch (Exception e) when (e is JsonException || e is IOException || e is UnauthorizedAccessException)
			{
				token = null;
			}
			return token != null;
		}

		public bool ParseString(string bstrContent)
		{
			if (!TryParse(() => bstrContent, out JToken token))
				return false;
			root = token;
			return true;
		}

		public bool ParseFile(string bstrFilePath)
		{
			if (!TryParse(() => File.ReadAllText(bstrFilePath), out JToken token))
				return false;
			root = token;
			filePath = bstrFilePath;
			return true;
		}

		public void set_StringValue(string bstrKeyName, string p1) => Object[bstrKeyName] = p1;

		public void set_ChildValue(string bstrKeyName, object p1) => Object[bstrKeyName] = ToToken(p1);

		public bool get_IsExist(string bstrKeyName) => Member(bstrKeyName) != null;

		public EWrlJsonType GetValueType(string bstrKeyName)
		{
			JToken token = Member(bstrKeyName);
			switch (token?.Type)
			{
				case JTokenType.Integer:
					return ((JValue)token).Value is BigInteger ? EWrlJsonType.JSONTYPE_UINT : EWrlJsonType.JSONTYPE_INT;
				case JTokenType.Float:
					return EWrlJsonType.JSONTYPE_REAL;
				case JTokenType.String:
					return EWrlJsonType.JSONTYPE_STRING;
				case JTokenType.Boolean:
					return EWrlJsonType.JSONTYPE_BOOL;
				case JTokenType.Array:
					return EWrlJsonType.JSONTYPE_ARRAY;
				case JTokenType.Object:
					return EWrlJsonType.JSONTYPE_OBJECT;
				default:
					return EWrlJsonType.JSONTYPE_NULL;
			}
		}

		public string GetStringValue(string bstrKeyName) => ToText(Member(bstrKeyName));

		public bool GetBoolValue(string bstrKeyName) => Member(bstrKeyName)?.ToObject<bool?>() ?? false;

		public long GetIntValue(string bstrKeyName) => Member(bstrKeyName)?.ToObject<long?>() ?? 0;

		public ulong GetUIntValue(string bstrKeyName) => Member(bstrKeyName)?.ToObject<ulong?>() ?? 0;

		public double GetDoubleValue(string bstrKeyName) => Member(bstrKeyName)?.ToObject<double?>() ?? 0;

		public object GetVariantValue(string bstrKeyName) => ToVariant(Member(bstrKeyName));

		public object GetArrayValue(uint sIndex, out string pKey) => ToVariant(At(sIndex, out pKey));

		public string GetArrayString(uint sIndex) => ToText(At(sIndex, out _));

		public void PutChild(string bstrKeyName, JsonService pVal) => Object[bstrKeyName] = ToToken(pVal);

		public JsonService GetChildByName(string bstrKeyName) => Wrap(Member(bstrKeyName));

		public JsonService GetChildByIndex(uint nIndex) => Wrap(At(nIndex, out _));

		public ParaService GetString()
		{
			var para = new ParaServiceServer();
			foreach (JProperty property in Object.Properties())
				para.Add(property.Name, property.Value is JContainer ? property.Value.ToString(Formatting.None) : ToVariant(property.Value));
			return para;
		}

		public void AddNode(JsonService pVal)
		{
			if (root is JObject empty && empty.Count == 0)
			{
				var array = new JArray();
				if (root.Parent != null)
					root.Replace(array);
				root = array;
			}
			((JArray)root).Add(ToToken(pVal));
		}

		public JsonService RemoveAt(uint nIndex) => Detach(At(nIndex, out _));

		public JsonService Remove(string bstrKeyName) => Detach(Member(bstrKeyName));

		public void Save(bool bTransFlag)
		{
			if (filePath == null)
				throw new InvalidOperationException("No file to save to: the document was not read by ParseFile.");
			using (var writer = new JsonTextWriter(new StreamWriter(filePath)))
			{
				writer.Formatting = Formatting.Indented;
				writer.StringEscapeHandling = bTransFlag ? StringEscapeHandling.EscapeNonAscii : StringEscapeHandling.Default;
				root.WriteTo(writer);
			}
		}

		public void Clear() => root = new JObject();
	}
}
