// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the InfoMessage event's handler.
// The provider hands the work to SQLite through Mono.Data.Sqlite, which sends no such messages.
namespace System.Data.OleDb
{
	public delegate void OleDbInfoMessageEventHandler(object sender, OleDbInfoMessageEventArgs e);
}
