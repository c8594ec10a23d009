using System;
using System.Data;
using System.Data.OleDb;

namespace VelvoNix
{
    /// <summary>
    /// The phone book, kept in the PhoneBook table. Every call opens its own connection through
    /// WidgetDBConnection; PhoneLogView keeps the call log through Query and Execute. The tables it returns hold, by index: 0 id, 1 name, 2 home, 3 work,
    /// 4 mobile, 5 other.
    /// </summary>
    public static class MDBController
    {
        #region Fields

        private const string SelectBookColumns = "SELECT ID, ContactName, TelHome, TelWork, TelMobile, TelOther FROM PhoneBook";

        // Source values: a contact entered by hand, or one imported from Outlook, which a new import
        // replaces.
        private const string SourceOutlook = "2";

        #endregion

        /// <summary>
        /// Set by PhoneBookTreeView to ConstVariable.GetDatabasePath(), the same file that
        /// WidgetDBConnection opens.
        /// </summary>
        public static string MdbPath { get; set; }

        #region Phone book

        public static DataTable GetBookData()
        {
            return Query(SelectBookColumns + " ORDER BY ContactName");
        }

        /// <summary>
        /// The contacts whose name equals one of the names, ignoring case, as Jet compares text.
        /// </summary>
        public static DataTable GetPhoneContactByNames(string[] names)
        {
            string marks = string.Join(",", Array.ConvertAll(names, name => "?"));
            return Query(SelectBookColumns + " WHERE ContactName IN (" + marks + ") ORDER BY ContactName", names);
        }

        public static bool AddBookData(string name, string home, string office, string mobile, string other, string source)
        {
            return Execute("INSERT INTO PhoneBook (ContactName, TelHome, TelWork, TelMobile, TelOther, Source) VALUES (?, ?, ?, ?, ?, ?)",
                name, home, office, mobile, other, source) == 1;
        }

        public static bool UpdateBookData(string id, string name, string home, string office, string mobile, string other)
        {
            return Execute("UPDATE PhoneBook SET ContactName = ?, TelHome = ?, TelWork = ?, TelMobile = ?, TelOther = ? WHERE ID = ?",
                name, home, office, mobile, other, id) == 1;
        }

        public static bool DeleteBookData(string id)
        {
            return Execute("DELETE FROM PhoneBook WHERE ID = ?", id) == 1;
        }

        public static void DeleteAllOutlookData()
        {
            Execute("DELETE FROM PhoneBook WHERE Source = ?", SourceOutlook);
        }

        /// <summary>
        /// The id of the contact added last, since ids only grow.
        /// </summary>
        public static int GetMaxContactId()
        {
            return Convert.ToInt32(Query("SELECT MAX(ID) FROM PhoneBook").Rows[0][0]);
        }

        #endregion

        #region Database

        internal static DataTable Query(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (OleDbConnection connection = WidgetDBConnection.CreateDBConnection())
            using (OleDbCommand command = CreateCommand(sql, connection, values))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
            {
                adapter.Fill(table);
            }
            return table;
        }

        internal static int Execute(string sql, params object[] values)
        {
            using (OleDbConnection connection = WidgetDBConnection.CreateDBConnection())
            using (OleDbCommand command = CreateCommand(sql, connection, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The values fill the ? marks in order.
        /// </summary>
        private static OleDbCommand CreateCommand(string sql, OleDbConnection connection, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql, connection);
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value);
            }
            return command;
        }

        #endregion
    }
}
