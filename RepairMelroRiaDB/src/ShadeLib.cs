/*
 * Describes ShadeLib.mdb to the repair: one table of two fields, the same in both schemas. It is
 * kept unique on strShadeNo, and ShadeLibKey is recreated afterwards.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// ShadeLib.mdb: the shade names.
    /// </summary>
    public class ShadeLib : IDbStrategy
    {
        public List<string> GetAllTableName()
        {
            return new List<string> { "ShadeLib" };
        }

        public List<string> GetAllFieldName(string tableName)
        {
            return new List<string> { "strShadeNo", "strShadeName" };
        }

        public List<string> GetAllOldFieldName(string tableName)
        {
            return GetAllFieldName(tableName);
        }

        public List<string> GetTableIndex(string tableName)
        {
            // Only strShadeNo is compared, so two rows with one number but different names still
            // count as duplicates.
            return new List<string> { "strShadeNo" };
        }

        public List<string> GetOtherSQL()
        {
            return new List<string> { "CREATE UNIQUE INDEX [ShadeLibKey] ON [ShadeLib] ([strShadeNo])" };
        }
    }
}
