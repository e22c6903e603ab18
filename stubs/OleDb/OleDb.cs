// Stand-in for the Access (Jet) OLE DB provider, which does not exist on this machine (Mono's own
// System.Data.OleDb throws in its constructor). Same namespace and type names as the framework's
// System.Data.OleDb, but only the members the program's code calls. The SQL goes on to SQLite
// through Mono.Data.Sqlite; the connection string keeps its OLE DB form
// ("Provider=...;Data Source=<file>") and the file named by Data Source is opened; a missing file
// is refused, as the Access engine refuses it. Parameters are positional '?' in the SQL, bound in
// the order they were added; their names are not used.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private string msConnectionString;
        internal SqliteConnection mpSqlite;

        public OleDbConnection(string sConnectionString)
        {
            msConnectionString = sConnectionString;
        }
        /// <summary>
        /// Opens the SQLite file that the Data Source part of the OLE DB connection string names;
        /// throws when the file does not exist.
        /// </summary>
        public void Open()
        {
            string sFile = "";
            foreach (string sPart in msConnectionString.Split(';'))
            {
                int nPos = sPart.IndexOf('=');
                if (nPos > 0 && string.Equals(sPart.Substring(0, nPos).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                    sFile = sPart.Substring(nPos + 1).Trim();
            }
            mpSqlite = new SqliteConnection("Data Source=" + sFile + ";Version=3;FailIfMissing=True");
            mpSqlite.Open();
        }
        public void Close()
        {
            if (mpSqlite != null)
            {
                mpSqlite.Close();
                mpSqlite.Dispose();
                mpSqlite = null;
            }
        }
        public void Dispose()
        {
            Close();
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal System.Collections.Generic.List<object> mpValues = new System.Collections.Generic.List<object>();

        /// <summary>
        /// The name is ignored: the value fills the next '?' of the SQL. A null value is stored as NULL.
        /// </summary>
        public void AddWithValue(string sName, object pValue)
        {
            mpValues.Add(pValue ?? DBNull.Value);
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private SqliteCommand mpSqlite;

        public OleDbCommand(string sCommandText, OleDbConnection pConnection)
        {
            msCommandText = sCommandText;
            mpConnection = pConnection;
            Parameters = new OleDbParameterCollection();
        }
        private string msCommandText;
        private OleDbConnection mpConnection;
        public OleDbParameterCollection Parameters { get; private set; }

        /// <summary>
        /// A SQLite command for the current text, connection and parameters. The SQL may hold
        /// several statements separated by ';'.
        /// </summary>
        private SqliteCommand pFctPrepare()
        {
            if (mpSqlite != null) mpSqlite.Dispose();
            mpSqlite = new SqliteCommand(msCommandText, mpConnection.mpSqlite);
            foreach (object pValue in Parameters.mpValues)
            {
                SqliteParameter pParam = new SqliteParameter();
                pParam.Value = pValue;
                mpSqlite.Parameters.Add(pParam);
            }
            return mpSqlite;
        }
        public int ExecuteNonQuery()
        {
            return pFctPrepare().ExecuteNonQuery();
        }
        public object ExecuteScalar()
        {
            return pFctPrepare().ExecuteScalar();
        }
        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(pFctPrepare().ExecuteReader());
        }
        public void Dispose()
        {
            if (mpSqlite != null) mpSqlite.Dispose();
            mpSqlite = null;
        }
    }

    public sealed class OleDbDataReader
    {
        private SqliteDataReader mpSqlite;

        internal OleDbDataReader(SqliteDataReader pReader)
        {
            mpSqlite = pReader;
        }
        public bool Read()
        {
            return mpSqlite.Read();
        }
        public string GetString(int nIndex)
        {
            return (string)mpSqlite.GetValue(nIndex);
        }
        public int GetInt32(int nIndex)
        {
            return Convert.ToInt32(mpSqlite.GetValue(nIndex));
        }
        public double GetDouble(int nIndex)
        {
            return Convert.ToDouble(mpSqlite.GetValue(nIndex));
        }
        public bool IsDBNull(int nIndex)
        {
            return mpSqlite.IsDBNull(nIndex);
        }
        public void Close()
        {
            mpSqlite.Dispose();
        }
    }
}
