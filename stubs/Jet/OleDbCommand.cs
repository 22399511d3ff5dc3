// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the command.
// It hands the work to SQLite through Mono.Data.Sqlite, after JetSql has rewritten the
// statement and the values are bound by position, as Jet binds them.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand : IDisposable
	{
		private string commandText;
		private OleDbConnection connection;
		private OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand()
		{
		}

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			this.commandText = cmdText;
			this.connection = connection;
		}

		public OleDbParameterCollection Parameters
		{
			get { return parameters; }
		}

		public int ExecuteNonQuery()
		{
			using (SqliteCommand command = CreateSqliteCommand("ExecuteNonQuery"))
			{
				return command.ExecuteNonQuery();
			}
		}

		// null when there is no row; DBNull when the first column is NULL (max() over no rows).
		public object ExecuteScalar()
		{
			using (SqliteCommand command = CreateSqliteCommand("ExecuteScalar"))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				if (!reader.Read())
				{
					return null;
				}
				return reader.GetValue(0);
			}
		}

		public OleDbDataReader ExecuteReader()
		{
			SqliteCommand command = CreateSqliteCommand("ExecuteReader");
			try
			{
				return new OleDbDataReader(connection, command, command.ExecuteReader());
			}
			catch
			{
				command.Dispose();
				throw;
			}
		}

		public void Dispose()
		{
		}

		private SqliteCommand CreateSqliteCommand(string method)
		{
			if (connection == null)
			{
				throw new InvalidOperationException(method + ": Connection property has not been initialized.");
			}
			if (connection.State != ConnectionState.Open)
			{
				throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
			}

			int placeholders;
			string sql = JetSql.ToSqlite(commandText ?? "", out placeholders);

			if (parameters.Count < placeholders)
			{
				throw new InvalidOperationException("No value given for one or more required parameters.");
			}

			SqliteCommand command = connection.Sqlite.CreateCommand();
			command.CommandText = sql;
			for (int i = 0; i < placeholders; i++)
			{
				SqliteParameter parameter = new SqliteParameter();
				parameter.Value = parameters[i] ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}
	}
}
