/*
 * Drives the repair window through its private handlers as a user would: choose a folder, choose a
 * database name, then press Repair. TestHelper answers each dialog and collects the message texts.
 * The tests build SQLite databases in fresh temp folders. They check the rebuilt rows, the unique
 * indexes, the .bak copy and the .log file. They also check the close guard during a repair and
 * the outcome for a missing file or a failing copy.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RepairMelroRiaDB;
using Xunit;
using static TestHelper;

public class FormRepairMelroRiaDBTests
{
    /// <summary>
    /// Shows the window, chooses the folder in its dialog and the name in its list, then runs
    /// Repair from the test output folder, where EmptyMelroRiaDB.DLL lies. Returns the messages;
    /// aAfter then gets the window, also when Repair throws.
    /// </summary>
    static string[] Repair(string strFolder, string strName, Action<Form> aOnMessage = null, Action<Form> aAfter = null)
    {
        // The repair's relative paths, tmp.mdb among them, resolve against the working directory;
        // Repair_Failing plants its blocking folder at that same place.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        using (FormRepairMelroRiaDB aForm = new FormRepairMelroRiaDB())
        {
            aForm.Show();
            // The folder must be chosen before the name, because the path text only reflects a
            // name once a folder is set.
            Answer(aForm, "btnSelectPath_Click", strFolder);
            ((ComboBox)Get(aForm, "cmbSelectDB")).SelectedItem = strName;
            try
            {
                // aOnMessage gets the form while the message box is still open, so a test can ask
                // the window to close before btnRepair_Click returns.
                return Answer(aForm, "btnRepair_Click", null, () => { if (aOnMessage != null) aOnMessage(aForm); }).ToArray();
            }
            finally
            {
                // Runs in finally so a test can still inspect the window after the handler throws.
                if (aAfter != null) aAfter(aForm);
            }
        }
    }

    [Fact]
    public void Start_ThenChosenFolder_PathFollowsTheChosenName()
    {
        string strFolder = NewFolder();
        using (FormRepairMelroRiaDB aForm = new FormRepairMelroRiaDB())
        {
            aForm.Show();
            ComboBox cmbSelectDB = (ComboBox)Get(aForm, "cmbSelectDB");
            TextBox txtFileName = (TextBox)Get(aForm, "txtFileName");
            // Six names in this order, with Recipe chosen first.
            Assert.Equal(new[] { "Recipe", "ShadeLibrary", "Product", "Solution", "ShadeLib", "RecipeCard" }, cmbSelectDB.Items.Cast<string>());
            Assert.Equal("Recipe", cmbSelectDB.SelectedItem);

            cmbSelectDB.SelectedItem = "Product";
            // Choosing a name before any folder leaves the path empty.
            Assert.Equal("", txtFileName.Text);

            Answer(aForm, "btnSelectPath_Click", strFolder);
            // The path is the folder, a backslash, the name and .mdb, and it follows later name
            // changes.
            Assert.Equal(strFolder + "\\Product.mdb", txtFileName.Text);
            cmbSelectDB.SelectedItem = "ShadeLib";
            Assert.Equal(strFolder + "\\ShadeLib.mdb", txtFileName.Text);
        }
    }

    [Fact]
    public void Repair_Solution_KeepsOneCopyOfEachDuplicatedKey_BacksUp_Logs_RestoresTheKey()
    {
        string strFolder = NewFolder();
        string strFile = Path.Combine(strFolder, "Solution.mdb");
        // Seven rows: bottle 1 once, 2 twice, 3 three times, 4 once; four rows must remain and
        // only keys 2 and 3 be logged.
        MakeSolution(strFile, false, new[] { 1, 1001 }, new[] { 2, 1002 }, new[] { 2, 1002 }, new[] { 3, 1003 }, new[] { 3, 1003 }, new[] { 3, 1003 }, new[] { 4, 1004 });
        byte[] aOriginal = File.ReadAllBytes(strFile);
        FormClosingEventArgs aClosing = new FormClosingEventArgs(CloseReason.UserClosing, false);

        // The window is asked to close while the repair still runs.
        Assert.Equal(new[] { "Rebuild OK" }, Repair(strFolder, "Solution", aForm => Call(aForm, "FormRepairMelroRiaDB_FormClosing", aForm, aClosing)));
        // Cancel is true, so a close requested during the repair is refused.
        Assert.True(aClosing.Cancel);

        Assert.Equal(new long[] { 1, 2, 3, 4 }, Column(strFile, "SELECT lBottNo FROM Solution ORDER BY lBottNo"));
        Assert.Equal(new long[] { 1001, 1002, 1003, 1004 }, Column(strFile, "SELECT lRFID FROM Solution ORDER BY lBottNo"));
        Assert.Equal(1, Query(strFile, "SELECT name FROM sqlite_master WHERE type = 'index' AND name = 'SolutionKey'").Rows.Count);
        // The backup is byte for byte the file as it was before the repair.
        Assert.Equal(aOriginal, File.ReadAllBytes(Directory.GetFiles(strFolder, "Solution-*.bak").Single()));
        string strLog = File.ReadAllText(Directory.GetFiles(strFolder, "Solution-*.log").Single());
        Assert.Contains("lBottNo:2", strLog);
        Assert.Contains("lBottNo:3", strLog);
        Assert.DoesNotContain("lBottNo:1,", strLog);
        // The temporary working copy is gone after a successful repair.
        Assert.False(File.Exists("tmp.mdb"));
    }

    [Fact]
    public void Repair_OldSolution_WithoutlRFID_RebuildsFromSolutionOld()
    {
        string strFolder = NewFolder();
        string strFile = Path.Combine(strFolder, "Solution.mdb");
        // Old schema with bottles 1, 2 and 2: the fields without lRFID are used.
        MakeSolution(strFile, true, new[] { 1 }, new[] { 2 }, new[] { 2 });

        Assert.Equal(new[] { "Rebuild OK" }, Repair(strFolder, "Solution"));

        DataTable dtSolution = Query(strFile, "SELECT * FROM Solution ORDER BY lBottNo");
        Assert.False(dtSolution.Columns.Contains("lRFID"));
        // One product per bottle number remains, P1 then P2.
        Assert.Equal(new object[] { "P1", "P2" }, dtSolution.Rows.Cast<DataRow>().Select(r => r["strProductCode"]).ToArray());
    }

    [Fact]
    public void Repair_Recipe_RepairsBothTables_OnATwoFieldKey()
    {
        string strFolder = NewFolder();
        string strFile = Path.Combine(strFolder, "Recipe.mdb");
        Sql(strFile, "CREATE TABLE Recipe (strRecipeNo TEXT, strRecipeName TEXT, strShadeNo TEXT)");
        Sql(strFile, "CREATE TABLE RecipeDetail (strRecipeNo TEXT, lStep INTEGER, strProductCode TEXT, dConcentration DOUBLE)");
        foreach (string strRecipeNo in new[] { "R1", "R2", "R2" })
            Sql(strFile, "INSERT INTO Recipe VALUES (@p0, 'Name', 'S1')", strRecipeNo);
        foreach (int iStep in new[] { 1, 2, 2, 3 })
            Sql(strFile, "INSERT INTO RecipeDetail VALUES ('R1', @p0, 'P1', 0.5)", iStep);

        Assert.Equal(new[] { "Rebuild OK" }, Repair(strFolder, "Recipe"));

        Assert.Equal(2, Query(strFile, "SELECT * FROM Recipe").Rows.Count);
        Assert.Equal(new long[] { 1, 2, 3 }, Column(strFile, "SELECT lStep FROM RecipeDetail ORDER BY lStep"));
        // Two indexes, one per table, both created from GetOtherSQL.
        Assert.Equal(2, Query(strFile, "SELECT name FROM sqlite_master WHERE type = 'index'").Rows.Count);
    }

    [Fact]
    public void Repair_Failing_GivesTheWindowBack()
    {
        string strFolder = NewFolder();
        MakeSolution(Path.Combine(strFolder, "Solution.mdb"), false, new[] { 1, 1001 });
        // A folder named tmp.mdb in the working directory: the copy there can't be opened.
        string strTmp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tmp.mdb");
        // A directory of that name cannot be opened as a database, so btnRepair_Click throws and
        // reflection wraps the error as TargetInvocationException.
        Directory.CreateDirectory(strTmp);
        try
        {
            FormClosingEventArgs aClosing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Assert.Throws<TargetInvocationException>(() => Repair(strFolder, "Solution", null, aForm => Call(aForm, "FormRepairMelroRiaDB_FormClosing", aForm, aClosing)));
            // Cancel stays false: after a failed repair the window may close again.
            Assert.False(aClosing.Cancel);
        }
        finally
        {
            // Removed even when an assert fails, since later tests share the working directory.
            Directory.Delete(strTmp, true);
        }
    }

    [Fact]
    public void Repair_MissingFile_SaysSo_AndWritesNothing()
    {
        string strFolder = NewFolder();

        Assert.Equal(new[] { "File is not exist" }, Repair(strFolder, "Product"));
        // No backup, log or temporary file is written when the chosen file is absent.
        Assert.Empty(Directory.GetFileSystemEntries(strFolder));
    }
}
