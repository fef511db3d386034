/*
 * Finds drawings in the main form's drawing grid whose file path no longer exists on disk, and
 * lets the user either re-point them to a chosen folder or delete them from the drawing list.
 * Three group boxes sit at the same spot and act as wizard pages, switched by toggling Visible:
 * page1 is an intro, page2 lists missing files for a path change, and page3 lists them for
 * deletion. Each list is rebuilt from frmMain.DrawingList on every load, and check marks survive a
 * rebuild through the saved checked and unchecked text lists. Actions work on the highlighted list
 * rows, select every grid row, and then match rows to those files by full path. The frmMain
 * property must be set before any page loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iutility;
using static iutility.CADBL;

namespace ValbeVik
{
    public partial class frmSearchPathPage : Form
    {
        /// <summary>
        /// Hides the extra column of each list and pins it at zero width, then shows the first
        /// page.
        /// </summary>
        public frmSearchPathPage()
        {
            InitializeComponent();
            // Column 1 of page2 holds the directory in the name-only view; at zero width it stays
            // invisible, but its text can still be read through SubItems.
            page2lstviewMissingFiles.Columns[1].Width = 0;
            // Without this handler the user could drag the hidden column open.
            page2lstviewMissingFiles.ColumnWidthChanging += page2lstviewMissingFiles_ColumnWidthChanging;
            page3lstviewMissingFiles.Columns[3].Width = 0;
            page3lstviewMissingFiles.ColumnWidthChanging+= page3lstviewMissingFiles_ColumnWidthChanging;

            // The designer hides all three pages and puts them at the same location, so exactly
            // one must be made visible here.
            page1.Visible = true;
        }

        /// <summary>
        /// Cancels any resize of page2's hidden directory column so it stays at zero width; other
        /// columns resize freely.
        /// </summary>
        void page2lstviewMissingFiles_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.NewWidth = 0;
                e.Cancel = true;
            }

        }
        /// <summary>
        /// Does the same for page3, whose hidden directory column is index 3.
        /// </summary>
        void page3lstviewMissingFiles_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                e.NewWidth = 0;
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Refreshes the grid, collects rows whose path does not exist, and fills page2's list with
        /// either name plus hidden directory or the full path, depending on page2chkMissingFiles.
        /// Every row starts checked. Saved marks are then re-applied by bare file name, and
        /// unchecked marks win because they are applied last. If nothing is missing, the wizard
        /// hides, shows frmSearchPathPage4 modally and closes.
        /// </summary>
        public void page2loadFiles()
        {
            // Drops the full selection that the action handlers leave behind after SelectAll.
            this.frmMain.DrawingList.ClearSelection();
            this.frmMain.UpdateDrawingList();
            var rows = this.frmMain.DrawingList.Rows.Cast<DataGridViewRow>().ToArray();
            var files = rows.Select(r => new FileInfo(Convert.ToString(r.Cells["dwg_sfilename"].Value))).ToArray();
            // FileInfo.Exists is false both for an absent file and for a path that names a
            // directory, so either kind of row is listed as missing.
            page2MissingFiles = files.Where(f => f.Exists == false).ToList();

            page2lstviewMissingFiles.Items.Clear();

            foreach (var f in page2MissingFiles)
            {
                var item = new ListViewItem();
                if (page2chkMissingFiles.Checked)
                {
                    // The name goes in the visible column and the directory in hidden column 1;
                    // the update handlers join them back with a backslash.
                    item = new ListViewItem(new[] { f.Name, f.Directory.FullName });    
                }
                else
                {
                    item = new ListViewItem(f.FullName);
                }
                
                page2lstviewMissingFiles.Items.Add(item);
            }

            foreach (ListViewItem item in page2lstviewMissingFiles.Items)
            {
                item.Checked = true;
            }
            if (page2CheckedFiles != null && page2CheckedFiles.Count != 0)
            {
                foreach (ListViewItem item in page2lstviewMissingFiles.Items)
                {
                    // item.Text is the bare name in one view and the full path in the other;
                    // comparing FileInfo.Name lets saved marks match across a view switch. For
                    // example, a saved "C:\P\A.dwg" matches a new row "A.dwg". Drawings with the
                    // same name in different folders share a mark.
                    var fi = new FileInfo(item.Text);
                    foreach (var str in this.page2CheckedFiles)
                    {
                        var fs = new FileInfo(str);
                        if(fi.Name==fs.Name)
                        item.Checked = true;
                    }
                }
                // The list is cleared once applied, so a later reload without a fresh save does
                // not reapply old marks.
                page2CheckedFiles.Clear();
            }

            if (page2UnCheckedFiles != null && page2UnCheckedFiles.Count != 0)
            {
                foreach (ListViewItem item in page2lstviewMissingFiles.Items)
                {
                    var fi = new FileInfo(item.Text);
                    foreach (var str in this.page2UnCheckedFiles)
                    {
                        var fs = new FileInfo(str);
                        if (fi.Name == fs.Name)
                            item.Checked = false;
                    }
                }
                page2UnCheckedFiles.Clear();
            }


            // Reached after each action's reload, so fixing or deleting the last missing drawing
            // ends the wizard.
            if (page2MissingFiles.Count == 0)
            {
                this.Hide();
                 using (frmSearchPathPage4 page4=new frmSearchPathPage4())
                     page4.ShowDialog();
                Close();
            }

        }

        /// <summary>
        /// Drawings from the last page2 load whose path was not found; btnViewLog writes these to
        /// the missing-files log.
        /// </summary>
        public List<FileInfo> page2MissingFiles { get; set; }
        /// <summary>
        /// Full paths rebuilt from page2's highlighted rows by the last update action.
        /// </summary>
        public List<FileInfo> page2SelectedFiles { get; set; }
        /// <summary>
        /// Row texts saved as checked when page2's list is left or re-viewed; the next
        /// page2loadFiles reads this list and then clears it.
        /// </summary>
        public List<string> page2CheckedFiles { get; set; }
        public List<string> page3CheckedFiles { get; set; }
        public List<string> page2UnCheckedFiles { get; set; }
        public List<string> page3UnCheckedFiles { get; set; }
        /// <summary>
        /// Works like page2loadFiles, but in the name-only view each row also shows BLANKETTYP and
        /// DrawingName from the grid row with the same path, and hidden column 3 carries the
        /// directory. If no grid row matches, the ListViewItem stays empty and is still added.
        /// </summary>
        public void page3loadFiles()
        {
            this.frmMain.DrawingList.ClearSelection();
            this.frmMain.UpdateDrawingList();
            var rows = this.frmMain.DrawingList.Rows.Cast<DataGridViewRow>().ToArray();
            var files = rows.Select(r => new FileInfo(Convert.ToString(r.Cells["dwg_sfilename"].Value))).ToArray();
            // Keeps each row's path together with the two display cells, so the lookup below can
            // find them by path.
            var rowCells = rows.Select(r => new { FullName = Convert.ToString(r.Cells["dwg_sfilename"].Value), BLANKETTYP = Convert.ToString(r.Cells["BLANKETTYP"].Value), DrawingName = Convert.ToString(r.Cells["DrawingName"].Value), }).ToArray();
            page3MissingFiles = files.Where(f => f.Exists == false).ToList();

            page3lstviewMissingFiles.Items.Clear();


            foreach (var f in page3MissingFiles)
            {
                var item = new ListViewItem();
                if (page3chkMissingFiles.Checked)
                {
                    // Both sides pass through FileInfo.FullName and are lowercased, so
                    // "c:\p\a.dwg" matches "C:\P\A.dwg".
                    var file = rowCells.FirstOrDefault(cr => new FileInfo(cr.FullName).FullName.ToLower() == f.FullName.ToLower());
                    if (file != null)
                    {
                        item = new ListViewItem(new[] { f.Name, file.BLANKETTYP, file.DrawingName, f.Directory.FullName });   
                    }
                }
                else
                {
                    item = new ListViewItem(f.FullName);
                }
                
                page3lstviewMissingFiles.Items.Add(item);
            }

            foreach (ListViewItem item in page3lstviewMissingFiles.Items)
            {
                item.Checked = true;
            }
            if (page3CheckedFiles != null && page3CheckedFiles.Count != 0)
            {
                foreach (ListViewItem item in page3lstviewMissingFiles.Items)
                {
                    var fi = new FileInfo(item.Text);
                    foreach (var str in this.page3CheckedFiles)
                    {
                        var fs = new FileInfo(str);
                        if (fi.Name == fs.Name)
                            item.Checked = true;
                    }
                }
                page3CheckedFiles.Clear();
            }
            if (page3UnCheckedFiles != null && page3UnCheckedFiles.Count != 0)
            {
                foreach (ListViewItem item in page3lstviewMissingFiles.Items)
                {
                    var fi = new FileInfo(item.Text);
                    foreach (var str in this.page3UnCheckedFiles)
                    {
                        var fs = new FileInfo(str);
                        if (fi.Name == fs.Name)
                            item.Checked = false;
                    }
                }
                page3UnCheckedFiles.Clear();
            }

            if (page3MissingFiles.Count == 0)
            {
                this.Hide();
                using (frmSearchPathPage4 page4 = new frmSearchPathPage4())
                    page4.ShowDialog();
                Close();
            }
        }
        /// <summary>
        /// Main form whose DrawingList grid and UpdateDrawingList method every page reads and
        /// drives.
        /// </summary>
        public frmMain frmMain { get; set; }
        public List<FileInfo> page3MissingFiles { get; set; }
        /// <summary>
        /// Full paths rebuilt from page3's highlighted rows by the last delete.
        /// </summary>
        public List<FileInfo> page3SelectedFiles { get; set; }
        /// <summary>
        /// Saves the marks before leaving, so they are restored on the next page2 load.
        /// </summary>
        private void page2btnBack_Click(object sender, EventArgs e)
        {
            savepage2CheckednUnChecked();
            page2.Visible = false;
            page1.Visible = true;
        }

        /// <summary>
        /// Saves page2's marks, then switches to page3 and fills it.
        /// </summary>
        private void page2btnNext_Click(object sender, EventArgs e)
        {
            savepage2CheckednUnChecked();
            this.page2.Visible = false;
            this.page3.Visible = true;
            this.page3loadFiles();
        }


        /// <summary>
        /// Returns to page1, not page2.
        /// </summary>
        private void page3btnBack_Click(object sender, EventArgs e)
        {
            savepage3CheckednUnChecked();
            page3.Visible = false;
            page1.Visible = true;
        }

        /// <summary>
        /// Saves the marks, hides page3 and reloads it; the designer creates this button hidden and
        /// disabled.
        /// </summary>
        private void page3btnNext_Click(object sender, EventArgs e)
        {
            savepage3CheckednUnChecked();
            page3.Visible = false;
            this.page3loadFiles();
        }

        /// <summary>
        /// Opens the path-change log in Notepad, but only if the file exists.
        /// </summary>
        private void page3btnViewLog_Click(object sender, EventArgs e)
        {
            if (File.Exists(GblVal.ChangeSearchPathLog))
                System.Diagnostics.Process.Start("notepad.exe", GblVal.ChangeSearchPathLog);
        }

        /// <summary>
        /// Appends a heading and every path in page2MissingFiles to the missing-files log before
        /// opening it, so each click appends the list again.
        /// </summary>
        private void btnViewLog_Click(object sender, EventArgs e)
        {
            GblVal.AppendLogMissingFiles("Saknade DWG filer i aktivt projekt:");
            foreach (var file in page2MissingFiles)
            {
                GblVal.AppendLogMissingFiles(file.FullName);
            }
            if (File.Exists(GblVal.MissingFilesLog))
                System.Diagnostics.Process.Start("notepad.exe", GblVal.MissingFilesLog);
        }

        private void page2btnViewLog_Click(object sender, EventArgs e)
        {
            if (File.Exists(GblVal.ChangeSearchPathLog))
                System.Diagnostics.Process.Start("notepad.exe", GblVal.ChangeSearchPathLog);
        }

        /// <summary>
        /// Closes the wizard without changing anything.
        /// </summary>
        private void btnIgnore_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Goes from the intro to the path-change page.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            page1.Visible = false;
            this.page2.Visible = true;
            this.page2loadFiles();
        }

        /// <summary>
        /// Updates database paths only, for rows the user has highlighted rather than checked. It
        /// rebuilds each full path, selects every grid row, logs the choice, runs the update under
        /// a wait cursor, and reloads the list.
        /// </summary>
        private void btnUpdatePathinDB_Click(object sender, EventArgs e)
        {
            page2SelectedFiles = new List<FileInfo>();
                
            foreach (ListViewItem item in page2lstviewMissingFiles.SelectedItems)
            {
                if (page2chkMissingFiles.Checked)
                {
                    // For example, the name "A.dwg" with hidden directory "C:\P" gives
                    // "C:\P\A.dwg".
                    page2SelectedFiles.Add(new FileInfo(item.SubItems[1].Text+"\\"+item.SubItems[0].Text));                        
                }
                else
                {
                    page2SelectedFiles.Add(new FileInfo(item.Text));
                }
            }
            // changeSearchPathNodwg walks SelectedRows, so every grid row has to be selected for
            // any chosen file to match.
            this.frmMain.DrawingList.SelectAll();
            GblVal.AppendLogChangeSearchPath("Valda filer för sökvägsändring");
            foreach (var file in page2SelectedFiles)
            {
                GblVal.AppendLogChangeSearchPath(file.FullName);
            }
            this.Cursor = Cursors.WaitCursor;
            this.changeSearchPathNodwg(page2SelectedFiles.ToArray());
            this.Cursor = Cursors.Arrow;
            // Reloading drops the re-pointed drawings from the list, and it can end the wizard if
            // none remain.
            this.page2loadFiles();
            page2btnViewLog.Enabled = true;
        }

        /// <summary>
        /// Same flow as btnUpdatePathinDB_Click, but calls changeSearchPath, which also writes the
        /// new path into each found drawing.
        /// </summary>
        private void btnUpdatePathinDBanddwg_Click(object sender, EventArgs e)
        {
            page2SelectedFiles = new List<FileInfo>();
                
            foreach (ListViewItem item in page2lstviewMissingFiles.SelectedItems)
            {
                if (page2chkMissingFiles.Checked)
                {
                    page2SelectedFiles.Add(new FileInfo(item.SubItems[1].Text+"\\"+item.SubItems[0].Text));                        
                }
                else
                {
                    page2SelectedFiles.Add(new FileInfo(item.Text));
                }
            }
            this.frmMain.DrawingList.SelectAll();
            GblVal.AppendLogChangeSearchPath("Valda filer för sökvägsändring");
            foreach (var file in page2SelectedFiles)
            {
                GblVal.AppendLogChangeSearchPath(file.FullName);
            }
            this.Cursor = Cursors.WaitCursor;
            this.changeSearchPath(page2SelectedFiles.ToArray());
            this.Cursor = Cursors.Arrow;
            this.page2loadFiles();
            page2btnViewLog.Enabled = true;
        }

        /// <summary>
        /// Asks for one folder, then checks each selected grid row whose path matches a chosen
        /// file, ignoring case. If a file with the same name exists in that folder,
        /// DataAccess.UpdateDrawingPath stores it under the row's dwg_lkey; otherwise the row is
        /// left untouched. Cancelling the folder dialog changes nothing. For example, row
        /// "C:\Old\A.dwg" with folder "D:\New" becomes "D:\New\A.dwg" only if that file exists.
        /// </summary>
        public void changeSearchPathNodwg(FileInfo[] filestochange)
        {
            int handledCount = 0;
            var fb = new FolderBrowserDialog();

            if (fb.ShowDialog() == DialogResult.OK)
            {
                var path = fb.SelectedPath;

                var filestodelete = new List<FileInfo>();
                var filestoupdate = new List<FileInfo>();
                bool isdatachanged = false;
                foreach (DataGridViewRow row in this.frmMain.DrawingList.SelectedRows)
                {

                    var dwgkey = Convert.ToInt32(row.Cells["dwg_lkey"].Value);
                    var dwgf = new FileInfo(Convert.ToString(row.Cells["dwg_sfilename"].Value));

                    // Two rows can store one path, so the chosen files can hold it twice.
                    var file = filestochange.FirstOrDefault(f => f.FullName.ToLower() == dwgf.FullName.ToLower());
                    if (file == null)
                        continue;

                    // Only the file name is carried over, so any subfolder structure under the old
                    // path is not kept.
                    var newFile = new FileInfo(path + @"\" + dwgf.Name);
                    if (!newFile.Exists)
                    {
                        filestodelete.Add(newFile);
                        handledCount++;
                    }
                    else
                    {
                        filestoupdate.Add(newFile);
                        DataAccess.UpdateDrawingPath(newFile, dwgkey);
                        isdatachanged = true;
                        handledCount++;
                    }

                }
                // The progress dialog and grid refresh run only when at least one path was
                // written; GblVal.ThreadIndex is reset to 0 just before the dialog is shown.
                if (isdatachanged)
                {
                    using (frmChangePathProgress dlg = new frmChangePathProgress())
                    {
                        GblVal.ThreadIndex = 0;
                        dlg.ShowDialog();
                    }
                   
                    this.frmMain.UpdateDrawingList();
                }
            }
            fb.Dispose();
        }

        /// <summary>
        /// Matches rows and updates the database exactly like changeSearchPathNodwg, then opens
        /// each found drawing read-write through DLLWraper.UpdateDrawing. Each call gets a new
        /// DataMap that carries the new full path under "FilNamn".
        /// </summary>
        public void changeSearchPath(FileInfo[] filestochange)
        {
            int handledCount = 0;
            var fb = new FolderBrowserDialog();

            if (fb.ShowDialog() == DialogResult.OK)
            {
                var path = fb.SelectedPath;

                var filestodelete = new List<FileInfo>();
                var filestoupdate = new List<FileInfo>();
                bool isdatachanged = false;
                foreach (DataGridViewRow row in this.frmMain.DrawingList.SelectedRows)
                {

                    var dwgkey = Convert.ToInt32(row.Cells["dwg_lkey"].Value);
                    var dwgf = new FileInfo(Convert.ToString(row.Cells["dwg_sfilename"].Value));

                    var file = filestochange.FirstOrDefault(f => f.FullName.ToLower() == dwgf.FullName.ToLower());
                    if (file == null)
                        continue;

                    var newFile = new FileInfo(path + @"\" + dwgf.Name);
                    if (!newFile.Exists)
                    {
                        filestodelete.Add(newFile);
                        handledCount++;
                    }
                    else
                    {
                        filestoupdate.Add(newFile);
                        DataAccess.UpdateDrawingPath(newFile, dwgkey);
                        isdatachanged = true;
                        handledCount++;
                    }

                }
                if (isdatachanged)
                {
                    // Runs after every database update, and only on files that were found in the
                    // new folder.
                    foreach (var updatedFile in filestoupdate)
                    {
                        var dwgData = new DataMap();
                       
                        dwgData.SetParam("FilNamn", updatedFile.FullName);
                        iutility.GblVal.CloseNewDrawing = true;
                        dwgData["REVD"] = DataAccess.getDrawingData(DataAccess.getDrawinglkey(updatedFile.FullName))["RevDate"];
                        var result = DLLWraper.UpdateDrawing(updatedFile.FullName, dwgData, OpenMode.AsReadWrite);
                    }
                    using (frmChangePathProgress dlg = new frmChangePathProgress())
                    {
                        GblVal.ThreadIndex = 0;
                        dlg.ShowDialog();
                    }
                    this.frmMain.UpdateDrawingList();
                }
            }
            fb.Dispose();
        }
        /// <summary>
        /// Removes from the drawing list each grid row whose path matches a highlighted page3 row,
        /// ignoring case. Full paths are rebuilt from the name and hidden column 3. A failure on
        /// one row is logged and the loop goes on to the next. The list is then reloaded, which can
        /// end the wizard.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            page3SelectedFiles = new List<FileInfo>();
            foreach (ListViewItem item in page3lstviewMissingFiles.SelectedItems)
            {
                if (page3chkMissingFiles.Checked)
                {
                    page3SelectedFiles.Add(new FileInfo(item.SubItems[3].Text + "\\" + item.SubItems[0].Text));
                }
                else
                {
                    page3SelectedFiles.Add(new FileInfo(item.Text));
                }
            }
            // Selects every grid row so the loop below can consider all of them.
            this.frmMain.DrawingList.SelectAll();
            GblVal.AppendLogChangeSearchPath("Valda filer att ta bort från ritningslistan.");
            foreach (var file in page3SelectedFiles)
            {
                GblVal.AppendLogChangeSearchPath(file.FullName);
            }
            foreach (DataGridViewRow row in this.frmMain.DrawingList.SelectedRows)
            {
                try
                {
                    bool itisselectedfile = false;
                    foreach (var file in page3SelectedFiles)
                    {
                        // Cells are read by position: index 1 is compared as the path and index 0
                        // is passed as the key, so reordering the grid columns changes what is
                        // matched and deleted.
                        if (file.FullName.ToLower() == Convert.ToString(row.Cells[1].Value).ToLower())
                        { itisselectedfile = true; break; }
                    }
                    if (itisselectedfile)
                        DataAccess.deleteDrawing(Convert.ToInt32(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value));
                }
                catch(Exception ex)
                {
                    // Logs the message and stack trace so one failing row does not stop the rest.
                    GblVal.AppendLogChangeSearchPath("error while delete files : " + ex.Message + " " + ex.StackTrace);
                }
            }

            this.page3loadFiles();
            // The log button stays disabled until the first delete has written to the log.
            page3btnViewLog.Enabled = true;
            Cursor = Cursors.Arrow;
        }


        /// <summary>
        /// Both lists share contextMenuStrip1, so this acts on page2 and page3 at once, whichever
        /// list was right-clicked. It sets both Checked and Selected, and the selection is what the
        /// action handlers read.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in this.page2lstviewMissingFiles.Items)
                {
                    item.Checked = true;
                    item.Selected = true;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("selectAll page2lstviewMissingFiles " + ex.Message+" "+ex.StackTrace);
            }

            try
            {
                foreach (ListViewItem item in this.page3lstviewMissingFiles.Items)
                {
                    item.Checked = true;
                    item.Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("selectAll page3lstviewMissingFiles " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Clears checks and selection in both lists; each list has its own try block, so a failure
        /// in one still lets the other run.
        /// </summary>
        private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in this.page2lstviewMissingFiles.Items)
                {
                    item.Checked = false;
                    item.Selected = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("deselectAll page2lstviewMissingFiles " + ex.Message + " " + ex.StackTrace);
            }
            try
            {
                foreach (ListViewItem item in this.page3lstviewMissingFiles.Items)
                {
                    item.Checked = false;
                    item.Selected = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("deselectAll page3lstviewMissingFiles " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Flips each row's check and selection separately, so a checked but unselected row becomes
        /// unchecked but selected.
        /// </summary>
        private void invertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in this.page2lstviewMissingFiles.Items)
                {
                    item.Checked = !item.Checked;
                    item.Selected = !item.Selected;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("invert page2lstviewMissingFiles " + ex.Message + " " + ex.StackTrace);
            }
            try
            {
                foreach (ListViewItem item in this.page3lstviewMissingFiles.Items)
                {
                    item.Checked = !item.Checked;
                    item.Selected = !item.Selected;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("invert page3lstviewMissingFiles " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Saves the marks before the view changes so the rebuild can restore them.
        /// </summary>
        private void page3chkMissingFiles_CheckedChanged(object sender, EventArgs e)
        {
            savepage3CheckednUnChecked();
          
            page3loadFiles();
        }

        /// <summary>
        /// Saves page2's marks and rebuilds the list in the newly chosen view.
        /// </summary>
        private void page2chkMissingFiles_CheckedChanged(object sender, EventArgs e)
        {
            savepage2CheckednUnChecked();
            page2loadFiles();
        }
        /// <summary>
        /// Replaces both lists with new ones holding each row's Text: the bare name in the
        /// name-only view, otherwise the full path. page2loadFiles compares by file name, so either
        /// form restores correctly.
        /// </summary>
        void savepage2CheckednUnChecked()
        {
            page2CheckedFiles = new List<string>();
            page2UnCheckedFiles = new List<string>();
            foreach (ListViewItem item in page2lstviewMissingFiles.Items)
            {
                if (item.Checked)
                    page2CheckedFiles.Add(item.Text);
                else
                    page2UnCheckedFiles.Add(item.Text);
            }
        }
        /// <summary>
        /// Same as savepage2CheckednUnChecked, for page3's list.
        /// </summary>
        void savepage3CheckednUnChecked()
        {
            page3CheckedFiles = new List<string>();
            page3UnCheckedFiles=new List<string>();
            foreach (ListViewItem item in page3lstviewMissingFiles.Items)
            {
                if (item.Checked)
                    page3CheckedFiles.Add(item.Text);
                else
                    page3UnCheckedFiles.Add(item.Text);
            }
        }

        /// <summary>
        /// Closes the wizard from page3 without deleting anything further.
        /// </summary>
        private void page3BtnIgnore_Click(object sender, EventArgs e)
        {
            Close();
        }
        
    }
}
