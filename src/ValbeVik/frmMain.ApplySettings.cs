/*
 * Validates and saves the settings dialog's values. The OK button checks that a project file is
 * set, that a design-structure version is chosen and that a chosen logo file exists, then hands
 * off to ApplySettings. ApplySettings saves project values in GblVal.IxdeRoTELEDataMap before
 * CaptureLayerSettings copies every settings panel into GblVal.CurrentProperties and checks each
 * value. When every check passes, the four chapters' layer keys are removed, a modal progress
 * dialog runs with GblVal.ThreadIndex at zero, SetEnvBL.setSystem sets up the drawing environment
 * and a TGetLTScalearg command sends TLTSCALEFACTOR. When a value fails, a message is shown and
 * the tab, chapter button and nested tab page that hold the offending control are opened so the
 * user can correct it.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using iutility;
using System.Text.RegularExpressions;
#endregion

namespace ValbeVik
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// The grid-level tooltip here and the per-cell tooltip below show the same hint, so the
        /// user sees it whether the pointer is over the grid background or over a cell.
        /// </summary>
        private void DrawingList_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(DrawingList, "Välj Rita och Högerklicka för att öppna / Radera");
        }
        private void DrawingList_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = "Välj Rita och Högerklicka för att öppna / Radera";
        }
        /// <summary>
        /// Each binding makes the grid's columns anew, also the one when the grid is first shown
        /// after it was filled on another tab, so the headers and saved per-column settings are
        /// applied here.
        /// </summary>
        private void DrawingList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            UpdateDrawListHeaders();
            // Saved visibility and widths are looked up by header text, so they must run after
            // UpdateDrawListHeaders has renamed the headers. A key must therefore read "Datum"
            // to match the Date column.
            if (GblVal.GridVisibleHeaders != null)
            {
                for (int i = 0; i < DrawingList.Columns.Count; i++)
                {
                    if (GblVal.GridVisibleHeaders.Keys.Contains(DrawingList.Columns[i].HeaderText))
                    {
                        DrawingList.Columns[i].Visible = GblVal.GridVisibleHeaders.GetBoolParam(DrawingList.Columns[i].HeaderText);
                    }
                }
            }
            if (GblVal.GridHeaderWidths != null)
            {
                for (int i = 0; i < DrawingList.Columns.Count; i++)
                {
                    if (GblVal.GridHeaderWidths.Keys.Contains(DrawingList.Columns[i].HeaderText))
                    {
                        DrawingList.Columns[i].Width = GblVal.GridHeaderWidths.GetIntParam(DrawingList.Columns[i].HeaderText);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every change of the radio, both when it becomes checked and when it becomes
        /// unchecked, so the save button is refreshed and the document-name fields are cleared
        /// either way. Only the checked case also turns free document designation off and relabels
        /// its checkbox.
        /// </summary>
        private void radioGallande_CheckedChanged(object sender, EventArgs e)
        {
            EnableSaveButton();
            if (this.radioGallande.Checked)
            {
                this.chkFridokumentbeteckning.Checked = false;
                this.lblDokumentbeteckningnew.Enabled = false;
                this.chkFridokumentbeteckning.Text = "DCC för större system";
            }
            ClearSkapaDokumentFileName();

        }

        /// <summary>
        /// Resets the four document-name combo boxes to their first entry and empties the sequence
        /// number, then rebuilds the drawing name from the cleared values. Does nothing while
        /// formloaded is false, so handlers fired while the form is still being filled leave the
        /// loaded values alone.
        /// </summary>
        private void ClearSkapaDokumentFileName()
        {
            if (formloaded)
            {
                // Each reset has its own try, so a combo box with no items, where setting
                // SelectedIndex to 0 throws, does not stop the remaining boxes from being reset.
                try
                {
                    BLANKETTYPList.SelectedIndex = 0;
                }
                catch (Exception)
                { }
                try
                {
                    ASPEKT.SelectedIndex = 0;
                }
                catch (Exception)
                { }
                try
                {


                    OBJEKT.SelectedIndex = 0;
                }
                catch (Exception)
                { }
                try
                {

                    Dokumentklassifiseringskod.SelectedIndex = 0;
                }
                catch (Exception)
                { }

                Lopnummer.Text = string.Empty;
                UpdateDrawingName();
            }
        }

        /// <summary>
        /// Takes one of two paths. A project name plus an existing project file, whose path is also
        /// stored under CurrentProjectPath in CurrentProperties, leads to the structure and logo
        /// checks and then to ApplySettings with closing enabled. Otherwise the layer settings are
        /// validated and applied here, without saving any project values.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Called before any check, so it runs even when a check below returns early and the
            // dialog stays open.
            saveselectedtab();
            if (PROJECT_NAME.Text != string.Empty
                && GblVal.CurrentProjectPath != null
                && GblVal.CurrentProjectPath != string.Empty
                && File.Exists(GblVal.CurrentProjectPath)
                && GblVal.CurrentProperties.GetStrParam("CurrentProjectPath") != null)
            {
                // One of the two structure versions must be chosen, because ApplySettings stores
                // TDEKB or TDEKBG in the data map from this choice and stores neither when both
                // radios are unchecked.
                if (!radioGallande.Checked && !radioTidigare.Checked)
                {
                    MessageBox.Show("Projekterings struktur är ej vald. Välj ver 6 Gällande standard eller ver. 5 Gamla standarden.", GblVal.productcaption);
                    return;
                }
                // The logo path is checked only when the logo option is on. A path to a file that
                // does not exist stops here, before anything is saved.
                if (chklogga.Checked)
                {
                    FileInfo fi = new FileInfo(LogoFileName.Text);
                    if (!fi.Exists)
                    {
                        MessageBox.Show("Ogiltigt Logga Filnamn\nUppdatera sökväg till vald fil.", GblVal.productcaption);
                        return;
                    }
                }
                ApplySettings(true);
            }
            else
            {
                GblVal.AppendLog("ok test1");
                // On this path nothing is written to IxdeRoTELEDataMap. Only the panel values
                // that CaptureLayerSettings captures into CurrentProperties are applied. When it
                // returns false, the user has already seen the message and focus has moved to the
                // field, so only the line-type scale command runs and the dialog stays open.
                if (CaptureLayerSettings())
                {
                    GblVal.ThreadIndex = 0;
                    GblVal.ThreadCompleted = false;
                    GblVal.AppInit = false;


                    // Removes the stored layer and line-type keys of the four chapters. Their
                    // numeric suffixes 641, 643, 644 and 646 are the chapter numbers that
                    // CaptureLayerSettings matches against. ApplySettings holds the same list, so
                    // a change here must be made in both places.
                    string[] listlayerreset = new string[] { "TSysName641", "TLayDetD641", "TLayColD641", "TLayCol641", "TLayLT641", "TSysLT641", "TSysLT641R", "TSysCol641", "TSysLTW641", "TSysName643", "TLayDetD643", "TLayColD643", "TLayCol643", "TLayLT643", "TSysLT643", "TSysLT643R", "TSysCol643", "TSysLTW643", "TSysName644", "TLayDetD644", "TLayColD644", "TLayCol644", "TLayLT644", "TSysLT644", "TSysLT644R", "TSysCol644", "TSysLTW644", "TSysName646", "TLayDetD646", "TLayColD646", "TLayCol646", "TLayLT646", "TSysLT646", "TSysLT646R", "TSysCol646", "TSysLTW646" };
                    foreach (string s in listlayerreset)
                    {
                        GblVal.CurrentProperties.Remove(s);
                    }
                    // The dialog is modal, so the scale command and environment setup below wait
                    // until it closes. The using block disposes it afterwards.
                    using (frmProgresssettings frmProgress = new frmProgresssettings())
                    {
                        GblVal.ThreadIndex = 0;
                        frmProgress.ShowDialog();
                    }
                    try
                    {
                        // The factor is wrapped in double quotes inside the command text, so a
                        // factor of 1.5 gives (TGetLTScalearg "1.5"). Any exception from reading
                        // the factor or running the command is caught and shown, so the
                        // environment setup below still runs.
                        iutility.DLLWraper.RunCommand("(TGetLTScalearg \"" + GblVal.CurrentProperties["TLTSCALEFACTOR"].ToString() + "\") ");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Applysettings DLLWraper.SetSystemVariable(\"LTSCALE\") Ln 3340 " + ex.Message + " " + ex.StackTrace);
                    }
                    
                    GblVal.AppendLog("ok test3");
                    // Environment setup runs after the progress dialog and the scale command, and
                    // the form closes only after it returns.
                    SetEnvBL eSetEnvBL = new SetEnvBL();
                    eSetEnvBL.setSystem();
                    this.Close();
                }
                else
                {
                    GblVal.AppendLog("ok test2");
                    try
                    {
                        // Even when validation fails, the current TLTSCALEFACTOR is sent to the
                        // drawing, and the dialog stays open so the user can correct the flagged
                        // field.
                        iutility.DLLWraper.RunCommand("(TGetLTScalearg \"" + GblVal.CurrentProperties["TLTSCALEFACTOR"].ToString() + "\") ");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Applysettings DLLWraper.SetSystemVariable(\"LTSCALE\") Ln 3340 " + ex.Message + " " + ex.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// Saves project values and copies the panel values into CurrentProperties the same way
        /// ApplySettings does. It checks only for empty values and moves no focus. It closes the
        /// form before running the progress dialog.
        /// </summary>
        private void btnOK_Click_OLD()
        {
            GblVal.IxdeRoTELEDataMap.SetParam("CurrentProjectPath", GblVal.CurrentProjectPath);
            GblVal.IxdeRoTELEDataMap.SetParam("CurrentDWGPath", GblVal.CurrentDWGPath);
            if (radioGallande.Checked)
                GblVal.IxdeRoTELEDataMap.SetParam("TDEKB", "TDEKB");
            else if (radioTidigare.Checked)
                GblVal.IxdeRoTELEDataMap.SetParam("TDEKB", "TDEKBG");
            UpdateTextOptions();
            GblVal.IxdeRoTELEDataMap.SetParam("TELEReferencsbeteckning", GblVal.TextOptions);
            GblVal.IxdeRoTELEDataMap.Append(DataConverter.CtlsToDataMap(drawingdata.Controls));
            GblVal.IxdeRoTELEDataMap.Append(DataConverter.CtlsToDataMap(textoptions.Controls));
            IxdeRoTELESettingsBL.saveTELESettings(GblVal.IxdeRoTELEDataMap);
            GblVal.CurrentProperties.SetParam("TELEReferencsbeteckning", GblVal.TextOptions);
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(teleText1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(groupnummer.Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(groupscf.Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(groupkoppla.Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(brand1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(lData1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(sakerhet1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(tele1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(monter1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(fSchema1.Controls[0].Controls));



            // Every key except StyleList must hold a non-empty string. An empty text-style key is
            // set to Standard and checking goes on. Any other empty key stops the method before
            // savedata is merged or the progress dialog runs.
            for (Int32 i = 0; i < GblVal.CurrentProperties.Keys.Length; ++i)
            {
                if (GblVal.CurrentProperties.Keys[i] == "StyleList")
                    continue;

                try
                {
                    string value = (String)GblVal.CurrentProperties[GblVal.CurrentProperties.Keys[i]];
                    if (value == string.Empty)
                    {
                        string key = GblVal.CurrentProperties.Keys[i];
                        if (key == "TTEXTSTYLE" || key == "TFTEXTSTYLE" || key == "TMTEXTSTYLE")
                        {
                            GblVal.CurrentProperties[key] = "Standard";
                        }
                        else
                        {
                            MessageBox.Show(GblVal.CurrentProperties.Keys[i] + " är tom. Ange ett numeriskt värde.", GblVal.productname);
                            return;
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("");
                }
            }

            // Each DataMap in savedata is checked for empty values before it is merged into
            // CurrentProperties. A map with an empty value stops the method and is not merged, but
            // maps checked before it have already been merged.
            foreach (DictionaryEntry e in savedata)
            {
                DataMap dm = e.Value as DataMap;
                if (dm == null)
                    continue;
                for (Int32 i = 0; i < dm.Keys.Length; ++i)
                {
                    string values = (String)dm[dm.Keys[i]];
                    if (values == string.Empty)
                    {
                        MessageBox.Show(dm.Keys[i] + " är tom. Ange ett numeriskt värde.", GblVal.productname);
                        return;
                    }
                }
                GblVal.CurrentProperties.Append(dm);
            }

            Close();
            using (frmProgresssettings frmProgress = new frmProgresssettings())
            {
                GblVal.ThreadIndex = 0;
                frmProgress.ShowDialog();
            }
        }

        /// <summary>
        /// Saves project-level values, then validates and applies the layer settings. closedialog
        /// decides whether the form closes once validation passes. Project values are saved through
        /// saveTELESettings before CaptureLayerSettings runs, so they persist even when validation
        /// fails. The elapsed time is logged only on the success path.
        /// </summary>
        private void ApplySettings(bool closedialog)
        {
            Stopwatch stp = Stopwatch.StartNew();
            savecurrentproject();
            // Called before GblVal.TextOptions is written into the map below.
            UpdateTextOptions();
            GblVal.IxdeRoTELEDataMap.SetParam("CurrentProjectPath", GblVal.CurrentProjectPath);
            GblVal.IxdeRoTELEDataMap.SetParam("CurrentDWGPath", GblVal.CurrentDWGPath);
            // With neither radio checked, TDEKB keeps whatever value the map already held.
            // btnOK_Click rejects that case before calling here.
            if (radioGallande.Checked)
                GblVal.IxdeRoTELEDataMap.SetParam("TDEKB", "TDEKB");
            else if (radioTidigare.Checked)
                GblVal.IxdeRoTELEDataMap.SetParam("TDEKB", "TDEKBG");
            GblVal.IxdeRoTELEDataMap.SetParam("TELEReferencsbeteckning", GblVal.TextOptions);
            // DataConverter.CtlsToDataMap turns the controls of the drawingdata and textoptions
            // panels into key/value pairs, and these are merged in before the map is saved.
            GblVal.IxdeRoTELEDataMap.Append(DataConverter.CtlsToDataMap(drawingdata.Controls));
            GblVal.IxdeRoTELEDataMap.Append(DataConverter.CtlsToDataMap(textoptions.Controls));
            IxdeRoTELESettingsBL.saveTELESettings(GblVal.IxdeRoTELEDataMap);
            GblVal.AppendLog("test1");
            if (CaptureLayerSettings())
            {
                GblVal.AppendLog("test3");
                // Close does not end this method. The key reset, progress dialog, environment
                // setup and scale command below still run after the form has been closed.
                if(closedialog)
                Close();
                GblVal.AppendLog("test4");

                // Same key list as in btnOK_Click, removed here for the same chapters.
                string[] listlayerreset = new string[] { "TSysName641", "TLayDetD641", "TLayColD641", "TLayCol641", "TLayLT641", "TSysLT641", "TSysLT641R", "TSysCol641", "TSysLTW641", "TSysName643", "TLayDetD643", "TLayColD643", "TLayCol643", "TLayLT643", "TSysLT643", "TSysLT643R", "TSysCol643", "TSysLTW643", "TSysName644", "TLayDetD644", "TLayColD644", "TLayCol644", "TLayLT644", "TSysLT644", "TSysLT644R", "TSysCol644", "TSysLTW644", "TSysName646", "TLayDetD646", "TLayColD646", "TLayCol646", "TLayLT646", "TSysLT646", "TSysLT646R", "TSysCol646", "TSysLTW646" };
                foreach (string s in listlayerreset)
                {
                    GblVal.CurrentProperties.Remove(s);
                }
                using (frmProgresssettings frmProgress = new frmProgresssettings())
                {
                    GblVal.ThreadIndex = 0;
                    frmProgress.ShowDialog();
                }
                GblVal.AppendLog("test5");

                // Unlike btnOK_Click, this path sets up the environment before the scale command,
                // and a scale failure is only written to the log, not shown.
                SetEnvBL eSetEnvBL = new SetEnvBL();
                eSetEnvBL.setSystem();
                GblVal.AppendLog("test6");

                try
                {
                    DLLWraper.RunCommand("(TGetLTScalearg \"" + GblVal.CurrentProperties["TLTSCALEFACTOR"].ToString() + "\") ");
                }
                catch (Exception ex)
                {
                    GblVal.AppendLog("Applysettings DLLWraper.SetSystemVariable(\"LTSCALE\") Ln 3340 " + ex.Message + " " + ex.StackTrace);
                }
                GblVal.AppendLog("test7");

                GblVal.AppendLog("ApplySettings : " + stp.ElapsedMilliseconds.ToString());
            }
            else
            {
                // Validation failed and the user was already shown the field, but the scale
                // command is still sent.
                GblVal.AppendLog("test2");
                try
                {
                    iutility.DLLWraper.RunCommand("(TGetLTScalearg \"" + GblVal.CurrentProperties["TLTSCALEFACTOR"].ToString() + "\") ");
                }
                catch (Exception ex)
                {
                    GblVal.AppendLog("Applysettings DLLWraper.SetSystemVariable(\"LTSCALE\") Ln 3340 " + ex.Message + " " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Copies the values of every settings panel into GblVal.CurrentProperties and checks them,
        /// returning true only when all pass. It first scans every key of CurrentProperties, then
        /// each DataMap in savedata. At the first failure it shows a message, brings the offending
        /// control into view and returns false. Maps in savedata that passed before the failure are
        /// already merged into CurrentProperties.
        /// </summary>
        private bool CaptureLayerSettings()
        {
            // Several panels are user controls whose inputs sit one level down, so their first
            // child's Controls are converted instead of the panel's own.
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(teleText1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(SYMBOLTYPE.Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(groupnummer.Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(groupscf.Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(groupkoppla.Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(brand1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(lData1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(sakerhet1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(tele1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(monter1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(fSchema1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(attributes.Controls));
            // The checkbox state is stored as the string True or False, so it is never empty and
            // always passes the empty check.
            GblVal.CurrentProperties.SetParam("Kopplasidamedfilnamn", Kopplasidamedfilnamn.Checked.ToString());

            // The scan covers every key in CurrentProperties, including keys stored there before
            // this call, not only the values captured just above.
            for (Int32 i = 0; i < GblVal.CurrentProperties.Keys.Length; ++i)
            {
                // StyleList and TKOPPLA are skipped, so neither is checked for an empty or invalid
                // value.
                if (GblVal.CurrentProperties.Keys[i] == "StyleList")
                    continue;

                if (GblVal.CurrentProperties.Keys[i] == "TKOPPLA")
                    continue;
                try
                {
                    // A value that is not a string makes the cast throw. The catch below then
                    // shows the exception and returns false.
                    string value = (String)GblVal.CurrentProperties[GblVal.CurrentProperties.Keys[i]];
                    string keya = GblVal.CurrentProperties.Keys[i];
                    if (value == string.Empty)
                    {
                        string key = GblVal.CurrentProperties.Keys[i];
                        // An empty text-style key is given Standard and checking goes on.
                        if (key == "TTEXTSTYLE" || key == "TFTEXTSTYLE" || key == "TMTEXTSTYLE")
                        {
                            GblVal.CurrentProperties[key] = "Standard";
                            continue;
                        }
                        else
                            MessageBox.Show(GblVal.CurrentProperties.Keys[i] + " är tom. Ange ett numeriskt värde.", GblVal.productname);
                        // Hyphens become underscores to match the control name, and the prefix
                        // picks the panel: TM runs btnMon_Click and TF runs btnFor_Click. A name
                        // starting with T_ and a chapter number runs that chapter's button. For
                        // example, T-641-X becomes T_641_X, which starts with T_641, so
                        // btnTele_Click runs.
                        string controlname = GblVal.CurrentProperties.Keys[i].Replace("-", "_");
                        if (controlname.StartsWith("TM"))
                        {
                            TabControl1.SelectedIndex = 4;
                            btnMon_Click(null, null);
                        }
                        else if (controlname.StartsWith("TF"))
                        {
                            TabControl1.SelectedIndex = 4;
                            btnFor_Click(null, null);
                        }
                        else
                        {
                            // Tab index 4 is selected for every other empty key. A key that
                            // matches no chapter leaves only that tab selected.
                            TabControl1.SelectedIndex = 4;
                            string[] chapters = new string[] { "Tele 641", "Data 643", "Säkerhet 644", "Brand 646" };
                            foreach (string c in chapters)
                            {
                                if (controlname.StartsWith("T_" + c.Split(' ').Last()))
                                {
                                    if (c.Contains("Tele"))
                                    {
                                        btnTele_Click(null, null);
                                    }
                                    else if (c.Contains("Data"))
                                    {
                                        btnData_Click(null, null);
                                    }
                                    else if (c.Contains("Säkerhet"))
                                    {
                                        btnSakerhet_Click(null, null);
                                    }
                                    else if (c.Contains("Brand"))
                                    {
                                        btnBrand_Click(null, null);
                                    }
                                }
                            }
                        }

                        // Find with true searches all nested children of the form, so controls
                        // inside the chapter panels are found. If no control has that name, focus
                        // does not move, but false is still returned.
                        System.Windows.Forms.Control[] control = this.Controls.Find(controlname, true);
                        Control ctrl = null;
                        if (control.Length > 0)
                        {
                            ctrl = control[0];
                            SetFocus(ctrl);
                        }
                        return false;
                    }
                    else
                    {
                        // Three keys get a format check: digits with an optional fractional part
                        // after a point. For example, 20 and 1.5 pass, while .5, 1., 1,5, -2 and
                        // 1e3 fail. A failing field is shown on tab index 3 with all its text
                        // selected. The key is compared in lower case, but the value is read under
                        // the upper-case name.
                        if (GblVal.CurrentProperties.Keys[i].ToLower() == "tltscalefactor")
                        {
                            string pattern = @"^[0-9]\d*(\.\d+)?$";
                            if (!System.Text.RegularExpressions.Regex.IsMatch(GblVal.CurrentProperties.GetStrParam("TLTSCALEFACTOR"), pattern, RegexOptions.IgnoreCase))
                            {
                                MessageBox.Show("TLTSCALEFACTOR Otillåtet Numeriskt värde. Endast siffror är tillåtna", GblVal.productcaption);
                                TabControl1.SelectedIndex = 3;
                                System.Windows.Forms.Control[] control = this.Controls.Find("TLTSCALEFACTOR", true);
                                if (control.Length > 0)
                                {
                                    control[0].Focus();
                                }
                                ((TextBox)control[0]).SelectionStart = 0;
                                ((TextBox)control[0]).SelectionLength = control[0].Text.Length;
                                return false;
                            }
                        }
                        if (GblVal.CurrentProperties.Keys[i].ToLower() == "tscalefactor")
                        {
                            string pattern = @"^[0-9]\d*(\.\d+)?$";
                            if (!System.Text.RegularExpressions.Regex.IsMatch(GblVal.CurrentProperties.GetStrParam("TSCALEFACTOR"), pattern, RegexOptions.IgnoreCase))
                            {
                                MessageBox.Show("TSCALEFACTOR Otillåtet Numeriskt värde. Endast siffror är tillåtna", GblVal.productcaption);
                                TabControl1.SelectedIndex = 3;
                                System.Windows.Forms.Control[] control = this.Controls.Find("TSCALEFACTOR", true);
                                if (control.Length > 0)
                                {
                                    control[0].Focus();
                                }
                                ((TextBox)control[0]).SelectionStart = 0;
                                ((TextBox)control[0]).SelectionLength = control[0].Text.Length;
                                return false;
                            }
                        }
                        if (GblVal.CurrentProperties.Keys[i].ToLower() == "tlendningnummer")
                        {
                            string pattern = @"^[0-9]\d*(\.\d+)?$";
                            if (!System.Text.RegularExpressions.Regex.IsMatch(GblVal.CurrentProperties.GetStrParam("TLENDNINGNUMMER"), pattern, RegexOptions.IgnoreCase))
                            {
                                MessageBox.Show("TLENDNINGNUMMER Otillåtet Numeriskt värde. Endast siffror är tillåtna", GblVal.productcaption);
                                TabControl1.SelectedIndex = 3;
                                System.Windows.Forms.Control[] control = this.Controls.Find("TLENDNINGNUMMER", true);
                                if (control.Length > 0)
                                {
                                    control[0].Focus();
                                }
                                ((TextBox)control[0]).SelectionStart = 0;
                                ((TextBox)control[0]).SelectionLength = control[0].Text.Length;
                                return false;
                            }
                        }

                        // Further checks depend on the Tag of the control registered under this
                        // key in GblVal.ControlsCollection. The tag number requires IsValidNumber
                        // to pass. The tags layer, name and linetype require IsValidSymbolName to
                        // pass. Keys without a registered control or Tag get neither check.
                        if (GblVal.ControlsCollection.ContainsKey(keya) && GblVal.ControlsCollection[keya].Tag != null)
                        {
                            if ((string)GblVal.ControlsCollection[keya].Tag == "number")
                            {
                                if (!IsValidNumber(keya, value))
                                {
                                    TabControl1.SelectedIndex = 4;
                                    SetFocus(keya);
                                    return false;
                                }
                            }
                            if ((string)GblVal.ControlsCollection[keya].Tag == "layer" || (string)GblVal.ControlsCollection[keya].Tag == "name" || (string)GblVal.ControlsCollection[keya].Tag == "linetype")
                            {
                                if (!IsValidSymbolName(keya, value))
                                {
                                    TabControl1.SelectedIndex = 4;
                                    SetFocus(keya);
                                    return false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                    return false;
                }
            }

            // Each DataMap in savedata is checked the same way and merged into CurrentProperties
            // only after all its keys pass. Entries that are not DataMaps are skipped.
            foreach (DictionaryEntry e in savedata)
            {
                DataMap dm = e.Value as DataMap;
                if (dm == null)
                    continue;
                for (Int32 i = 0; i < dm.Keys.Length; ++i)
                {
                    string values = (String)dm[dm.Keys[i]];
                    string keya = dm.Keys[i];
                    if (values == string.Empty)
                    {
                        string key = dm.Keys[i];
                        // As above, an empty text style is given Standard, in the map as well,
                        // and checking goes on.
                        if (key == "TTEXTSTYLE" || key == "TFTEXTSTYLE" || key == "TMTEXTSTYLE")
                        {
                            GblVal.CurrentProperties[key] = "Standard";
                            dm[key] = "Standard";
                            continue;
                        }
                        else
                            MessageBox.Show(dm.Keys[i] + " är tom. Ange ett numeriskt värde.", GblVal.productname);
                        TabControl1.SelectedIndex = 4;
                        string controlname = dm.Keys[i].Replace("-", "_");
                        string[] chapters = new string[] { "Tele 641", "Data 643", "Säkerhet 644", "Brand 646" };
                        // When no control has the key's name, the key is read as a layer style, a
                        // chapter number and a trailing tab index, with an optional R after the
                        // index. For example, TSysLT6432 contains TSysLT643 and ends in 2, so
                        // btnData_Click runs, tab page 2 of klasstabControl is selected and a
                        // control named TSysLT is looked up there. TSysLT6432R gives index 2 and
                        // the control name TSysLTR.
                        string[] layerstyles = new string[] { "TSysName", "TLayColD", "TLayCol", "TSysCol", "TLayLT", "TSysLTW", "TSysLT", "TLayDetD" };
                        System.Windows.Forms.Control[] control = this.Controls.Find(controlname, true);
                        Control ctrl = null;
                        if (control.Length == 0)
                        {
                            string controlnamenew = controlname;
                            foreach (string c in layerstyles)
                            {
                                if (controlname.Contains(c))
                                {
                                    foreach (string chapter in chapters)
                                    {
                                        controlnamenew = c + chapter.Split(' ').Last();
                                        if (controlname.Contains(controlnamenew))
                                        {
                                            int pageindex = -1;
                                            if (controlname.EndsWith("R"))
                                            {
                                                // Only the single character before the R, or the
                                                // last character when there is no R, is read as the
                                                // index, so tab pages 0 to 9 can be reached.
                                                pageindex = Convert.ToInt32(controlname.Substring(controlname.Length - 2).Replace("R", string.Empty));
                                                controlnamenew = c + "R";
                                            }
                                            else
                                            {
                                                pageindex = Convert.ToInt32(controlname.Substring(controlname.Length - 1));
                                                controlnamenew = c;
                                            }
                                            if (chapter.Contains("Tele"))
                                            {
                                                btnTele_Click(null, null);
                                            }
                                            else if (chapter.Contains("Data"))
                                            {
                                                btnData_Click(null, null);
                                            }
                                            else if (chapter.Contains("Säkerhet"))
                                            {
                                                btnSakerhet_Click(null, null);
                                            }
                                            else if (chapter.Contains("Brand"))
                                            {
                                                btnBrand_Click(null, null);
                                            }
                                            klasstabControl.SelectedIndex = pageindex;

                                            // The search runs inside the first child of the first
                                            // child of the selected tab page, using the name
                                            // without chapter number and index.
                                            control = klasstabControl.TabPages[pageindex].Controls[0].Controls[0].Controls.Find(controlnamenew, true);
                                            if (control.Length > 0)
                                            {
                                                ctrl = control[0];

                                                // ActiveControl is set and focus moved from the
                                                // grandparent to the parent and then to the control,
                                                // so each nested container is activated before the
                                                // field gets focus.
                                                ActiveControl = control[0].Parent.Parent;
                                                ctrl.Parent.Parent.Focus();
                                                ctrl.Parent.Parent.Select();

                                                ActiveControl = control[0].Parent;
                                                ctrl.Parent.Focus();
                                                ctrl.Parent.Select();

                                                ActiveControl = control[0];
                                                ctrl.Focus();
                                                ctrl.Select();
                                            }
                                            break;
                                        }
                                    }
                                    // After the first layer style found in the name, no further
                                    // styles are tried, whether or not a chapter matched.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // When a control has the key's name, only the TM and TF prefixes
                            // switch panels here, and tab index 4 is already selected above.
                            ctrl = control[0];
                            if (controlname.StartsWith("TM"))
                            {
                                btnMon_Click(null, null);
                            }
                            else if (controlname.StartsWith("TF"))
                            {
                                btnFor_Click(null, null);
                            }
                            ActiveControl = ctrl.Parent.Parent;
                            ctrl.Parent.Parent.Focus();
                            ctrl.Parent.Parent.Select();

                            ActiveControl = ctrl.Parent;
                            ctrl.Parent.Focus();
                            ctrl.Parent.Select();

                            ActiveControl = ctrl;
                            ctrl.Focus();
                            ctrl.Select();                            
                        }
                        return false;
                    }
                    else
                    {
                        // Non-empty values in savedata get the same Tag-based number and name
                        // checks as the keys of CurrentProperties.
                        if (GblVal.ControlsCollection.ContainsKey(keya) && GblVal.ControlsCollection[keya].Tag != null)
                        {
                            if ((string)GblVal.ControlsCollection[keya].Tag == "number")
                            {
                                if (!IsValidNumber(keya, values))
                                {
                                    TabControl1.SelectedIndex = 4;
                                    SetFocus(keya);
                                    return false;
                                }
                            }
                            if ((string)GblVal.ControlsCollection[keya].Tag == "layer" || (string)GblVal.ControlsCollection[keya].Tag == "name" || (string)GblVal.ControlsCollection[keya].Tag == "linetype")
                            {
                                if (!IsValidSymbolName(keya, values))
                                {
                                    TabControl1.SelectedIndex = 4;
                                    SetFocus(keya);
                                    return false;
                                }
                            }
                        }
                    }
                }
                GblVal.CurrentProperties.Append(dm);
            }
            return true;
        }

        /// <summary>
        /// Returns true when the IsNumeric extension accepts the value. A false result or any
        /// exception from the call shows the same message naming the variable and returns false.
        /// </summary>
        public static bool IsValidNumber(string variable, string value)
        {
            bool numeric = false;
            try
            {
                numeric = value.IsNumeric();
            }
            catch (Exception)
            {
                MessageBox.Show(variable + " Otillåtet Numeriskt värde. Endast siffror är tillåtna", GblVal.productname);
                return false;
            }
            if (!numeric)
            {
                MessageBox.Show(variable + " Otillåtet Numeriskt värde. Endast siffror är tillåtna", GblVal.productname);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects a value that contains any of twelve characters, checked one at a time, so the
        /// message appears once, at the first match. For example, Kabel:A fails on the colon. A
        /// null value makes Contains throw, and the catch returns false without a message. An empty
        /// value passes.
        /// </summary>
        private bool IsValidSymbolName(string variable, string value)
        {
            try
            {
                string[] forbiddenchars = new string[] { "<", ">", "/", "\\", "\"", ":", ";", "?", "*", "|", "=", "'" };
                foreach (string c in forbiddenchars)
                {
                    if (value.Contains(c))
                    {
                        MessageBox.Show(variable + " Otillåtet systemnamn. Lagernamn får inte innehålla följande tecken: < > / \\ \" : ; ? * | = '", GblVal.productname);
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens every container between the form and the control, then focuses the control. It
        /// walks up Parent links until it reaches a parent named frmmain in any letter case, then
        /// reverses the list so it runs from outermost to innermost. Each TabPage is made the
        /// selected tab of the TabControl listed before it. Every container is activated in turn
        /// and the control last, so nested tab pages are visible when focus lands on the field.
        /// </summary>
        private void SetFocus(Control ctrl)
        {
            
            Control targetctrl = ctrl;

            List<Control> parents = new List<Control>();
            while (ctrl.Parent.Name.ToLower() != "frmmain")
            {
                parents.Add(ctrl.Parent);
                ctrl = ctrl.Parent;
            }
            parents.Reverse();
            for (int i = 0; i < parents.Count; ++i)
            {
                // The item before a TabPage in the list is its parent. The as cast leaves tctrl
                // null when that parent is not a TabControl, and then no tab is selected.
                if (typeof(TabPage) == parents[i].GetType())
                {
                    TabControl tctrl = parents[i - 1] as TabControl;
                    if (tctrl != null)
                    {
                        tctrl.SelectedTab = (TabPage)parents[i];
                    }
                }
                ActiveControl = parents[i];
                parents[i].Focus();
                parents[i].Select();
            }

            targetctrl.Focus();
            targetctrl.Select();

            ActiveControl = targetctrl;

        }

    }



}
