/*
 * Describes Solution.mdb to the repair: one table copied by five fields, or by four for a database
 * without lRFID. It is kept unique on lBottNo, and SolutionKey is rebuilt afterwards.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// Solution.mdb: the bottles of a machine. The old schema has no lRFID.
    /// </summary>
    public class Solution : IDbStrategy
    {
        public List<string> GetAllTableName()
        {
            return new List<string> { "Solution" };
        }

        public List<string> GetAllFieldName(string tableName)
        {
            return new List<string> { "lBottNo", "lMachineNo", "strProductCode", "dConcentration", "lRFID" };
        }

        public List<string> GetAllOldFieldName(string tableName)
        {
            // Drops only lRFID, so an old database is rebuilt without that column.
            return new List<string> { "lBottNo", "lMachineNo", "strProductCode", "dConcentration" };
        }

        public List<string> GetTableIndex(string tableName)
        {
            // Keyed on lBottNo alone, so one bottle number on two machines still counts as a
            // duplicate.
            return new List<string> { "lBottNo" };
        }

        public List<string> GetOtherSQL()
        {
            return new List<string> { "CREATE UNIQUE INDEX [SolutionKey] ON [Solution] ([lBottNo])" };
        }
    }
}
