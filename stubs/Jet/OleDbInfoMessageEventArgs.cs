// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the InfoMessage event's data.
// The provider hands the work to SQLite through Mono.Data.Sqlite, which sends no such messages.

namespace System.Data.OleDb
{
	public sealed class OleDbInfoMessageEventArgs : EventArgs
	{
	}
}
