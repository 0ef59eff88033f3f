// Stand-in for JRO (Jet and Replication Objects), the COM library whose JetEngine compacts a Jet
// database. There is no COM under Mono: this writes the compacted copy through SQLite, the file
// format of the System.Data.OleDb stand-in beside it (OleDb.cs).
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : JetEngine
    {
        /// <summary>
        /// Both arguments are Jet connection strings. Writes a compacted copy of the source to the
        /// destination file, and refuses a destination that exists.
        /// </summary>
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            using (OleDbConnection cnSource = new OleDbConnection(SourceConnection))
            {
                cnSource.Open();
                using (SqliteCommand oCmd = new SqliteCommand("VACUUM INTO @Dest", cnSource.aSqlite))
                {
                    oCmd.Parameters.AddWithValue("@Dest", OleDbConnection.DataSource(Destconnection));
                    oCmd.ExecuteNonQuery();
                }
            }
        }
    }
}
