// Stands in for System.Data.OleDb.OleDbDataAdapter on the Jet stand-in (see OleDbConnection.cs): fills a
// DataTable from a SQLite query. No .in or .out files.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter m_adapter;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            m_adapter = new SqliteDataAdapter(selectCommand.Command);
        }

        public int Fill(DataTable dataTable)
        {
            return m_adapter.Fill(dataTable);
        }

        public void Dispose()
        {
            m_adapter.Dispose();
        }
    }
}
