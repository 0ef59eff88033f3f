/*
 * Describes Recipe.mdb to the repair as two tables. Recipe is keyed on strRecipeNo. RecipeDetail
 * is keyed on the pair strRecipeNo and lStep, so a detail row is a duplicate only when both match.
 * The old schema equals the new one, and one unique index per table is rebuilt.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// Recipe.mdb: the recipes and their steps.
    /// </summary>
    public class Recipe : IDbStrategy
    {
        public List<string> GetAllTableName()
        {
            return new List<string> { "Recipe", "RecipeDetail" };
        }

        public List<string> GetAllFieldName(string tableName)
        {
            // Any other name, Recipe included, gets the Recipe fields.
            if (tableName == "RecipeDetail")
                return new List<string> { "strRecipeNo", "lStep", "strProductCode", "dConcentration" };

            return new List<string> { "strRecipeNo", "strRecipeName", "strShadeNo" };
        }

        public List<string> GetAllOldFieldName(string tableName)
        {
            // There is no older layout, so the missing-field fallback copies the same fields.
            return GetAllFieldName(tableName);
        }

        public List<string> GetTableIndex(string tableName)
        {
            if (tableName == "RecipeDetail")
                return new List<string> { "strRecipeNo", "lStep" };

            return new List<string> { "strRecipeNo" };
        }

        public List<string> GetOtherSQL()
        {
            return new List<string>
            {
                "CREATE UNIQUE INDEX [RecipeKey] ON [Recipe] ([strRecipeNo])",
                "CREATE UNIQUE INDEX [RecipeDetailKey] ON [RecipeDetail] ([strRecipeNo], [lStep])"
            };
        }
    }
}
