// Stands in for System.Data.OleDb.OleDbConnection with the Jet provider (Microsoft.Jet.OLEDB.4.0), which
// exists only on Windows (and System.Data.OleDb is not implemented under Mono). The database is the SQLite
// file named by Data Source in the Jet connection string, opened through Mono.Data.Sqlite. No .in or .out
// files: the database file is the host.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly SqliteConnection m_connection;

        public OleDbConnection(string connectionString)
        {
            // FailIfMissing keeps Jet's behaviour: opening a missing file throws instead of creating it.
            m_connection = new SqliteConnection("Data Source=" + GetDataSource(connectionString) + ";FailIfMissing=True");
        }

        internal SqliteConnection Connection
        {
            get { return m_connection; }
        }

        public void Open()
        {
            m_connection.Open();
        }

        public void Dispose()
        {
            m_connection.Dispose();
        }

        /// <summary>
        /// The value of the Data Source key; the Provider key is read by nobody here.
        /// </summary>
        private static string GetDataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    return part.Substring(equals + 1).Trim();
                }
            }
            return string.Empty;
        }
    }
}
