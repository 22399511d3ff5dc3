// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the command's parameters.
// Jet binds them by position, whatever their names, and so does this collection when
// OleDbCommand hands the values to SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;

namespace System.Data.OleDb
{
	public sealed class OleDbParameterCollection
	{
		private List<object> values = new List<object>();

		public void Add(string parameterName, object value)
		{
			values.Add(value);
		}

		public void AddWithValue(string parameterName, object value)
		{
			values.Add(value);
		}

		internal int Count
		{
			get { return values.Count; }
		}

		internal object this[int index]
		{
			get { return values[index]; }
		}
	}
}
