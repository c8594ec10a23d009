// Stands in for System.Data.OleDb.OleDbParameterCollection on the Jet stand-in (see OleDbConnection.cs).
// As with OLE DB, a parameter's name is ignored: the values fill the ? marks in the order they are added.
// No .in or .out files.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbParameterCollection
    {
        private readonly SqliteParameterCollection m_parameters;

        internal OleDbParameterCollection(SqliteParameterCollection parameters)
        {
            m_parameters = parameters;
        }

        public void AddWithValue(string parameterName, object value)
        {
            // An unnamed SQLite parameter binds to the next ? mark.
            SqliteParameter parameter = new SqliteParameter();
            parameter.Value = value;
            m_parameters.Add(parameter);
        }
    }
}
