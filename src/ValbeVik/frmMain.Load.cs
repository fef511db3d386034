/*
 * Runs the main form's Load handler, which fills the form's controls from stored data in a fixed
 * order before any change handlers are attached. It connects to the settings store and loads two
 * shared maps: GblVal.IxdeRoTELEDataMap and GblVal.CurrentProperties. Other settings steps, the
 * text-style and line-type lists, the tab and system page to restore, and the form-template list
 * all read or write shared GblVal state. Lists from the CAD program are filled before the stored
 * values are pushed into the controls. SysName_TextChanged is subscribed only near the end, and
 * formloaded turns true only after that, so the fill steps don't raise it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LTCForm;
using Microsoft.Win32;
using iutility;
using System.ServiceModel;
using System.Globalization;

namespace ValbeVik
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        #region "Form Events"
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Cleared at the start and set true only at the end of this handler, so during the
            // whole load it reads false.
            formloaded = false;
            GblVal.IsCreateDrawing = false;


            // Points the library's logging delegate at this project's AppendLog, so log calls from
            // either side reach the same handler.
            iutility.GblVal.AppendLog = GblVal.AppendLog;
            GblVal.MainFormControls = this.Controls;
            TabPage1.CausesValidation = true;

            // A new, empty table on every load, so entries from an earlier load of the form don't
            // carry over.
            dataloaded = new System.Collections.Hashtable();

            // FullName turns the joined path into an absolute, normalized path before it is shown
            // in LogoFileName.
            LogoFileName.Text = new FileInfo(iutility.GblVal.AppPath + "\\CADdirektlogo.dwg").FullName;
            try
            {
                // A failure to reach the CAD program is only shown in a message box; the load goes
                // on, and the later calls into DLLWraper each have their own try block.
                iutility.DLLWraper.GetCADApp();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message + " " + ex.StackTrace); }

            #region "Registry"
            Microsoft.Win32.RegistryKey key;
            // CreateSubKey opens the key under the current user, or creates it if it doesn't
            // exist, so the lookups below never hit a missing key, only a missing value.
            key = Microsoft.Win32.Registry.CurrentUser;

            key = key.CreateSubKey("Software\\" + GblVal.eldirektfilename + "\\Settings");
            // GetValue returns null when the value is missing, so Registrered is null in that case
            // and the null test below must come before ToLower.
            String Registrered = (String)key.GetValue("Registered");

            if (key.GetValue("Registered") != null)
            {
                // Only the text "true", in any letter case, counts as registered; any other stored
                // text, and a missing value, both give the not-registered message.
                if (Registrered.ToLower().Equals("true"))
                {
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText(GblVal.productcaption + " is Registered");
                }
                else
                {
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText(GblVal.productcaption + " is not Registered");
                }
            }
            else
            {
                richTextBox1.AppendText("\n");
                richTextBox1.AppendText("\n");
                richTextBox1.AppendText(GblVal.productcaption + " is not Registered");
            }
            #endregion


            // Runs before the classification and aspect lists are built and before the settings
            // store is connected.
            LoadOBJEKT();



            #region "Dokumentklassifiseringskod"
            List<Dokumentklassifiseringskod> myDokumentklassifiseringskod = new List<Dokumentklassifiseringskod>();

            // The sort key "aaaa" sorts ahead of every Swedish title below, so after OrderBy the
            // "Välj..." placeholder stays first; its null ValueMember makes SelectedValue null
            // while it is chosen.
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "aaaa", DisplayMember = "Välj...", ValueMember = null });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Fortsättsblad, framsida", DisplayMember = "&EAA - Fortsättsblad, framsida", ValueMember = "&EAA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Dokumentförteckning", DisplayMember = "&EAB - Dokumentförteckning", ValueMember = "&EAB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Innehållsförteckning", DisplayMember = "&EAB - Innehållsförteckning", ValueMember = "&EAB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Utrymningsplan", DisplayMember = "&EBS - Utrymningsplan", ValueMember = "&EBS" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Måttritning", DisplayMember = "&EDA - Måttritning", ValueMember = "&EDA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Underhålls- och handhavande instruktion", DisplayMember = "&EDC - Underhålls- och handhavande instruktion", ValueMember = "&EDC" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Nätkarta", DisplayMember = "&EFA - Nätkarta", ValueMember = "&EFA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Översiktsschema", DisplayMember = "&EFA - Översiktsschema", ValueMember = "&EFA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Orienteringsritning", DisplayMember = "&EFA - Orienteringsritning", ValueMember = "&EFA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Strukturschema", DisplayMember = "&EFA - Strukturschema", ValueMember = "&EFA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Blockschema", DisplayMember = "&EFB - Blockschema", ValueMember = "&EFB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Flödesschema", DisplayMember = "&EFB - Flödesschema", ValueMember = "&EFB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Funktionsbeskrivning", DisplayMember = "&EFE - Funktionsbeskrivning", ValueMember = "&EFE" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Anläggningsbeskrivning", DisplayMember = "&EFE - Anläggningsbeskrivning", ValueMember = "&EFE" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Sektionsförteckning", DisplayMember = "&EPB - Sektionsförteckning", ValueMember = "&EPB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Strömförbrukningsberäkning", DisplayMember = "&EFE - Strömförbrukningsberäkning", ValueMember = "&EFE" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Dispositionsritning", DisplayMember = "&ELU - Dispositionsritning", ValueMember = "&ELU" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Drift och skötselinstruktioner", DisplayMember = "&EDC - Drift och skötselinstruktioner", ValueMember = "&EDC" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Gruppförteckning", DisplayMember = "&ELU - Gruppförteckning", ValueMember = "&ELU" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Funktionsschema", DisplayMember = "&EFF - Funktionsschema", ValueMember = "&EFF" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Signallista, larmlista", DisplayMember = "&EPB - Signallista, larmlista", ValueMember = "&EPB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Kretsschema", DisplayMember = "&EFS - Kretsschema", ValueMember = "&EFS" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Programlistning, källkod mm", DisplayMember = "&EFT - Programlistning, källkod mm", ValueMember = "&EFT" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Situationsplan", DisplayMember = "&ELD - Situationsplan", ValueMember = "&ELD" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Installationsritning/-schema (yttre)", DisplayMember = "&ELD - Installationsritning/-schema (yttre)", ValueMember = "&ELD" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Kabelstråk, kanalisation (yttre)", DisplayMember = "&ELD - Kabelstråk, kanalisation (yttre)", ValueMember = "&ELD" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Installationsritning/-schema (byggnad)", DisplayMember = "&ELH - Installationsritning/-schema (byggnad)", ValueMember = "&ELH" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Kabelstråk, kanalisation (byggnad)", DisplayMember = "&ELH - Kabelstråk, kanalisation (byggnad)", ValueMember = "&ELH" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Fördelningslista", DisplayMember = "&EPB - Fördelningslista", ValueMember = "&EPB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Monteringsritning", DisplayMember = "&ELU - Monteringsritning", ValueMember = "&ELU" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Dispositionsritning", DisplayMember = "&ELU - Dispositionsritning", ValueMember = "&ELU" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Plintkort", DisplayMember = "&EMA - Plintkort", ValueMember = "&EMA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Panelkort", DisplayMember = "&EMA - Panelkort", ValueMember = "&EMA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Stycklista", DisplayMember = "&EPB - Stycklista", ValueMember = "&EPB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Reservdelslista", DisplayMember = "&EPB - Reservdelslista", ValueMember = "&EPB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Skyltlista", DisplayMember = "&EPB - Skyltlista", ValueMember = "&EPB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Kabellista", DisplayMember = "&EMB - Kabellista", ValueMember = "&EMB" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Förbindningsschema", DisplayMember = "&EMA - Förbindningsschema", ValueMember = "&EMA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Förbindningstabell", DisplayMember = "&EMA - Förbindningstabell", ValueMember = "&EMA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Skarvschema", DisplayMember = "&EMA - Skarvschema", ValueMember = "&EMA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Anslutningskort", DisplayMember = "&EMA - Anslutningskort", ValueMember = "&EMA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Provningscertifikat/-intyg", DisplayMember = "&EQA - Provningscertifikat/-intyg", ValueMember = "&EQA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Materialcertifikat, miljödokumentation", DisplayMember = "&EQA - Materialcertifikat, miljödokumentation", ValueMember = "&EQA" });
            myDokumentklassifiseringskod.Add(new Dokumentklassifiseringskod() { OrderBy = "Provningsprotokoll/-rapport", DisplayMember = "&EQA - Provningsprotokoll/-rapport", ValueMember = "&EQA" });


            // Sorts by the plain title in OrderBy, not by the shown text, so entries appear
            // alphabetically by title and not grouped by code; for example
            // "Anläggningsbeskrivning" (&EFE) comes before "Blockschema" (&EFB).
            Dokumentklassifiseringskod.DataSource = myDokumentklassifiseringskod.OrderBy(item => item.OrderBy).ToList<Dokumentklassifiseringskod>();
            // DisplayMember and ValueMember name properties of Dokumentklassifiseringskod by
            // string, so renaming those properties would break the binding without a compile
            // error.
            Dokumentklassifiseringskod.DisplayMember = "DisplayMember";
            Dokumentklassifiseringskod.ValueMember = "ValueMember";
            #endregion


            #region "ASPEKT"
            List<Aspekt> myASPEKT = new List<Aspekt>();
            // No sort is applied to this list, so the placeholder with its null value stays first
            // simply by insertion order.
            myASPEKT.Add(new Aspekt() { DisplayMember = "Välj...", ValueMember = null });
            myASPEKT.Add(new Aspekt() { DisplayMember = "Funktionsorienterad =", ValueMember = "=" });
            myASPEKT.Add(new Aspekt() { DisplayMember = "Produktorienterad –", ValueMember = "-" });
            myASPEKT.Add(new Aspekt() { DisplayMember = "Placeringsorienterad +", ValueMember = "+" });
            ASPEKT.DataSource = myASPEKT.ToList<Aspekt>();
            ASPEKT.DisplayMember = "DisplayMember";
            ASPEKT.ValueMember = "ValueMember";
            #endregion




            // The connection must be opened before the two reads below, because both pull their
            // maps from it.
            IxdeRoTELESettingsBL.connectToDatabase(GblVal.ixderotelesettingsfilename);
            // Project-wide values: the project and DWG paths, txtPROVP, and the data for the
            // drawingdata and textoptions controls all come from this map.
            GblVal.IxdeRoTELEDataMap = IxdeRoTELESettingsBL.getTELESettings();


            // Per-user values: the saved tab index, last system setting, active system key, and
            // most control values come from this map.
            GblVal.CurrentProperties = IxdeRoTELESettingsBL.getCurrentSettings();
            kontrolleradbMenuItem.Checked = GblVal.CurrentProperties.GetStrParam("chkkontrolleradb") != "false";


            // Defaults used when nothing is stored: the first tab, and btnTele as the system
            // button to re-open.
            int TabControl1SelectedIndex = 0;
            Buttontorestore = btnTele;
            // With no active system key in memory, the saved tab index is read from
            // CurrentProperties. Otherwise the index kept in GblVal from an earlier use of the
            // form is reused.
            if ((GblVal.activesystemkey == null) || (GblVal.activesystemkey == string.Empty))
            {
                if (GblVal.CurrentProperties.Keys.Contains<string>("TabControl1SelectedIndex"))
                    try
                    {
                        // If the stored text can't be converted, the error is logged and the index
                        // stays 0.
                        TabControl1SelectedIndex = Convert.ToInt32(GblVal.CurrentProperties.GetStrParam("TabControl1SelectedIndex"));
                        GblVal.AppendLog(" Line 243 " + TabControl1SelectedIndex.ToString());
                    }
                    catch (Exception ex) { GblVal.AppendLog(ex.Message); }

            }
            else
                TabControl1SelectedIndex = GblVal.TabControl1SelectedIndex;


            // Set true only when the button comes from the saved activesystemkey below; both other
            // paths leave it false.
            boolCallClickMon = false;
            if (GblVal.CurrentProperties.Keys.Contains<string>("lastsysteminstallning"))
                GblVal.lastsysteminstallning = GblVal.CurrentProperties.GetStrParam("lastsysteminstallning");
            else
                GblVal.lastsysteminstallning = "Standard";

            if ((GblVal.activesystemkey == null) || (GblVal.activesystemkey == string.Empty))
            {
                if (GblVal.CurrentProperties.Keys.Contains<string>("activesystemkey"))
                {
                    string activekey = GblVal.CurrentProperties.GetStrParam("activesystemkey");
                    // Find with true searches all nested child controls, so a button inside a tab
                    // page or panel is found by its name.
                    Control[] found = this.Controls.Find(activekey, true);

                    // If the saved name matches no control, FirstOrDefault gives null and the
                    // btnTele default is lost; the load then falls through to btnMon_Click further
                    // down.
                    Buttontorestore = (Button)found.FirstOrDefault();
                    boolCallClickMon = true;
                    if (Buttontorestore != null)
                        GblVal.AppendLog(Buttontorestore.Name);
                }
            }
            else
            {
                // The in-memory active system key takes priority over the saved one, and
                // boolCallClickMon stays false on this path.
                Control[] found = this.Controls.Find(GblVal.activesystemkey, true);
                Buttontorestore = (Button)found.FirstOrDefault();
                if (Buttontorestore != null)
                    GblVal.AppendLog(Buttontorestore.Name);
            }

            // Copies the savedata reference exposed by IxdeRoTELESettingsBL into this form's
            // field.
            savedata = IxdeRoTELESettingsBL.savedata;

            // The attributes controls are filled from CurrentProperties before
            // Kopplasidamedfilnamn and UpdateSIDA run.
            iutility.DataConverter.DataMapToCtls(GblVal.CurrentProperties, attributes.Controls);


            // The checkbox is set directly from the stored boolean before UpdateSIDA runs.
            Kopplasidamedfilnamn.Checked = GblVal.CurrentProperties.GetBoolParam("Kopplasidamedfilnamn");

            UpdateSIDA();

            // Each line-type combo is emptied before it is filled, so running the load again
            // doesn't add the same entries twice; there are ten systemSettings instances with
            // three line-type combos each.
            systemSettings1.TSysLTR.Items.Clear(); systemSettings2.TSysLTR.Items.Clear(); systemSettings3.TSysLTR.Items.Clear(); systemSettings4.TSysLTR.Items.Clear(); systemSettings5.TSysLTR.Items.Clear();
            systemSettings6.TSysLTR.Items.Clear(); systemSettings7.TSysLTR.Items.Clear(); systemSettings8.TSysLTR.Items.Clear(); systemSettings9.TSysLTR.Items.Clear(); systemSettings10.TSysLTR.Items.Clear();
            systemSettings1.TSysLT.Items.Clear(); systemSettings2.TSysLT.Items.Clear(); systemSettings3.TSysLT.Items.Clear(); systemSettings4.TSysLT.Items.Clear(); systemSettings5.TSysLT.Items.Clear();
            systemSettings6.TSysLT.Items.Clear(); systemSettings7.TSysLT.Items.Clear(); systemSettings8.TSysLT.Items.Clear(); systemSettings9.TSysLT.Items.Clear(); systemSettings10.TSysLT.Items.Clear();
            systemSettings1.TLayLT.Items.Clear(); systemSettings2.TLayLT.Items.Clear(); systemSettings3.TLayLT.Items.Clear(); systemSettings4.TLayLT.Items.Clear(); systemSettings5.TLayLT.Items.Clear();
            systemSettings6.TLayLT.Items.Clear(); systemSettings7.TLayLT.Items.Clear(); systemSettings8.TLayLT.Items.Clear(); systemSettings9.TLayLT.Items.Clear(); systemSettings10.TLayLT.Items.Clear();


            monter1.TMLayLT.Items.Clear(); monter1.TMSysLT.Items.Clear(); monter1.TMSysLT1.Items.Clear();
            fSchema1.TFLayLT.Items.Clear(); fSchema1.TFSysLT.Items.Clear(); fSchema1.TFSysLT1.Items.Clear();

            // Only teleText1's list is cleared here; monter1.TMTEXTSTYLE and fSchema1.TFTEXTSTYLE
            // are filled below without a clear.
            teleText1.TTEXTSTYLE.Items.Clear();

            try
            {
                // Each text-style combo fetches the list in its own try block, so a failure for
                // one combo doesn't stop the others from being filled.
                teleText1.TTEXTSTYLE.Items.AddRange(iutility.DLLWraper.GetTextStyleList().ToArray());
            }
            catch (Exception ex) { MessageBox.Show("Error:TTEXTSTYLE TextStyleList " + ex.Message + " " + ex.StackTrace); }
            try
            {
                monter1.TMTEXTSTYLE.Items.AddRange(iutility.DLLWraper.GetTextStyleList().ToArray());
            }
            catch (Exception ex) { MessageBox.Show("Error:monter1 TextStyleList " + ex.Message + " " + ex.StackTrace); }
            try
            {
                fSchema1.TFTEXTSTYLE.Items.AddRange(iutility.DLLWraper.GetTextStyleList().ToArray());
            }
            catch (Exception ex) { MessageBox.Show("Error:fSchema1 TextStyleList " + ex.Message + " " + ex.StackTrace); }
            try
            {
                // One list from the CAD program serves every line-type combo; each AddRange gets
                // its own array copy of the list.
                List<string> ltStyleList = iutility.DLLWraper.GetLineTypeList();

                // The system line-type combos, and the monter1 and fSchema1 ones below, are filled
                // while the list still holds BYLAYER and BYBLOCK.
                systemSettings1.TSysLTR.Items.AddRange(ltStyleList.ToArray()); systemSettings2.TSysLTR.Items.AddRange(ltStyleList.ToArray()); systemSettings3.TSysLTR.Items.AddRange(ltStyleList.ToArray()); systemSettings4.TSysLTR.Items.AddRange(ltStyleList.ToArray()); systemSettings5.TSysLTR.Items.AddRange(ltStyleList.ToArray());
                systemSettings6.TSysLTR.Items.AddRange(ltStyleList.ToArray()); systemSettings7.TSysLTR.Items.AddRange(ltStyleList.ToArray()); systemSettings8.TSysLTR.Items.AddRange(ltStyleList.ToArray()); systemSettings9.TSysLTR.Items.AddRange(ltStyleList.ToArray()); systemSettings10.TSysLTR.Items.AddRange(ltStyleList.ToArray());
                systemSettings1.TSysLT.Items.AddRange(ltStyleList.ToArray()); systemSettings2.TSysLT.Items.AddRange(ltStyleList.ToArray()); systemSettings3.TSysLT.Items.AddRange(ltStyleList.ToArray()); systemSettings4.TSysLT.Items.AddRange(ltStyleList.ToArray()); systemSettings5.TSysLT.Items.AddRange(ltStyleList.ToArray());
                systemSettings6.TSysLT.Items.AddRange(ltStyleList.ToArray()); systemSettings7.TSysLT.Items.AddRange(ltStyleList.ToArray()); systemSettings8.TSysLT.Items.AddRange(ltStyleList.ToArray()); systemSettings9.TSysLT.Items.AddRange(ltStyleList.ToArray()); systemSettings10.TSysLT.Items.AddRange(ltStyleList.ToArray());
                monter1.TMSysLT.Items.AddRange(ltStyleList.ToArray()); monter1.TMSysLT1.Items.AddRange(ltStyleList.ToArray());
                fSchema1.TFSysLT.Items.AddRange(ltStyleList.ToArray()); fSchema1.TFSysLT1.Items.AddRange(ltStyleList.ToArray());
                // The list is changed in place after the system combos are filled, so only the
                // layer combos lose these two entries; moving this line up would strip them from
                // the system combos too. Example: ByLayer, ByBlock, Continuous, DASHED gives all
                // four to TSysLT and only Continuous and DASHED to TLayLT. The test ignores letter
                // case.
                ltStyleList.RemoveAll(lt => (lt.ToLower() == "bylayer") || (lt.ToLower() == "byblock"));
                // If any call in this try block throws, the combos filled before it keep their
                // items and the rest stay empty.
                systemSettings1.TLayLT.Items.AddRange(ltStyleList.ToArray()); systemSettings2.TLayLT.Items.AddRange(ltStyleList.ToArray()); systemSettings3.TLayLT.Items.AddRange(ltStyleList.ToArray()); systemSettings4.TLayLT.Items.AddRange(ltStyleList.ToArray()); systemSettings5.TLayLT.Items.AddRange(ltStyleList.ToArray());
                systemSettings6.TLayLT.Items.AddRange(ltStyleList.ToArray()); systemSettings7.TLayLT.Items.AddRange(ltStyleList.ToArray()); systemSettings8.TLayLT.Items.AddRange(ltStyleList.ToArray()); systemSettings9.TLayLT.Items.AddRange(ltStyleList.ToArray()); systemSettings10.TLayLT.Items.AddRange(ltStyleList.ToArray());
                monter1.TMLayLT.Items.AddRange(ltStyleList.ToArray());
                fSchema1.TFLayLT.Items.AddRange(ltStyleList.ToArray());
            }
            catch (Exception ex) { MessageBox.Show("Error: LineTypeList " + ex.Message + " " + ex.StackTrace); }
            // Runs only after every text-style and line-type combo has its items.
            DataMapToCtrls();

            // The paths are taken from the project map, not from CurrentProperties.
            GblVal.CurrentProjectPath = GblVal.IxdeRoTELEDataMap.GetStrParam("CurrentProjectPath");
            GblVal.CurrentDWGPath = GblVal.IxdeRoTELEDataMap.GetStrParam("CurrentDWGPath");

            // A missing key gets "-ProvP"; the check after it also replaces a null or empty stored
            // value. Once the first line has run, the key always exists, so only the null-or-empty
            // test can still change anything.
            if (!GblVal.IxdeRoTELEDataMap.Keys.Contains<string>("txtPROVP")) GblVal.IxdeRoTELEDataMap["txtPROVP"] = "-ProvP";
            if (GblVal.IxdeRoTELEDataMap.Keys.Contains<string>("txtPROVP"))
            {
                if ((GblVal.IxdeRoTELEDataMap["txtPROVP"] == null) || (GblVal.IxdeRoTELEDataMap["txtPROVP"] == string.Empty))
                    GblVal.IxdeRoTELEDataMap["txtPROVP"] = "-ProvP";
            }


            // drawingdata and textoptions take their values from the project map. teleText1,
            // SYMBOLTYPE and groupnummer below take theirs from CurrentProperties.
            iutility.DataConverter.DataMapToCtls(GblVal.IxdeRoTELEDataMap, this.drawingdata.Controls);
            iutility.DataConverter.DataMapToCtls(GblVal.IxdeRoTELEDataMap, this.textoptions.Controls);
            // Reaches into teleText1's first child container, so teleText1 must hold at least one
            // child control for this line to run.
            iutility.DataConverter.DataMapToCtls(GblVal.CurrentProperties, teleText1.Controls[0].Controls);
            iutility.DataConverter.DataMapToCtls(GblVal.CurrentProperties, SYMBOLTYPE.Controls);
            iutility.DataConverter.DataMapToCtls(GblVal.CurrentProperties, groupnummer.Controls);


            try
            {
                // The CAD program's LTSCALE system variable is turned into text using the current
                // culture's number format.
                String strLtScale = Convert.ToString(iutility.DLLWraper.GetSystemVariable("LTSCALE"));
                // The decimal separator of the current culture is swapped for a dot, so the stored
                // factor uses a dot whatever the culture. Example: with a comma separator, "2,5"
                // becomes "2.5"; with a dot separator the text is unchanged.
                char sep = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                string strLinScala = strLtScale.ToString().Trim().Replace(sep.ToString(), ".");
                // Written into CurrentProperties before groupscf and groupkoppla are filled, but
                // after the teleText1, SYMBOLTYPE and groupnummer mapping above.
                GblVal.CurrentProperties["TLTSCALEFACTOR"] = strLinScala;

            }
            catch (System.Exception ex)
            {
                // Any failure reading or converting the variable is only shown, and TLTSCALEFACTOR
                // keeps whatever value it had before.
                MessageBox.Show("frmMain_Load DLLWraper.GetSystemVariable(\"LTSCALE\") Ln 499 " + ex.Message + " " + ex.StackTrace);
            }

            // GblVal.Manual reads true only while groupscf and groupkoppla are filled and is set
            // back to false right after.
            GblVal.Manual = true;
            iutility.DataConverter.DataMapToCtls(GblVal.CurrentProperties, groupscf.Controls);
            iutility.DataConverter.DataMapToCtls(GblVal.CurrentProperties, groupkoppla.Controls);
            GblVal.Manual = false;
            
            // Follows all the DataMapToCtls calls.
            AfterDataMapToCtrls();

            // The stored color text is turned into an index through AcColorComboBox.IndexOf before
            // it is given to the color combo.
            TCOLTXT.ColorIndex = AcColorComboBox.IndexOf(GblVal.CurrentProperties.GetStrParam("TCOLTXT"));
            TCOLTXTL.ColorIndex = AcColorComboBox.IndexOf(GblVal.CurrentProperties.GetStrParam("TCOLTXTL"));


            // The result of RestoreProjectData is not acted on; the load continues the same way
            // whether it returns true or false.
            if (!RestoreProjectData()) { }

            // The tab chosen above is only applied when a project path is set. Without one,
            // TabControl1 keeps the tab it already shows.
            if ((GblVal.CurrentProjectPath != null) && (GblVal.CurrentProjectPath != string.Empty))
            {
                {
                    GblVal.AppendLog(TabControl1SelectedIndex.ToString());
                    TabControl1.SelectedIndex = TabControl1SelectedIndex;
                }
            }





            if (Buttontorestore != null)
            {

                // GetEventHandlerList maps button names to click handlers, and the restored
                // button's handler runs with null sender and arguments. The dictionary needs an
                // entry for every button name that can be restored, because its indexer throws on
                // a missing key.
                var clickHandlers = GetEventHandlerList();
                clickHandlers[Buttontorestore.Name].Invoke(null, null);
            }
            else
            {
                GblVal.AppendLog("Buttontorestore not found ");
                // Reached when no button was found, including when a saved key matched no control;
                // the btnMon page is opened by calling its click handler directly.
                btnMon_Click(null, null);
            }
            #region "Events"
            // These handlers are attached only after every fill step above, so filling the
            // controls during load never calls SysName_TextChanged. A change made by picking from
            // a combo can raise both TextChanged and SelectedIndexChanged, so the handler may run
            // more than once for one user action.
            systemSettings1.TSysName.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TSysCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TSysLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TSysLTR.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TSysLTW.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TLayCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TLayLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TLayDetD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TLayColD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TSysCol.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TSysLT.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TSysLTR.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TSysLTW.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TLayCol.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TLayLT.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TLayDetD.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings1.TLayColD.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TSysName.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TSysCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TSysLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TSysLTR.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TSysLTW.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TLayCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TLayLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TLayDetD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TLayColD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TSysCol.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TSysLT.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TSysLTR.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TSysLTW.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TLayCol.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TLayLT.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TLayDetD.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings2.TLayColD.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TSysName.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TSysCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TSysLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TSysLTR.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TSysLTW.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TLayCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TLayLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TLayDetD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TLayColD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TSysCol.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TSysLT.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TSysLTR.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TSysLTW.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TLayCol.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TLayLT.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TLayDetD.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings3.TLayColD.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TSysName.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TSysCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TSysLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TSysLTR.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TSysLTW.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TLayCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TLayLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TLayDetD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TLayColD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TSysCol.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TSysLT.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TSysLTR.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TSysLTW.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TLayCol.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TLayLT.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TLayDetD.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings4.TLayColD.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TSysName.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TSysCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TSysLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TSysLTR.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TSysLTW.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TLayCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TLayLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TLayDetD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TLayColD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TSysCol.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TSysLT.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TSysLTR.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TSysLTW.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TLayCol.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TLayLT.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TLayDetD.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings5.TLayColD.SelectedIndexChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings6.TSysName.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings6.TSysCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings6.TSysLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings6.TSysLTR.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings6.TSysLTW.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings6.TLayCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings6.TLayLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings6.TLayDetD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings6.TLayColD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings7.TSysName.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings7.TSysCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings7.TSysLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings7.TSysLTR.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings7.TSysLTW.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings7.TLayCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings7.TLayLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings7.TLayDetD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings7.TLayColD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings8.TSysName.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings8.TSysCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings8.TSysLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings8.TSysLTR.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings8.TSysLTW.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings8.TLayCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings8.TLayLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings8.TLayDetD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings8.TLayColD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings9.TSysName.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings9.TSysCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings9.TSysLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings9.TSysLTR.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings9.TSysLTW.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings9.TLayCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings9.TLayLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings9.TLayDetD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings9.TLayColD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings10.TSysName.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings10.TSysCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings10.TSysLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings10.TSysLTR.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings10.TSysLTW.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings10.TLayCol.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings10.TLayLT.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings10.TLayDetD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            systemSettings10.TLayColD.TextChanged += new System.EventHandler(this.SysName_TextChanged);
            #endregion



            // Runs after the handlers are attached and before formloaded becomes true.
            EnableFilter();
            ForetagControl();

            // From here on formloaded reads true; the template list below is read after this
            // point.
            formloaded = true;

            // When the template file is missing, XmlData keeps whatever value it already had and
            // no error is logged.
            if (System.IO.File.Exists(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList))
            {
                try
                {
                    // The whole file is read into one BLANKETTYPS object through XmlSerializer,
                    // and that object replaces XmlData.
                    System.Xml.Serialization.XmlSerializer x =
                   new System.Xml.Serialization.XmlSerializer(typeof(BLANKETTYPS));
                    using (System.IO.TextReader tr =
                       new System.IO.StreamReader(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList))
                    {
                        XmlData = (BLANKETTYPS)x.Deserialize(tr);
                    }
                }
                catch (Exception ex)
                {
                    // A file that can't be read or parsed is only logged, not shown to the user,
                    // and XmlData keeps its earlier value.
                    GblVal.AppendLog("Error: Reading IxdeRoTELE_BlankettList.config " + ex.Message + " " + ex.StackTrace);
                }
            }
            // Set as the last state change of the load, after the template list has been read.
            GblVal.SliderCompleted = true;
            // Activate brings the form to the front once loading is complete.
            Activate();
        }
        #endregion



    }
}
