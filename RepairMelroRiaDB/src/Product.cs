/*
 * Describes Product.mdb to the repair: one table, Product, copied back by four fields, or by three
 * when strUnit is missing. Rows repeating a strProductCode are cut to one, and the unique index
 * ProductKey is rebuilt afterwards.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// Product.mdb: the products. The old schema has no strUnit.
    /// </summary>
    public class Product : IDbStrategy
    {
        public List<string> GetAllTableName()
        {
            return new List<string> { "Product" };
        }

        public List<string> GetAllFieldName(string tableName)
        {
            return new List<string> { "strProductCode", "strProductName", "dStrength", "strUnit" };
        }

        public List<string> GetAllOldFieldName(string tableName)
        {
            return new List<string> { "strProductCode", "strProductName", "dStrength" };
        }

        /// <summary>
        /// GetAllFieldName, GetAllOldFieldName and this method ignore tableName, since Product is
        /// the only table.
        /// </summary>
        public List<string> GetTableIndex(string tableName)
        {
            return new List<string> { "strProductCode" };
        }

        public List<string> GetOtherSQL()
        {
            return new List<string> { "CREATE UNIQUE INDEX [ProductKey] ON [Product] ([strProductCode])" };
        }
    }
}
