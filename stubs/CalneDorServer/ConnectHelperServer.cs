// Stand-in for the native server's ConnectHelperClass and its SqliteConnect, on Mono.Data.Sqlite
// over Debian's libsqlite3. That SQLite has no encryption: a database password is refused.
namespace CalneDorServer
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;
	using CalneDor;
	using Mono.Data.Sqlite;

	[ClassInterface(ClassInterfaceType.None)]
	public class SqliteConnectServer : SqliteConnect
	{
		internal SqliteConnectServer(SqliteConnection connection, uint type)
		{
			Connection = connection;
			Type = type;
		}

		public SqliteConnection Connection { get; }

		public uint Type { get; }
	}

	[ClassInterface(ClassInterfaceType.None)]
	public class ConnectHelperServer : ConnectHelper, IConnectHelper2
	{
		private string folder = "";

		private SqliteConnect Open(string path, bool create, bool readOnly, short overTime, uint type, string password)
		{
			if (!string.IsNullOrEmpty(password))
				throw new NotSupportedException("This SQLite has no encryption: a database password cannot be used.");
			var settings = new SqliteConnectionStringBuilder
			{
				DataSource = Path.Combine(folder, path),
				FailIfMissing = !create,
				ReadOnly = readOnly,
				DefaultTimeout = overTime,
			};
			var connection = new SqliteConnection(settings.ToString());
			connection.Open();
			return new SqliteConnectServer(connection, type);
		}

		public void InitDBEnv(string bstrDbPath) => folder = Directory.CreateDirectory(bstrDbPath).FullName;

		public SqliteConnect OpenDB(string bstrDbPath, bool bCreateFlag, short sOverTime, string bstrPW) => Open(bstrDbPath, bCreateFlag, false, sOverTime, 0, bstrPW);

		public SqliteConnect OpenDB2(string bstrDbPath, bool bCreateFlag, short sOverTime, uint nType, string bstrPW) => Open(bstrDbPath, bCreateFlag, false, sOverTime, nType, bstrPW);

		public SqliteConnect OpenDB3(string bstrDbPath, bool bReadOpen, short sOverTime, uint nType, string bstrPW) => Open(bstrDbPath, !bReadOpen, bReadOpen, sOverTime, nType, bstrPW);
	}
}
