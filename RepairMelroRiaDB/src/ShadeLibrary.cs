/*
 * Describes ShadeLibrary.mdb to the repair: one table of three fields, the same in both schemas.
 * Duplicates on strShadeNo are cut to one row, and ShadeLibraryKey is rebuilt after the copy.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// ShadeLibrary.mdb: the shades and the recipe of each.
    /// </summary>
    public class ShadeLibrary : IDbStrategy
    {
        public List<string> GetAllTableName()
        {
            return new List<string> { "ShadeLibrary" };
        }

        public List<string> GetAllFieldName(string tableName)
        {
            return new List<string> { "strShadeNo", "strShadeName", "strRecipeNo" };
        }

        public List<string> GetAllOldFieldName(string tableName)
        {
            return GetAllFieldName(tableName);
        }

        public List<string> GetTableIndex(string tableName)
        {
            // strRecipeNo is not part of the key, so shades sharing a number collapse to one
            // whatever their recipe.
            return new List<string> { "strShadeNo" };
        }

        public List<string> GetOtherSQL()
        {
            return new List<string> { "CREATE UNIQUE INDEX [ShadeLibraryKey] ON [ShadeLibrary] ([strShadeNo])" };
        }
    }
}
