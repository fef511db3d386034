/*
 * Two Windows Forms wizard pages for DWG files that the project drawing list points to but that do
 * not exist on disk. The first page can write the missing paths to a log and open it, or move on.
 * The second page rebuilds the missing list from the main form's drawing grid and lets the user
 * tick entries. It then asks for a folder and rewrites the stored path of each ticked drawing
 * whose file name exists in that folder. Both pages are reused through static instances, and
 * before showing the next page each one hands its missing list over through the other's
 * MissingFiles property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ValbeVik
{
    
    public class frmSearchPathPage1 : Form
    {
        /// <summary>
        /// Cached page returned by getInstance. The first constructed instance claims it, so later
        /// constructors leave it pointing at the first one.
        /// </summary>
        private static frmSearchPathPage1 _view;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnViewLog;
        private System.Windows.Forms.Button btnIgnore;
        /// <summary>
        /// Files written to the log. The caller must set this before the log button is used,
        /// because btnViewLog_Click loops over it.
        /// </summary>
        public List<FileInfo> MissingFiles { get; set; }
        private System.ComponentModel.IContainer components = null;

        public frmSearchPathPage1()
        {
            InitializeComponent();
            if (_view == null) _view = this;
        }

        /// <summary>
        /// Returns the cached page and creates one only when none exists yet. A page that was
        /// hidden comes back with its earlier state.
        /// </summary>
        public static frmSearchPathPage1 getInstance()
        {
            if (_view == null)
                _view = new frmSearchPathPage1();
            return _view;
        }

        /// <summary>
        /// Appends a header and every missing path to the missing-files log, then opens that log in
        /// Notepad. Each click appends the whole list again.
        /// </summary>
        private void btnViewLog_Click(object sender, EventArgs e)
        {
            GblVal.AppendLogMissingFiles("Saknade DWG filer i aktivt projekt:");
            foreach (FileInfo f in MissingFiles)
            {
                GblVal.AppendLogMissingFiles(f.FullName);
            }
            System.Diagnostics.Process.Start("notepad.exe", GblVal.MissingFilesLog);
        }

        private void btnIgnore_Click(object sender, EventArgs e)
        {
            // Hides the page without changing any paths.
            this.Hide();
        }

        /// <summary>
        /// Hides this page, passes the missing list to the shared second page, refreshes that page
        /// and shows it.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.Hide();
            try
            {
                var sp = frmSearchPathPage2.getInstance();
                sp.MissingFiles = MissingFiles;
                sp.loadFiles();
                sp.Show();
            }
            catch (Exception)
            {
                // Runs when any step on the shared page threw: a new second page gets the same
                // list and is loaded and shown.
                frmSearchPathPage2 newPage = new frmSearchPathPage2();
                newPage.MissingFiles = MissingFiles;
                newPage.loadFiles();
                newPage.Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a borderless text box shows resource text behind the three buttons. The
        /// dialog has no control box, so it can only be left through the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchPathPage1));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnViewLog = new System.Windows.Forms.Button();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Menu;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(479, 284);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(237, 215);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Fortsätt";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnViewLog
            // 
            this.btnViewLog.Location = new System.Drawing.Point(200, 33);
            this.btnViewLog.Name = "btnViewLog";
            this.btnViewLog.Size = new System.Drawing.Size(56, 23);
            this.btnViewLog.TabIndex = 2;
            this.btnViewLog.Text = "Visa log";
            this.btnViewLog.UseVisualStyleBackColor = true;
            this.btnViewLog.Click += new System.EventHandler(this.btnViewLog_Click);
            // 
            // btnIgnore
            // 
            this.btnIgnore.Location = new System.Drawing.Point(200, 166);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(112, 23);
            this.btnIgnore.TabIndex = 3;
            this.btnIgnore.Text = "Fortsätt utan åtgärd";
            this.btnIgnore.UseVisualStyleBackColor = true;
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // frmSearchPathPage1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(505, 308);
            this.ControlBox = false;
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnViewLog);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSearchPathPage1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxdeRo TELE";
            this.ResumeLayout(false);
        }
    }

    public class frmSearchPathPage2 : Form
    {
        private static frmSearchPathPage2 _view;
        /// <summary>
        /// Public checkbox list of missing files. Each item holds either one full-path column, or
        /// the file name plus a hidden directory column, depending on chkMissingFiles.
        /// </summary>
        public System.Windows.Forms.ListView lstviewMissingFiles;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        /// <summary>
        /// When checked, the list shows only file names and keeps each directory in the hidden
        /// second column.
        /// </summary>
        public System.Windows.Forms.CheckBox chkMissingFiles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnUpdatePathinDB;
        private System.Windows.Forms.Button btnUpdatePathinDBanddwg;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnViewLog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

        public frmSearchPathPage2()
        {
            InitializeComponent();
            // Hides the directory column. It still carries the text needed to rebuild full paths.
            lstviewMissingFiles.Columns[1].Width = 0;
            // The handler below stops the user from dragging the hidden column back open.
            lstviewMissingFiles.ColumnWidthChanging += new ColumnWidthChangingEventHandler(lstviewMissingFiles_ColumnWidthChanging);
            if (_view == null) _view = this;
        }
        public static frmSearchPathPage2 getInstance()
        {
            if (_view == null) _view = new frmSearchPathPage2();
            return _view;
        }
        void lstviewMissingFiles_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.NewWidth = 0;
                // Cancelling keeps the width at zero.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Rebuilds MissingFiles from scratch, so any list handed in by another page is replaced.
        /// It makes a FileInfo from each grid row's dwg_sfilename and keeps those whose file does
        /// not exist. For example, rows C:\P\A.dwg (present) and C:\P\B.dwg (absent) give one
        /// entry. It is shown as B.dwg with C:\P hidden when the checkbox is on, or as C:\P\B.dwg
        /// when it is off.
        /// </summary>
        public void loadFiles()
        {
            //Update drawinglist från projektdatabasen innan vi fyller det med filepath bara
            frmMain.getInstance().DrawingList.ClearSelection();
            // Reloads the grid from the project database, so the existence check uses current
            // paths.
            frmMain.getInstance().UpdateDrawingList();
            var rows = frmMain.getInstance().DrawingList.Rows.Cast<DataGridViewRow>().ToArray();
            var paths = rows.Select(r => new FileInfo(Convert.ToString(r.Cells["dwg_sfilename"].Value))).ToArray();
            MissingFiles = paths.Where(f => !f.Exists).ToList<FileInfo>();

            lstviewMissingFiles.Items.Clear();
            foreach (FileInfo path in MissingFiles)
            {
                ListViewItem item = new ListViewItem();
                if (chkMissingFiles.Checked)
                {
                    item = new ListViewItem(new[] { path.Name, path.Directory.FullName });
                }
                else
                {
                    item = new ListViewItem(path.FullName);
                }

                lstviewMissingFiles.Items.Add(item);
            }

            // Every entry starts ticked, so the update buttons act on all missing files unless the
            // user unticks some.
            foreach (ListViewItem item in lstviewMissingFiles.Items)
            {
                item.Checked = true;
            }

            // When nothing is missing, the page from frmSearchPathPage4.getInstance is shown and
            // this page stays as it is.
            if (MissingFiles.Count == 0)
            {
                var myForm4 = frmSearchPathPage4.getInstance();
                myForm4.Show();
            }
        }

        /// <summary>
        /// Replaced on each loadFiles call. SelectedFiles is rebuilt from the ticked items on each
        /// update click.
        /// </summary>
        public List<FileInfo> MissingFiles { get; set; }
        public List<FileInfo> SelectedFiles { get; set; }
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Hide();
            // The first page gets the current list, so its log button writes what is missing now.
            var myForm1 = frmSearchPathPage1.getInstance();
            myForm1.MissingFiles = MissingFiles;
            myForm1.Show();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.Hide();
            var myForm3 = frmSearchPathPage3.getInstance();
            myForm3.MissingFiles = MissingFiles;
            // The third page is filled before it is shown.
            myForm3.loadFiles();
            myForm3.Show();
        }

        private void btnViewLog_Click(object sender, EventArgs e)
        {
            // Opens the change-path log written by the update buttons. The button starts disabled
            // and is enabled by the first update click.
            System.Diagnostics.Process.Start("notepad.exe", GblVal.ChangeSearchPathLog);
        }

        /// <summary>
        /// Updates only the project database. Ticked items are turned back into full paths. In
        /// split mode that is directory, backslash, name, so C:\P and B.dwg give C:\P\B.dwg;
        /// otherwise the item text is the path itself.
        /// </summary>
        private void btnUpdatePathinDB_Click(object sender, EventArgs e)
        {
            btnViewLog.Enabled = true;
            SelectedFiles = new List<FileInfo>();
            foreach (ListViewItem item in lstviewMissingFiles.CheckedItems)
            {
                if (chkMissingFiles.Checked)
                {
                    SelectedFiles.Add(new FileInfo(item.SubItems[1].Text + "\\" + item.SubItems[0].Text));
                }
                else
                {
                    SelectedFiles.Add(new FileInfo(item.Text));
                }
            }

            // Every grid row must be selected because changeSearchPathNodwg walks only
            // SelectedRows. Rows not in SelectedFiles are skipped there.
            frmMain.getInstance().DrawingList.SelectAll();

            // The header and the chosen paths go to the change-path log before anything changes.
            GblVal.AppendLogChangeSearchPath("Valda filer för sökvägsändring");
            foreach (FileInfo f in SelectedFiles)
            {
                GblVal.AppendLogChangeSearchPath(f.FullName);
            }

            this.Cursor = Cursors.WaitCursor;
            changeSearchPathNodwg(SelectedFiles.ToArray());
            this.Cursor = Cursors.Arrow;

            // Reloads so that files now found drop out of the list.
            loadFiles();
            btnViewLog.Enabled = true;
        }

        /// <summary>
        /// Same steps as the database-only button, but changeSearchPath also writes into each
        /// relocated drawing.
        /// </summary>
        private void btnUpdatePathinDBanddwg_Click(object sender, EventArgs e)
        {
            btnViewLog.Enabled = true;
            SelectedFiles = new List<FileInfo>();
            foreach (ListViewItem item in lstviewMissingFiles.CheckedItems)
            {
                if (chkMissingFiles.Checked)
                {
                    SelectedFiles.Add(new FileInfo(item.SubItems[1].Text + "\\" + item.SubItems[0].Text));
                }
                else
                {
                    SelectedFiles.Add(new FileInfo(item.Text));
                }
            }

            // Same SelectedRows requirement as in the database-only handler.
            frmMain.getInstance().DrawingList.SelectAll();

            GblVal.AppendLogChangeSearchPath("Valda filer för sökvägsändring");
            foreach (FileInfo f in SelectedFiles)
            {
                GblVal.AppendLogChangeSearchPath(f.FullName);
            }

            this.Cursor = Cursors.WaitCursor;
            changeSearchPath(SelectedFiles.ToArray());
            this.Cursor = Cursors.Arrow;

            loadFiles();
            btnViewLog.Enabled = true;
        }
       
        /// <summary>
        /// Filling on Load means a page shown for the first time lists the current missing files
        /// even if the caller never called loadFiles.
        /// </summary>
        private void frmSearchPathPage2_Load(object sender, EventArgs e)
        {
            loadFiles();
        }

        private void chkMissingFiles_CheckedChanged(object sender, EventArgs e)
        {
            // Switching display mode rebuilds the list from the database, so ticks set by hand go
            // back to all ticked.
            loadFiles();
        }

        private void invertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context-menu actions only change ticks. Nothing is written until an update
            // button is used.
            foreach (ListViewItem item in lstviewMissingFiles.Items)
            {
                item.Checked = !item.Checked;
            }
        }

        private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstviewMissingFiles.Items)
            {
                item.Checked = false;
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstviewMissingFiles.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Asks for a folder and does nothing if the dialog is cancelled. For each selected grid
        /// row whose stored path matches one of filestochange, ignoring case, it looks for the same
        /// file name directly in the chosen folder. Only the name is kept, so C:\Old\Sub\B.dwg with
        /// folder D:\New becomes D:\New\B.dwg. If that file exists, the row's key gets the new path
        /// in the database; otherwise the row is left unchanged.
        /// </summary>
        public void changeSearchPathNodwg(FileInfo[] filestochange)
        {
            int handledCount = 0;
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string selectedpath = dialog.SelectedPath;
                List<FileInfo> failedfiles = new List<FileInfo>();
                List<FileInfo> successfulfiles = new List<FileInfo>();
                bool SuccessfulFilesExists = false;

                foreach (DataGridViewRow r in frmMain.getInstance().DrawingList.SelectedRows)
                {
                    var dwgkey = Convert.ToInt32(r.Cells["dwg_lkey"].Value);
                    var dwgf = new FileInfo(Convert.ToString(r.Cells["dwg_sfilename"].Value));
                    // filestochange holds the same path twice when two rows store one path and
                    // both are ticked.
                    var dwgffile = filestochange.Where(f => f.FullName.ToLower() == dwgf.FullName.ToLower()).FirstOrDefault();
                    if (dwgffile == null)
                    {
                        continue;
                    }

                    var newfile = new FileInfo(selectedpath + "\\" + dwgf.Name);
                    if (!newfile.Exists)
                    {
                        failedfiles.Add(newfile);
                        handledCount++;
                    }
                    else
                    {
                        //uppdaterar projektdatabasen med rätt sökväg
                        successfulfiles.Add(newfile);

                        DataAccess.UpdateDrawingPath(newfile, dwgkey);

                        SuccessfulFilesExists = true;
                        handledCount++;
                    }
                }

                // The progress dialog and the refresh run only when at least one path was updated.
                if (SuccessfulFilesExists)
                {
                    using (frmChangePathProgress progress = new frmChangePathProgress())
                    {
                        // ThreadIndex is reset to zero before the modal progress dialog opens.
                        GblVal.ThreadIndex = 0;
                        progress.ShowDialog();
                    }

                    // The grid and the list are refreshed so moved drawings leave the missing
                    // list.
                    frmMain.getInstance().UpdateDrawingList();
                    loadFiles();
                }
                
            }
        }
        //Uppdaterar ritningar i path till Korrekt sökväg. projektdatabasen uppdateras i databaslagret
        public void changeSearchPath(FileInfo[] filestochange)
        {
            // Matches rows and updates database paths exactly as changeSearchPathNodwg does. It
            // then also updates each relocated drawing through the CAD wrapper before the progress
            // dialog is shown.
            int handledCount = 0;
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string selectedpath = dialog.SelectedPath;
                List<FileInfo> failedfiles = new List<FileInfo>();
                List<FileInfo> successfulfiles = new List<FileInfo>();
                bool SuccessfulFilesExists = false;

                foreach (DataGridViewRow r in frmMain.getInstance().DrawingList.SelectedRows)
                {
                    var dwgkey = Convert.ToInt32(r.Cells["dwg_lkey"].Value);
                    var dwgf = new FileInfo(Convert.ToString(r.Cells["dwg_sfilename"].Value));
                    var dwgffile = filestochange.Where(f => f.FullName.ToLower() == dwgf.FullName.ToLower()).FirstOrDefault();
                    if (dwgffile == null)
                    {
                        continue;
                    }

                    var newfile = new FileInfo(selectedpath + "\\" + dwgf.Name);
                    if (!newfile.Exists)
                    {
                        failedfiles.Add(newfile);
                        handledCount++;
                    }
                    else
                    {
                        //uppdaterar projektdatabasen med rätt sökväg
                        successfulfiles.Add(newfile);

                        DataAccess.UpdateDrawingPath(newfile, dwgkey);

                        SuccessfulFilesExists = true;
                        handledCount++;
                    }
                }

                if (SuccessfulFilesExists)
                {
                    //Uppdatera ritningsbibliotekets path i ny sökväg
                    foreach (FileInfo f in successfulfiles)
                    {
                        // For each drawing found in the chosen folder, a new data map carries its
                        // full path as FilNamn and copies its RevDate entry into REVD.
                        // CloseNewDrawing is set on the shared settings before UpdateDrawing opens
                        // the file in standard mode.
                        iutility.DataMap dwgData = new iutility.DataMap();
                        dwgData.SetParam("FilNamn", f.FullName);
                        iutility.GblVal.CloseNewDrawing = true;
                        dwgData["REVD"] = dwgData["RevDate"];
                        iutility.DataMap outData = iutility.DLLWraper.UpdateDrawing(f.FullName, dwgData, iutility.CADBL.OpenMode.Standard);
                    }


                    using (frmChangePathProgress progress = new frmChangePathProgress())
                    {
                        GblVal.ThreadIndex = 0;
                        progress.ShowDialog();
                    }

                    frmMain.getInstance().UpdateDrawingList();
                    loadFiles();
                }

            }
        }

        /// <summary>
        /// Releases the designer components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: chkMissingFiles starts checked, so the list opens in name-only mode,
        /// and the log button starts disabled. The list's context menu offers select all, select
        /// none and invert, and Load is wired to loadFiles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchPathPage2));
            this.lstviewMissingFiles = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkMissingFiles = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnUpdatePathinDB = new System.Windows.Forms.Button();
            this.btnUpdatePathinDBanddwg = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnViewLog = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstviewMissingFiles
            // 
            this.lstviewMissingFiles.CheckBoxes = true;
            this.lstviewMissingFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3});
            this.lstviewMissingFiles.ContextMenuStrip = this.contextMenuStrip1;
            this.lstviewMissingFiles.Location = new System.Drawing.Point(12, 53);
            this.lstviewMissingFiles.Name = "lstviewMissingFiles";
            this.lstviewMissingFiles.Size = new System.Drawing.Size(481, 187);
            this.lstviewMissingFiles.TabIndex = 12;
            this.lstviewMissingFiles.UseCompatibleStateImageBehavior = false;
            this.lstviewMissingFiles.View = System.Windows.Forms.View.Details;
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
            // chkMissingFiles
            // 
            this.chkMissingFiles.AutoSize = true;
            this.chkMissingFiles.Checked = true;
            this.chkMissingFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMissingFiles.Location = new System.Drawing.Point(12, 30);
            this.chkMissingFiles.Name = "chkMissingFiles";
            this.chkMissingFiles.Size = new System.Drawing.Size(135, 17);
            this.chkMissingFiles.TabIndex = 11;
            this.chkMissingFiles.Text = "Visa listan utan sökväg";
            this.chkMissingFiles.UseVisualStyleBackColor = true;
            this.chkMissingFiles.CheckedChanged += new System.EventHandler(this.chkMissingFiles_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(171, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Saknade DWG filer i aktivt projekt:";
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(418, 273);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 13;
            this.btnNext.Text = "Fortsätt >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnUpdatePathinDB
            // 
            this.btnUpdatePathinDB.Location = new System.Drawing.Point(12, 246);
            this.btnUpdatePathinDB.Name = "btnUpdatePathinDB";
            this.btnUpdatePathinDB.Size = new System.Drawing.Size(260, 23);
            this.btnUpdatePathinDB.TabIndex = 14;
            this.btnUpdatePathinDB.Text = "Uppdatera sökväg endast i projektdatabasen";
            this.btnUpdatePathinDB.UseVisualStyleBackColor = true;
            this.btnUpdatePathinDB.Click += new System.EventHandler(this.btnUpdatePathinDB_Click);
            // 
            // btnUpdatePathinDBanddwg
            // 
            this.btnUpdatePathinDBanddwg.Location = new System.Drawing.Point(12, 273);
            this.btnUpdatePathinDBanddwg.Name = "btnUpdatePathinDBanddwg";
            this.btnUpdatePathinDBanddwg.Size = new System.Drawing.Size(260, 23);
            this.btnUpdatePathinDBanddwg.TabIndex = 15;
            this.btnUpdatePathinDBanddwg.Text = "Uppdatera sökväg i projektdatabasen och i ritningar";
            this.btnUpdatePathinDBanddwg.UseVisualStyleBackColor = true;
            this.btnUpdatePathinDBanddwg.Click += new System.EventHandler(this.btnUpdatePathinDBanddwg_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(338, 273);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 16;
            this.btnBack.Text = "< Tillbaka";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnViewLog
            // 
            this.btnViewLog.Enabled = false;
            this.btnViewLog.Location = new System.Drawing.Point(277, 273);
            this.btnViewLog.Name = "btnViewLog";
            this.btnViewLog.Size = new System.Drawing.Size(56, 23);
            this.btnViewLog.TabIndex = 17;
            this.btnViewLog.Text = "Visa log";
            this.btnViewLog.UseVisualStyleBackColor = true;
            this.btnViewLog.Click += new System.EventHandler(this.btnViewLog_Click);
            // 
            // frmSearchPathPage2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(505, 308);
            this.ControlBox = false;
            this.Controls.Add(this.btnViewLog);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnUpdatePathinDBanddwg);
            this.Controls.Add(this.btnUpdatePathinDB);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lstviewMissingFiles);
            this.Controls.Add(this.chkMissingFiles);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSearchPathPage2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxdeRo TELE";
            this.Load += new System.EventHandler(this.frmSearchPathPage2_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
