/*
 * Checks the database control against a two-row Solution file. It covers quoting by doubled
 * apostrophes and a write followed by a read of the same row. It also checks the BindingSelect
 * column that Read_Access_DataSet adds and its Initial variant omits, and the export call that
 * closes its connection after the fill.
 */
using System.Data;
using System.IO;
using SyneTia;
using Xunit;
using static TestHelper;

public class UserCtrl_DataBaseTests
{
    [Fact]
    public void ReadsWritesAndExports_BindingSelectStartsFalse_ExportCloses_QuotesDouble()
    {
        string strFile = Path.Combine(NewFolder(), "Solution.mdb");
        MakeSolution(strFile, false, new[] { 1, 1001 }, new[] { 2, 1002 });

        using (UserCtrl_DataBase aDataBase = new UserCtrl_DataBase())
        {
            aDataBase.ConnectionString = strFile;

            // Each apostrophe is doubled so the text can sit inside a quoted SQL literal; the read
            // then returns the single-apostrophe text.
            Assert.Equal("it''s", aDataBase.GetSqlstring("it's"));
            aDataBase.Write_Access("Update Solution Set strProductCode = '" + aDataBase.GetSqlstring("it's") + "' Where lBottNo = 2");
            DataTable dtRead = aDataBase.Read_Access("Solution", "Select * from Solution Order by lBottNo");
            Assert.Equal("it's", dtRead.Rows[1]["strProductCode"]);

            DataTable dtBinding = aDataBase.Read_Access_DataSet("Solution", "Select * from Solution").Tables["Solution"];
            Assert.Equal(2, dtBinding.Rows.Count);
            foreach (DataRow aRow in dtBinding.Rows)
                Assert.Equal(false, aRow["BindingSelect"]);
            Assert.False(aDataBase.Read_Access_DataSet_Initial("Solution", "Select * from Solution").Tables["Solution"].Columns.Contains("BindingSelect"));

            var cnExport = aDataBase.Read_Access_DataSet_ExportNewConnection();
            Assert.Equal(ConnectionState.Open, cnExport.State);
            DataSet oExport = aDataBase.GetAccessDataSet_Export(cnExport, "Select * from Solution", "Solution");
            Assert.Equal(2, oExport.Tables["Solution"].Rows.Count);
            // GetAccessDataSet_Export closes the connection it was given once the data set is
            // filled.
            Assert.Equal(ConnectionState.Closed, cnExport.State);
        }
    }
}
