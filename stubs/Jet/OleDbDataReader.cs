// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the data reader.
// It reads from SQLite through Mono.Data.Sqlite. A number is handed over as the type the code
// asks for, as Jet hands sum(b_money) to GetDouble.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbDataReader : IDisposable
	{
		private OleDbConnection connection;
		private SqliteCommand command;
		private SqliteDataReader reader;

		internal OleDbDataReader(OleDbConnection connection, SqliteCommand command, SqliteDataReader reader)
		{
			this.connection = connection;
			this.command = command;
			this.reader = reader;
			connection.ReaderOpened(this);
		}

		public bool HasRows
		{
			get { return reader.HasRows; }
		}

		public bool Read()
		{
			return reader.Read();
		}

		public string GetString(int ordinal)
		{
			string text = reader.GetValue(ordinal) as string;
			if (text == null)
			{
				throw new InvalidCastException("Specified cast is not valid.");
			}
			return text;
		}

		// Convert throws InvalidCastException on DBNull, as Jet's reader does.
		public int GetInt32(int ordinal)
		{
			return Convert.ToInt32(reader.GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public double GetDouble(int ordinal)
		{
			return Convert.ToDouble(reader.GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public bool IsDBNull(int ordinal)
		{
			return reader.IsDBNull(ordinal);
		}

		public void Close()
		{
			if (reader == null)
			{
				return;
			}
			reader.Close();
			command.Dispose();
			reader = null;
			command = null;
			connection.ReaderClosed(this);
		}

		public void Dispose()
		{
			Close();
		}
	}
}
