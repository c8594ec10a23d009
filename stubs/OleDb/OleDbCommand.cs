// Stands in for System.Data.OleDb.OleDbCommand on the Jet stand-in (see OleDbConnection.cs): the SQL runs
// as it is on SQLite through Mono.Data.Sqlite, with its ? parameters taken in order. No .in or .out files.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand m_command;
        private readonly OleDbParameterCollection m_parameters;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            m_command = new SqliteCommand(cmdText, connection.Connection);
            m_parameters = new OleDbParameterCollection(m_command.Parameters);
        }

        internal SqliteCommand Command
        {
            get { return m_command; }
        }

        public OleDbParameterCollection Parameters
        {
            get { return m_parameters; }
        }

        public int ExecuteNonQuery()
        {
            return m_command.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(m_command.ExecuteReader());
        }

        public void Dispose()
        {
            m_command.Dispose();
        }
    }
}
