// Stands in for System.Data.OleDb.OleDbDataReader on the Jet stand-in (see OleDbConnection.cs): the rows of
// a SQLite query, read forward. No .in or .out files.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader m_reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            m_reader = reader;
        }

        public object this[int index]
        {
            get { return m_reader[index]; }
        }

        public bool Read()
        {
            return m_reader.Read();
        }

        public void Dispose()
        {
            m_reader.Dispose();
        }
    }
}
