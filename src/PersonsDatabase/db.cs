using System;
using System.Data.OleDb;
using System.IO;

namespace PersonsDatabase
{
    /// <summary>
    /// The one shared connection to the database file PersonsDatabase.mdb beside the program.
    /// </summary>
    public static class db
    {
        private static OleDbConnection _connection;

        /// <summary>
        /// The database password that Connect opens with; empty when the database has none.
        /// </summary>
        public static string Password = string.Empty;

        /// <summary>
        /// (Re)opens the connection with Password and returns false when the database refuses it.
        /// A missing database file is created from the script PersonsDatabase.sql.
        /// </summary>
        public static bool Connect()
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            string fileName = Path.Combine(directory, "PersonsDatabase.mdb");
            bool create = !File.Exists(fileName);
            if (_connection != null)
                _connection.Close();
            _connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Database Password=" + Password);
            try
            {
                _connection.Open();
            }
            catch (OleDbException)
            {
                return false;
            }
            // Jet runs one statement per command.
            if (create)
                foreach (string statement in File.ReadAllText(Path.Combine(directory, "PersonsDatabase.sql")).Split(';'))
                    if (statement.Trim().Length > 0)
                        new OleDbCommand(statement, _connection).ExecuteNonQuery();
            return true;
        }

        public static OleDbConnection getConnection()
        {
            return _connection;
        }
    }
}
