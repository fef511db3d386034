/*
 * Handles the project side of the main form, including creating, opening, saving and copying the
 * project's SQLite file and restoring its stored values into the form's controls. Opening runs
 * through RestoreProjectData, which checks the file, connects through DataAccess, fills the
 * project, logo and standards panels and then updates the drawing list. Saving either rewrites the
 * open file or copies it to a new name and rewrites the copy. GblVal.CurrentProjectPath is the
 * shared state throughout: every step reads or replaces it, and DataAccess must be connected to
 * that path before project properties are written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using iutility;

namespace ValbeVik
{
    public partial class frmMain
    {
        /// <summary>
        /// Restores the system selection by running the brand and mounting button handlers
        /// directly. If a stored active system key exists, it finds the control with that name
        /// anywhere in the form and invokes the handler registered under that name. The stored name
        /// must match both an existing control and a key in the handler list.
        /// </summary>
        private void CallClickMon()
        {
            btnBrand_Click(null, null);
            btnMon_Click(null, null);
            if (GblVal.CurrentProperties.Keys.Contains("activesystemkey"))
            {
                string btnname = GblVal.CurrentProperties.GetStrParam("activesystemkey");
                Button btn = (Button) Controls.Find(btnname, true).FirstOrDefault();
                var clickHandlers = GetEventHandlerList();
                clickHandlers[btn.Name].Invoke(null, null);
            }
        }

        /// <summary>
        /// Each edit of the system name writes the values back for the currently selected tab
        /// index.
        /// </summary>
        private void SysName_TextChanged(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);
        }

        /// <summary>
        /// manual is raised only while the tab-change handler is run by hand, and is cleared before
        /// the properties are copied. Each panel's values are then copied from
        /// GblVal.CurrentProperties into the controls of its first child container.
        /// </summary>
        private void DataMapToCtrls()
        {
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, brand1.Controls[0].Controls);
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, lData1.Controls[0].Controls);
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, sakerhet1.Controls[0].Controls);
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, tele1.Controls[0].Controls);
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, monter1.Controls[0].Controls);
            DataConverter.DataMapToCtls(GblVal.CurrentProperties, fSchema1.Controls[0].Controls);
        }

        /// <summary>
        /// Runs after the properties are mapped. It compares the loaded scale factors against the
        /// entries in the old-factor combo boxes. A value that is not in a list shows "?" plus a
        /// label with the real value.
        /// </summary>
        private void AfterDataMapToCtrls()
        {
            string val = string.Empty;
            try
            {
                // Trailing zeros are only trimmed when there is a decimal point, so "10" stays
                // "10". For example, "1.500" becomes "1.5" and "2.000" becomes "2." and then "2".
                if (TLTSCALEFACTOR.Text.Contains("."))
                    val = TLTSCALEFACTOR.Text.Trim().TrimEnd('0').TrimEnd('.');
                else
                    val = TLTSCALEFACTOR.Text.Trim();

                GblVal.AppendLog(TLTSCALEFACTOR.Text);
                GblVal.AppendLog("checking" + val);
            }
            catch (Exception)
            {
                // If reading or trimming the text throws, the factor falls back to "1".
                val = "1";
            }

            // GblVal.Manual stays true while the old-factor controls and TKOPPLA are set, and is
            // cleared at the end.
            GblVal.Manual = true;
            // Removing the empty entries means a blank factor never counts as a match in the
            // Contains checks below.
            TLTSCALEFACTOROLD.Items.Remove(string.Empty);
            TSCALEFACTOROLD.Items.Remove(string.Empty);
            if (!TLTSCALEFACTOROLD.Items.Contains(val))
            {
                TLTSCALEFACTOROLD.Text = "?";
                lblLTSQuestion.Text = "= " + val;
                lblLTSQuestion.Visible = true;
            }
            else
            {
                TLTSCALEFACTOROLD.Text = val;
                lblLTSQuestion.Visible = false;
            }
            // The scale factor is compared as typed, without the trimming used for the line-type
            // factor.
            if (!TSCALEFACTOROLD.Items.Contains(TSCALEFACTOR.Text))
            {
                TSCALEFACTOROLD.Text = "?";
                lblSFQuestion.Text = "= " + TSCALEFACTOR.Text ;
                lblSFQuestion.Visible = true;
            }
            else
            {
                TSCALEFACTOROLD.Text = TSCALEFACTOR.Text;
                lblSFQuestion.Visible = false;
            }
            // Convert.ToBoolean accepts only "True" or "False" (any case), and this line is
            // outside the try block.
            TKOPPLA.Checked = Convert.ToBoolean(GblVal.CurrentProperties["TKOPPLA"].ToString());

            if (TKOPPLA.Checked)
            {
                GblVal.TKOPPLAChecked = true;
            }
            else
            {
                GblVal.TKOPPLAChecked = false;
            }

            GblVal.Manual = false;

        }

        /// <summary>
        /// Returns false only when a path is set but the file fails the SQLite check or lacks one
        /// of the four required tables. With no path it just disables the clear button and returns
        /// true.
        /// </summary>
        private bool RestoreProjectData()
        {
            if(GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != string.Empty)
            {
                btnClearProject.Enabled = true;
                // check if valid sqlite
                if (!DataAccess.validateDBFileExists(GblVal.CurrentProjectPath))
                {
                    return false;
                }

                string errorMessage = "Filen är en ogiltig projektdatabas för IxdeRo TELE " + GblVal.CurrentProjectPath;
                // The flag is set when any of the four tables is missing. When it is set, the
                // message is shown and loading stops.
                bool isinvalidproject  = false;
                if (!IxdeRoTELESettingsBL.TableExists("tproject", new FileInfo(GblVal.CurrentProjectPath)))
                {
                    isinvalidproject = true;
                }
                if (!IxdeRoTELESettingsBL.TableExists("tprojectproperties", new FileInfo(GblVal.CurrentProjectPath)))
                {
                    isinvalidproject = true;
                }
                if (!IxdeRoTELESettingsBL.TableExists("tdrawinglist", new FileInfo(GblVal.CurrentProjectPath)))
                {
                    isinvalidproject = true;
                }
                if (!IxdeRoTELESettingsBL.TableExists("tdrawingproperties", new FileInfo(GblVal.CurrentProjectPath)))
                {
                    isinvalidproject = true;
                }
                if (isinvalidproject)
                {
                    MessageBox.Show(errorMessage);
                    return false;
                }

                // read the project values from project database
                DataAccess.connectToDatabase(GblVal.CurrentProjectPath);
                DataMap dm = DataAccess.getProjectData();
                DataConverter.DataMapToCtls(dm, projectdata.Controls);
                DataConverter.DataMapToCtls(dm, logodata.Controls);
                // For drawings from the older source, the stored standard is replaced before
                // mapping: TDEKB is set to TDEKBG and the older-standard radio is selected.
                if (!DataAccess.IS_DWG_FROM_TELEREG())
                {
                    // standards
                    DataConverter.DataMapToCtls(dm, standards.Controls);
                }
                else
                {
                    // standards
                    dm.SetParam("TDEKB", "TDEKBG");
                    dm.SetParam("radioTidigare", "True");
                    dm.SetParam("radioGallande", "False");
                    DataConverter.DataMapToCtls(dm, standards.Controls);
                }
                //If no standard is selected by default it will be set to gallande.
                //This can happen when loading old projects with old file structure.
                if (! radioGallande.Checked && !radioTidigare.Checked)
                {
                    // Falls back to the current standard if neither radio button was set after
                    // mapping.
                    radioGallande.Checked = true;
                }
                // The chosen standard is copied into GblVal so code outside this form can read it.
                GblVal.radioGallande = radioGallande.Checked;
                GblVal.radioTidigare = radioTidigare.Checked;

                // don't restore checkbox of Fridokumentbeteckning, only make valid for this phase
                chkFridokumentbeteckning.Checked = false;

                FileInfo fi = new FileInfo(GblVal.CurrentProjectPath);
                // Name and folder come from the file path itself, so the form always matches the
                // file actually opened.
                PROJECT_NAME.Text = fi.Name.Replace(".sqlite", string.Empty);
                PROJECT_PATH.Text = fi.Directory.FullName;

                // The object list follows the project's standard and own objects.
                LoadOBJEKT();

                Text = GblVal.productcaption + " - Projekt: " + PROJECT_NAME.Text + "                              Systeminställning - " + GblVal.lastsysteminstallning;

                btnSave.Enabled = true;
                btnSaveAs.Enabled = true;
                btnClearProject.Enabled = true;
                // Once a standard is fixed for a loaded project, the standards panel is locked.
                if (radioGallande.Checked || radioTidigare.Checked) standards.Enabled = false;
                UpdateDrawingList();
            }
            else
            {
                btnClearProject.Enabled = false;
            }

            return true;
        }


        /// <summary>
        /// Saves under a new file by copying the current database over the destination, overwriting
        /// it. The copy then becomes the current project, and the form's properties are written
        /// into it. Any exception is shown in a message box instead of being passed on.
        /// </summary>
        private void btnSaveAs_Click(FileInfo sFile)
        {
            try
            {
                FileInfo fDest = sFile;
                System.IO.File.Copy(GblVal.CurrentProjectPath, fDest.FullName, true);

                // The current path is switched before validation, so later saves target the copy
                // even if the check below returns early.
                GblVal.CurrentProjectPath = fDest.FullName;
                //check if valid sqlite
                if (!DataAccess.validateDBFileExists(GblVal.CurrentProjectPath))
                {
                    return;
                }

                DataAccess.connectToDatabase(GblVal.CurrentProjectPath);

                // save projectdata to project database
                DataAccess.updateProjectProperties(projectdata, standards, textoptions, logodata);
                FileInfo newFilepath = new FileInfo(GblVal.CurrentProjectPath);
                PROJECT_NAME.Text = newFilepath.Name.Replace(".sqlite", string.Empty);
                PROJECT_PATH.Text = newFilepath.Directory.FullName;
                Text = GblVal.productcaption + " - Projekt: " + PROJECT_NAME.Text + "                              Systeminställning - " + GblVal.lastsysteminstallning;
                btnClearProject.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace, GblVal.productcaption);
            }
        }

        /// <summary>
        /// Checks run in this order: a standard is chosen, the name is valid, and the logo file
        /// exists when a logo is enabled. Only then is any file written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //Check valid standard is selected.
            if (!radioGallande.Checked && !radioTidigare.Checked)
            {
                MessageBox.Show("Projekterings struktur är ej vald. Välj ver 6 Gällande standard eller ver. 5 Gamla standarden.", GblVal.productcaption );
                return;
            }
            // validate projectname
            if (!validateFileName())
            {
                return;
            }

            // validate logopath
            if (chklogga.Checked)
            {
                FileInfo fi = new FileInfo(LogoFileName.Text);
                if (!fi.Exists)
                {
                    MessageBox.Show("Ogiltigt Logga Filnamn\nUppdatera sökväg till vald fil.", GblVal.productcaption);
                    return;
                }
            }

            if (GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != string.Empty)
            {
                FileInfo fSSave = new FileInfo(PROJECT_PATH.Text + "\\" + PROJECT_NAME.Text + ".sqlite");
                FileInfo fCurrent = new FileInfo(GblVal.CurrentProjectPath);
                // Paths are compared in lower case. For example, "C:\Proj\A.sqlite" and
                // "c:\proj\a.sqlite" count as the same file, so the project is saved in place. A
                // different name or folder leads to a copy instead.
                if (fCurrent.Exists && fCurrent.FullName.ToLower() == fSSave.FullName.ToLower())
                {
                    // save to existing project
                    savecurrentproject();
                    standards.Enabled = false;
                }
                else if (fCurrent.Exists)
                {
                    // save data to new project
                    btnSaveAs_Click(fSSave);
                    standards.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Rejects an empty name or one that contains any character from
        /// Path.GetInvalidFileNameChars. In either case it switches to the first tab and selects
        /// the whole name so the user can retype it.
        /// </summary>
        private bool validateFileName()
        {
            if (PROJECT_NAME.Text == string.Empty)
            {
                MessageBox.Show("Felaktigt namn på projekt. Ett filnamn får inte innehålla följande tecken: \\ / : * ? \" < > |", GblVal.productcaption);
                TabControl1.SelectedIndex = 0;
                ActiveControl = PROJECT_NAME;
                PROJECT_NAME.Focus();
                PROJECT_NAME.Select();
                PROJECT_NAME.SelectionStart = 0;
                PROJECT_NAME.SelectionLength = PROJECT_NAME.Text.Length;
                return false;
            }
            else if (PROJECT_NAME.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                string invalidchars = string.Join(",", Path.GetInvalidFileNameChars().Select(c => c.ToString()).ToArray());
                MessageBox.Show("Ett filnamn får inte innehålla följande tecken: \\ / : * ? \" < > |", GblVal.productcaption);
                TabControl1.SelectedIndex = 0;
                ActiveControl = PROJECT_NAME;
                PROJECT_NAME.Focus();
                PROJECT_NAME.Select();
                PROJECT_NAME.SelectionStart = 0;
                PROJECT_NAME.SelectionLength = PROJECT_NAME.Text.Length;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the form's properties into the open database. It does nothing if no path is set,
        /// the file is missing or it fails the SQLite check. On success, the path is also recorded
        /// in GblVal.IxdeRoTELEDataMap.
        /// </summary>
        private void savecurrentproject()
        {
            if (GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != string.Empty)
            {
                if (! File.Exists(GblVal.CurrentProjectPath))
                {
                    return;
                }
                // check if valid sqlite
                if (!DataAccess.validateDBFileExists(GblVal.CurrentProjectPath))
                {
                    return;
                }

                // save the project data to project database
                DataAccess.connectToDatabase(GblVal.CurrentProjectPath);
                DataAccess.updateProjectProperties(projectdata, standards, textoptions, logodata);
                btnClearProject.Enabled = true;
                GblVal.IxdeRoTELEDataMap.SetParam("CurrentProjectPath", GblVal.CurrentProjectPath);
            }
        }

        /// <summary>
        /// Tests write access by creating the folder if needed and writing a small text file there.
        /// The file is deleted in finally. Any failure while writing or deleting returns false.
        /// </summary>
        private bool access_permission(string projectpath)
        {
            bool status = true;
            FileInfo fpermission = new FileInfo(projectpath + "\\dummy.txt");
            try
            {
                if (!Directory.Exists(projectpath))
                {
                    Directory.CreateDirectory(projectpath);
                }

                using (StreamWriter w = new StreamWriter(fpermission.FullName))
                {
                    w.WriteLine("test");
                }
            }
            catch (Exception)
            {
                status = false;
            }
            finally
            {
                try
                {
                    if (fpermission.Exists) fpermission.Delete();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " " + ex.StackTrace, GblVal.productcaption);
                    status = false;
                }
            }
            return status;
        }

        /// <summary>
        /// Creates a new project. After the name checks and a folder choice that passes the write
        /// test, it creates the database file, connects, creates its table and writes the current
        /// properties.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // validate projectname
            if (PROJECT_NAME.Text == string.Empty)
            {
                MessageBox.Show("Felaktigt namn på projekt Ett filnamn får inte innehålla följande tecken: \\ / : * ? \" < > |", GblVal.productcaption);
                PROJECT_NAME.Focus();
                return;
            }
            if (! validateFileName())
            {
                return;
            }

            try
            {
                FolderBrowserDialog fbDlg = new FolderBrowserDialog();
                if (fbDlg.ShowDialog() == DialogResult.OK)
                {
                    PROJECT_PATH.Text = fbDlg.SelectedPath;

                    if (!access_permission(PROJECT_PATH.Text))
                    {
                        MessageBox.Show("Projektet kan inte sparas på angiven plats. Osak: Användaren kan sakna skrivar rättigheter. Utöka användarens rättigheter eller välv annan plats i datorn.", GblVal.productcaption);
                        // Clearing the path runs PROJECT_PATH_TextChanged, whose EnableSaveButton
                        // disables both save buttons; the check at the end is not reached.
                        PROJECT_PATH.Text = string.Empty;
                        return;
                    }

                    // For example, folder "D:\Proj" and name "Kv Ek" give "D:\Proj\Kv Ek.sqlite".
                    GblVal.CurrentProjectPath = PROJECT_PATH.Text + "\\" + PROJECT_NAME.Text + ".sqlite";

                    // create a new database
                    DataAccess.createNewDatabase(GblVal.CurrentProjectPath);

                    DataAccess.connectToDatabase(GblVal.CurrentProjectPath);

                    // create a new table in the project database
                    DataAccess.createTable();

                    // save projectdata to project database
                    DataAccess.updateProjectProperties(projectdata, standards, textoptions, logodata);
                    Text = GblVal.productcaption + " - Projekt: " + PROJECT_NAME.Text + "                              Systeminställning - " + GblVal.lastsysteminstallning;
                    btnClearProject.Enabled = true;
                    // The drawing list shows the new, empty project instead of the previous one.
                    UpdateDrawingList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace, GblVal.productcaption);
            }
            // This check also runs after a cancelled dialog or an exception, so the save buttons
            // follow the path field's final content.
            if (PROJECT_PATH.Text == string.Empty)
            {
                btnSave.Enabled = false;
                btnSaveAs.Enabled = false;
            }
        }

        /// <summary>
        /// The three checks run in order and the later ones win. The buttons end up enabled only
        /// with a path, a name and a chosen standard.
        /// </summary>
        private void EnableSaveButton()
        {
            // validate standard selected
            //Check valid standardis selected.
            if (PROJECT_PATH.Text != string.Empty && PROJECT_NAME.Text != string.Empty 
                && ( radioGallande.Checked  || radioTidigare.Checked))
            {
                btnSave.Enabled = true;
                btnSaveAs.Enabled = true;
            }
            if (PROJECT_PATH.Text == string.Empty || PROJECT_NAME.Text == string.Empty)
            {
                btnSave.Enabled = false;
                btnSaveAs.Enabled = false;
            }
            if (!radioGallande.Checked && !radioTidigare.Checked)
            {
                btnSave.Enabled = false;
                btnSaveAs.Enabled = false;
            }
        }


        /// <summary>
        /// Saves the project that is open now before the file dialog is shown, so its edits are
        /// written first.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // save existing project
            if (PROJECT_NAME.Text != string.Empty)
            {
                if (GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != string.Empty)
                {
                    savecurrentproject();
                }
            }

            try
            {
                OpenFileDialog fbDlg = new OpenFileDialog();
                fbDlg.Title = "Open " + GblVal.productcaption + " Project file";
                fbDlg.Filter = "SQLite file (*.sqlite)|*.sqlite";
                if (fbDlg.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fi = new FileInfo(fbDlg.FileName);
                    PROJECT_NAME.Text = fi.Name.Replace(".sqlite", string.Empty);
                    PROJECT_PATH.Text = fi.Directory.FullName;
                    // The path is rebuilt from the name and folder fields, which gives the same
                    // file that was picked.
                    GblVal.CurrentProjectPath = PROJECT_PATH.Text + "\\" + PROJECT_NAME.Text + ".sqlite";
                    if (!RestoreProjectData())
                    {
                        // When restoring fails, all three fields are cleared so that no
                        // half-loaded project stays current.
                        PROJECT_NAME.Text = string.Empty;
                        PROJECT_PATH.Text = string.Empty;
                        GblVal.CurrentProjectPath = string.Empty;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace, GblVal.productcaption);
            }
        }

        private void PROJNR_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnNew_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies settings with the argument false.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplySettings(false);
        }

    }
}
