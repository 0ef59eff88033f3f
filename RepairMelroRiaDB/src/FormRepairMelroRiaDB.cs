/*
 * Repairs a Jet .mdb database picked by type and folder. It first probes the file against the
 * expected schema, then makes a timestamped backup and a working copy. From the working copy it
 * collapses rows that share index key values into one row each and reads all kept rows into
 * memory. It then overwrites the file with an empty template embedded in EmptyMelroRiaDB.DLL,
 * reinserts the rows, runs extra SQL and compacts the result. The combo box choice selects an
 * IDbStrategy whose table, field, index and extra SQL lists drive every step. While it runs, the
 * controls are disabled, so FormClosing refuses to close the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Data.OleDb;
using JRO;
using System.Diagnostics;

namespace RepairMelroRiaDB
{
    public partial class FormRepairMelroRiaDB : Form
    {
        /// <summary>
        /// Shared state between the handlers: strSelectPath is the chosen folder with a trailing
        /// backslash, and OpenDBFile is the combo box text. Together they form the database path
        /// shown in txtFileName, for example "C:\Data\" + "Recipe" + ".mdb". BackupFileName and
        /// logFileName are rebuilt with a timestamp at the start of each repair.
        /// </summary>
        string strSelectPath, BackupFileName, tmpFileName, resourceStreamName, OpenDBFile,logFileName;

        public FormRepairMelroRiaDB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only when a connection with the given string opens. On failure it shows the
        /// provider's message and returns false. The finally block closes the connection on both
        /// paths.
        /// </summary>
        private bool FileIsOK(string connectionstring)
        {
            using (OleDbConnection Conn = new OleDbConnection(connectionstring))
            {
                try
                {
                    // 開啟資料庫連線
                    if (Conn.State == System.Data.ConnectionState.Closed)
                    {
                        Conn.Open();
                    }
                }
                catch (Exception ex)
                {
                    //連線出現問題時丟出window訊息
                    MessageBox.Show(ex.Message);
                    Conn.Close();
                    Conn.Dispose();
                    return false;
                }
                finally
                {
                    Conn.Close();
                    Conn.Dispose();
                }
                Conn.Close();
                Conn.Dispose();
            }
            return true;
        }

        private void btnRepair_Click(object sender, EventArgs e)
        {
            tmpFileName = "tmp.mdb";
            txtMessage.Text = "";
            tsslProcessMsg.Text = "";

            IDbStrategy dbSys;

            // The combo box is a DropDownList and Load selects index 0, so an item is always
            // selected here. Any text not listed falls back to the Recipe strategy.
            switch (cmbSelectDB.SelectedItem.ToString()) 
            {
                case "Recipe":
                    dbSys = new Recipe();
                    break;
                case "ShadeLibrary":
                    dbSys = new ShadeLibrary();
                    break;
                case "Product":
                    dbSys = new Product();
                    break;
                case "Solution":
                    dbSys = new Solution();
                    break;
                case "ShadeLib":
                    dbSys = new ShadeLib();
                    break;
                case "RecipeCard":
                    dbSys = new RecipeCard();
                    break;
                default:
                    dbSys = new Recipe();
                    break;
            }

            List<string> tableNameList, fieldNameList, indexNameList;
            List<DataTable> dataTableList;
            string sourceConnectionstring, checkTableSQL, checkFieldSQL, indexFieldSQL, SQLCmd, SQLFields;
            bool tableError = false;

            // Filled with one DataTable per table during the duplicate pass and consumed during
            // the insert pass.
            dataTableList = new List<DataTable>();
            // This list fixes the table order for the run. dataTableList is filled in this order
            // and read back by position during the insert.
            tableNameList = dbSys.GetAllTableName();

            // Both names sit in the chosen folder and differ from the .mdb only by the timestamp
            // suffix, so repeated runs do not overwrite earlier backups or logs.
            BackupFileName = strSelectPath + OpenDBFile + "-" + DateTime.Now.ToString("yyyyMMddHmmss") + ".bak";
            logFileName = strSelectPath + OpenDBFile + "-" + DateTime.Now.ToString("yyyyMMddHmmss") + ".log";

            if (!File.Exists(txtFileName.Text))
            {
                MessageBox.Show("File is not exist");
                return;
            }

            // The same Jet connection string shape is reused for tmp.mdb and for the rebuilt file.
            // Only Data Source changes.
            sourceConnectionstring = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=true;User ID=Admin;", txtFileName.Text);
            OleDbConnection SourceConn = new OleDbConnection(sourceConnectionstring);
            // Schema probe. Every return inside the catch blocks below still passes through this
            // finally, which closes the connection again.
            try
            {
                try
                {
                    // 開啟資料庫連線
                    if (SourceConn.State == System.Data.ConnectionState.Closed)
                    {
                        SourceConn.Open();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    SourceConn.Close();
                    SourceConn.Dispose();
                    return;
                }


                foreach (string tableName in tableNameList)
                {
                    // Only the Product and Solution tables may fail the current-field probe
                    // without aborting. A failure there marks the file as an older layout instead.
                    // Any other table with a missing field stops the repair with the provider's
                    // message.
                    if (tableName.Equals("Product") || tableName.Equals("Solution"))
                    {
                        fieldNameList = dbSys.GetAllFieldName(tableName);
                        // WHERE (1 > 1) is always false, so the query returns no rows. It only
                        // checks that the table and each listed column exist.
                        checkTableSQL = string.Format("SELECT #Fields FROM [{0}] WHERE (1 > 1)", tableName);
                        checkFieldSQL = "";

                        foreach (string fieldName in fieldNameList)
                        {
                            checkFieldSQL += string.Format("[{0}], ", fieldName);
                        }
                        // Strips the trailing ", " after the last field, for example "[A], [B], "
                        // becomes "[A], [B]". The field list must be non-empty, or Remove receives
                        // a negative index and throws.
                        checkFieldSQL = checkFieldSQL.Remove(checkFieldSQL.Length - 2);
                        checkTableSQL = checkTableSQL.Replace("#Fields", checkFieldSQL);
                        try
                        {
                            using (OleDbCommand checkCmd = new OleDbCommand(checkTableSQL, SourceConn))
                            {
                                checkCmd.ExecuteReader().Close();
                            }
                        }
                        catch (Exception)
                        {
                            tableError = true;
                        }
                    }
                    else
                    {
                        fieldNameList = dbSys.GetAllFieldName(tableName);
                        checkTableSQL = string.Format("SELECT #Fields FROM [{0}] WHERE (1 > 1)", tableName);
                        checkFieldSQL = "";

                        foreach (string fieldName in fieldNameList)
                        {
                            checkFieldSQL += string.Format("[{0}], ", fieldName);
                        }
                        checkFieldSQL = checkFieldSQL.Remove(checkFieldSQL.Length - 2);
                        checkTableSQL = checkTableSQL.Replace("#Fields", checkFieldSQL);
                        try
                        {
                            using (OleDbCommand checkCmd = new OleDbCommand(checkTableSQL, SourceConn))
                            {
                                checkCmd.ExecuteReader().Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            SourceConn.Close();
                            SourceConn.Dispose();
                            return;
                        }
                    }

                    // Once set, tableError stays true for all later tables in the loop, so they
                    // are probed with their old field names too. A failure on the old layout
                    // aborts the repair.
                    if (tableError)
                    {
                        fieldNameList = dbSys.GetAllOldFieldName(tableName);
                        checkTableSQL = string.Format("SELECT #Fields FROM [{0}] WHERE (1 > 1)", tableName);
                        checkFieldSQL = "";

                        foreach (string fieldName in fieldNameList)
                        {
                            checkFieldSQL += string.Format("[{0}], ", fieldName);
                        }
                        checkFieldSQL = checkFieldSQL.Remove(checkFieldSQL.Length - 2);
                        checkTableSQL = checkTableSQL.Replace("#Fields", checkFieldSQL);
                        try
                        {
                            using (OleDbCommand checkCmd = new OleDbCommand(checkTableSQL, SourceConn))
                            {
                                checkCmd.ExecuteReader().Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            SourceConn.Close();
                            SourceConn.Dispose();
                            return;
                        }
                    }
                }                
            }
            finally
            {
                SourceConn.Close();
                SourceConn.Dispose();
            }

            // Embedded resource names are case-sensitive and must match exactly, e.g.
            // "EmptyMelroRiaDB.Recipe.mdb", or "EmptyMelroRiaDB.RecipeOld.mdb" when tableError
            // is set.
            resourceStreamName = string.Format("EmptyMelroRiaDB.{0}.mdb", cmbSelectDB.SelectedItem.ToString());
            // The old layout needs the matching "Old" template so that the reinserted columns
            // exist in the new file.
            if (tableError)
            {
                resourceStreamName = string.Format("EmptyMelroRiaDB.{0}Old.mdb", cmbSelectDB.SelectedItem.ToString());
            }

            Assembly emptyDBAssembly = null;
            try
            {
                // The relative name is resolved against the current working directory, not the
                // executable's folder.
                emptyDBAssembly = Assembly.LoadFrom("EmptyMelroRiaDB.DLL");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // The work below runs on the UI thread with DoEvents. Disabling these controls blocks
            // re-entry, and a disabled btnExit makes FormClosing cancel any close.
            cmbSelectDB.Enabled = false;
            btnRepair.Enabled = false;
            btnExit.Enabled = false;
            btnSelectPath.Enabled = false;

            try
            {
                #region BackupDatabase
                tsslProcessMsg.Text = "Backup Database";
                Application.DoEvents();

                // The original stays untouched until the template overwrite. From here on all
                // reads come from tmp.mdb, a working copy in the current directory.
                File.Copy(txtFileName.Text, BackupFileName, true);
                File.Copy(txtFileName.Text, tmpFileName, true);

                #endregion

                #region Delete Duplicate Data
                sourceConnectionstring = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=true;User ID=Admin;", tmpFileName);
                using (OleDbConnection sourceConnection = new OleDbConnection(sourceConnectionstring))
                {
                    if (sourceConnection.State == System.Data.ConnectionState.Closed)
                    {
                        sourceConnection.Open();
                    }

                    // tableError was settled during the probe, so every table uses either its
                    // current or its old field list consistently.
                    foreach (string tableName in tableNameList)
                    {
                        fieldNameList = dbSys.GetAllFieldName(tableName);
                        if (tableError)
                        {
                            fieldNameList = dbSys.GetAllOldFieldName(tableName);
                        }
                        indexNameList = dbSys.GetTableIndex(tableName);

                        txtMessage.Text += string.Format("[{0}]", tableName) + Environment.NewLine;
                        tsslProcessMsg.Text = string.Format("查詢 {0} 重覆資料", tableName);
                        Application.DoEvents();

                        //Select Duplicate Data
                        checkTableSQL = string.Format("SELECT #Fields, COUNT(*) FROM [{0}] GROUP BY #Fields HAVING (COUNT(*) > 1)", tableName);
                        checkFieldSQL = "";

                        foreach (string indexName in indexNameList)
                        {
                            checkFieldSQL += string.Format("[{0}], ", indexName);
                        }
                        checkFieldSQL = checkFieldSQL.Remove(checkFieldSQL.Length - 2);
                        checkTableSQL = checkTableSQL.Replace("#Fields", checkFieldSQL);

                        DataTable dtDuplicates = new DataTable();
                        DataTable dtResult = new DataTable();
                        using (OleDbDataAdapter checkda = new OleDbDataAdapter(checkTableSQL, sourceConnection))
                        {
                            checkda.Fill(dtDuplicates);                        
                        }

                        //Select Delete Data Records
                        checkTableSQL = string.Format("SELECT TOP 1 #Fields FROM [{0}] WHERE #Condition", tableName);

                        checkFieldSQL = "";
                        foreach (string fieldName in fieldNameList)
                        {
                            checkFieldSQL += string.Format("[{0}], ", fieldName);
                        }
                        checkFieldSQL = checkFieldSQL.Remove(checkFieldSQL.Length - 2);
                    
                        indexFieldSQL = "";
                        foreach (string fieldName in indexNameList)
                        {
                            indexFieldSQL += string.Format("[{0}] = @{0} AND ", fieldName);
                        }
                        // Removes the trailing " AND " (5 characters), giving for example "[K1] =
                        // @K1 AND [K2] = @K2".
                        indexFieldSQL = indexFieldSQL.Remove(indexFieldSQL.Length - 5);

                        checkTableSQL = checkTableSQL.Replace("#Fields", checkFieldSQL);
                        checkTableSQL = checkTableSQL.Replace("#Condition", indexFieldSQL);

                        using (OleDbCommand checkCmd = new OleDbCommand(checkTableSQL, sourceConnection))
                        {
                            foreach (DataRow row in dtDuplicates.Rows)
                            {
                                foreach (string indexName in indexNameList)
                                {
                                    // OleDb binds parameters by position, not by name. They must
                                    // be added in the same order as the placeholders in
                                    // indexFieldSQL, which is indexNameList order.
                                    checkCmd.Parameters.AddWithValue("@" + indexName, row[indexName]);
                                    txtMessage.Text += string.Format("{0}:{1}, ", indexName, row[indexName]);
                                }

                                using (OleDbDataAdapter checkda = new OleDbDataAdapter(checkCmd))
                                {
                                    checkda.Fill(dtResult);
                                }

                                // The same command is reused for each duplicate row, so the
                                // previous row's values are cleared before the next row is bound.
                                checkCmd.Parameters.Clear();
                                txtMessage.Text += Environment.NewLine;
                                Application.DoEvents();
                            }
                        }

                        tsslProcessMsg.Text = string.Format("刪除 {0} 重覆資料", tableName);
                        Application.DoEvents();

                        //Delete...
                        SQLCmd = string.Format("DELETE FROM [{0}] WHERE #Condition", tableName);

                        indexFieldSQL = "";
                        foreach (string fieldName in indexNameList)
                        {
                            indexFieldSQL += string.Format("[{0}] = @{0} AND ", fieldName);
                        }
                        indexFieldSQL = indexFieldSQL.Remove(indexFieldSQL.Length - 5);

                        SQLCmd = SQLCmd.Replace("#Condition", indexFieldSQL);

                        using (OleDbCommand delCmd = new OleDbCommand(SQLCmd, sourceConnection))
                        {
                            // All deletes for the table share one transaction. A failing delete is
                            // ignored, and the transaction is committed regardless.
                            OleDbTransaction OleTrans = sourceConnection.BeginTransaction();
                            delCmd.Transaction = OleTrans;

                            foreach (DataRow row in dtDuplicates.Rows)
                            {
                                foreach (string indexName in indexNameList)
                                {
                                    delCmd.Parameters.AddWithValue("@" + indexName, row[indexName]);
                                }

                                try
                                {
                                    delCmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                }
                                delCmd.Parameters.Clear();
                            }
                            OleTrans.Commit();
                        }

                        dtDuplicates.Clear();

                        tsslProcessMsg.Text = string.Format("重整 {0} ", tableName);
                        Application.DoEvents();

                        // Loads every row that is left after the delete. Fill appends them to
                        // dtResult, which already holds the saved copies. Example: three rows with
                        // Code = 5 and one with Code = 6 end up as two rows, one per code.
                        SQLCmd = string.Format("SELECT #Fields FROM [{0}]", tableName);
                        SQLFields = "";

                        foreach (string fieldName in fieldNameList)
                        {
                            SQLFields += string.Format("[{0}], ", fieldName);
                        }
                        SQLFields = SQLFields.Remove(SQLFields.Length - 2);
                        SQLCmd = SQLCmd.Replace("#Fields", SQLFields);

                        using (OleDbDataAdapter checkda = new OleDbDataAdapter(SQLCmd, sourceConnection))
                        {
                            checkda.Fill(dtResult);
                        }
                        // Position i in dataTableList belongs to tableNameList[i]. The insert loop
                        // pairs them through dataTableCount.
                        dataTableList.Add(dtResult);
                    }
                }
                #endregion

                #region ++++Create Database
                // Writes the embedded empty database over the original path. FileMode.Create
                // truncates any existing file, so the old data now exists only in tmp.mdb, the
                // in-memory tables and the backup.
                using (Stream tStream = emptyDBAssembly.GetManifestResourceStream(resourceStreamName))
                {
                    byte[] StreamBytes = new byte[tStream.Length];

                    tStream.Read(StreamBytes, 0, (int)tStream.Length);
                    using (FileStream fs = new FileStream(txtFileName.Text, FileMode.Create))
                    {
                        fs.Write(StreamBytes, 0, (int)tStream.Length);
                    }
                }
                #endregion

                #region Insert Data
                // Walks dataTableList in step with tableNameList. Both were filled in the same
                // order.
                int dataTableCount = 0;

                sourceConnectionstring = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=true;User ID=Admin;", txtFileName.Text);
                using (OleDbConnection sourceConnection = new OleDbConnection(sourceConnectionstring))
                {
                    if (sourceConnection.State == System.Data.ConnectionState.Closed)
                    {
                        sourceConnection.Open();
                    }

                    foreach (string tableName in tableNameList)
                    {
                        fieldNameList = dbSys.GetAllFieldName(tableName);
                        if (tableError)
                        {
                            fieldNameList = dbSys.GetAllOldFieldName(tableName);
                        }

                        indexNameList = dbSys.GetTableIndex(tableName);
                        txtMessage.Text += string.Format("[Insert into {0} Error]", tableName) + Environment.NewLine;

                        #region insert SQL Field
                        // Builds for example "INSERT INTO [T]([A], [B]) VALUES (@A, @B)". The
                        // placeholders follow the field order, matching the positional binding
                        // below.
                        checkTableSQL = string.Format("INSERT INTO [{0}](#Fields) VALUES (#Values)", tableName);
                        checkFieldSQL = "";
                        indexFieldSQL = "";
                        foreach (string fieldName in fieldNameList)
                        {
                            checkFieldSQL += string.Format("[{0}], ", fieldName);
                            indexFieldSQL += string.Format("@{0}, ", fieldName);
                        }
                        checkFieldSQL = checkFieldSQL.Remove(checkFieldSQL.Length - 2);
                        indexFieldSQL = indexFieldSQL.Remove(indexFieldSQL.Length - 2);

                        checkTableSQL = checkTableSQL.Replace("#Fields", checkFieldSQL);
                        checkTableSQL = checkTableSQL.Replace("#Values", indexFieldSQL);
                        #endregion


                        //创建 Command 对象
                        using (OleDbCommand insertCMD = new OleDbCommand(checkTableSQL, sourceConnection))
                        {
                            OleDbTransaction OleTrans = sourceConnection.BeginTransaction();
                            insertCMD.Transaction = OleTrans;
                            // One-based counter for the status text, for example "T - [3/120]".
                            int rowIndex = 1;
                            foreach (DataRow row in dataTableList[dataTableCount].Rows)
                            {
                                tsslProcessMsg.Text = string.Format("{0} - [{1}/{2}]", tableName, rowIndex,dataTableList[dataTableCount].Rows.Count);

                                string errMessage = "";
                                foreach (string fieldName in fieldNameList)
                                {
                                    insertCMD.Parameters.AddWithValue("@" + fieldName, row[fieldName]);
                                    errMessage += string.Format("{0}:{1}, ", fieldName, row[fieldName]);
                                }
                                // A row the new schema rejects is written under the table's
                                // "[Insert into ... Error]" heading. Insertion continues, and the
                                // transaction is still committed.
                                try
                                {
                                    insertCMD.ExecuteNonQuery();
                                }
                                catch
                                {
                                    txtMessage.Text += errMessage + Environment.NewLine;
                                }
                                insertCMD.Parameters.Clear();
                                rowIndex++;
                                Application.DoEvents();
                            }
                            OleTrans.Commit();
                        }
                        dataTableCount++;

                    }
                }

                //Alter table
                List<string> alterTableSQLList = dbSys.GetOtherSQL();
                // The strategy's extra statements run against the rebuilt file after all data is
                // in. Each failure is shown, and the remaining statements still run.
                using (OleDbConnection sourceConnection = new OleDbConnection(sourceConnectionstring))
                {
                    if (sourceConnection.State == System.Data.ConnectionState.Closed)
                    {
                        sourceConnection.Open();
                    }

                    foreach (string sql in alterTableSQLList)
                    {
                        using (OleDbCommand alterCMD = new OleDbCommand(sql, sourceConnection))
                        {
                            try
                            {
                                alterCMD.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                }

                // The working copy is no longer needed once its rows have been reinserted.
                File.Delete(tmpFileName);

                #endregion

                #region Rebuild
                // Compacting needs a separate target file. A GUID name avoids clashing with
                // existing files in the current directory.
                string rebuildFileName = Guid.NewGuid().ToString("N") + ".MDB";
                JetEngine jetEngine = new JetEngineClass();
                jetEngine.CompactDatabase(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", txtFileName.Text),
                    string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", rebuildFileName));

                // Replaces the uncompacted file with the compacted one under the original name.
                File.Delete(txtFileName.Text);
                File.Move(rebuildFileName, txtFileName.Text);

                #endregion
                #region Log file
                // Saves the accumulated message box text, which holds the duplicate keys and
                // failed inserts. A failure here is reported, but the rebuild itself is already
                // finished.
                try
                {
                    //建立StreamWriter物件。
                    StreamWriter file = new StreamWriter(logFileName);

                    //以逐行的方式，依序將內容寫入 串流 中。
                    file.WriteLine(txtMessage.Text);

                    //關閉目前物件引用的 StreamWrite 物件。
                    file.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception: " + ex.Message);
                }

                #endregion

                MessageBox.Show("Rebuild OK");
            }
            finally
            {
                // Also when a step throws, so that the window can be closed again.
                cmbSelectDB.Enabled = true;
                btnSelectPath.Enabled = true;
                btnRepair.Enabled = true;
                btnExit.Enabled = true;
                tsslProcessMsg.Text = "";
            }

        }

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged while txtFileName is still empty, so
        /// only OpenDBFile is set there. It is set again here.
        /// </summary>
        private void FormRepairMelroRiaDB_Load(object sender, EventArgs e)
        {
            cmbSelectDB.SelectedIndex = 0;
            OpenDBFile = cmbSelectDB.SelectedItem.ToString();
        }

        /// <summary>
        /// Keeps the window open while a repair is running, as shown by the disabled Exit button.
        /// </summary>
        private void FormRepairMelroRiaDB_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!btnExit.Enabled) 
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opens the link's address with the system's default handler for URLs.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// Ends the whole process with the current exit code instead of just closing the form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Environment.Exit(Environment.ExitCode);
        }

        /// <summary>
        /// Before a folder is chosen, only OpenDBFile changes. After that, the path in txtFileName
        /// follows the selected database type.
        /// </summary>
        private void cmbSelectDB_SelectedIndexChanged(object sender, EventArgs e)
        {
            OpenDBFile = cmbSelectDB.SelectedItem.ToString();

            if (!string.IsNullOrEmpty(txtFileName.Text)) 
            {
                BackupFileName = strSelectPath + OpenDBFile;
                logFileName = strSelectPath + OpenDBFile;
                txtFileName.Text = strSelectPath + OpenDBFile +".mdb";
            }
        }

        /// <summary>
        /// The chosen folder gets a trailing backslash so that plain string concatenation forms a
        /// file path. For example, "C:\Data" becomes "C:\Data\", and the file becomes
        /// "C:\Data\Recipe.mdb".
        /// </summary>
        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog openFile = new FolderBrowserDialog();
            openFile.ShowNewFolderButton = false;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                strSelectPath = openFile.SelectedPath;
                if (strSelectPath.Substring(strSelectPath.Length - 1, 1) != "\\")
                {
                    strSelectPath += "\\";
                }
                BackupFileName = strSelectPath + OpenDBFile;
                logFileName = strSelectPath + OpenDBFile;
                txtFileName.Text = strSelectPath + OpenDBFile + ".mdb";
            }
        }
    }
}
