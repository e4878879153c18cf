// Stand-in for the Jet OLE DB provider: an OleDbConnection that opens the Jet database file as a
// SQLite database through Mono.Data.Sqlite and keeps the database password in the file, as Jet does.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private readonly string _dataSource = string.Empty;
        private readonly string _password = string.Empty;
        internal SqliteConnection Sqlite;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(JetMonth));
            SqliteFunction.RegisterFunction(typeof(JetDay));
        }

        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals < 0)
                    continue;
                string key = part.Substring(0, equals).Trim();
                string value = part.Substring(equals + 1);
                if (key.Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    _dataSource = value.Trim();
                else if (key.Equals("Jet OLEDB:Database Password", StringComparison.OrdinalIgnoreCase))
                    _password = value;
            }
        }

        /// <summary>
        /// Opens (and, for a missing file, creates) the database; a wrong password is refused with
        /// an OleDbException, as Jet refuses it.
        /// </summary>
        public void Open()
        {
            Sqlite = new SqliteConnection("Data Source=" + _dataSource);
            Sqlite.Open();
            if (StoredPassword() != _password)
            {
                Close();
                throw new OleDbException("Not a valid password.");
            }
        }

        public void Close()
        {
            if (Sqlite != null)
                Sqlite.Dispose();
            Sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }

        private string StoredPassword()
        {
            using (SqliteCommand cmd = new SqliteCommand("select count(*) from sqlite_master where name = 'MSysPassword'", Sqlite))
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    return string.Empty;
            using (SqliteCommand cmd = new SqliteCommand("select Password from MSysPassword", Sqlite))
                return Convert.ToString(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Jet's "alter database password new old": the old one must match; an empty new one
        /// removes the password.
        /// </summary>
        internal void ChangePassword(object newPassword, object oldPassword)
        {
            if (StoredPassword() != Convert.ToString(oldPassword))
                throw new OleDbException("Not a valid password.");
            using (SqliteCommand cmd = new SqliteCommand("create table if not exists MSysPassword (Password text); delete from MSysPassword; insert into MSysPassword values (@Password)", Sqlite))
            {
                cmd.Parameters.AddWithValue("@Password", Convert.ToString(newPassword));
                cmd.ExecuteNonQuery();
            }
        }

        [SqliteFunction(Name = "Month", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetMonth : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is DBNull ? args[0] : Convert.ToDateTime(args[0], CultureInfo.InvariantCulture).Month;
            }
        }

        [SqliteFunction(Name = "Day", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetDay : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is DBNull ? args[0] : Convert.ToDateTime(args[0], CultureInfo.InvariantCulture).Day;
            }
        }
    }
}
