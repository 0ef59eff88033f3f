/*
 * Drives the RFID conversion window. Choosing a folder lists the machine subfolders that hold a
 * Solution.mdb, and cancelling the dialog keeps the earlier list. Converting rewrites the lRFID
 * codes of one machine onto another thousand-series base. RFID_Offset decides which series, if
 * any, a code belongs to.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyneTia;
using Xunit;
using static TestHelper;

public class Form_MainTests
{
    static string[] Items(ComboBox cbBox)
    {
        // Compares items as text, whatever type the list holds.
        return cbBox.Items.Cast<object>().Select(o => o.ToString()).ToArray();
    }

    [Fact]
    public void Start_ThenChosenFolder_ListsMachinesHoldingSolution_AndCancelKeepsTheList()
    {
        string strFolder = NewFolder();
        MakeSolution(Path.Combine(strFolder, "M1", "Solution.mdb"), false);
        MakeSolution(Path.Combine(strFolder, "M3", "Solution.mdb"), false);
        // M4 has no Solution.mdb and must not be listed; M6x is there from the start and stays
        // last.
        Directory.CreateDirectory(Path.Combine(strFolder, "M4"));

        using (Form_Main aForm = new Form_Main())
        {
            aForm.Show();
            ComboBox cbMachine = (ComboBox)Get(aForm, "cb_Machine");
            ComboBox cbRFID = (ComboBox)Get(aForm, "cb_RFID_Value");
            Assert.Equal(new[] { "M6x" }, Items(cbMachine));
            Assert.Equal(new[] { "1000", "2000", "3000", "4000", "5000", "6000", "64000" }, Items(cbRFID));
            Assert.Equal(0, cbRFID.SelectedIndex);

            Answer(aForm, "btn_Folder_Click", strFolder);
            Assert.Equal(new[] { "M1", "M3", "M6x" }, Items(cbMachine));
            Assert.Equal("M1", cbMachine.Text);

            MakeSolution(Path.Combine(strFolder, "M2", "Solution.mdb"), false);
            // Cancel: M2, made meanwhile, is not picked up, and the button keeps the earlier
            // folder text.
            Answer(aForm, "btn_Folder_Click");
            Assert.Equal(strFolder, ((Button)Get(aForm, "btn_Folder")).Text);
            Assert.Equal(new[] { "M1", "M3", "M6x" }, Items(cbMachine));
        }
    }

    [Fact]
    public void RFIDValueConvert_MovesSeriesCodesOfTheChosenMachineToTheChosenBase()
    {
        string strFolder = NewFolder();
        string strM1 = Path.Combine(strFolder, "M1", "Solution.mdb");
        string strM2 = Path.Combine(strFolder, "M2", "Solution.mdb");
        MakeSolution(strM1, false, new[] { 1, 2035 });
        // Bottle 0 keeps 2050 and the progress bar counts four, so that bottle is left out. 2035,
        // 3001 and 64999 keep their offsets on the 5000 base (5035, 5001, 5999), and 7000 belongs
        // to no series and stays.
        MakeSolution(strM2, false, new[] { 1, 2035 }, new[] { 2, 3001 }, new[] { 3, 64999 }, new[] { 4, 7000 }, new[] { 0, 2050 });

        using (Form_Main aForm = new Form_Main())
        {
            aForm.Show();
            Answer(aForm, "btn_Folder_Click", strFolder);
            ((ComboBox)Get(aForm, "cb_Machine")).SelectedItem = "M2";
            ((ComboBox)Get(aForm, "cb_RFID_Value")).SelectedItem = "5000";

            // A second click (or the space key) on the focused button, waiting until the conversion
            // lets messages through, must not start another conversion.
            Button btnConvert = (Button)Get(aForm, "btn_Convert");
            aForm.BeginInvoke(new Action(btnConvert.PerformClick));
            Assert.Equal(new[] { "RFID Convert Complete" }, Answer(aForm, "btn_Convert_Click"));

            ProgressBar aBar = (ProgressBar)Get(aForm, "progressBar1");
            Assert.Equal(4, aBar.Maximum);
            Assert.Equal(4, aBar.Value);
            // Both buttons are enabled again once the conversion ends.
            Assert.True(((Button)Get(aForm, "btn_Folder")).Enabled);
            Assert.True(btnConvert.Enabled);
        }

        Assert.Equal(new long[] { 2050, 5035, 5001, 5999, 7000 }, Column(strM2, "SELECT lRFID FROM Solution ORDER BY lBottNo"));
        // M1 was not chosen and keeps 2035.
        Assert.Equal(new long[] { 2035 }, Column(strM1, "SELECT lRFID FROM Solution"));
    }

    [Fact]
    public void RFIDSeries_BasesAndOutsideCodesStay_FirstAndLastCodeOfASeriesMove()
    {
        using (Form_Main aForm = new Form_Main())
        {
            // Series bases, 999, and the codes 7000, 7001, 63999 and 65000 all give 0.
            int[] aStay = { 0, 1000, 2000, 6000, 64000, 999, 7000, 7001, 63999, 65000 };
            foreach (int iCode in aStay)
                Assert.Equal(0, Call(aForm, "RFID_Offset", iCode));

            // Codes from base+1 to base+999 give their base: 1001 and 1999 give 1000, 64999 gives
            // 64000.
            int[][] aMove = { new[] { 1001, 1000 }, new[] { 1999, 1000 }, new[] { 6001, 6000 }, new[] { 6999, 6000 }, new[] { 64001, 64000 }, new[] { 64999, 64000 } };
            foreach (int[] aCase in aMove)
                Assert.Equal(aCase[1], Call(aForm, "RFID_Offset", aCase[0]));
        }
    }
}
