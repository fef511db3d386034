namespace ValbeVik
{
    partial class frmSearchPathPage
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchPathPage));
            this.page1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.btnViewLog = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.page2 = new System.Windows.Forms.GroupBox();
            this.page2btnBack = new System.Windows.Forms.Button();
            this.page2lstviewMissingFiles = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUpdatePathinDBanddwg = new System.Windows.Forms.Button();
            this.page2btnViewLog = new System.Windows.Forms.Button();
            this.btnUpdatePathinDB = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.page2btnNext = new System.Windows.Forms.Button();
            this.page2chkMissingFiles = new System.Windows.Forms.CheckBox();
            this.page3 = new System.Windows.Forms.GroupBox();
            this.page3BtnIgnore = new System.Windows.Forms.Button();
            this.page3btnNext = new System.Windows.Forms.Button();
            this.page3btnViewLog = new System.Windows.Forms.Button();
            this.page3btnBack = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.page3lstviewMissingFiles = new System.Windows.Forms.ListView();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.page3chkMissingFiles = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.page1.SuspendLayout();
            this.page2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.page3.SuspendLayout();
            this.SuspendLayout();
            // 
            // page1
            // 
            this.page1.Controls.Add(this.label4);
            this.page1.Controls.Add(this.label3);
            this.page1.Controls.Add(this.btnIgnore);
            this.page1.Controls.Add(this.btnViewLog);
            this.page1.Controls.Add(this.btnNext);
            this.page1.Controls.Add(this.richTextBox1);
            this.page1.Location = new System.Drawing.Point(5, 9);
            this.page1.Name = "page1";
            this.page1.Size = new System.Drawing.Size(511, 336);
            this.page1.TabIndex = 0;
            this.page1.TabStop = false;
            this.page1.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 264);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(487, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "________________________________________________________________________________";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 290);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Vill ni bibehålla projektets värden välj";
            // 
            // btnIgnore
            // 
            this.btnIgnore.Location = new System.Drawing.Point(211, 285);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(112, 23);
            this.btnIgnore.TabIndex = 7;
            this.btnIgnore.Text = "Fortsätt utan åtgärd";
            this.btnIgnore.UseVisualStyleBackColor = true;
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // btnViewLog
            // 
            this.btnViewLog.Location = new System.Drawing.Point(211, 97);
            this.btnViewLog.Name = "btnViewLog";
            this.btnViewLog.Size = new System.Drawing.Size(56, 23);
            this.btnViewLog.TabIndex = 6;
            this.btnViewLog.Text = "Visa log";
            this.btnViewLog.UseVisualStyleBackColor = true;
            this.btnViewLog.Click += new System.EventHandler(this.btnViewLog_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(211, 126);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "Fortsätt";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Menu;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(16, 26);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(479, 241);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // page2
            // 
            this.page2.Controls.Add(this.page2btnBack);
            this.page2.Controls.Add(this.page2lstviewMissingFiles);
            this.page2.Controls.Add(this.btnUpdatePathinDBanddwg);
            this.page2.Controls.Add(this.page2btnViewLog);
            this.page2.Controls.Add(this.btnUpdatePathinDB);
            this.page2.Controls.Add(this.label2);
            this.page2.Controls.Add(this.page2btnNext);
            this.page2.Controls.Add(this.page2chkMissingFiles);
            this.page2.Location = new System.Drawing.Point(5, 9);
            this.page2.Name = "page2";
            this.page2.Size = new System.Drawing.Size(511, 336);
            this.page2.TabIndex = 1;
            this.page2.TabStop = false;
            this.page2.Visible = false;
            // 
            // page2btnBack
            // 
            this.page2btnBack.Location = new System.Drawing.Point(340, 283);
            this.page2btnBack.Name = "page2btnBack";
            this.page2btnBack.Size = new System.Drawing.Size(75, 23);
            this.page2btnBack.TabIndex = 24;
            this.page2btnBack.Text = "< Tillbaka";
            this.page2btnBack.UseVisualStyleBackColor = true;
            this.page2btnBack.Click += new System.EventHandler(this.page2btnBack_Click);
            // 
            // page2lstviewMissingFiles
            // 
            this.page2lstviewMissingFiles.CheckBoxes = true;
            this.page2lstviewMissingFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3});
            this.page2lstviewMissingFiles.ContextMenuStrip = this.contextMenuStrip1;
            this.page2lstviewMissingFiles.Location = new System.Drawing.Point(14, 63);
            this.page2lstviewMissingFiles.Name = "page2lstviewMissingFiles";
            this.page2lstviewMissingFiles.Size = new System.Drawing.Size(481, 187);
            this.page2lstviewMissingFiles.TabIndex = 20;
            this.page2lstviewMissingFiles.UseCompatibleStateImageBehavior = false;
            this.page2lstviewMissingFiles.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "File Name";
            this.columnHeader1.Width = 477;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.deselectAllToolStripMenuItem,
            this.invertToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(146, 70);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.selectAllToolStripMenuItem.Text = "Välj alla";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // deselectAllToolStripMenuItem
            // 
            this.deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
            this.deselectAllToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.deselectAllToolStripMenuItem.Text = "Välj bort alla";
            this.deselectAllToolStripMenuItem.Click += new System.EventHandler(this.deselectAllToolStripMenuItem_Click);
            // 
            // invertToolStripMenuItem
            // 
            this.invertToolStripMenuItem.Name = "invertToolStripMenuItem";
            this.invertToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.invertToolStripMenuItem.Text = "Välj Inverterat";
            this.invertToolStripMenuItem.Click += new System.EventHandler(this.invertToolStripMenuItem_Click);
            // 
            // btnUpdatePathinDBanddwg
            // 
            this.btnUpdatePathinDBanddwg.Location = new System.Drawing.Point(14, 283);
            this.btnUpdatePathinDBanddwg.Name = "btnUpdatePathinDBanddwg";
            this.btnUpdatePathinDBanddwg.Size = new System.Drawing.Size(260, 23);
            this.btnUpdatePathinDBanddwg.TabIndex = 23;
            this.btnUpdatePathinDBanddwg.Text = "Uppdatera sökväg i projektdatabasen och i ritningar";
            this.btnUpdatePathinDBanddwg.UseVisualStyleBackColor = true;
            this.btnUpdatePathinDBanddwg.Click += new System.EventHandler(this.btnUpdatePathinDBanddwg_Click);
            // 
            // page2btnViewLog
            // 
            this.page2btnViewLog.Enabled = false;
            this.page2btnViewLog.Location = new System.Drawing.Point(279, 283);
            this.page2btnViewLog.Name = "page2btnViewLog";
            this.page2btnViewLog.Size = new System.Drawing.Size(56, 23);
            this.page2btnViewLog.TabIndex = 25;
            this.page2btnViewLog.Text = "Visa log";
            this.page2btnViewLog.UseVisualStyleBackColor = true;
            this.page2btnViewLog.Click += new System.EventHandler(this.page2btnViewLog_Click);
            // 
            // btnUpdatePathinDB
            // 
            this.btnUpdatePathinDB.Location = new System.Drawing.Point(14, 256);
            this.btnUpdatePathinDB.Name = "btnUpdatePathinDB";
            this.btnUpdatePathinDB.Size = new System.Drawing.Size(260, 23);
            this.btnUpdatePathinDB.TabIndex = 22;
            this.btnUpdatePathinDB.Text = "Uppdatera sökväg endast i projektdatabasen";
            this.btnUpdatePathinDB.UseVisualStyleBackColor = true;
            this.btnUpdatePathinDB.Click += new System.EventHandler(this.btnUpdatePathinDB_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(171, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Saknade DWG filer i aktivt projekt:";
            // 
            // page2btnNext
            // 
            this.page2btnNext.Location = new System.Drawing.Point(420, 283);
            this.page2btnNext.Name = "page2btnNext";
            this.page2btnNext.Size = new System.Drawing.Size(75, 23);
            this.page2btnNext.TabIndex = 21;
            this.page2btnNext.Text = "Fortsätt >";
            this.page2btnNext.UseVisualStyleBackColor = true;
            this.page2btnNext.Click += new System.EventHandler(this.page2btnNext_Click);
            // 
            // page2chkMissingFiles
            // 
            this.page2chkMissingFiles.AutoSize = true;
            this.page2chkMissingFiles.Checked = true;
            this.page2chkMissingFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.page2chkMissingFiles.Location = new System.Drawing.Point(14, 40);
            this.page2chkMissingFiles.Name = "page2chkMissingFiles";
            this.page2chkMissingFiles.Size = new System.Drawing.Size(135, 17);
            this.page2chkMissingFiles.TabIndex = 19;
            this.page2chkMissingFiles.Text = "Visa listan utan sökväg";
            this.page2chkMissingFiles.UseVisualStyleBackColor = true;
            this.page2chkMissingFiles.CheckedChanged += new System.EventHandler(this.page2chkMissingFiles_CheckedChanged);
            // 
            // page3
            // 
            this.page3.Controls.Add(this.page3BtnIgnore);
            this.page3.Controls.Add(this.page3btnNext);
            this.page3.Controls.Add(this.page3btnViewLog);
            this.page3.Controls.Add(this.page3btnBack);
            this.page3.Controls.Add(this.btnDelete);
            this.page3.Controls.Add(this.page3lstviewMissingFiles);
            this.page3.Controls.Add(this.page3chkMissingFiles);
            this.page3.Controls.Add(this.label1);
            this.page3.Location = new System.Drawing.Point(5, 9);
            this.page3.Name = "page3";
            this.page3.Size = new System.Drawing.Size(511, 336);
            this.page3.TabIndex = 3;
            this.page3.TabStop = false;
            this.page3.Visible = false;
            // 
            // page3BtnIgnore
            // 
            this.page3BtnIgnore.Location = new System.Drawing.Point(22, 285);
            this.page3BtnIgnore.Name = "page3BtnIgnore";
            this.page3BtnIgnore.Size = new System.Drawing.Size(112, 23);
            this.page3BtnIgnore.TabIndex = 32;
            this.page3BtnIgnore.Text = "Fortsätt utan åtgärd";
            this.page3BtnIgnore.UseVisualStyleBackColor = true;
            this.page3BtnIgnore.Click += new System.EventHandler(this.page3BtnIgnore_Click);
            // 
            // page3btnNext
            // 
            this.page3btnNext.Enabled = false;
            this.page3btnNext.Location = new System.Drawing.Point(413, 307);
            this.page3btnNext.Name = "page3btnNext";
            this.page3btnNext.Size = new System.Drawing.Size(75, 23);
            this.page3btnNext.TabIndex = 31;
            this.page3btnNext.Text = "Fortsätt >";
            this.page3btnNext.UseVisualStyleBackColor = true;
            this.page3btnNext.Visible = false;
            this.page3btnNext.Click += new System.EventHandler(this.page3btnNext_Click);
            // 
            // page3btnViewLog
            // 
            this.page3btnViewLog.Enabled = false;
            this.page3btnViewLog.Location = new System.Drawing.Point(140, 285);
            this.page3btnViewLog.Name = "page3btnViewLog";
            this.page3btnViewLog.Size = new System.Drawing.Size(112, 23);
            this.page3btnViewLog.TabIndex = 30;
            this.page3btnViewLog.Text = "Visa log";
            this.page3btnViewLog.UseVisualStyleBackColor = true;
            this.page3btnViewLog.Click += new System.EventHandler(this.page3btnViewLog_Click);
            // 
            // page3btnBack
            // 
            this.page3btnBack.Location = new System.Drawing.Point(376, 285);
            this.page3btnBack.Name = "page3btnBack";
            this.page3btnBack.Size = new System.Drawing.Size(112, 23);
            this.page3btnBack.TabIndex = 29;
            this.page3btnBack.Text = "< Tillbaka";
            this.page3btnBack.UseVisualStyleBackColor = true;
            this.page3btnBack.Click += new System.EventHandler(this.page3btnBack_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(258, 285);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(112, 23);
            this.btnDelete.TabIndex = 28;
            this.btnDelete.Text = "Redera valda rader";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // page3lstviewMissingFiles
            // 
            this.page3lstviewMissingFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader4});
            this.page3lstviewMissingFiles.ContextMenuStrip = this.contextMenuStrip1;
            this.page3lstviewMissingFiles.FullRowSelect = true;
            this.page3lstviewMissingFiles.Location = new System.Drawing.Point(7, 42);
            this.page3lstviewMissingFiles.Name = "page3lstviewMissingFiles";
            this.page3lstviewMissingFiles.Size = new System.Drawing.Size(481, 237);
            this.page3lstviewMissingFiles.TabIndex = 27;
            this.page3lstviewMissingFiles.UseCompatibleStateImageBehavior = false;
            this.page3lstviewMissingFiles.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "FilNamn";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "BLANKETTYP";
            this.columnHeader5.Width = 144;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Ritningsnamn";
            this.columnHeader6.Width = 152;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 0;
            // 
            // page3chkMissingFiles
            // 
            this.page3chkMissingFiles.AutoSize = true;
            this.page3chkMissingFiles.Checked = true;
            this.page3chkMissingFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.page3chkMissingFiles.Location = new System.Drawing.Point(7, 42);
            this.page3chkMissingFiles.Name = "page3chkMissingFiles";
            this.page3chkMissingFiles.Size = new System.Drawing.Size(135, 17);
            this.page3chkMissingFiles.TabIndex = 26;
            this.page3chkMissingFiles.Text = "Visa listan utan sökväg";
            this.page3chkMissingFiles.UseVisualStyleBackColor = true;
            this.page3chkMissingFiles.Visible = false;
            this.page3chkMissingFiles.CheckedChanged += new System.EventHandler(this.page3chkMissingFiles_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(171, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Saknade DWG filer i aktivt projekt:";
            // 
            // frmSearchPathPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(523, 350);
            this.ControlBox = false;
            this.Controls.Add(this.page3);
            this.Controls.Add(this.page1);
            this.Controls.Add(this.page2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSearchPathPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxdeRo TELE";
            this.page1.ResumeLayout(false);
            this.page1.PerformLayout();
            this.page2.ResumeLayout(false);
            this.page2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.page3.ResumeLayout(false);
            this.page3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox page1;
        private System.Windows.Forms.Button btnIgnore;
        private System.Windows.Forms.Button btnViewLog;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox page2;
        private System.Windows.Forms.Button page2btnBack;
        public System.Windows.Forms.ListView page2lstviewMissingFiles;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertToolStripMenuItem;
        private System.Windows.Forms.Button btnUpdatePathinDBanddwg;
        private System.Windows.Forms.Button page2btnViewLog;
        private System.Windows.Forms.Button btnUpdatePathinDB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button page2btnNext;
        public System.Windows.Forms.CheckBox page2chkMissingFiles;
        private System.Windows.Forms.GroupBox page3;
        private System.Windows.Forms.Button page3btnViewLog;
        private System.Windows.Forms.Button page3btnBack;
        private System.Windows.Forms.Button btnDelete;
        public System.Windows.Forms.ListView page3lstviewMissingFiles;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        public System.Windows.Forms.CheckBox page3chkMissingFiles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button page3btnNext;
        private System.Windows.Forms.Button page3BtnIgnore;
    }
}
