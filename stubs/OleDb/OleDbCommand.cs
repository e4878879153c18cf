// Stand-in for the Jet OLE DB provider: an OleDbCommand that runs Jet SQL on SQLite, binds the
// parameters by position as OLE DB does, carries out "alter database password" and returns
// integers as Int32, as Jet does.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        private readonly string _commandText;
        private readonly OleDbConnection _connection;
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            _commandText = cmdText;
            _connection = connection;
        }

        public OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        private SqliteCommand Prepare()
        {
            SqliteCommand cmd = new SqliteCommand(Regex.Replace(_commandText, @"@\w+", "?"), _connection.Sqlite);
            foreach (object value in _parameters.Values)
                cmd.Parameters.Add(new SqliteParameter { Value = value });
            return cmd;
        }

        internal static object FromSqlite(object value)
        {
            return value is long ? (object)Convert.ToInt32(value) : value;
        }

        public OleDbDataReader ExecuteReader()
        {
            using (SqliteCommand cmd = Prepare())
                return new OleDbDataReader(cmd.ExecuteReader());
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Prepare())
                return FromSqlite(cmd.ExecuteScalar() ?? DBNull.Value);
        }

        public int ExecuteNonQuery()
        {
            if (_commandText.Trim().StartsWith("alter database password", StringComparison.OrdinalIgnoreCase))
            {
                _connection.ChangePassword(_parameters.Values[0], _parameters.Values[1]);
                return 0;
            }
            using (SqliteCommand cmd = Prepare())
                return cmd.ExecuteNonQuery();
        }

        public void Dispose()
        {
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        /// <summary>
        /// The name is not used: OLE DB binds parameters in the order they are added.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value ?? DBNull.Value);
        }
    }
}
