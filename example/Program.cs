namespace Example
{
	using System;
	using CalneDor;

	public static class Program
	{
		public static void Main(string[] args)
		{
			// The host's part: here the stand-in server registers its classes with the stand-in ole32.
			CalneDorServer.Server.Register();

			var json = new JsonServiceClass();
			if (!json.ParseString(args.Length > 0 ? args[0] : "{\"name\":\"CalneDor\",\"count\":3,\"owner\":{\"city\":\"Lyon\"}}"))
			{
				Console.Error.WriteLine("not valid JSON");
				Environment.Exit(1);
			}
			Console.WriteLine("name: " + json.GetStringValue("name"));
			Console.WriteLine("count: " + json.GetIntValue("count"));
			Console.WriteLine("owner.city: " + json.GetChildByName("owner")?.GetStringValue("city"));

			var para = new ParaServiceClass();
			para.AddString("user", "ada");
			para.AddNumber("level", 2);
			// GetStringValue gives an object member as its JSON text.
			var holder = new JsonServiceClass();
			holder.PutChild("parameters", para.GetJson());
			Console.WriteLine("parameters: " + holder.GetStringValue("parameters"));
		}
	}
}
