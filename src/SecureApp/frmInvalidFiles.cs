/*
 * Dialog that lists files under a prompt, with a checkbox switching between bare names and full
 * paths and an OK button. The two-argument constructor stores the FileInfo array and fills
 * listBox1; toggling chkFiles refills it from the same array. The hidden ListView lstFiles keeps
 * its second column pinned at zero width.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SecureApp
{
    public class frmInvalidFiles : Form
    {
        FileInfo[] mfileinfolist;
        private string prompt;
        private Button btnOK;
        private ToolTip toolTip1;
        private ListView lstFiles;
        public CheckBox chkFiles;
        private System.ComponentModel.IContainer components = null;
        private ColumnHeader columnHeader1;
        private Label lblPrompt;
        private ColumnHeader columnHeader2;
        private bool alertdlg = false;
        private ListBox listBox1;
        public frmInvalidFiles()
        {
            InitializeComponent();
            // Starts the second column hidden; the handler below keeps it that way.
            lstFiles.Columns[1].Width = 0;
            lstFiles.ColumnWidthChanging += new ColumnWidthChangingEventHandler(lstFiles_ColumnWidthChanging);
        }
        public frmInvalidFiles(string prompt, FileInfo[] fileinfolist)
        {
            InitializeComponent();
            lblPrompt.Text = prompt;
            lstFiles.Columns[1].Width = 0;
            lstFiles.ColumnWidthChanging += new ColumnWidthChangingEventHandler(lstFiles_ColumnWidthChanging);
            mfileinfolist = fileinfolist;
            loadFiles();
        }

        private void loadFiles()
        {
            listBox1.Items.Clear();
            // A null array leaves the list empty.
            if (mfileinfolist == null)
            {
                return;
            }
            foreach (FileInfo fiinfo in mfileinfolist)
            {
                // chkFiles starts checked in the designer, so the first load shows names without
                // paths.
                if (chkFiles.Checked)
                {
                    listBox1.Items.Add(fiinfo.Name);
                }
                else
                {
                    listBox1.Items.Add(fiinfo.FullName);
                }
            }
        }

        // Prevent the ListView from changing the width of the second column.
        private void lstFiles_ColumnWidthChanging(object sender,
            ColumnWidthChangingEventArgs e)
        {
            // Column 1 width is sacrosanct.
            if (e.ColumnIndex == 1)
            {
                // Pins the width at zero as well, so the column stays invisible.
                e.NewWidth = 0;

                // Cancel the user's resizing of the column.
                e.Cancel = true;
            }
        }


        public frmInvalidFiles(string prompt)
        {
            InitializeComponent();
            this.prompt = prompt;
            lblPrompt.Text = prompt;
        }

        private void frmInvalidFiles_Load(object sender, EventArgs e)
        {
            // Replaces the designer title with the product name when the form loads.
            this.Text = ValbeVik.GblVal.productname;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it and returns Yes to the
            // caller.
            DialogResult = DialogResult.Yes;
        }

        private void chkFiles_CheckedChanged(object sender, EventArgs e)
        {
            loadFiles();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing it releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// listBox1 and lstFiles share one location; lstFiles is invisible, so only listBox1 shows
        /// the files.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvalidFiles));
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lstFiles = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.chkFiles = new System.Windows.Forms.CheckBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(256, 253);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lstFiles
            // 
            this.lstFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstFiles.Location = new System.Drawing.Point(12, 71);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(558, 33);
            this.lstFiles.TabIndex = 14;
            this.lstFiles.UseCompatibleStateImageBehavior = false;
            this.lstFiles.View = System.Windows.Forms.View.Details;
            this.lstFiles.Visible = false;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "File Name";
            this.columnHeader1.Width = 505;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 0;
            // 
            // chkFiles
            // 
            this.chkFiles.AutoSize = true;
            this.chkFiles.Checked = true;
            this.chkFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFiles.Location = new System.Drawing.Point(12, 37);
            this.chkFiles.Name = "chkFiles";
            this.chkFiles.Size = new System.Drawing.Size(135, 17);
            this.chkFiles.TabIndex = 15;
            this.chkFiles.Text = "Visa listan utan sökväg";
            this.chkFiles.UseVisualStyleBackColor = true;
            this.chkFiles.CheckedChanged += new System.EventHandler(this.chkFiles_CheckedChanged);
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(12, 9);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(35, 13);
            this.lblPrompt.TabIndex = 16;
            this.lblPrompt.Text = "label1";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(12, 71);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(558, 173);
            this.listBox1.TabIndex = 17;
            // 
            // frmInvalidFiles
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(582, 283);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.chkFiles);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInvalidFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxdeRo TELE Ver 1.17.35";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmInvalidFiles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
