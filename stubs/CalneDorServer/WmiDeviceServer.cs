// Stand-in for the native server's WmiDeviceClass. WMI, Windows' device and system information
// service, is not on these machines: this answers from what .NET itself reports about this
// machine. Answered kinds: WMITYPE_NETMACADDR, WMITYPE_LOGICDISK, WMITYPE_PROCESSINFO and
// WMITYPE_CPUINFO; every other kind finds no items. ExcSql (WQL) needs WMI itself: E_NOTIMPL.
namespace CalneDorServer
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Net.NetworkInformation;
	using System.Runtime.InteropServices;
	using System.Security.Cryptography;
	using System.Text;
	using CalneDor;

	[ClassInterface(ClassInterfaceType.None)]
	public class WmiDeviceServer : WmiDevice
	{
		private readonly List<(string Name, string Value, Dictionary<string, object> Keys)> items = new List<(string, string, Dictionary<string, object>)>();
		private string key = "";
		private string uniqueId;

		private static IEnumerable<NetworkInterface> Adapters() => NetworkInterface.GetAllNetworkInterfaces().Where(adapter => adapter.GetPhysicalAddress().GetAddressBytes().Any(b => b != 0));

		private static string ProcessorName()
		{
			string line = File.Exists("/proc/cpuinfo") ? File.ReadLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("model name")) : null;
			return line?.Substring(line.IndexOf(':') + 1).Trim() ?? Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? "";
		}

		private IEnumerable<(string, string, Dictionary<string, object>)> Gather(EWrlWmiType type)
		{
			switch (type)
			{
				case EWrlWmiType.WMITYPE_NETMACADDR:
					return Adapters().Select(a => (a.Name, a.GetPhysicalAddress().ToString(), new Dictionary<string, object> { ["Description"] = a.Description, ["Speed"] = a.Speed }));
				case EWrlWmiType.WMITYPE_LOGICDISK:
					return DriveInfo.GetDrives().Where(d => d.IsReady).Select(d => (d.Name, d.TotalSize.ToString(), new Dictionary<string, object> { ["FreeSpace"] = d.TotalFreeSpace, ["DriveFormat"] = d.DriveFormat }));
				case EWrlWmiType.WMITYPE_PROCESSINFO:
					return Process.GetProcesses().Select(p => (p.ProcessName, p.Id.ToString(), new Dictionary<string, object> { ["WorkingSet"] = p.WorkingSet64 }));
				case EWrlWmiType.WMITYPE_CPUINFO:
					return new[] { (ProcessorName(), Environment.ProcessorCount.ToString(), new Dictionary<string, object>()) };
				default:
					return Enumerable.Empty<(string, string, Dictionary<string, object>)>();
			}
		}

		public void Init() => items.Clear();

		public short Query(EWrlWmiType eWMIType, string bstrKey)
		{
			items.Clear();
			items.AddRange(Gather(eWMIType));
			key = bstrKey ?? "";
			return (short)items.Count;
		}

		public string GetValue(short nIndex) => items[nIndex].Value;

		public string GetName(short nIndex) => items[nIndex].Name;

		public string GetKeyValue(short nIndex) => items[nIndex].Keys.TryGetValue(key, out object value) ? value.ToString() : "";

		public object ExcSql(string bstrSql) => throw new NotImplementedException();

		public string GetUniqueID(bool bForceFlag)
		{
			if (uniqueId == null || bForceFlag)
			{
				string source = string.Join(",", Adapters().Select(a => a.GetPhysicalAddress().ToString()).OrderBy(a => a, StringComparer.Ordinal)) + "/" + Environment.MachineName;
				using (var md5 = MD5.Create())
					uniqueId = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(source)).Select(b => b.ToString("x2")));
			}
			return uniqueId;
		}

		public void Close() => items.Clear();
	}
}
