/*
 * Compares WmiDeviceClass's disk answers with what .NET reports directly, and checks that
 * GetUniqueID returns a stable value.
 */
namespace CalneDor.Tests
{
	using System;
	using System.IO;
	using System.Linq;
	using Xunit;

	public class WmiTests : RegisteredTests
	{
		[Fact]
		public void QueriesDisksAsDotNetReportsThem()
		{
			var wmi = new WmiDeviceClass();
			wmi.Init();
			short count = wmi.Query(EWrlWmiType.WMITYPE_LOGICDISK, "DriveFormat");
			Assert.True(count > 0);
			// The item is matched to a drive by name rather than by position. Because the key
			// passed to Query was "DriveFormat", GetKeyValue reads that entry.
			DriveInfo drive = DriveInfo.GetDrives().Single(d => d.Name == wmi.GetName(0));
			Assert.Equal(drive.TotalSize.ToString(), wmi.GetValue(0));
			Assert.Equal(drive.DriveFormat, wmi.GetKeyValue(0));
			// Index count is one past the last item, so the call must throw.
			Assert.ThrowsAny<Exception>(() => wmi.GetName(count));
			wmi.Close();
		}

		[Fact]
		public void KeepsTheUniqueId()
		{
			var wmi = new WmiDeviceClass();
			string id = wmi.GetUniqueID(false);
			// The ID is 32 lowercase hex digits. A forced recomputation must give the same value
			// while the machine's adapters and name are unchanged.
			Assert.Matches("^[0-9a-f]{32}$", id);
			Assert.Equal(id, wmi.GetUniqueID(false));
			Assert.Equal(id, wmi.GetUniqueID(true));
		}
	}
}
