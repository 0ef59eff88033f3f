using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// The schema of one database that btnRepair_Click repairs: its tables, the fields copied
    /// back, the older fields for a database that lacks the new ones, the key that must be
    /// unique, and the SQL run once the rows are back.
    /// </summary>
    public interface IDbStrategy
    {
        List<string> GetAllTableName();

        List<string> GetAllFieldName(string tableName);

        /// <summary>
        /// The fields of the old schema, used when the probe finds the new fields missing.
        /// </summary>
        List<string> GetAllOldFieldName(string tableName);

        /// <summary>
        /// The key fields; rows sharing them are duplicates, of which one copy is kept.
        /// </summary>
        List<string> GetTableIndex(string tableName);

        List<string> GetOtherSQL();
    }
}
