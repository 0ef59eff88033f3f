/*
 * Rewrites the lRFID column of the Solution table in the Solution.mdb of one chosen machine. Each
 * lRFID that falls in one of seven ranges (1001–1999 up to 6001–6999, and 64001–64999) has its
 * range base swapped for the base chosen in cb_RFID_Value. btn_Folder's text is the data folder,
 * and the machine list is built from it on load and after each folder change. Convert first
 * disables the inputs and swaps the button for the progress bar. It then reads the rows and writes
 * each changed row with its own UserCtrl_DataBase. The finally block restores the UI even when a
 * read or write throws.
 */
using System;
using System.Windows.Forms;

using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Threading;

namespace SyneTia
{
    public partial class Form_Main : Form
    {
        public Form_Main()
        {
            InitializeComponent();
            // Sized from the panel's design-time width so the bar nearly fills its column once
            // that column is widened.
            progressBar1.Width = tlp_Btn.Width - 20;
            // The button column starts at 100 percent and the progress column at 0, so only the
            // button shows until a conversion runs.
            tlp_Ctrl(0, 100);
            tlp_Ctrl(1, 0);
        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            // Must run before the RFID list is filled, since it also sets
            // cb_Machine.SelectedIndex; an empty list would throw there, but "M6x" is always
            // added.
            Set_MachineFolderInfo(btn_Folder.Text);

            cb_RFID_Value.Items.Clear();
            // The items are strings that btn_Convert_Click parses with Convert.ToInt32, so every
            // entry must stay a plain integer.
            cb_RFID_Value.Items.Add("1000");
            cb_RFID_Value.Items.Add("2000");
            cb_RFID_Value.Items.Add("3000");
            cb_RFID_Value.Items.Add("4000");
            cb_RFID_Value.Items.Add("5000");
            cb_RFID_Value.Items.Add("6000");
            cb_RFID_Value.Items.Add("64000");
            cb_RFID_Value.SelectedIndex = 0;
        }

