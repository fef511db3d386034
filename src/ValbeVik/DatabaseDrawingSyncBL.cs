/*
 * Keeps drawing files and database records in step in both directions. Each drawing row supplies a
 * key (dwg_lkey) and a file path (dwg_sfilename); the key loads the stored data as a DataMap and
 * the path picks the file. Pushing writes that map into the file: .dwg files go through
 * DLLWraper.UpdateDrawing in cOpen mode and other files through ExcelDataBL. Pulling reads the
 * file in cGetData mode or with ReadExcelData, merges what it reads into the map and saves it with
 * DataAccess.updateDrawingData. The batch and grid entry points hand each row to the single-row
 * methods, set the wait cursor around the loop, and log errors to both GblVal.AppendLog and
 * DLLWraper.WriteMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using iutility;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace ValbeVik
{
    /// <summary>
    /// Small fixed dialog holding only a progress bar; all the sync work is in static methods that
    /// need no instance of it.
    /// </summary>
    public class DatabaseDrawingSyncBL : Form
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseDrawingSyncBL));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(325, 24);
            this.progressBar1.TabIndex = 0;
            // 
            // DatabaseDrawingSyncBL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None; 
            this.ClientSize = new System.Drawing.Size(349, 51);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DatabaseDrawingSyncBL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kontrollerar hastigheten på internet anslutningen";
            this.Load += new System.EventHandler(this.DatabaseDrawingSyncBL_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Holds the first instance ever built; the constructor only assigns it while it is still
        /// null, so later instances never replace it.
        /// </summary>
        private static DatabaseDrawingSyncBL _view;

        System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ProgressBar progressBar1;

        public DatabaseDrawingSyncBL()
        {
            InitializeComponent();
            if (_view == null)
                _view = this;
        }

        private void DatabaseDrawingSyncBL_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pushes database values into every listed file in row order, all inside one try. An
        /// exception ends the loop, so the remaining rows are not processed.
        /// </summary>
        public static void Synkdatafromdatabase(DataTable dwglistdt)
        {
            string dwg = string.Empty;
            try
            {
                frmMain.getInstance().Cursor = System.Windows.Forms.Cursors.WaitCursor;
                frmMain.getInstance().UseWaitCursor = true;
                System.Windows.Forms.Application.UseWaitCursor = true;

                for (int i = 0; i < dwglistdt.Rows.Count; i++)
                {
                    // The returned path is kept only so the error message can name the file in
                    // progress.
                    dwg = Synkdatafromdatabase(dwglistdt.Rows[i]);
                }
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error: Synkdatafromdatabase " + dwg + " " + ex.Message + " " + ex.StackTrace);
                DLLWraper.WriteMessage("Error: Synkdatafromdatabase " + dwg + " " + ex.Message + " " + ex.StackTrace);
            }
            finally
            {
                frmMain.getInstance().Cursor = System.Windows.Forms.Cursors.Arrow;
                frmMain.getInstance().UseWaitCursor = false;
                System.Windows.Forms.Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Loads the stored data by dwg_lkey, adds the file path as FilNamn and the revision date
        /// as REVD, then writes the map into the file. It returns the path even when the file is
        /// missing, in which case it only logs.
        /// </summary>
        public static string Synkdatafromdatabase(DataRow dwg)
        {
            string dwgfile = string.Empty;

            DataMap dataMap = DataAccess.getDrawingData(Convert.ToInt32(dwg["dwg_lkey"]));
            dwgfile = Convert.ToString(dwg["dwg_sfilename"]);

            if (File.Exists(dwgfile))
            {
                iutility.GblVal.CloseNewDrawing = true;
                dataMap.SetParam("FilNamn", dwgfile);
                // The file takes the revision date under the key REVD; the pull methods copy REVD
                // back into RevDate.
                dataMap.SetParam("REVD", dataMap["RevDate"]);
                dataMap.Remove("SYSTEM.DATA.DATATABLE");
                // The extension test ignores case, so "A.DWG" takes the CAD path and every other
                // extension takes the spreadsheet path.
                if (dwgfile.ToLower().EndsWith(".dwg"))
                {
                    DLLWraper.UpdateDrawing(dwgfile, dataMap, CADBL.OpenMode.cOpen);

                }
                else
                {
                    ExcelDataBL.UpdateExcelData(dwgfile, dataMap);
                }
            }
            else
            {
                GblVal.AppendLog("Error: Synkdatafromdatabase file not found" + dwgfile);
                DLLWraper.WriteMessage("Error: Synkdatafromdatabase file not found" + dwgfile);
            }
            return dwgfile;
        }

        /// <summary>
        /// Pulls values from every listed file into the database. The lambda runs at once on the
        /// calling thread. Unlike the single-row overload, it uses one try around the whole loop,
        /// so one exception stops all later rows.
        /// </summary>
        internal static void Synkdatabasefromdwg(DataTable dwglistdt)
        {
            Action invoke = () =>
            {
                string dwg = string.Empty;
                try
                {
                    frmMain.getInstance().Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    frmMain.getInstance().UseWaitCursor = true;
                    System.Windows.Forms.Application.UseWaitCursor = true;

                    for (int i = 0; i < dwglistdt.Rows.Count; i++)
                    {
                        DataRow rw = dwglistdt.Rows[i];
                        int dwg_lkey = Convert.ToInt32(rw["dwg_lkey"]);
                        DataMap dataMap = DataAccess.getDrawingData(dwg_lkey);
                        dwg = Convert.ToString(rw["dwg_sfilename"]);

                        if (File.Exists(dwg))
                        {
                            iutility.GblVal.CloseNewDrawing = true;
                            // REVD starts empty here; after the file's values are appended,
                            // whatever REVD then holds is copied into RevDate.
                            dataMap["REVD"] = string.Empty;

                            // Always replaced by the read below; both branches assign it.
                            DataMap param = new DataMap(); // need empty dm


                            if (dwg.ToLower().EndsWith(".dwg"))
                            {
                                param = DLLWraper.UpdateDrawing(dwg, dataMap, CADBL.OpenMode.cGetData);
                            }
                            else
                            {
                                param = ExcelDataBL.ReadExcelData(dwg, dataMap);
                            }

                            // Adds what was read from the file onto the values loaded from the
                            // database.
                            dataMap.Append(param);
                            dataMap["RevDate"] = dataMap["REVD"];

                            // Each mapping entry names a target key and a source key. For example,
                            // if GetMappedDM maps "X" to "Y", then X is set to the current value
                            // of Y in dataMap.
                            if (DataAccess.IS_DWG_FROM_TELEREG())
                            {
                                DataMap mappedDM = GblVal.GetMappedDM;

                                foreach (string key in mappedDM.GetKeys())
                                {
                                    dataMap.SetParam(key, dataMap.GetStrParam(mappedDM.GetStrParam(key)));
                                }
                            }
                            // Saves the merged map, passing the file path along with it.
                            DataAccess.updateDrawingData(dataMap, dwg);
                        }
                        else
                        {
                            GblVal.AppendLog("Error: Synkdatabasefromdwg file not found" + dwg);
                            DLLWraper.WriteMessage("Error: Synkdatabasefromdwg file not found" + dwg);
                        }
                    }
                }
                catch (Exception ex)
                {
                    GblVal.AppendLog("Error: Synkdatabasefromdwg " + dwg + " " + ex.Message + " " + ex.StackTrace);
                    DLLWraper.WriteMessage("Error: Synkdatabasefromdwg " + dwg + " " + ex.Message + " " + ex.StackTrace);
                }
                finally
                {
                    frmMain.getInstance().Cursor = System.Windows.Forms.Cursors.Arrow;
                    frmMain.getInstance().UseWaitCursor = false;
                    System.Windows.Forms.Application.UseWaitCursor = false;
                }
            };
            invoke();
        }

        /// <summary>
        /// Single-row pull with the same steps as the batch loop. Errors are logged and swallowed
        /// here, so a caller looping over rows continues with the next one.
        /// </summary>
        internal static void Synkdatabasefromdwg(DataRow drow)
        {
            string dwg = string.Empty;
            try
            {
                int dwg_lkey = Convert.ToInt32(drow["dwg_lkey"]);
                DataMap dataMap = DataAccess.getDrawingData(dwg_lkey);
                dwg = Convert.ToString(drow["dwg_sfilename"]);

                if (File.Exists(dwg))
                {
                    iutility.GblVal.CloseNewDrawing = true;
                    dataMap["REVD"] = string.Empty;

                    DataMap param = new DataMap(); // need empty dm


                    if (dwg.ToLower().EndsWith(".dwg"))
                    {
                        param = DLLWraper.UpdateDrawing(dwg, dataMap, CADBL.OpenMode.cGetData);
                    }
                    else
                    {
                        param = ExcelDataBL.ReadExcelData(dwg, dataMap);
                    }

                    dataMap.Append(param);
                    dataMap["RevDate"] = dataMap["REVD"];

                    if (DataAccess.IS_DWG_FROM_TELEREG())
                    {
                        DataMap mappedDM = GblVal.GetMappedDM;

                        foreach (string key in mappedDM.GetKeys())
                        {
                            dataMap.SetParam(key, dataMap.GetStrParam(mappedDM.GetStrParam(key)));
                        }
                    }
                    DataAccess.updateDrawingData(dataMap, dwg);
                }
                else
                {
                    GblVal.AppendLog("Error: Synkdatabasefromdwg file not found" + dwg);
                    DLLWraper.WriteMessage("Error: Synkdatabasefromdwg file not found" + dwg);
                }
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error: Synkdatabasefromdwg " + dwg + " " + ex.Message + " " + ex.StackTrace);
                DLLWraper.WriteMessage("Error: Synkdatabasefromdwg " + dwg + " " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The first cell of each selected grid row is read as the drawing ID. Each ID is looked up
        /// in the database and its first row is pushed into its file, in the order of the selection
        /// collection.
        /// </summary>
        internal static void SynDrawingFromDatabase(System.Windows.Forms.DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection)
        {
            Action invoke = () =>
            {
                {
                    frmMain.getInstance().Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    frmMain.getInstance().UseWaitCursor = true;
                    System.Windows.Forms.Application.UseWaitCursor = true;

                    foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewSelectedRowCollection)
                    {
                        int dwg_lkey = Convert.ToInt32(row.Cells[0].Value);
                        DataRowCollection drcol = DataAccess.GetDrawingDataRow(dwg_lkey).Rows;
                        // An ID with no database row is skipped, and a file that fails is
                        // reported; either way the selected rows after it are still processed.
                        if (drcol.Count == 0)
                            continue;
                        try
                        {
                            Synkdatafromdatabase(drcol[0]);
                        }
                        catch (Exception ex)
                        {
                            GblVal.AppendLog("Error: Synkdatafromdatabase " + drcol[0]["dwg_sfilename"] + " " + ex.Message + " " + ex.StackTrace);
                            DLLWraper.WriteMessage("Error: Synkdatafromdatabase " + drcol[0]["dwg_sfilename"] + " " + ex.Message + " " + ex.StackTrace);
                        }

                    }
                    frmMain.getInstance().Cursor = System.Windows.Forms.Cursors.Arrow;
                    frmMain.getInstance().UseWaitCursor = false;
                    System.Windows.Forms.Application.UseWaitCursor = false;
                }
            };
            invoke();
        }

        /// <summary>
        /// Pull version of the method above. It also records every processed ID in a shared list on
        /// GblVal.
        /// </summary>
        internal static void SyncDatabaseFromDrawing(System.Windows.Forms.DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection)
        {
            Action invoke = () =>
            {
                {
                    frmMain.getInstance().Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    frmMain.getInstance().UseWaitCursor = true;
                    System.Windows.Forms.Application.UseWaitCursor = true;

                    foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewSelectedRowCollection)
                    {
                        int dwg_lkey = Convert.ToInt32(row.Cells[0].Value);
                        DataRowCollection drcol = DataAccess.GetDrawingDataRow(dwg_lkey).Rows;
                        if (drcol.Count == 0)
                            continue;
                        Synkdatabasefromdwg(drcol[0]);
                        // The ID is added after the single-row call returns. That call catches its
                        // own errors, so the ID is recorded even when the file was missing or
                        // reading failed.
                        GblVal.syncDbFromDwgtoolStripMenuItem1_selectedrawings.Add(dwg_lkey);
                    }
                    frmMain.getInstance().Cursor = System.Windows.Forms.Cursors.Arrow;
                    frmMain.getInstance().UseWaitCursor = false;
                    System.Windows.Forms.Application.UseWaitCursor = false;
                }
            };
            invoke();
        }
    }

    public static class Extension
    {
        /// <summary>
        /// Parses as int, so "-3" gives true and "12.5" gives false, unlike IsNumeric.
        /// </summary>
        public static bool IsNumeric_OLD(this string s)
        {
            int output;
            return int.TryParse(s, out output);
        }

        /// <summary>
        /// Accepts only digits and at most one dot. For example, "12.5" gives true, "1.2.3" gives
        /// false (three parts from Split), "." gives true, and "-3" and "1,5" give false. Empty
        /// input gives false, and null throws at s.Contains.
        /// </summary>
        public static bool IsNumeric(this string s)
        {
            if (s == string.Empty)
            {
                return false;
            }

            if (s.Contains("."))
            {
                if (s.Split('.').Length == 2)
                {
                    
                }
                else
                {
                    return false;
                }
            }

            foreach (char c in s)
            {
                if (!char.IsDigit(c) && c != '.')
                {
                    return false;
                }
            }

            return true;
        }
    }
}
