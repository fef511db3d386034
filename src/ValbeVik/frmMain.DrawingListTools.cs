/*
 * The drawing list's own tools: the row filter (a column, a text, a regular expression or a date),
 * the export of the listed drawings to a new workbook, the column widths and visibility kept for
 * the session in GblVal, writing the database values back into the drawing files (all rows or the
 * selected ones), and the context-menu items that reach existing jobs: the attribute view, saving
 * a copy of the selected drawing and the wizard for drawings whose files are missing. The filter
 * hides rows through the bound table's DefaultView, so the grid keeps its columns and headers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using iutility;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace ValbeVik
{
    public partial class frmMain
    {
        /// <summary>
        /// The filter controls follow chkFilter. The column choice lists the visible columns by
        /// header in display order; turning the filter off shows every row again.
        /// </summary>
        private void EnableFilter()
        {
            filtercolumnlist.Enabled = chkFilter.Checked;
            filtervalue.Enabled = chkFilter.Checked;
            dateTimePicker1.Enabled = chkFilter.Checked;
            chkRegex.Enabled = chkFilter.Checked;
            btnSearch.Enabled = chkFilter.Checked;

            filtercolumnlist.DisplayMember = "DisplayMember";
            filtercolumnlist.Items.Clear();
            foreach (DataGridViewColumn col in DrawingList.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex))
            {
                filtercolumnlist.Items.Add(new FilterColumn() { DisplayMember = col.HeaderText, ValueMember = col.DataPropertyName });
            }
            if (filtercolumnlist.Items.Count != 0) filtercolumnlist.SelectedIndex = 0;

            DataTable dt = DrawingList.DataSource as DataTable;
            if (!chkFilter.Checked && dt != null) dt.DefaultView.RowFilter = string.Empty;
        }

        private void chkFilter_CheckedChanged(object sender, EventArgs e)
        {
            EnableFilter();
        }

        /// <summary>
        /// Shows only the rows whose value in the chosen column contains filtervalue, ignoring
        /// case, or matches it as a regular expression when chkRegex is checked. Dates are
        /// compared as yyyy-MM-dd, the form dateTimePicker1 writes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataTable dt = DrawingList.DataSource as DataTable;
            FilterColumn column = filtercolumnlist.SelectedItem as FilterColumn;
            if (dt == null || column == null) return;

            List<string> keys = new List<string>();
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    object value = row[column.ValueMember];
                    string text = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value);
                    if (chkRegex.Checked ? Regex.IsMatch(text, filtervalue.Text, RegexOptions.IgnoreCase) : text.IndexOf(filtervalue.Text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        keys.Add(Convert.ToString(row["dwg_lkey"]));
                }
            }
            catch (ArgumentException)
            {
                MessageBox.Show("Ogiltigt reguljärt uttryck: " + filtervalue.Text, GblVal.productcaption);
                return;
            }
            dt.DefaultView.RowFilter = keys.Count == 0 ? "dwg_lkey < 0" : "dwg_lkey in (" + string.Join(",", keys) + ")";
        }

        /// <summary>
        /// Asks for a new workbook and writes the selected rows into it.
        /// </summary>
        private void ExportToExcel(bool activecolumns)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = "Exportera ritningslista";
                dlg.Filter = "Excel arbetsbok (*.xlsx)|*.xlsx";
                dlg.DefaultExt = "xlsx";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ExportToExcel(activecolumns, dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Writes a new workbook with one sheet: the column headers, then the selected rows in
        /// list order. With activecolumns only the visible columns are written, in display order.
        /// </summary>
        private void ExportToExcel(bool activecolumns, string filename)
        {
            try
            {
                List<DataGridViewColumn> cols = DrawingList.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible || !activecolumns).OrderBy(c => c.DisplayIndex).ToList();
                using (SpreadsheetDocument doc = SpreadsheetDocument.Create(filename, SpreadsheetDocumentType.Workbook))
                {
                    WorkbookPart workbookPart = doc.AddWorkbookPart();
                    workbookPart.Workbook = new X.Workbook();
                    WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    X.SheetData sheetData = new X.SheetData();
                    worksheetPart.Worksheet = new X.Worksheet(sheetData);
                    workbookPart.Workbook.AppendChild(new X.Sheets()).AppendChild(new X.Sheet() { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = "Ritningslista" });

                    sheetData.AppendChild(NewExcelRow(cols.Select(c => c.HeaderText)));
                    foreach (DataGridViewRow row in DrawingList.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).OrderBy(r => r.Index))
                    {
                        sheetData.AppendChild(NewExcelRow(cols.Select(c => Convert.ToString(row.Cells[c.Index].Value))));
                    }
                    workbookPart.Workbook.Save();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fel vid export till Excel " + ex.Message, GblVal.productcaption);
            }
        }

        private static X.Row NewExcelRow(IEnumerable<string> values)
        {
            X.Row row = new X.Row();
            foreach (string value in values)
            {
                row.AppendChild(new X.Cell() { DataType = X.CellValues.InlineString, InlineString = new X.InlineString(new X.Text(value ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve }) });
            }
            return row;
        }

        /// <summary>
        /// Keeps each column's visibility and width by header text, so UpdateDrawingList gives
        /// the next list the same look.
        /// </summary>
        private void savedrawinglistcolumnwidths()
        {
            foreach (DataGridViewColumn col in DrawingList.Columns)
            {
                GblVal.GridVisibleHeaders.SetParam(col.HeaderText, col.Visible.ToString());
                GblVal.GridHeaderWidths.SetParam(col.HeaderText, col.Width.ToString());
            }
        }

        /// <summary>
        /// Writes the database values into every listed drawing, once none of them is open.
        /// </summary>
        private void btnSynkdatafromdatabase_Click(object sender, EventArgs e)
        {
            DataTable dwglistdt = DataAccess.GetDrawingList();
            // A missing file is reported as for the selected drawings, over every listed one.
            DrawingList.SelectAll();
            if (!ValidateDrawingExists()) return;
            if (!ValidateAllDrawingsClosed(dwglistdt)) return;
            DatabaseDrawingSyncBL.Synkdatafromdatabase(dwglistdt);
        }

        /// <summary>
        /// Writes the database values into the selected drawings, with the same checks and FILEDIA
        /// bracket as reading them.
        /// </summary>
        private void syncFromDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object FILEDIAorg = DLLWraper.GetSystemVariable("FILEDIA");
            if (!ValidateDrawingExists()) return;
            if (!ValidateAllDrawingsClosed()) return;
            if (DrawingList.SelectedRows.Count != 0)
            {
                DatabaseDrawingSyncBL.SynDrawingFromDatabase(DrawingList.SelectedRows);
            }
            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAorg);
        }

        /// <summary>
        /// Shows the stored attributes of the selected drawings in the attribute editor.
        /// </summary>
        private void viewDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DrawingList.SelectedRows.Count == 0) return;
            editSelectedDrawingsDataToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Shows the attributes of every listed drawing at once.
        /// </summary>
        private void viewDetailsAllRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DrawingList.SelectAll();
            viewDetailsToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Saves a copy of the one selected drawing under a new name.
        /// </summary>
        private void saveAsDwgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DrawingList.SelectedRows.Count != 1)
            {
                MessageBox.Show("Välj en ritning att spara som.", GblVal.productcaption);
                return;
            }
            GblVal.CurrentDWGPath = Convert.ToString(DrawingList.SelectedRows[0].Cells["dwg_sfilename"].Value);
            btnCreateDWDAs_Click(sender, e);
        }

        /// <summary>
        /// Opens the wizard for drawings whose files are missing: change their search path or
        /// remove them from the list. When none is missing, the wizard only says so.
        /// </summary>
        private void missingFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmSearchPathPage wizard = new frmSearchPathPage())
            {
                wizard.frmMain = this;
                wizard.page2loadFiles();
                if (wizard.page2MissingFiles.Count != 0) wizard.ShowDialog();
            }
        }
    }
}
