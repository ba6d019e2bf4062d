// Stand-in for the native server's ParaServiceClass: an ordered list of named values.
namespace CalneDorServer
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Globalization;
	using System.Linq;
	using System.Runtime.InteropServices;
	using CalneDor;
	using Newtonsoft.Json.Linq;

	[ClassInterface(ClassInterfaceType.None)]
	public class ParaServiceServer : ParaService
	{
		private readonly OrderedDictionary parameters = new OrderedDictionary();
		private int cursor;

		public void AddNumber(string bstrName, uint nValue) => parameters[bstrName] = nValue;

		public void AddString(string bstrName, string bstrValue) => parameters[bstrName] = bstrValue;

		public void Add(string bstrName, object varValue) => parameters[bstrName] = varValue;

		public bool IsExist(string bstrName) => parameters.Contains(bstrName);

		public uint GetNumber(string bstrName) => IsExist(bstrName) ? Convert.ToUInt32(parameters[bstrName], CultureInfo.InvariantCulture) : 0;

		public string GetString(string bstrName) => IsExist(bstrName) ? Convert.ToString(parameters[bstrName], CultureInfo.InvariantCulture) : "";

		public ushort GetCount() => (ushort)parameters.Count;

		public void RemovePara(string bstrName) => parameters.Remove(bstrName);

		public JsonService GetJson()
		{
			var root = new JObject();
			foreach (DictionaryEntry entry in parameters)
				root[(string)entry.Key] = JsonServiceServer.ToToken(entry.Value);
			return new JsonServiceServer(root);
		}

		public void Begin() => cursor = 0;

		public object Next(out string pKey)
		{
			if (cursor >= parameters.Count)
			{
				pKey = "";
				return null;
			}
			DictionaryEntry entry = parameters.Cast<DictionaryEntry>().ElementAt(cursor++);
			pKey = (string)entry.Key;
			return entry.Value;
		}

		public void Clear() => parameters.Clear();
	}
}
