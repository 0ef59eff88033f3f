// Stand-in for System.Data.OleDb and the Jet 4.0 engine behind it, which Mono lacks (its OleDb
// throws NotImplementedException on every call). It holds only the members the programs call and
// hands the work to SQLite through Mono.Data.Sqlite, so under it a ".mdb" file is a SQLite file
// and real Access files do not open. Compiled into each program; its types win over System.Data's
// (CS0436).
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection aSqlite;

        public OleDbConnection(string strConnectionString)
        {
            // A missing file is refused at Open, as Jet refuses it.
            SqliteConnectionStringBuilder aBuilder = new SqliteConnectionStringBuilder();
            aBuilder.DataSource = DataSource(strConnectionString);
            aBuilder.FailIfMissing = true;
            aSqlite = new SqliteConnection(aBuilder.ConnectionString);
        }

        /// <summary>
        /// The file of a Jet connection string: its Data Source, trimmed, with "\" read as "/".
        /// </summary>
        internal static string DataSource(string strConnectionString)
        {
            string strFile = "";

            foreach (string strPart in strConnectionString.Split(';'))
            {
                int iEqual = strPart.IndexOf('=');
                if (iEqual > 0 && strPart.Substring(0, iEqual).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    strFile = strPart.Substring(iEqual + 1).Trim().Replace('\\', '/');
                }
            }
            return strFile;
        }

        public ConnectionState State
        {
            get { return aSqlite.State; }
        }

        public void Open()
        {
            aSqlite.Open();
        }

        public void Close()
        {
            aSqlite.Close();
        }

        public void Dispose()
        {
            aSqlite.Dispose();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(aSqlite.BeginTransaction());
        }
    }

    public class OleDbTransaction
    {
        internal SqliteTransaction aSqlite;

        internal OleDbTransaction(SqliteTransaction aTransaction)
        {
            aSqlite = aTransaction;
        }

        public void Commit()
        {
            aSqlite.Commit();
        }
    }

    public class OleDbParameterCollection
    {
        private SqliteParameterCollection aSqlite;

        internal OleDbParameterCollection(SqliteParameterCollection aParameters)
        {
            aSqlite = aParameters;
        }

        public void AddWithValue(string strName, object oValue)
        {
            aSqlite.AddWithValue(strName, oValue);
        }

        public void Clear()
        {
            aSqlite.Clear();
        }
    }

    public class OleDbCommand : IDisposable
    {
        internal SqliteCommand aSqlite;

        public OleDbCommand(string strSQLString, OleDbConnection cnOLEDatabase)
        {
            // Jet's "SELECT TOP n ..." reaches SQLite as "SELECT ... LIMIT n"; other SQL is passed
            // on as it is.
            Match aTop = Regex.Match(strSQLString, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (aTop.Success)
            {
                strSQLString = "SELECT " + aTop.Groups[2].Value + " LIMIT " + aTop.Groups[1].Value;
            }
            aSqlite = new SqliteCommand(strSQLString, cnOLEDatabase.aSqlite);
            Parameters = new OleDbParameterCollection(aSqlite.Parameters);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbTransaction Transaction
        {
            set { aSqlite.Transaction = value.aSqlite; }
        }

        public int ExecuteNonQuery()
        {
            return aSqlite.ExecuteNonQuery();
        }

        public DbDataReader ExecuteReader()
        {
            return aSqlite.ExecuteReader();
        }

        public void Dispose()
        {
            aSqlite.Dispose();
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private SqliteDataAdapter aSqlite;

        public OleDbDataAdapter(string strSQLString, OleDbConnection cnOLEDatabase)
            : this(new OleDbCommand(strSQLString, cnOLEDatabase))
        {
        }

        public OleDbDataAdapter(OleDbCommand oCmd)
        {
            aSqlite = new SqliteDataAdapter(oCmd.aSqlite);
        }

        /// <summary>
        /// Like Jet's, a closed connection is opened for the fill and closed again; an open one
        /// stays open.
        /// </summary>
        public int Fill(DataTable dtTable)
        {
            return aSqlite.Fill(dtTable);
        }

        public int Fill(DataSet oDataSet, string strTableName)
        {
            return aSqlite.Fill(oDataSet, strTableName);
        }

        public void Dispose()
        {
            aSqlite.Dispose();
        }
    }
}
