/*
 * Describes RecipeCard.mdb to the repair: one table copied by the same three fields in both
 * schemas. Rows sharing a strCardNo are cut to one, and RecipeCardKey is rebuilt after the copy.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// RecipeCard.mdb: the recipe cards of the customers.
    /// </summary>
    public class RecipeCard : IDbStrategy
    {
        public List<string> GetAllTableName()
        {
            return new List<string> { "RecipeCard" };
        }

        public List<string> GetAllFieldName(string tableName)
        {
            return new List<string> { "strCardNo", "strRecipeNo", "strCustomer" };
        }

        public List<string> GetAllOldFieldName(string tableName)
        {
            // The old schema is identical, so a failed probe for new fields changes nothing here.
            return GetAllFieldName(tableName);
        }

        public List<string> GetTableIndex(string tableName)
        {
            return new List<string> { "strCardNo" };
        }

        public List<string> GetOtherSQL()
        {
            return new List<string> { "CREATE UNIQUE INDEX [RecipeCardKey] ON [RecipeCard] ([strCardNo])" };
        }
    }
}
