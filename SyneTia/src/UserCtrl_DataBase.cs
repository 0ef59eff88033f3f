/*
 * Wraps reads and writes of an Access .mdb file through OLE DB. ConnectionString must be set
 * before any other call. Each call then builds a new OleDbConnection from the stored string, and
 * most of them open it, run one command or fill, and close it in finally. Write_Access runs
 * statements that return no rows; Read_Access returns one DataTable. The DataSet reads differ only
 * in whether an extra BindingSelect column is added. Read_Access_DataSet_ExportNewConnection hands
 * out an open connection for GetAccessDataSet_Export, which fills from it and then closes it.
 * GetSqlstring escapes text for use inside quoted SQL literals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SyneTia
{
    public class UserCtrl_DataBase : UserControl
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose(true).
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the full string with the provider prefix; null until ConnectionString is assigned.
        /// </summary>
        private string G_strConnectionString;                  //連線字串

        public UserCtrl_DataBase()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public string ConnectionString
        {
            get { return G_strConnectionString; }
            // The getter returns the prefixed string, not the path that was assigned, so reading
            // it and assigning it back adds the prefix twice.
            set { G_strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Persist Security Info=False;Data Source= " + value; }
        }

        public void Write_Access(string strCmd)
        {
            OleDbConnection cnOLEDatabase = new OleDbConnection(G_strConnectionString);

            SendSQLCommandToAccess(cnOLEDatabase, strCmd);
        }

        private void SendSQLCommandToAccess(OleDbConnection cnOLEDatabase,       //Connection variable 
                                          string strSQLString)                  //Sql string
        {


            // Open sits outside the try, so if it throws no Close is attempted and the exception
            // reaches the caller.
            cnOLEDatabase.Open();                                               //打開資料庫

            try
            {
                OleDbCommand oCmd = new OleDbCommand(strSQLString, cnOLEDatabase);  //操作 MS Access 資料庫

                oCmd.ExecuteNonQuery();                                             //執行資料庫指令無回傳
            }
            finally
            {
                cnOLEDatabase.Close();                                              //關閉資料庫
            }
        }

        /// <summary>
        /// strTable is the name the filled table gets inside its DataSet; it does not have to match
        /// the table named in strCmd.
        /// </summary>
        public DataTable Read_Access(string strTable, string strCmd)
        {
            OleDbConnection cnOLEDatabase = new OleDbConnection(G_strConnectionString);

            return GetAccessDataTable(cnOLEDatabase, strCmd, strTable);
        }

        public DataSet Read_Access_DataSet(string strTable, string strCmd)
        {
            OleDbConnection cnOLEDatabase = new OleDbConnection(G_strConnectionString);

            return GetAccessDataSet(cnOLEDatabase, strCmd, strTable);
        }

        public DataSet Read_Access_DataSet_Initial(string strTable, string strCmd)
        {
            OleDbConnection cnOLEDatabase = new OleDbConnection(G_strConnectionString);

            return GetAccessDataSet_Initial(cnOLEDatabase, strCmd, strTable);
        }

        /// <summary>
        /// The returned connection is already open; the caller owns it and must close it, for
        /// example through GetAccessDataSet_Export.
        /// </summary>
        public OleDbConnection Read_Access_DataSet_ExportNewConnection()
        {
            OleDbConnection cnOLEDatabase = new OleDbConnection(G_strConnectionString);

            cnOLEDatabase.Open();

            return cnOLEDatabase;
        }

        public DataSet GetAccessDataSet_Export(OleDbConnection cnOleDatabase,           //Connection variable 
                                             string strSQLstring,                    //Sql string
                                             string strTableName)                    //Table name
        {
            // Because the connection is already open, Fill leaves it open rather than closing it.
            OleDbDataAdapter oAdapter = new OleDbDataAdapter(strSQLstring, cnOleDatabase);    //MSAccess data adapter 

            DataSet oDataSet = new DataSet();                                               //宣告 DataSet Class 

            oAdapter.Fill(oDataSet, strTableName);                                          //填入內容

            // Reached only if Fill succeeds; when Fill throws, the connection stays open.
            cnOleDatabase.Close();

            return oDataSet;
        }

        private DataTable GetAccessDataTable(OleDbConnection cnOleDatabase,           //Connection variable 
                                             string strSQLstring,                    //Sql string
                                             string strTableName)                    //Table name
        {
            cnOleDatabase.Open();                                                           //打開資料庫

            try
            {
                OleDbDataAdapter oAdapter = new OleDbDataAdapter(strSQLstring, cnOleDatabase);    //MSAccess data adapter 

                DataSet oDataSet = new DataSet();                                               //宣告 DataSet Class 

                // Fill on an open connection does not close it, so the finally block below does.
                oAdapter.Fill(oDataSet, strTableName);                                          //填入內容

                // The table is taken from the DataSet before finally closes the connection; it is
                // fully in memory, so closing does not affect it.
                return oDataSet.Tables[strTableName];                                           //傳回 Table Name
            }
            finally
            {
                cnOleDatabase.Close();                                                          //關閉資料庫
            }
        }

        private DataSet GetAccessDataSet(OleDbConnection cnOleDatabase,           //Connection variable 
                                         string strSQLstring,                    //Sql string
                                         string strTableName)                    //Table name

        {
            cnOleDatabase.Open();                                                           //打開資料庫

            try
            {
                OleDbDataAdapter oAdapter = new OleDbDataAdapter(strSQLstring, cnOleDatabase);    //MSAccess data adapter 

                DataSet oDataSet = new DataSet();                                               //宣告 DataSet Class 

                oAdapter.Fill(oDataSet, strTableName);                                          //填入內容

                // BindingSelect exists only in memory and is never written back; rows already
                // filled and rows added later both read false until set.
                DataColumn dtc = new DataColumn();
                dtc.ColumnName = "BindingSelect";
                dtc.DataType = typeof(bool);
                dtc.DefaultValue = false;

                oDataSet.Tables[strTableName].Columns.Add(dtc);

                return oDataSet;                                                                //回傳 DataSet
            }
            finally
            {
                cnOleDatabase.Close();                                                          //關閉資料庫
            }
        }

        private DataSet GetAccessDataSet_Initial(OleDbConnection cnOleDatabase,           //Connection variable 
                                                 string strSQLstring,                    //Sql string
                                                 string strTableName)                    //Table name
        {
            cnOleDatabase.Open();                                                           //打開資料庫
            try
            {
                OleDbDataAdapter oAdapter = new OleDbDataAdapter(strSQLstring, cnOleDatabase);    //MSAccess data adapter 
                DataSet oDataSet = new DataSet();                                               //宣告 DataSet Class 
                // Same as GetAccessDataSet but without the BindingSelect column.
                oAdapter.Fill(oDataSet, strTableName);                                          //填入內容
                return oDataSet;                                                                //回傳 DataSet
            }
            finally
            {
                cnOleDatabase.Close();                                                          //關閉資料庫
            }
        }

        /// <summary>
        /// Example: "O'Neil" becomes "O''Neil". A null argument throws a NullReferenceException.
        /// </summary>
        public string GetSqlstring(string strSqlstring)
        {
            // =====================================↓攔截單引號(avoid:Data Source in ' ' mark)↓=======================
            // 因為任何在dataGridView上顯示的字串因為有可能在原(舊)資料出現單引號
            // 故進入資料庫時必需要先置換字串裡的單引號
            // <summary> 必需先行置換 </summary>
            // 此文其中的每個單引號必需要置換成兩個單引號(C#:\' to \'\', VB: ' to ")
            // 如此,在檔案也不會造成亂碼情況
            // 當然,上層3tier任何從DB或檔案抓出來的資料都必須
            //                       將兩個單引號置換回一個單引號
            return strSqlstring.Replace("'", "''");
            // =====================================↑攔截單引號(avoid:Data Source in ' ' mark)↑=======================
        }
    }
}
