/*
 * Builds a Jet OLE DB connection string from ConstVariable.GetDatabasePath and returns the
 * connection already opened. Closing it is left to the caller.
 */
using System.Data.OleDb;

namespace VelvoNix
{
    public class WidgetDBConnection
    {
        public static OleDbConnection CreateDBConnection()
        {
            string conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
            + BranoRo.ConstVariable.GetDatabasePath();
            OleDbConnection AccessConnection = new OleDbConnection(conString);
            AccessConnection.Open();
            return AccessConnection;
        }
    }
}
