/*
 * Drives the main form's project and drawing workflow. A project is an SQLite file built from
 * PROJECT_PATH and PROJECT_NAME, and GblVal.CurrentProjectPath records the open one. The drawing
 * list grid is rebound from DataAccess.GetDrawingList after syncs and edits, and the rows the user
 * had selected are selected again by their dwg_lkey. Before any sync, every drawing file is opened
 * exclusively to prove nothing else holds it. Layer settings are swapped by pointing
 * IxdeRoTELESettingsBL at another settings database, merging in TDsystem defaults and pushing
 * the result into the controls. Afterwards IxdeRoTELESettingsBL is pointed back at the default
 * settings file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IxdeRoTELEFormatizze;
using iutility;
using IxdeRoBatchPlot;

namespace ValbeVik
{
    public partial class frmMain : Form
    {
        private bool ValidateAllDrawingsClosed(DataTable dwglistdt = null)
        {
            // Each row's dwg_sfilename becomes a FileInfo, and only those that IsFileLocked
            // reports as held are kept. For example, with three rows where one drawing is open
            // elsewhere, the list holds that one path. Without a table, the rows selected in the
            // grid are checked.
            List<FileInfo> OpenDrawings = (dwglistdt != null ? dwglistdt.Rows.Cast<DataRow>() : DrawingList.SelectedRows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row)).Select(f => new FileInfo(Convert.ToString(f["dwg_sfilename"]))).Where(f => IsFileLocked(f)).ToList();
            if (OpenDrawings.Count != 0)
            {
                 // Every locked path goes on its own line under the message, so the user sees
                 // exactly which files to close.
                 string[] OpenDrawingsFilenames = OpenDrawings.Select(f => f.FullName).ToArray();
                 MessageBox.Show("Filen är öppen. Stäng den öppna filen och försök igen." + Environment.NewLine + string.Join(Environment.NewLine, OpenDrawingsFilenames));
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool IsFileLocked(FileInfo file)
        {
            FileStream fs = null;

            try
            {
                // FileShare.None makes the open fail if any other process has the file open in any
                // mode, so success proves the file is free at this moment. The stream is closed
                // right away in finally.
                fs = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                //the file is read-only or the user may not write it
                return true;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

            //file is not locked
            return false;
        }

        private void btnsynkdatafromdrawing_Click(object sender, EventArgs e)
        {
            if (!ValidateDrawingExists()) return;

            // The parameterless checks run before the drawing table is loaded; the overload taking
            // the table then checks the exact rows about to be synced.
            if (!ValidateAllDrawingsClosed()) return;

            DataTable dwglistdt = DataAccess.GetDrawingList();

            // When any drawing is locked, the message has already been shown by the check and
            // nothing is synced.
            if (!ValidateAllDrawingsClosed(dwglistdt))
            {
            }
            else
            {
                // The database is updated from the drawing files first. Only then is the grid
                // rebound and the project and logo fields refilled from the stored project data,
                // so they show the synced values.
                DatabaseDrawingSyncBL.Synkdatabasefromdwg(dwglistdt);
                UpdateDrawingList();
                DataConverter.DataMapToCtls(DataAccess.getProjectData(), projectdata.Controls);
                DataConverter.DataMapToCtls(DataAccess.getProjectData(), logodata.Controls);
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in DrawingList.Rows)
            {
                row.Selected = true;
            }
        }

        private void PROJECT_NAME_TextChanged(object sender, EventArgs e)
        {
           // An invalid name stops here, so the save buttons keep their previous state.
           if(!validateFileName())
           {
               return;
           }

            // The comparison only applies once a project exists. Paths are compared lower-cased,
            // so "C:\Proj\Alpha.sqlite" and "c:\proj\alpha.sqlite" count as the same project and
            // Save As stays off.
            if (GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != string.Empty)
            {
                FileInfo file = new FileInfo(PROJECT_PATH.Text + "\\" + PROJECT_NAME.Text + ".sqlite");
                FileInfo lastProject = new FileInfo(GblVal.CurrentProjectPath);
                if (lastProject.Exists && lastProject.FullName.ToLower() == file.FullName.ToLower())
                {
                    btnSave.Text = "Spara projekt";
                    EnableSaveAs = false;
                }
                else if (lastProject.Exists)
                {
                    // The typed name now points at a different file than the open project, so Save
                    // As is offered and the standards group is unlocked.
                    EnableSaveAs = true;
                    standards.Enabled = true;
                }
            }
            EnableSaveButton();
        }

        private void CreateNewProject(bool reset)
        {
            // With reset set, nothing is created or changed.
            if (reset)
            {
                return;
            }
            if (PROJECT_NAME.Text == string.Empty)
             {
                 MessageBox.Show("Felaktigt namn på projekt. Ett filnamn får inte innehålla följande tecken: \\ / : * ? \" < > |", GblVal.productcaption);
                 PROJECT_NAME.Focus();
            }
            else
            {
                try
                {
                    // The global path is set before the database calls. If any of them throws, the
                    // error is shown and CurrentProjectPath is cleared, as no project is open.
                    GblVal.CurrentProjectPath = PROJECT_PATH.Text + "\\" + PROJECT_NAME.Text + ".sqlite";
                    DataAccess.createNewDatabase(GblVal.CurrentProjectPath);
                    DataAccess.connectToDatabase(GblVal.CurrentProjectPath);
                    // createTable and updateProjectProperties take no path. They work on the
                    // database connected on the line above, so this order must be kept.
                    DataAccess.createTable();
                    DataAccess.updateProjectProperties(projectdata, standards,textoptions, logodata);
                    // The title shows the project name and the last used system-setting name,
                    // separated by a run of spaces.
                    Text = GblVal.productcaption + " - Projekt: " + PROJECT_NAME.Text + "                              Systeminställning - " + GblVal.lastsysteminstallning;
                    EnableSaveButton();
                    btnClearProject.Enabled = true;
                }
                catch (Exception ex)
                {
                    GblVal.CurrentProjectPath = string.Empty;
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                }
            }
        }

        private void PROJECT_NAME_Leave(object sender, EventArgs e)
        {
        }

        private void btnClearProject_Click(object sender, EventArgs e)
        {
            // Saving is offered only when a project is currently set.
            if ((GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != string.Empty))
            {
                DialogResult msgResult = MessageBox.Show("Skall nuvarade projekt sparas", "Bekräfta", MessageBoxButtons.YesNo);
                if (msgResult == DialogResult.Yes)
                {
                    savecurrentproject();                   
                }                
            }
            frmNewProjectAlert frmNew = new frmNewProjectAlert();              
            // The alert is shown modally and its result is not checked, so the reset below always
            // runs.
            frmNew.ShowDialog();                   
            ResetTELESettings();

        }

        private void ResetTELESettings()
        {
            // resetkeys is only used to collect keys: the reference setting, every key the three
            // control groups produce, and the two path entries. Its values are ignored.
            DataMap resetkeys = new DataMap();
            resetkeys.SetParam("TELEReferencsbeteckning", GblVal.TextOptions);
            resetkeys.Append(DataConverter.CtlsToDataMap(drawingdata.Controls));
            resetkeys.Append(DataConverter.CtlsToDataMap(textoptions.Controls));
            resetkeys.Append(DataConverter.CtlsToDataMap(projectdata.Controls));
            resetkeys.SetParam("CurrentProjectPath", null);
            resetkeys.SetParam("CurrentDWGPath", null);
            // Only keys already present in the global maps are set to null. Keys missing from a
            // map are not added to it.
            foreach (string key in resetkeys.Keys)
            {
                if (GblVal.IxdeRoTELEDataMap.Keys.Contains(key))
                    GblVal.IxdeRoTELEDataMap.SetParam(key, null);
                if (GblVal.CurrentProperties.Keys.Contains(key))
                    GblVal.CurrentProperties.SetParam(key, null);
            }
            // txtPROVP always ends up holding a value: it is added when missing, and set to
            // "-ProvP" when it holds null.
            if (!GblVal.CurrentProperties.Keys.Contains("txtPROVP"))
            {
             GblVal.CurrentProperties["txtPROVP"] = "-ProvP";
            }
            if (GblVal.CurrentProperties.Keys.Contains("txtPROVP"))
            {
                if (GblVal.CurrentProperties["txtPROVP"] == null || GblVal.CurrentProperties["txtPROVP"] == (object)String.Empty)
                {
                    GblVal.CurrentProperties["txtPROVP"] = "-ProvP";
                }
            }
            // The nulled global properties are written back into the three control groups, which
            // clears those fields on screen.
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, drawingdata.Controls);
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, projectdata.Controls);
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, textoptions.Controls);
            PROJECT_NAME.Text = string.Empty;
            PROJECT_PATH.Text = string.Empty;
            Text = GblVal.productcaption + "                               Systeminställning - " + GblVal.lastsysteminstallning;
            btnSave.Enabled = false;
            btnSaveAs.Enabled = false;
            btnsynkdatafromdrawing.Enabled = false;
            btnSynkdatafromdatabase.Enabled = false;
            btnClearProject.Enabled = true;
            radioGallande.Checked = false;
            radioTidigare.Checked = false;
            standards.Enabled = true;
            radioGallande.Enabled = true;
            radioTidigare.Enabled = true;
            chkFilter.Enabled = false;
            DrawingList.DataSource = null;
            ShowContextMenuItems(false);
            DrawingList.ContextMenuStrip = contextMenuStrip1;

            // Each combo box is reset in its own try block, so a failure on one still lets the
            // others return to their first item. An empty combo box is left as it is.
            try
            {
                if (BLANKETTYPList.Items.Count > 0) BLANKETTYPList.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("BLANKETTYPList " + ex.Message + " " + ex.StackTrace);
            }

            try{ if (ASPEKT.Items.Count > 0) ASPEKT.SelectedIndex = 0;}
            catch (Exception ex) { MessageBox.Show("ASPEKT " + ex.Message + " " + ex.StackTrace); }

            try { if (this.OBJEKT.Items.Count > 0) this.OBJEKT.SelectedIndex = 0; }
            catch (Exception ex) { MessageBox.Show("OBJEKT " + ex.Message + " " + ex.StackTrace); }

            try
            {
                if (this.Dokumentklassifiseringskod.Items.Count > 0) this.Dokumentklassifiseringskod.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Dokumentklassifiseringskod " + ex.Message + " " + ex.StackTrace);
            }

            Lopnummer.Text = string.Empty;
        }

        private void btnImportLayerSettings_Click(object sender, EventArgs e)
        {
            // OpenFileName is filled for the native file dialog. structSize must be the marshalled
            // size of the structure, and the file and title buffers are 256 and 64 characters,
            // with their lengths passed as the maximums.
            OpenFileName file = new OpenFileName();
            file.structSize = Marshal.SizeOf(file);
            // The filter is a description and a pattern separated by null characters, with a
            // trailing null, so the dialog offers only *.layer files.
            file.filter = GblVal.productcaption + " Files\0*.layer\0";
            file.file = new string(new char[256]);
            file.maxFile = file.file.Length;
            file.fileTitle = new string(new char[64]);
            file.maxFileTitle = file.fileTitle.Length;
            file.initialDir = "C:\\";
            file.title = "Importera " + GblVal.productcaption + " Inställningar";
            file.defExt = "sqlite";
            if (LibWrap.GetOpenFileName(file))
            {
                if (!File.Exists(file.file))
                {
                    MessageBox.Show("Filen hittas inte!", GblVal.productname);
                    return;
                }
                string errorMessage = "Ogiltig databas för systeminställningar i IxdeRo TELE " + file.file;
                // A file without the tenvproperties table is rejected before the settings
                // connection is switched to it.
                if (!IxdeRoTELESettingsBL.TableExists("tenvproperties", new FileInfo(file.file)))
                {
                    MessageBox.Show(errorMessage);
                    return;
                }
                // From here the settings layer reads from the chosen file. It is switched back to
                // the default settings file near the end of this method.
                IxdeRoTELESettingsBL.connectToDatabase(file.file);
                GblVal.CurrentProperties = IxdeRoTELESettingsBL.getCurrentSettings();
                DataMap defaults = TDsystem.getTDsystem();

                // TDsystem values are added only for keys the imported file lacks, so imported
                // values always win over the defaults.
                for (int i = 0; i < defaults.Keys.Length; i++)
                {
                    if (!GblVal.CurrentProperties.Keys.Contains(defaults.Keys[i]))
                    {
                        GblVal.CurrentProperties.SetParam(defaults.Keys[i], defaults.GetStrParam(defaults.Keys[i]));
                    }
                }

                // savedata is taken from the settings layer after connecting and gets the same
                // fill-in of missing defaults as CurrentProperties.
                savedata = IxdeRoTELESettingsBL.savedata;

                for (int i = 0; i < defaults.Keys.Length; i++)
                {
                    if (!savedata.Contains(defaults.Keys[i]))
                    {
                        savedata[defaults.Keys[i]] = defaults.GetStrParam(defaults.Keys[i]);
                    }
                }


                DataMapToCtrls();
                try
                {
                    // LTSCALE is stored with a dot as decimal separator whatever the current
                    // culture is. For example, a value read as "1,5" under a comma-decimal culture
                    // becomes "1.5".
                    string LTSCALE = Convert.ToString(DLLWraper.GetSystemVariable("LTSCALE"));
                    char ch = System.Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    GblVal.CurrentProperties["TLTSCALEFACTOR"] = LTSCALE.Trim().ToString().Replace(ch.ToString(), ".");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("frmMain_Load DLLWraper.GetSystemVariable(\"LTSCALE\") Ln 499 " + ex.Message + " " + ex.StackTrace);
                }
                // Manual is true only while groupscf and groupkoppla are being filled from
                // CurrentProperties, and is cleared straight after.
                GblVal.Manual = true;
                DataConverter.DataMapToCtls(GblVal.CurrentProperties, this.groupscf.Controls);
                DataConverter.DataMapToCtls(GblVal.CurrentProperties, this.groupkoppla.Controls);
                GblVal.Manual = false;
                AfterDataMapToCtrls();
                IxdeRoTELESettingsBL.connectToDatabase(GblVal.ixderotelesettingsfilename);
                // The display name drops the .sqlite and .layer extensions, so "Site.layer" shows
                // as "Site".
                GblVal.lastsysteminstallning = new FileInfo(file.file).Name.Replace(".sqlite", "").Replace(".layer", "");
                Text = GblVal.productcaption + " - Projekt: " + PROJECT_NAME.Text + "                              Systeminställning - " + GblVal.lastsysteminstallning;
            }
        }

        private void btnSaveLayerSettings_Click(object sender, EventArgs e)
        {
            OpenFileName file = new OpenFileName();
            file.structSize = Marshal.SizeOf(file);
            file.filter = GblVal.productcaption + " Files\0*.layer\0";
            file.file = new string(new char[256]);
            file.maxFile = file.file.Length;
            file.fileTitle = new string(new char[64]);
            file.maxFileTitle = file.fileTitle.Length;
            file.initialDir = "C:\\";
            file.title = "Exportera " + GblVal.productcaption + " Inställningar";
            file.defExt = "sqlite";
            if (LibWrap.GetSaveFileName(file))
            {
                FileInfo expfile = new FileInfo(file.file);
                // Nothing is written when CaptureLayerSettings returns false.
                if (!CaptureLayerSettings())
                {
                    return;
                    }
                
                // All current properties are written to the chosen file before the user is asked
                // anything, so the export happens whatever the answer to the next dialog is.
                DataAccess.BulkInsert(GblVal.CurrentProperties, expfile, true);
                Systeminstallningen ufrm = new Systeminstallningen();
                DialogResult res = ufrm.ShowDialog();
                // Only a Yes answer changes the setting name shown in the title; any other answer
                // leaves it unchanged.
                if (res == DialogResult.Yes) // user have selected to use System settings as default
                {
                    GblVal.lastsysteminstallning = expfile.Name.Replace(".sqlite", "").Replace(".layer", "");
                    Text = GblVal.productcaption + " - Projekt: " + PROJECT_NAME.Text + "                              Systeminställning - " + GblVal.lastsysteminstallning;
                    ufrm.Close();
                }
                ufrm.Dispose();

            }
        }

        private void btnResetLayerSettings_Click(object sender, EventArgs e)
        {
            // The wait cursor is set back to the arrow only at the last line of this method.
            Cursor = Cursors.WaitCursor;
            klasstabControl.SelectedIndex = 0;
            btnMon_Click(null, null);

            // The reset source is LayerSettings.sqlite in the application folder. It runs through
            // the same connect, merge, fill and reconnect steps as the import.
            FileInfo lyfile = new FileInfo(iutility.GblVal.AppPath + "\\LayerSettings.sqlite");
            IxdeRoTELESettingsBL.connectToDatabase(lyfile.FullName);
            GblVal.CurrentProperties = IxdeRoTELESettingsBL.getCurrentSettings();
            DataMap defaults = TDsystem.getTDsystem();

            for (int i = 0; i < defaults.Keys.Length; i++)
            {
                if (!GblVal.CurrentProperties.Keys.Contains(defaults.Keys[i]))
                {
                    GblVal.CurrentProperties.SetParam(defaults.Keys[i], defaults.GetStrParam(defaults.Keys[i]));
                }
            }

            savedata = IxdeRoTELESettingsBL.savedata;

            for (int i = 0; i < defaults.Keys.Length; i++)
            {
                if (!savedata.Contains(defaults.Keys[i]))
                {
                    savedata[defaults.Keys[i]] = defaults.GetStrParam(defaults.Keys[i]);
                }
            }


            DataMapToCtrls();
            try
            {
                string LTSCALE = Convert.ToString(DLLWraper.GetSystemVariable("LTSCALE"));
                char ch = System.Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                GblVal.CurrentProperties["TLTSCALEFACTOR"] = LTSCALE.Trim().ToString().Replace(ch.ToString(), ".");
            }
            catch (Exception ex)
            {
                MessageBox.Show("frmMain_Load DLLWraper.GetSystemVariable(\"LTSCALE\") Ln 499 " + ex.Message + " " + ex.StackTrace);
            }
            GblVal.Manual = true;
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, this.groupscf.Controls);
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, this.groupkoppla.Controls);
            GblVal.Manual = false;
            AfterDataMapToCtrls();
            IxdeRoTELESettingsBL.connectToDatabase(GblVal.ixderotelesettingsfilename);
            btnMon_Click(null, null);
            // After a reset the title always shows "Standard" as the system-setting name.
            GblVal.lastsysteminstallning = "Standard";
            Text = GblVal.productcaption + " - Projekt: " + PROJECT_NAME.Text + "                              Systeminställning - " + GblVal.lastsysteminstallning;
            Cursor = Cursors.Arrow;
        }

        private void editSelectedDrawingsDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ValidateDrawingExists()) return;

            List<int> lkeys = new List<int>();
            // The grid's double-click logic is chosen by where the drawings came from. Both paths
            // return the dwg_lkey values used to restore the selection.
            if (DataAccess.IS_DWG_FROM_TELEREG() == false)
            {
                lkeys = DrawingList_CellDoubleClick();
            }
            else
            {
                lkeys = DrawingList_CellDoubleClick_TeleReg();
            }
            // When no keys come back, the grid is not rebound.
            if (lkeys.Count != 0) RestoreSelectedDrawing(lkeys);
        }

        private void RestoreSelectedDrawing(List<int> selectedrows)
        {
            // The grid is refreshed as after any other change (headers, saved widths and
            // visibility), which drops the current selection. That is why the requested rows are
            // selected again below.
            UpdateDrawingList();
            if (DrawingList.RowCount != 0)
            {
                chkFilter.Enabled = true;
                ShowContextMenuItems(true);
                DrawingList.ContextMenuStrip = contextMenuStrip1;
                // The filename column is widened and then hidden, so the width only shows if that
                // column is made visible again.
                DrawingList.AutoResizeColumn(1);
                DataGridViewColumn col = DrawingList.Columns["dwg_sfilename"];
                if (col != null) col.Width = 500;
                col = DrawingList.Columns["dwg_lkey"];
                if (col != null) col.Visible = false;
                col = DrawingList.Columns["dwg_sfilename"];
                if (col != null) col.Visible = false;
                DrawingList.ClearSelection();

                try
                {
                    // Each requested key selects the grid row whose dwg_lkey matches, and keys
                    // without a row are skipped. For example, keys [4, 9] with only key 4 in the
                    // list select a single row. A key cell that cannot be converted to Int32
                    // throws, and the catch reports it.
                    for (int i = 0; i < selectedrows.Count; i++)
                    {
                        DataGridViewRow selectedrow = (from row in DrawingList.Rows.Cast<DataGridViewRow>()
                                                       where selectedrows[i] == Convert.ToInt32(row.Cells["dwg_lkey"].Value)
                                                       select row).FirstOrDefault();
                        if (selectedrow != null)
                        {
                            selectedrow.Selected = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Fel vid återställning av ritningslista " + ex.Message + " " + ex.StackTrace);
                }
                btnsynkdatafromdrawing.Enabled = true;
                btnSynkdatafromdatabase.Enabled = true;
            }
            else
            {
                // With an empty list, filtering, the context menu items and both sync buttons are
                // turned off, and the headers are refreshed.
                try
                {
                    chkFilter.Enabled = false;
                    ShowContextMenuItems(false);
                    btnsynkdatafromdrawing.Enabled = false;
                    btnSynkdatafromdatabase.Enabled = false;
                    DrawingList.ContextMenuStrip = contextMenuStrip1;
                    UpdateDrawListHeaders();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error DrawingList.ContextMenuStrip = null " + ex.Message + " " + ex.StackTrace);
                }
            }

            // A column selector is attached to the grid in both branches, with a 300 pixel maximum
            // height and a 150 pixel width.
            var selector = new DGVColumnSelector.DataGridViewColumnSelector(DrawingList);
            selector.MaxHeight = 300;
            selector.Width = 150;
        }

        private void RestoreSelectedDrawing_OLD(DataGridViewRow[] selectedrows)
        {
            DrawingList.DataSource = DataAccess.GetDrawingList();
            try
            {
                for (int i = 0; i < selectedrows.Length; i++)
                {
                    // Rows are matched by the value in their first cell rather than by the named
                    // key column.
                    DataGridViewRow selectedrow = (from row in DrawingList.Rows.Cast<DataGridViewRow>()
                                                   where Convert.ToInt32(selectedrows[i].Cells[0].Value) == Convert.ToInt32(row.Cells[0].Value)
                                                   select row).FirstOrDefault();
                    if (selectedrow != null)
                    {
                        selectedrow.Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fel vid återställning av ritningslista " + ex.Message + " " + ex.StackTrace);
            }
            if (DrawingList.RowCount != 0)
            {
                ShowContextMenuItems(true);
                DrawingList.ContextMenuStrip = contextMenuStrip1;
                DrawingList.AutoResizeColumn(1);
                DataGridViewColumn col = DrawingList.Columns["dwg_sfilename"];
                if (col != null) col.Width = 500;
                col = DrawingList.Columns["dwg_lkey"];
                if (col != null) col.Visible = false;
                col = DrawingList.Columns["dwg_sfilename"];
                if (col != null) col.Visible = false;
                btnsynkdatafromdrawing.Enabled = true;
                btnSynkdatafromdatabase.Enabled = true;
            }
            else
            {
                try
                {
                    ShowContextMenuItems(false);
                    btnsynkdatafromdrawing.Enabled = false;
                    btnSynkdatafromdatabase.Enabled = false;
                    DrawingList.ContextMenuStrip = contextMenuStrip1;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error DrawingList.ContextMenuStrip = null " + ex.Message + " " + ex.StackTrace);
                }
            }

            DrawingList.ClearSelection();
            DrawingList.Rows[1].Selected = true;
        }

        private void renameSelectedDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The radio states are copied into GblVal before the selection is checked.
            GblVal.radioGallande = radioGallande.Checked;
            GblVal.radioTidigare = radioTidigare.Checked;
            if (DrawingList.SelectedRows.Count == 0)
            {
                DialogResult msgres = MessageBox.Show("Please select Drawing to rename and try again", GblVal.productcaption, MessageBoxButtons.YesNo);
                return;
            }
            // Renaming needs exactly one selected row; both zero rows and several rows stop here
            // with a message.
            if (DrawingList.SelectedRows.Count > 1)
            {
                DialogResult msgres = MessageBox.Show("Fler fils val inte tillåten", GblVal.productcaption, MessageBoxButtons.OK);
                return;
            }
            DataGridViewRow[] selectedrows = new DataGridViewRow[DrawingList.SelectedRows.Count];
            DrawingList.SelectedRows.CopyTo(selectedrows, 0);
            RenameSelectedDrawing();
            // The list is read again so the renamed drawing shows its new name, still selected.
            RestoreSelectedDrawing(selectedrows.Select(r => Convert.ToInt32(r.Cells["dwg_lkey"].Value)).ToList());
        }

        private void RenameSelectedDrawing()
        {
            // The using block disposes the rename form whether or not the user confirms.
            using (frmRename frmRename = new frmRename())
            {
                // get the rightclick dwg_lkey row_number
                frmRename.SelectedDwgLkey = Convert.ToInt32(DrawingList.SelectedRows[0].Cells["dwg_lkey"].Value);

                if (frmRename.ShowDialog() == DialogResult.OK)
                {
                    // The drawing data is stored before the file is touched. The row is then read
                    // again to get the current file path from column index 1.
                    DataAccess.updateDrawingData(frmRename.Formdata, frmRename.SelectedDwgLkey);

                    if (DataAccess.GetDrawingDataRow(frmRename.SelectedDwgLkey).Rows.Count > 0)
                    {
                        string dwg_sfilename = Convert.ToString(DataAccess.GetDrawingDataRow(frmRename.SelectedDwgLkey).Rows[0][1]);
                        // The new file stays in the old file's folder and is named after the new
                        // document designation with a .dwg extension. For example,
                        // "C:\Proj\old.dwg" with designation "A-101" becomes "C:\Proj\A-101.dwg".
                        FileInfo filename = new FileInfo(new FileInfo(dwg_sfilename).Directory.FullName + "\\" + frmRename.Formdata.GetStrParam("lblDokumentbeteckningnew") + ".dwg");
                        // The database gets the new name only once File.Move has run. If the
                        // move throws, for example when the name is taken or the file is open,
                        // the error is shown and file and database keep the old name.
                        try
                        {
                            File.Move(dwg_sfilename, filename.FullName);
                            DataAccess.RenameDrawing(filename, frmRename.SelectedDwgLkey);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error Rename drawing " + ex.Message + " " + ex.StackTrace);
                        }
                    }
                }
            }
        }

        private void DrawingList_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void TabControl1_Validating(object sender, CancelEventArgs e)
        {
        }

        private void syncDbFromDwgtoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // FILEDIA is read before anything else and written back at the end. The early returns
            // come before anything is changed.
            object FILEDIAorg = DLLWraper.GetSystemVariable("FILEDIA");

            if (!ValidateDrawingExists()) return;

            if (!ValidateAllDrawingsClosed()) return;

            // The global list is emptied before the sync. It is read afterwards to restore the
            // selection, and stays empty unless the sync fills it.
            GblVal.syncDbFromDwgtoolStripMenuItem1_selectedrawings = new List<int>();
            if (DrawingList.SelectedRows.Count != 0)
            {
                // Only the rows currently selected in the grid are synced from their drawings.
                DatabaseDrawingSyncBL.SyncDatabaseFromDrawing(DrawingList.SelectedRows);
            }
            if (GblVal.syncDbFromDwgtoolStripMenuItem1_selectedrawings.Count != 0) RestoreSelectedDrawing(GblVal.syncDbFromDwgtoolStripMenuItem1_selectedrawings);
            
            DataConverter.DataMapToCtls(DataAccess.getProjectData(), projectdata.Controls);
            DataConverter.DataMapToCtls(DataAccess.getProjectData(), logodata.Controls);

            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAorg);
        }

        private void PROJECT_PATH_TextChanged(object sender, EventArgs e)
        {
            // Works like the name handler, but does not check the file name and does not touch the
            // standards group.
            if (GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != "")
            {
                FileInfo file = new FileInfo(PROJECT_PATH.Text + "\\" + PROJECT_NAME.Text + ".sqlite");
                FileInfo lastProject = new FileInfo(GblVal.CurrentProjectPath);
                if (lastProject.Exists && lastProject.FullName.ToLower() == file.FullName.ToLower())
                {
                    btnSave.Text = "Spara projekt";
                    EnableSaveAs = false;
                }
                else if (lastProject.Exists)
                {
                    EnableSaveAs = true;
                }
            }
            EnableSaveButton();
        }

        private void radioTidigare_CheckedChanged(object sender, EventArgs e)
        {
            // This runs on both checking and unchecking. Only checking turns off the free document
            // designation.
            EnableSaveButton();
            if (radioTidigare.Checked)
            {
                lblDokumentbeteckningnew.Enabled = false;                
                chkFridokumentbeteckning.Checked = false;
                chkFridokumentbeteckning.Text = "Fri dokumentbeteckning";
            }

            // The object codes differ between the two standards.
            LoadOBJEKT();
            ClearSkapaDokumentFileName();
        }
      
        private void chkFridokumentbeteckning_CheckedChanged(object sender, EventArgs e)
        {
            // The designation box follows the checkbox, except that radioGallande always leaves it
            // disabled.
            if (chkFridokumentbeteckning.Checked)
            {
                lblDokumentbeteckningnew.Enabled = true;
            }
            else
            {
                lblDokumentbeteckningnew.Enabled = false;
            }
           if(radioGallande.Checked)
           {
                   lblDokumentbeteckningnew.Enabled = false;
            }
            UpdateDrawingName();
        }
        
        private void lblDokumentbeteckningnew_TextChanged(object sender, EventArgs e)
        {
            if (radioTidigare.Checked)
            {
                // In a Windows Forms label "&&" displays as a single "&". Collapsing it here means
                // "A&&B" shows as "A&B" in DOKBET1.
                DOKBET1.Text = lblDokumentbeteckningnew.Text.Replace("&&", "&");
            }
            else
            {
                DOKBET1.Text = lblDokumentbeteckningnewForObjekt.Replace("&&", "&");
            }
            // An empty txtPROVP is refilled with "-ProvP" on every designation change.
            if (txtPROVP.Text == string.Empty)
            {
                txtPROVP.Text = "-ProvP";
            }
            // Under radioTidigare, creating a drawing needs a non-empty designation. Under
            // radioGallande, the button is left as it is.
            if (radioTidigare.Checked)
            {
                if (lblDokumentbeteckningnew.Text != string.Empty)
                {
                    btnCreateDWG.Enabled = true;
                }
                else
                {
                    btnCreateDWG.Enabled = false;
                }
            }
       }

        private void lblDokumentbeteckningnew_EnabledChanged(object sender, EventArgs e)
        {
            // Lopnummer is enabled exactly when the designation box is disabled, except that
            // radioGallande always keeps it enabled.
            Lopnummer.Enabled = !lblDokumentbeteckningnew.Enabled;
            if (radioGallande.Checked)
            {
                Lopnummer.Enabled = true;
            }
            if (radioTidigare.Checked)
            {
                if (lblDokumentbeteckningnew.Text != string.Empty)
                {
                    btnCreateDWG.Enabled = true;
                }
                else
                {
                    btnCreateDWG.Enabled = false;
                }
            }
        }
    }
}
