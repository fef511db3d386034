/*
 * Third page of the older multi-form missing-files wizard (UI_SearchPath.cs): it lists the drawings
 * of the main form's drawing list whose files do not exist, each ticked, and removes the ticked
 * ones from the drawing list. Like the other pages it is reused through a shared instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ValbeVik
{
    public partial class frmSearchPathPage3 : Form
    {
        private static frmSearchPathPage3 _view;

        public frmSearchPathPage3()
        {
            InitializeComponent();
            if (_view == null) _view = this;
        }

        public static frmSearchPathPage3 getInstance()
        {
            if (_view == null || _view.IsDisposed) _view = new frmSearchPathPage3();
            return _view;
        }

        /// <summary>
        /// Replaced on each loadFiles call.
        /// </summary>
        public List<FileInfo> MissingFiles { get; set; }

        /// <summary>
        /// Reloads the grid from the project database and lists every row whose file is missing,
        /// ticked. When nothing is missing, the last page is shown instead.
        /// </summary>
        public void loadFiles()
        {
            frmMain.getInstance().DrawingList.ClearSelection();
            frmMain.getInstance().UpdateDrawingList();
            MissingFiles = frmMain.getInstance().DrawingList.Rows.Cast<DataGridViewRow>().Select(r => new FileInfo(Convert.ToString(r.Cells["dwg_sfilename"].Value))).Where(f => !f.Exists).ToList();

            lstviewMissingFiles.Items.Clear();
            foreach (FileInfo f in MissingFiles)
            {
                lstviewMissingFiles.Items.Add(new ListViewItem(f.FullName) { Checked = true });
            }

            if (MissingFiles.Count == 0)
            {
                this.Hide();
                frmSearchPathPage4.getInstance().Show();
            }
        }

        /// <summary>
        /// Removes each grid row whose path is ticked from the drawing list and the project
        /// database, logging the choice, then reloads the list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<string> selected = lstviewMissingFiles.CheckedItems.Cast<ListViewItem>().Select(i => i.Text.ToLower()).ToList();
            GblVal.AppendLogChangeSearchPath("Valda filer att ta bort från ritningslistan.");
            selected.ForEach(GblVal.AppendLogChangeSearchPath);
            foreach (DataGridViewRow row in frmMain.getInstance().DrawingList.Rows)
            {
                string dwg = Convert.ToString(row.Cells["dwg_sfilename"].Value);
                if (selected.Contains(new FileInfo(dwg).FullName.ToLower()))
                    DataAccess.deleteDrawing(Convert.ToInt32(row.Cells["dwg_lkey"].Value), dwg);
            }
            loadFiles();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Hide();
            frmSearchPathPage2 page2 = frmSearchPathPage2.getInstance();
            page2.loadFiles();
            page2.Show();
        }

        private void btnIgnore_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
