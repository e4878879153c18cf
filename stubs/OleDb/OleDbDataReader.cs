// Stand-in for the Jet OLE DB provider: an OleDbDataReader over a SQLite reader, with integers
// returned as Int32, as Jet returns them.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader _reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            _reader = reader;
        }

        public bool Read() { return _reader.Read(); }
        public bool IsDBNull(int ordinal) { return _reader.IsDBNull(ordinal); }
        public string GetString(int ordinal) { return Convert.ToString(_reader.GetValue(ordinal)); }
        public int GetInt32(int ordinal) { return Convert.ToInt32(_reader.GetValue(ordinal)); }
        public DateTime GetDateTime(int ordinal) { return _reader.GetDateTime(ordinal); }
        public bool GetBoolean(int ordinal) { return Convert.ToBoolean(_reader.GetValue(ordinal)); }
        public object GetValue(int ordinal) { return OleDbCommand.FromSqlite(_reader.GetValue(ordinal)); }
        public void Dispose() { _reader.Dispose(); }
    }

    /// <summary>
    /// Stand-in for the Jet OLE DB provider's error, e.g. a wrong database password.
    /// </summary>
    public sealed class OleDbException : System.Runtime.InteropServices.ExternalException
    {
        internal OleDbException(string message) : base(message)
        {
        }
    }
}
