// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the connection.
// It hands the work to SQLite through Mono.Data.Sqlite; soldaNixNote.mdb is an SQLite file.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : IDisposable
	{
		private static readonly Regex DataSourceKey = new Regex("(?:^|;)\\s*Data Source\\s*=\\s*(?:\"(?<v>[^\"]*)\"|'(?<v>[^']*)'|(?<v>[^;]*))", RegexOptions.IgnoreCase);

		private SqliteConnection sqlite;
		private List<OleDbDataReader> readers = new List<OleDbDataReader>();

		public OleDbConnection()
		{
		}

		// Only Data Source is read. The Jet options and the password are left as they are:
		// SQLite takes no password.
		public string ConnectionString { get; set; }

		public ConnectionState State
		{
			get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
		}

		// SQLite sends no informational messages, so the event is never raised.
		public event OleDbInfoMessageEventHandler InfoMessage
		{
			add { }
			remove { }
		}

		public void Open()
		{
			if (sqlite != null)
			{
				throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
			}

			Match match = DataSourceKey.Match(ConnectionString ?? "");
			string source = match.Success ? match.Groups["v"].Value.Trim() : "";
			// The code writes Windows separators; native SQLite does not see MONO_IOMAP.
			string path = source.Replace('\\', '/');

			// Jet fails on a missing file; SQLite would create an empty one.
			if (path == "" || !File.Exists(path))
			{
				throw new FileNotFoundException("Could not find file '" + source + "'.", source);
			}

			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
			builder.DataSource = path;
			builder.FailIfMissing = true;

			SqliteConnection connection = new SqliteConnection(builder.ToString());
			connection.Open();
			sqlite = connection;
		}

		public void Close()
		{
			if (sqlite == null)
			{
				return;
			}

			// A reader left open would keep its statement alive in SQLite.
			foreach (OleDbDataReader reader in readers.ToArray())
			{
				reader.Close();
			}
			readers.Clear();

			sqlite.Close();
			sqlite.Dispose();
			sqlite = null;
		}

		public void Dispose()
		{
			Close();
		}

		internal SqliteConnection Sqlite
		{
			get { return sqlite; }
		}

		internal void ReaderOpened(OleDbDataReader reader)
		{
			readers.Add(reader);
		}

		internal void ReaderClosed(OleDbDataReader reader)
		{
			readers.Remove(reader);
		}
	}
}
