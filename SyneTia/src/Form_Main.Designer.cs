namespace SyneTia
{
    partial class Form_Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tlp_Main = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_Function = new System.Windows.Forms.TableLayoutPanel();
            this.gb_MachineFrom = new System.Windows.Forms.GroupBox();
            this.cb_Machine = new System.Windows.Forms.ComboBox();
            this.gb_RFIDValue = new System.Windows.Forms.GroupBox();
            this.cb_RFID_Value = new System.Windows.Forms.ComboBox();
            this.btn_Folder = new System.Windows.Forms.Button();
            this.tlp_Btn = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Convert = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tlp_Main.SuspendLayout();
            this.tlp_Function.SuspendLayout();
            this.gb_MachineFrom.SuspendLayout();
            this.gb_RFIDValue.SuspendLayout();
            this.tlp_Btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(284, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 203);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(284, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tlp_Main
            // 
            this.tlp_Main.BackColor = System.Drawing.SystemColors.Control;
            this.tlp_Main.ColumnCount = 1;
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Main.Controls.Add(this.tlp_Function, 0, 1);
            this.tlp_Main.Controls.Add(this.btn_Folder, 0, 0);
            this.tlp_Main.Controls.Add(this.tlp_Btn, 0, 2);
            this.tlp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Main.Location = new System.Drawing.Point(0, 24);
            this.tlp_Main.Name = "tlp_Main";
            this.tlp_Main.RowCount = 3;
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.02235F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.16201F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.81564F));
            this.tlp_Main.Size = new System.Drawing.Size(284, 179);
            this.tlp_Main.TabIndex = 2;
            // 
            // tlp_Function
            // 
            this.tlp_Function.ColumnCount = 2;
            this.tlp_Function.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Function.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Function.Controls.Add(this.gb_MachineFrom, 0, 0);
            this.tlp_Function.Controls.Add(this.gb_RFIDValue, 1, 0);
            this.tlp_Function.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Function.Location = new System.Drawing.Point(3, 46);
            this.tlp_Function.Name = "tlp_Function";
            this.tlp_Function.RowCount = 1;
            this.tlp_Function.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Function.Size = new System.Drawing.Size(278, 81);
            this.tlp_Function.TabIndex = 0;
            // 
            // gb_MachineFrom
            // 
            this.gb_MachineFrom.Controls.Add(this.cb_Machine);
            this.gb_MachineFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_MachineFrom.Location = new System.Drawing.Point(3, 3);
            this.gb_MachineFrom.Name = "gb_MachineFrom";
            this.gb_MachineFrom.Size = new System.Drawing.Size(133, 75);
            this.gb_MachineFrom.TabIndex = 0;
            this.gb_MachineFrom.TabStop = false;
            this.gb_MachineFrom.Text = "Machine From";
            // 
            // cb_Machine
            // 
            this.cb_Machine.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_Machine.DropDownHeight = 150;
            this.cb_Machine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Machine.FormattingEnabled = true;
            this.cb_Machine.IntegralHeight = false;
            this.cb_Machine.Location = new System.Drawing.Point(8, 36);
            this.cb_Machine.Name = "cb_Machine";
            this.cb_Machine.Size = new System.Drawing.Size(120, 24);
            this.cb_Machine.TabIndex = 0;
            // 
            // gb_RFIDValue
            // 
            this.gb_RFIDValue.Controls.Add(this.cb_RFID_Value);
            this.gb_RFIDValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_RFIDValue.Location = new System.Drawing.Point(142, 3);
            this.gb_RFIDValue.Name = "gb_RFIDValue";
            this.gb_RFIDValue.Size = new System.Drawing.Size(133, 75);
            this.gb_RFIDValue.TabIndex = 1;
            this.gb_RFIDValue.TabStop = false;
            this.gb_RFIDValue.Text = "RFID Value";
            // 
            // cb_RFID_Value
            // 
            this.cb_RFID_Value.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_RFID_Value.DropDownHeight = 150;
            this.cb_RFID_Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RFID_Value.FormattingEnabled = true;
            this.cb_RFID_Value.IntegralHeight = false;
            this.cb_RFID_Value.Location = new System.Drawing.Point(6, 36);
            this.cb_RFID_Value.Name = "cb_RFID_Value";
            this.cb_RFID_Value.Size = new System.Drawing.Size(120, 24);
            this.cb_RFID_Value.TabIndex = 0;
            // 
            // btn_Folder
            // 
            this.btn_Folder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Folder.Location = new System.Drawing.Point(7, 6);
            this.btn_Folder.Name = "btn_Folder";
            this.btn_Folder.Size = new System.Drawing.Size(270, 30);
            this.btn_Folder.TabIndex = 2;
            this.btn_Folder.Text = "C:\\MelroRia\\Data";
            this.btn_Folder.UseVisualStyleBackColor = true;
            this.btn_Folder.Click += new System.EventHandler(this.btn_Folder_Click);
            // 
            // tlp_Btn
            // 
            this.tlp_Btn.ColumnCount = 2;
            this.tlp_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.8705F));
            this.tlp_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.1295F));
            this.tlp_Btn.Controls.Add(this.btn_Convert, 0, 0);
            this.tlp_Btn.Controls.Add(this.progressBar1, 1, 0);
            this.tlp_Btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Btn.Location = new System.Drawing.Point(3, 133);
            this.tlp_Btn.Name = "tlp_Btn";
            this.tlp_Btn.RowCount = 1;
            this.tlp_Btn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Btn.Size = new System.Drawing.Size(278, 43);
            this.tlp_Btn.TabIndex = 3;
            // 
            // btn_Convert
            // 
            this.btn_Convert.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Convert.Location = new System.Drawing.Point(13, 6);
            this.btn_Convert.Name = "btn_Convert";
            this.btn_Convert.Size = new System.Drawing.Size(145, 30);
            this.btn_Convert.TabIndex = 2;
            this.btn_Convert.Text = "RFID Value Convert";
            this.btn_Convert.UseVisualStyleBackColor = true;
            this.btn_Convert.Click += new System.EventHandler(this.btn_Convert_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBar1.Location = new System.Drawing.Point(181, 11);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(87, 20);
            this.progressBar1.TabIndex = 3;
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 225);
            this.Controls.Add(this.tlp_Main);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form Main";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.tlp_Main.ResumeLayout(false);
            this.tlp_Function.ResumeLayout(false);
            this.gb_MachineFrom.ResumeLayout(false);
            this.gb_RFIDValue.ResumeLayout(false);
            this.tlp_Btn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TableLayoutPanel tlp_Main;
        private System.Windows.Forms.TableLayoutPanel tlp_Function;
        private System.Windows.Forms.Button btn_Folder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox gb_MachineFrom;
        private System.Windows.Forms.ComboBox cb_Machine;
        private System.Windows.Forms.GroupBox gb_RFIDValue;
        private System.Windows.Forms.ComboBox cb_RFID_Value;
        private System.Windows.Forms.TableLayoutPanel tlp_Btn;
        private System.Windows.Forms.Button btn_Convert;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
