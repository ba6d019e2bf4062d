/*
 * Checks that ConnectHelperClass opens SQLite databases by file name inside the folder given to
 * InitDBEnv. Each test instance uses its own fresh temp folder path, which the test itself never
 * creates.
 */
namespace CalneDor.Tests
{
	using System;
	using System.IO;
	using Xunit;

	public class SqliteTests : RegisteredTests
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

		[Fact]
		public void CreatesThenOpensReadOnlyInTheDatabaseFolder()
		{
			var helper = new ConnectHelperClass();
			helper.InitDBEnv(folder);
			// The first open creates new.db in the folder, and the check below confirms the file
			// appears there; OpenDB3 then opens that same file.
			Assert.NotNull(helper.OpenDB("new.db", true, 5, ""));
			Assert.True(File.Exists(Path.Combine(folder, "new.db")));
			Assert.NotNull(helper.OpenDB3("new.db", true, 5, 0, ""));
		}

		[Fact]
		public void RefusesMissingFilesAndPasswords()
		{
			var helper = new ConnectHelperClass();
			helper.InitDBEnv(folder);
			// Opening a missing file with the flag false, opening through OpenDB3, and opening
			// with a password must all throw. None of them may leave a missing.db behind.
			Assert.ThrowsAny<Exception>(() => helper.OpenDB("missing.db", false, 5, ""));
			Assert.ThrowsAny<Exception>(() => helper.OpenDB3("missing.db", true, 5, 0, ""));
			Assert.ThrowsAny<Exception>(() => helper.OpenDB("secret.db", true, 5, "password"));
			Assert.False(File.Exists(Path.Combine(folder, "missing.db")));
		}
	}
}
