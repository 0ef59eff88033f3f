using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

// The forms share one UI and the repair one working directory: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reaches the forms' private members as their events do, answers their modal windows, and
/// makes the test databases (SQLite files, the Jet stand-in's format).
/// </summary>
static class TestHelper
{
    const BindingFlags G_Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    public static object Get(object oTarget, string strField)
    {
        return oTarget.GetType().GetField(strField, G_Flags).GetValue(oTarget);
    }

    public static object Call(object oTarget, string strMethod, params object[] aArgs)
    {
        return oTarget.GetType().GetMethod(strMethod, G_Flags).Invoke(oTarget, aArgs);
    }

    /// <summary>
    /// Runs an event handler and answers, from a timer, each modal window it opens: a message
    /// box is closed and its text kept; a folder dialog gets strFolder and OK, or Cancel when
    /// strFolder is null. aOnMessage runs while a message box is still open.
    /// </summary>
    public static List<string> Answer(object oForm, string strHandler, string strFolder = null, Action aOnMessage = null)
    {
        List<string> aTexts = new List<string>();
        Timer aTimer = new Timer();
        aTimer.Interval = 100;
        aTimer.Tick += delegate
        {
            foreach (Form aForm in new ArrayList(Application.OpenForms))
            {
                if (aForm.GetType().Name == "MessageBoxForm")
                {
                    aTexts.Add((string)Get(aForm, "msgbox_text"));
                    if (aOnMessage != null) aOnMessage();
                    aForm.Close();
                }
                foreach (Control aControl in aForm.Controls)
                {
                    if (aControl.GetType().Name != "FolderBrowserTreeView") continue;
                    FolderBrowserDialog aDialog = (FolderBrowserDialog)Get(aControl, "parentDialog");
                    if (strFolder != null) aDialog.SelectedPath = strFolder;
                    ((Button)Get(aDialog, strFolder != null ? "okButton" : "cancelButton")).PerformClick();
                }
            }
        };
        aTimer.Start();
        try
        {
            Call(oForm, strHandler, null, EventArgs.Empty);
        }
        finally
        {
            aTimer.Dispose();
        }
        return aTexts;
    }

    public static string NewFolder()
    {
        string strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(strFolder);
        return strFolder;
    }

    /// <summary>
    /// Runs one statement on the file, made if missing, with aValues bound to @p0, @p1, ...
    /// </summary>
    public static void Sql(string strFile, string strSql, params object[] aValues)
    {
        using (SqliteConnection cnDatabase = new SqliteConnection("Data Source=" + strFile))
        using (SqliteCommand oCmd = new SqliteCommand(strSql, cnDatabase))
        {
            cnDatabase.Open();
            for (int i = 0; i < aValues.Length; ++i) oCmd.Parameters.AddWithValue("@p" + i, aValues[i]);
            oCmd.ExecuteNonQuery();
        }
    }

    public static DataTable Query(string strFile, string strSql)
    {
        DataTable dtResult = new DataTable();
        using (SqliteDataAdapter oAdapter = new SqliteDataAdapter(strSql, "Data Source=" + strFile + ";FailIfMissing=True"))
        {
            oAdapter.Fill(dtResult);
        }
        return dtResult;
    }

    /// <summary>
    /// The first column of the query's rows, as numbers.
    /// </summary>
    public static long[] Column(string strFile, string strSql)
    {
        DataTable dtResult = Query(strFile, strSql);
        long[] aValues = new long[dtResult.Rows.Count];
        for (int i = 0; i < aValues.Length; ++i) aValues[i] = Convert.ToInt64(dtResult.Rows[i][0]);
        return aValues;
    }

    /// <summary>
    /// A Solution table (the old schema lacks lRFID) holding rows of (lBottNo, lRFID), or of
    /// lBottNo alone.
    /// </summary>
    public static void MakeSolution(string strFile, bool bOld, params int[][] aRows)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(strFile));
        Sql(strFile, "CREATE TABLE Solution (lBottNo INTEGER, lMachineNo INTEGER, strProductCode TEXT, dConcentration DOUBLE" + (bOld ? ")" : ", lRFID INTEGER)"));
        foreach (int[] aRow in aRows)
        {
            if (bOld)
                Sql(strFile, "INSERT INTO Solution VALUES (@p0, 1, @p1, 0.5)", aRow[0], "P" + aRow[0]);
            else
                Sql(strFile, "INSERT INTO Solution VALUES (@p0, 1, @p1, 0.5, @p2)", aRow[0], "P" + aRow[0], aRow[1]);
        }
    }
}