        /// <summary>
        /// Write-only; DoEvents lets the enabled or disabled look repaint before the conversion
        /// loop blocks the UI thread.
        /// </summary>
        private bool Set_Status
        {
            set
            {
                btn_Folder.Enabled = value;
                gb_MachineFrom.Enabled = value;
                gb_RFIDValue.Enabled = value;
                btn_Convert.Enabled = value;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Returns the base of the range iRFID lies in, or 0 when it lies in none. A value equal to
        /// a base, such as 2000, is outside every range. Example: 2015 gives 2000 and 64010 gives
        /// 64000.
        /// </summary>
        private int RFID_Offset(int iRFID)
        {
            if ((iRFID >= 1001) && (iRFID <= 1999)) return 1000;

            if ((iRFID >= 2001) && (iRFID <= 2999)) return 2000;

            if ((iRFID >= 3001) && (iRFID <= 3999)) return 3000;

            if ((iRFID >= 4001) && (iRFID <= 4999)) return 4000;

            if ((iRFID >= 5001) && (iRFID <= 5999)) return 5000;

            if ((iRFID >= 6001) && (iRFID <= 6999)) return 6000;

            if ((iRFID >= 64001) && (iRFID <= 64999)) return 64000;

            return 0;
        }

        /// <summary>
        /// Sets the width of column iColumn only if that column is percent-sized. Other columns still
        /// count toward the index, and an index past the last column changes nothing.
        /// </summary>
        private void tlp_Ctrl(int iColumn, float fWidth)
        {
            int iCnt = 0;

            foreach (ColumnStyle aColumnStyle in tlp_Btn.ColumnStyles)
            {
                if (aColumnStyle.SizeType == SizeType.Percent && iCnt == iColumn)
                {
                    aColumnStyle.Width = fWidth;
                }
                ++iCnt;
            }
        }

        private void btn_Convert_Click(object sender, EventArgs e)
        {
            Set_Status = false;

            tlp_Ctrl(0, 0);
            tlp_Ctrl(1, 100);

            // Safe to parse because the DropDownList style limits Text to one of the numeric
            // items.
            int iValue = Convert.ToInt32(cb_RFID_Value.Text);
            int iRow, iRFID, iOffset;

            string strQuery, strSolution;
            UserCtrl_DataBase aSolutionDB = new UserCtrl_DataBase();

            try
            {
                // "M6x" has no folder of its own and reads from the M64 folder instead.
                if (cb_Machine.Text == "M6x")
                    strSolution = btn_Folder.Text + "\\M64\\Solution.mdb";
                else
                    strSolution = btn_Folder.Text + "\\" + cb_Machine.Text + "\\Solution.mdb";

                // Pass only the file path; the setter adds the provider prefix.
                aSolutionDB.ConnectionString = strSolution;

                // Rows with lBottNo of 0 or less are left out; the rest come in ascending bottle
                // order.
                strQuery = "Select * from Solution Where lBottNo > 0 Order by lBottNo";
                DataTable aTable_Solution = aSolutionDB.Read_Access("Solution", strQuery);

                progressBar1.Value = 0;
                progressBar1.Minimum = 0;
                // Maximum equals the row count, so the one increment per row at 367 ends exactly
                // at Maximum.
                progressBar1.Maximum = aTable_Solution.Rows.Count;

                for (iRow = 0; iRow < aTable_Solution.Rows.Count; ++iRow)
                {
                    // A DBNull in lRFID makes Convert.ToInt32 throw, which ends the loop and goes
                    // through finally.
                    iRFID = Convert.ToInt32(aTable_Solution.Rows[iRow]["lRFID"]);
                
                    //------Convert RFID Value
                    iOffset = RFID_Offset(iRFID);

                    if (iOffset != 0)
                    {
                        // Keeps the offset within the range. Example: lRFID 2015 with 5000 chosen
                        // gives 2015 - 2000 + 5000 = 5015.
                        iRFID = iRFID - iOffset + iValue;
                        // Updates by lBottNo, so every row sharing that bottle number gets the new
                        // value.
                        Save_RFIDValue(strSolution, Convert.ToInt32(aTable_Solution.Rows[iRow]["lBottNo"]), iRFID);
                    }

                    // 50 ms per row, so 200 rows take at least 10 seconds; rows left unchanged
                    // still advance the bar.
                    Thread.Sleep(50);
                    progressBar1.Value += 1;
                    Application.DoEvents();
                }

                aTable_Solution.Dispose();

                MessageBox.Show(this, "RFID Convert Complete", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Also when a read or an update throws, so that the window is usable again.
                aSolutionDB.Dispose();
                tlp_Ctrl(0, 100);
                tlp_Ctrl(1, 0);
                Set_Status = true;
            }
        }

        /// <summary>
        /// Opens and closes its own connection for this one update; the integers are concatenated
        /// directly, so no quoting is needed.
        /// </summary>
        private void Save_RFIDValue(string strSolution, int iBottle, int iRFID)
        {
            string strSql;
            UserCtrl_DataBase aDataBase = new UserCtrl_DataBase();

            aDataBase.ConnectionString = strSolution;
            strSql = "Update Solution Set lRFID = " + iRFID + " Where lBottNo = " + iBottle;
            aDataBase.Write_Access(strSql);

            aDataBase.Dispose();
        }

        /// <summary>
        /// Like Save_RFIDValue, but also writes lMachineNo in the same UPDATE.
        /// </summary>
        private void Save_ConvertInfo(string strSolution, int iMachine, int iBottle, int iRFID)
        {
            string strSql;
            UserCtrl_DataBase aDataBase = new UserCtrl_DataBase();

            aDataBase.ConnectionString = strSolution;
            strSql = "Update Solution Set lRFID = " + iRFID + ", lMachineNo = " + iMachine + " Where lBottNo = " + iBottle;
            aDataBase.Write_Access(strSql);

            aDataBase.Dispose();
        }

        private void Set_MachineFolderInfo(string strFolder)
        {
            string str;

            cb_Machine.Items.Clear();
            // Only M1 to M6 are probed, and a machine is listed only if its Solution.mdb exists.
            for (int i = 1; i <= 6; ++i)
            {
                str = strFolder + "\\M" + Convert.ToString(i) + "\\Solution.mdb";
                if (File.Exists(str))
                {
                    cb_Machine.Items.Add("M" + Convert.ToString(i));
                }
            }
            cb_Machine.Items.Add("M6x");
            // Selects the first machine found, or "M6x" when none of M1 to M6 has a database.
            cb_Machine.SelectedIndex = 0;
        }

        private void btn_Folder_Click(object sender, EventArgs e)
        {
            // A cancelled dialog keeps the current folder and machine list.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            btn_Folder.Text = folderBrowserDialog1.SelectedPath;

            Set_MachineFolderInfo(btn_Folder.Text);
        }
    }
}
