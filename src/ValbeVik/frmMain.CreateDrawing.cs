/*
 * Creates a drawing or macro-enabled workbook from the template chosen in BLANKETTYPList, fills it
 * with the form's project, logo, drawing and text data, and records it in the database. It also
 * edits the stored attributes of rows in the DrawingList grid, and opens, copies under a new name
 * and deletes the listed files. Creation checks the project, logo, classification choices and
 * target file name, then copies the template next to the project file. It then builds one DataMap
 * from the controls, writes it into the new file and stores it through DataAccess.
 * UpdateDrawingList runs after every change to rebind the grid, rename and hide columns, and
 * reapply saved widths and visibility. Shared state lives in GblVal, notably CurrentProjectPath,
 * CurrentDWGPath and the CloseNewDrawing and IsCreateDrawing flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using iutility;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
namespace ValbeVik
{
	public partial class frmMain
    {

        /// <summary>
        /// Creates a new drawing file for the active project from the template chosen in
        /// BLANKETTYPList, or hands over to btnCreateXLS_Click when that choice is a spreadsheet
        /// type. Each failed check shows a message and returns before any file is touched, and the
        /// template is copied only after the file-name check and the creation dialog.
        /// </summary>
        private void btnCreateDWG_Click(object sender, EventArgs e)
        {
            // A valid form-type choice whose text contains " - xls", ignoring case, goes to the
            // spreadsheet path and stops here. With no valid choice the empty branch falls
            // through, and the BLANKETTYP check below reports it.
            if (!(BLANKETTYPList.Text != string.Empty && BLANKETTYPList.Text != null &&
                BLANKETTYPList.Text != "Välj...") || BLANKETTYPList.SelectedValue == null)
            { }
            else if(BLANKETTYPList.Text.ToLower().Contains(" - xls"))
            {
                btnCreateXLS_Click(); return;
            }
            // Times the whole creation for the log line at the end of the method.
            Stopwatch sw = Stopwatch.StartNew();

            // New files are placed in the folder of the project file, so a project path is
            // required first.
            if (GblVal.CurrentProjectPath == null || GblVal.CurrentProjectPath == string.Empty)
            {
                MessageBox.Show("Går ej att skapa ritningar utan aktivt projekt. Spara projekt och försök igen.", GblVal.productcaption); 
                return;
            }


            // The logo path is checked only when a logo is to be used, and the first tab is shown
            // so it can be corrected.
            if (chklogga.Checked)
            {
                FileInfo findlogo = new FileInfo(LogoFileName.Text);
                if (!findlogo.Exists)
                {
                    TabControl1.SelectedIndex = 0;
                    MessageBox.Show("Ogiltigt Logga Filnamn\nUppdatera sökväg till vald fil.", GblVal.productcaption);
                    return;
                }

            }
            
            
            // Collects the names of every missing choice so that a single message can list them
            // all.
            List<string> messagecreatestandard = new List<string>();

            if (!(BLANKETTYPList.Text != string.Empty && BLANKETTYPList.Text != null &&
                BLANKETTYPList.Text != "Välj...") || BLANKETTYPList.SelectedValue == null)
            {
                messagecreatestandard.Add("BLANKETTYP");
            }

            // With radioTidigare checked, an unset ASPEKT, OBJEKT or classification code is
            // accepted, so only the form type is always required.
            if (!(ASPEKT.Text != string.Empty && ASPEKT.Text != null && ASPEKT.Text != "Välj...") || ASPEKT.SelectedValue == null)
            {
                if (!radioTidigare.Checked)
                    messagecreatestandard.Add("ASPEKT");
            }

            if (!(OBJEKT.Text != string.Empty && OBJEKT.Text != null && OBJEKT.Text != "Välj...") || OBJEKT.SelectedValue == null)
            {
                if (!radioTidigare.Checked)
                    messagecreatestandard.Add("OBJEKT");
            }

            if (!(Dokumentklassifiseringskod.Text != string.Empty && Dokumentklassifiseringskod.Text != null && Dokumentklassifiseringskod.Text != "Välj...") || Dokumentklassifiseringskod.SelectedValue == null)
            {
                if (!radioTidigare.Checked)
                    messagecreatestandard.Add("Dokumentklassifiseringskod");
            }





            string messagecreatestandardval = string.Join(", ", messagecreatestandard.ToArray());
            if (messagecreatestandard.ToArray().Length != 0)
            {

                // The last ", " becomes " &". With BLANKETTYP, ASPEKT and OBJEKT missing,
                // "BLANKETTYP, ASPEKT, OBJEKT" turns into "BLANKETTYP, ASPEKT & OBJEKT". A single
                // name has no separator and stays unchanged.
                int lastIndex = messagecreatestandardval.LastIndexOf(", ");
                if (lastIndex != -1)
                {
                    messagecreatestandardval = messagecreatestandardval.Substring(0, lastIndex) + " &" + messagecreatestandardval.Substring(lastIndex + 1);
                }
                MessageBox.Show("Probelm att skapa fil, ange värdet för " + messagecreatestandardval, GblVal.productcaption);
                return;
            }


            var invalids = System.IO.Path.GetInvalidFileNameChars();
            // Doubled ampersands in the designation are collapsed, so "A&&B" gives the file name
            // "A&B". The raw text is still what is stored under lblDokumentbeteckningnew further
            // down.
            var createdrawingfilename = lblDokumentbeteckningnew.Text.Replace("&&", "&");

            // Any character that GetInvalidFileNameChars reports rejects the designation. The text
            // box is then shown on the second tab with all of its text selected for correction.
            if (invalids
            .Where(c => createdrawingfilename.ToCharArray().Contains(c))
            .ToArray().Length != 0)
            {
                MessageBox.Show("Dokumentbeteckning (DCC): Innehåller ogiltiga tecken.\r\nFöljande tecken är ogiltiga  \\ / : * ? \" < > |",
                     GblVal.productcaption);
                TabControl1.SelectedIndex = 1;
                this.ActiveControl = lblDokumentbeteckningnew;
                lblDokumentbeteckningnew.Focus();
                lblDokumentbeteckningnew.Select();
                lblDokumentbeteckningnew.SelectionStart = 0; // your start index of text to be selected.
                lblDokumentbeteckningnew.SelectionLength = lblDokumentbeteckningnew.Text.Length; // the full length of test in this instance.

                return;
            }

            // The target sits beside the project file: the project file's folder, then the cleaned
            // designation, then ".dwg".
            FileInfo createNewDWG = new FileInfo(new FileInfo(GblVal.CurrentProjectPath).Directory.FullName + "\\" + createdrawingfilename + ".dwg");
            // CloseNewDrawing starts false and becomes true when the dialog returns OK. Ignore
            // cancels creation, and any other result is handled just below.
            GblVal.CloseNewDrawing = false;

          
            bool blnNoButtonSelected = false;
            using (frmskapafiler frm = new frmskapafiler())
            {
                frm.btnClosethis.Text = "Till Ritningslista";
                DialogResult drs = frm.ShowDialog();
                if (drs == DialogResult.OK)
                {
                    GblVal.CloseNewDrawing = true;
                }
                else if (drs == DialogResult.Ignore)
                {
                    return;
                }
            }
            // From here on this method leaves the flag true. blnNoButtonSelected records that the
            // dialog ended without OK, so the third tab is shown at the end.
            if (!GblVal.CloseNewDrawing)
            {
                GblVal.CloseNewDrawing = true;
                blnNoButtonSelected = true;
            }
            FileInfo templateFile;

            // The template lives in the application folder and is named after the chosen type's
            // ValueMember.
            templateFile = new FileInfo(GblVal.AppPath + "\\" + ((BLANKETTYP)BLANKETTYPList.SelectedItem).ValueMember + ".dwg");

            // A new file is a plain copy of the template. An existing file is replaced only after
            // the user confirms. A copy that fails with an IOException, for example while the file
            // is open elsewhere, asks the user to close it and stops.
            if (!createNewDWG.Exists)
            {
                templateFile.CopyTo(createNewDWG.FullName, true);
            }
            else
            {
                DialogResult result = MessageBox.Show("Fil finns redan. Vill du skriva över en?", GblVal.productcaption, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        templateFile.CopyTo(createNewDWG.FullName, true);
                    }
                    catch (IOException)
                    {
                        MessageBox.Show("Vänligen stäng filen " + createNewDWG.FullName + " och försök igen.", GblVal.productcaption);
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            // Every value meant for the file and the database is merged into one DataMap. The
            // project, logo and drawing panels come first, then the explicit selections, then the
            // text options.
            DataMap pdata = DataConverter.CtlsToDataMap(projectdata.Controls);
            pdata.Append(DataConverter.CtlsToDataMap(logodata.Controls));
            pdata.Append(DataConverter.CtlsToDataMap(drawingdata.Controls));

            pdata.SetParam("BLANKETTYPList", BLANKETTYPList.Text);
            pdata.SetParam("BLANKETTYPListSelectedValue", ((BLANKETTYP)BLANKETTYPList.SelectedItem).ValueMember);
            // Custom types record their parent form. Other types store an empty parent, so the key
            // is always present.
            if (((BLANKETTYP)BLANKETTYPList.SelectedItem).IsCustom)
            {
                pdata.SetParam("BLANKETTYPListParent", ((BLANKETTYP)BLANKETTYPList.SelectedItem).ParentBlankett);
            }
            else
            {
                pdata.SetParam("BLANKETTYPListParent", string.Empty);
            }

            pdata.SetParam("ASPEKT", ASPEKT.Text);
            pdata.SetParam("OBJEKT", OBJEKT.Text);

            // The chosen standard is written onto the selected OBJEKT item itself: "new" when
            // radioGallande is checked, otherwise "old". With no item chosen, which the earlier
            // standard allows, an empty item stands in for it.
            OBJEKT selectedObjekt = (OBJEKT)OBJEKT.SelectedItem ?? new OBJEKT();
            selectedObjekt.Standard = radioGallande.Checked ? "new" : "old";
            pdata.SetParam("OBJEKTStandard", selectedObjekt.Standard);
            pdata.SetParam("OBJEKTDisplayMember", selectedObjekt.HiddenDisplayMember);
            // A null ValueMember is stored as an empty string, so the key always exists in the
            // map.
            if (selectedObjekt.ValueMember != null)
            {
                pdata.SetParam("OBJEKTValueMember", selectedObjekt.ValueMember);
            }
            else
            {
                pdata.SetParam("OBJEKTValueMember", string.Empty);
            }

            pdata.SetParam("Dokumentklassifiseringskod", Dokumentklassifiseringskod.Text);
            pdata.SetParam("Lopnummer", Lopnummer.Text);

            pdata.SetParam("txtSida", txtSida.Text);
            pdata.SetParam("txtForts", txtForts.Text);


            pdata.SetParam("lblDokumentbeteckning", lblDokumentbeteckning.Text);

            pdata.SetParam("lblDokumentbeteckningnew", lblDokumentbeteckningnew.Text);
            // FilNamn carries the full path of the new file.
            pdata.SetParam("FilNamn", createNewDWG.FullName);

            
                pdata.Append(DataConverter.CtlsToDataMap(textoptions.Controls));
            // REVD receives the same value as RevDate, so both keys carry the revision date.
            pdata["REVD"] = pdata["RevDate"];

            // The map is written into the new drawing opened for writing. Whatever the call
            // returns is merged back, so the database row also reflects what came back from the
            // drawing.
            pdata.Append(DLLWraper.UpdateDrawing(createNewDWG.FullName, pdata, CADBL.OpenMode.ForWrite));



            // The new file becomes the current one, which btnCreateDWDAs_Click later copies.
            GblVal.CurrentDWGPath = createNewDWG.FullName;

            // IsCreateDrawing is raised only for the duration of this database write and lowered
            // right after it.
            GblVal.IsCreateDrawing = true;
            DataAccess.updateDrawingData(pdata, createNewDWG.FullName);
            GblVal.IsCreateDrawing = false;

            // Rebinding the grid makes the new row visible.
            UpdateDrawingList();

            // When the flag is false, settings are saved and the main form closes.
            if (!GblVal.CloseNewDrawing)
            {
                ApplySettings(true);
                this.Close();
            }
            if (blnNoButtonSelected)
            {
                TabControl1.SelectedIndex = 2;
            }
            // Logs the elapsed milliseconds since the start of the method.
            GblVal.AppendLog("Drawing created in :" + sw.ElapsedMilliseconds.ToString());

        }
        /// <summary>
        /// Spreadsheet counterpart of btnCreateDWG_Click, reached from it when the chosen type
        /// contains " - xls". It runs the same checks and gathers the same data, but uses an .xlsm
        /// template and target, writes through ExcelDataBL and stores no parent form.
        /// </summary>
        private void btnCreateXLS_Click()
        {
            Stopwatch sw = Stopwatch.StartNew();

            if (GblVal.CurrentProjectPath == null || GblVal.CurrentProjectPath == string.Empty)
            {
                MessageBox.Show("Går ej att skapa ritningar utan aktivt projekt. Spara projekt och försök igen.", GblVal.productcaption);
                return;
            }


            if (chklogga.Checked)
            {
                FileInfo findlogo = new FileInfo(LogoFileName.Text);
                if (!findlogo.Exists)
                {
                    TabControl1.SelectedIndex = 0;
                    MessageBox.Show("Ogiltigt Logga Filnamn\nUppdatera sökväg till vald fil.", GblVal.productcaption);
                    return;
                }

            }




            List<string> messagecreatestandard = new List<string>();






            if (!(BLANKETTYPList.Text != string.Empty && BLANKETTYPList.Text != null &&
                BLANKETTYPList.Text != "Välj...") || BLANKETTYPList.SelectedValue == null)
            {
                messagecreatestandard.Add("BLANKETTYP");
            }

            if (!(ASPEKT.Text != string.Empty && ASPEKT.Text != null && ASPEKT.Text != "Välj...") || ASPEKT.SelectedValue == null)
            {
                if (!radioTidigare.Checked)
                    messagecreatestandard.Add("ASPEKT");
            }

            if (!(OBJEKT.Text != string.Empty && OBJEKT.Text != null && OBJEKT.Text != "Välj...") || OBJEKT.SelectedValue == null)
            {
                if (!radioTidigare.Checked)
                    messagecreatestandard.Add("OBJEKT");
            }

            if (!(Dokumentklassifiseringskod.Text != string.Empty && Dokumentklassifiseringskod.Text != null && Dokumentklassifiseringskod.Text != "Välj...") || Dokumentklassifiseringskod.SelectedValue == null)
            {
                if (!radioTidigare.Checked)
                    messagecreatestandard.Add("Dokumentklassifiseringskod");
            }

            string messagecreatestandardval = string.Join(", ", messagecreatestandard.ToArray());
            if (messagecreatestandard.ToArray().Length != 0)
            {

                int lastIndex = messagecreatestandardval.LastIndexOf(", ");
                if (lastIndex != -1)
                {
                    messagecreatestandardval = messagecreatestandardval.Substring(0, lastIndex) + " &" + messagecreatestandardval.Substring(lastIndex + 1);
                }
                MessageBox.Show("Probelm att skapa fil, ange värdet för " + messagecreatestandardval, GblVal.productcaption);
                return;
            }


            var invalids = System.IO.Path.GetInvalidFileNameChars();
            var createdrawingfilename = lblDokumentbeteckningnew.Text.Replace("&&", "&");

            if (invalids
            .Where(c => createdrawingfilename.ToCharArray().Contains(c))
            .ToArray().Length != 0)
            {
                MessageBox.Show("Dokumentbeteckning (DCC): Innehåller ogiltiga tecken.\r\nFöljande tecken är ogiltiga  \\ / : * ? \" < > |",
                     GblVal.productcaption);
                TabControl1.SelectedIndex = 1;
                this.ActiveControl = lblDokumentbeteckningnew;
                lblDokumentbeteckningnew.Focus();
                lblDokumentbeteckningnew.Select();
                lblDokumentbeteckningnew.SelectionStart = 0; // your start index of text to be selected.
                lblDokumentbeteckningnew.SelectionLength = lblDokumentbeteckningnew.Text.Length; // the full length of test in this instance.


                
                return;
            }

            // The workbook is placed beside the project file under the cleaned designation with
            // the ".xlsm" extension.
            FileInfo createNewDWG = new FileInfo(new FileInfo(GblVal.CurrentProjectPath).Directory.FullName + "\\" + createdrawingfilename + ".xlsm");
            GblVal.CloseNewDrawing = false;

            // Unlike the drawing path, the dialog keeps its own button text, and there is no
            // fallback. A result other than OK or Ignore leaves CloseNewDrawing false, so the end
            // of this method saves settings and closes the main form.
            using (frmskapafiler frm = new frmskapafiler())
            {
                DialogResult drs = frm.ShowDialog();
                if (drs == DialogResult.OK)
                {
                    GblVal.CloseNewDrawing = true;
                }
                else if (drs == DialogResult.Ignore)
                {
                    return;
                }
            }
            FileInfo templateFile;

                // The workbook template is taken from the application folder and named after the
                // chosen type's ValueMember.
                templateFile = new FileInfo(GblVal.AppPath + "\\" + ((BLANKETTYP)BLANKETTYPList.SelectedItem).ValueMember + ".xlsm");


            if (!createNewDWG.Exists)
            {
                templateFile.CopyTo(createNewDWG.FullName, true);
            }
            else
            {
                DialogResult result = MessageBox.Show("Fil finns redan. Vill du skriva över en?", GblVal.productcaption, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        templateFile.CopyTo(createNewDWG.FullName, true);
                    }
                    catch (IOException)
                    {
                        MessageBox.Show("Vänligen stäng filen " + createNewDWG.FullName + " och försök igen.", GblVal.productcaption);
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            // The merge order matches the drawing path: panels first, then selections, then the
            // text options.
            DataMap pdata = DataConverter.CtlsToDataMap(projectdata.Controls);
            pdata.Append(DataConverter.CtlsToDataMap(logodata.Controls));
            pdata.Append(DataConverter.CtlsToDataMap(drawingdata.Controls));

            pdata.SetParam("BLANKETTYPList", BLANKETTYPList.Text);
            pdata.SetParam("BLANKETTYPListSelectedValue", ((BLANKETTYP)BLANKETTYPList.SelectedItem).ValueMember);
            

            pdata.SetParam("ASPEKT", ASPEKT.Text);
            pdata.SetParam("OBJEKT", OBJEKT.Text);

            OBJEKT selectedObjekt = (OBJEKT)OBJEKT.SelectedItem ?? new OBJEKT();
            selectedObjekt.Standard = radioGallande.Checked ? "new" : "old";
            pdata.SetParam("OBJEKTStandard", selectedObjekt.Standard);
            pdata.SetParam("OBJEKTDisplayMember", selectedObjekt.HiddenDisplayMember);
            if (selectedObjekt.ValueMember != null)
            {
                pdata.SetParam("OBJEKTValueMember", selectedObjekt.ValueMember);
            }
            else
            {
                pdata.SetParam("OBJEKTValueMember", string.Empty);
            }

            pdata.SetParam("Dokumentklassifiseringskod", Dokumentklassifiseringskod.Text);
            pdata.SetParam("Lopnummer", Lopnummer.Text);

            pdata.SetParam("txtSida", txtSida.Text);
            pdata.SetParam("txtForts", txtForts.Text);


            pdata.SetParam("lblDokumentbeteckning", lblDokumentbeteckning.Text);

            pdata.SetParam("lblDokumentbeteckningnew", lblDokumentbeteckningnew.Text);
            pdata.SetParam("FilNamn", createNewDWG.FullName);
            pdata.Append(DataConverter.CtlsToDataMap(textoptions.Controls));


            pdata["REVD"] = pdata["RevDate"];


            // The values are written into the workbook. Unlike the drawing path, nothing is read
            // back into pdata before it is stored.
            ExcelDataBL.UpdateExcelData(createNewDWG.FullName, pdata);
            



            GblVal.CurrentDWGPath = createNewDWG.FullName;

            GblVal.IsCreateDrawing = true;

            DataAccess.updateDrawingData(pdata, createNewDWG.FullName);

            GblVal.IsCreateDrawing = false;

            UpdateDrawingList();

            // As in the drawing path, a false flag saves settings and closes the main form.
            if (!GblVal.CloseNewDrawing)
            {
                ApplySettings(true);
                this.Close();
            }
            GblVal.AppendLog("Drawing created in :" + sw.ElapsedMilliseconds.ToString());

        }
        /// <summary>
        /// Adjusts the grid's columns after a rebind. It sizes and hides the internal key,
        /// file-name and parent columns, and gives the known columns Swedish headers. Both parts
        /// swallow any exception, so a missing column never interrupts a refresh.
        /// </summary>
        private void UpdateDrawListHeaders()
        {
            try
            {
                // Auto-sizing the second column is tried on its own, so a failure there does not
                // skip the header work below.
                DrawingList.AutoResizeColumn(1);
            }
            catch (Exception) { }
            try
            {

                // dwg_sfilename is given a width and then hidden, so the width only takes effect
                // if the column is shown again.
                DataGridViewColumn col = DrawingList.Columns["dwg_sfilename"];
                if (col != null)
                    col.Width = 500;

                col = DrawingList.Columns["dwg_lkey"];
                if (col != null)
                    col.Visible = false;

                col = DrawingList.Columns["dwg_sfilename"];
                if (col != null)
                    col.Visible = false;

                int colcount = DrawingList.Columns.Count;
                col = DrawingList.Columns["SearchPath"];
                if (col != null)
                    col.HeaderText = "Sökväg";
                col = DrawingList.Columns["FileName"];
                if (col != null)
                    col.HeaderText = "FilNamn";
                col = DrawingList.Columns["Date"];
                if (col != null)
                    col.HeaderText = "Datum";
                col = DrawingList.Columns["DrawingName"];
                if (col != null)
                    col.HeaderText = "Ritningsnamn";
                col = DrawingList.Columns["CreationDate"];
                if (col != null)
                    col.HeaderText = "Skapad den";
                col = DrawingList.Columns["BLANKETTYPListParent"];
                if (col != null)
                    col.Visible = false;


                // The REV column is found by header text, ignoring case, and RevDate is placed
                // right after it. With REV at display index 4, RevDate moves to 5. Without a REV
                // column, RevDate keeps its place.
                int displayIndexofREV = -1;
                foreach (DataGridViewColumn dgvc in DrawingList.Columns )
                {
                    if (dgvc.HeaderText.ToUpper() == "REV")
                    {
                        displayIndexofREV = dgvc.DisplayIndex;
                        break;
                    }
                }

                col = DrawingList.Columns["RevDate"];
                if (col != null)
                {
                    col.HeaderText = "Revideringsdatum";
                    if (displayIndexofREV != -1)
                    {
                        col.DisplayIndex = displayIndexofREV + 1;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reloads the drawing list from the database into DrawingList and sets up everything that
        /// depends on whether the list has rows.
        /// </summary>
        public void UpdateDrawingList()
        {
            DrawingList.DataSource = DataAccess.GetDrawingList();
            // With rows, filtering, the context menu items and both sync buttons are enabled; the
            // binding has applied the saved per-column settings (DrawingList_DataBindingComplete).
            // An empty list disables them but still attaches the menu and runs the header pass.
            if (DrawingList.RowCount != 0)
            {
                chkFilter.Enabled = true;
                ShowContextMenuItems(true);
                DrawingList.ContextMenuStrip = contextMenuStrip1;
                UpdateDrawListHeaders();

                btnsynkdatafromdrawing.Enabled = true;
                btnSynkdatafromdatabase.Enabled = true;

            }
            else
            {
                try
                {
                    chkFilter.Enabled = false;
                    ShowContextMenuItems(false);
                    btnsynkdatafromdrawing.Enabled = false;
                    btnSynkdatafromdatabase.Enabled = false;
                    DrawingList.ContextMenuStrip = contextMenuStrip1;
                    UpdateDrawListHeaders();
                }
                catch (Exception er)
                {
                    MessageBox.Show("Error DrawingList.ContextMenuStrip = null " + er.Message + " " + er.StackTrace);
                }
            }
            // A new column selector is created over the grid on every refresh, limited to a height
            // of 300 and a width of 150.
            DGVColumnSelector.DataGridViewColumnSelector dgvcsui = new DGVColumnSelector.DataGridViewColumnSelector(DrawingList);
            dgvcsui.MaxHeight = 300;
            dgvcsui.Width = 150;
        }

        /// <summary>
        /// Saves the form's state before closing. The project path and the drawing and text panels
        /// go into IxdeRoTELEDataMap, which is passed to saveTELESettings. The TELE text,
        /// number, scf and link groups are appended to CurrentProperties, and the selected tab is
        /// saved too.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            GblVal.IxdeRoTELEDataMap.SetParam("CurrentProjectPath", GblVal.CurrentProjectPath);
            GblVal.IxdeRoTELEDataMap.Append(DataConverter.CtlsToDataMap(drawingdata.Controls));
            GblVal.IxdeRoTELEDataMap.Append(DataConverter.CtlsToDataMap(textoptions.Controls));
            // Only the first child control of teleText1 is read, so its fields must sit inside
            // that one container.
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(teleText1.Controls[0].Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(groupnummer.Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(groupscf.Controls));
            GblVal.CurrentProperties.Append(DataConverter.CtlsToDataMap(groupkoppla.Controls));
            saveselectedtab();
            IxdeRoTELESettingsBL.saveTELESettings(GblVal.IxdeRoTELEDataMap);
            this.Close();
        }

        /// <summary>
        /// Copies the current file to a path the user picks and registers the copy in the database
        /// with the original's stored data.
        /// </summary>
        private void btnCreateDWDAs_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty CurrentDWGPath leaves nothing to copy, so the user is told and the
                // method returns.
                if (GblVal.CurrentDWGPath == string.Empty)
                {
                    MessageBox.Show("Filen hittas inte!");
                    return;
                }



                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = "Save As " + GblVal.productcaption + " Drawing file";
                saveFileDialog.Filter = "Drawing file (*.dwg)|*.dwg";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo saveDWGasPath = new FileInfo(saveFileDialog.FileName);

                    // The database key is looked up before copying. A result of 0 means the
                    // current file is not in the list, and nothing is copied then.
                    int Blkey = DataAccess.getDrawinglkey(GblVal.CurrentDWGPath);
                    if (Blkey == 0)
                    {
                        return;
                    }

                    // The copy overwrites any file at the chosen path. The copy then becomes the
                    // current file, and the original's stored data is saved again under the new
                    // path.
                    File.Copy(GblVal.CurrentDWGPath, saveDWGasPath.FullName, true);
                    GblVal.CurrentDWGPath = saveDWGasPath.FullName;
                    DataMap pdata = DataAccess.getDrawingData(Blkey);
                    DataAccess.updateDrawingDatasaveas(pdata, GblVal.CurrentDWGPath);


                }
            }
            catch (Exception er)
            {
                // Any failure is shown with its stack trace, and the list below is refreshed in
                // every case, including a cancelled dialog.
                MessageBox.Show(er.Message + " " + er.StackTrace, GblVal.productcaption);
            }
            UpdateDrawingList();
        }

        /// <summary>
        /// Opens an attribute editor for the selected rows, and IS_DWG_FROM_TELEREG decides which
        /// one. Both helpers always return at least the first selected row's key, and those keys go
        /// to RestoreSelectedDrawing. A double-click on a header or with no row selected does
        /// nothing.
        /// </summary>
        private void DrawingList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || DrawingList.SelectedRows.Count == 0) return;
            List<int> lkeys = new List<int>();
            if (!DataAccess.IS_DWG_FROM_TELEREG())
            {
                lkeys = DrawingList_CellDoubleClick();
            }
            else
            {
                lkeys = DrawingList_CellDoubleClick_TeleReg();
            }
            if (lkeys.Count != 0)
            {
                RestoreSelectedDrawing(lkeys);
            }
            
        }
        /// <summary>
        /// Edits the stored attributes of all selected rows at once through the ritningdata form
        /// and returns their keys.
        /// </summary>
        private List<int> DrawingList_CellDoubleClick()
        {
            int lkey = Convert.ToInt32(DrawingList.SelectedRows[0].Cells["dwg_lkey"].Value);
            List<int> lkeys = new List<int>();
            lkeys.Add(lkey);
            string filename = string.Empty;

            // The first row's data also fills the drawingdata panel.
            DataMap dmap = DataAccess.getDrawingData(lkey);
            DataConverter.DataMapToCtls(dmap, drawingdata.Controls);
            // pass refers to the first row's map. dmap is later reassigned to other rows' maps, so
            // pass alone collects the merged view.
            DataMap pass = dmap;
            if (DrawingList.SelectedRows.Count > 1)
            {
                for (int i = 1; i < DrawingList.SelectedRows.Count; i++)
                {
                    lkey = Convert.ToInt32(DrawingList.SelectedRows[i].Cells["dwg_lkey"].Value);
                    lkeys.Add(lkey);
                    dmap = DataAccess.getDrawingData(lkey);

                    // Any key whose value differs from the first row's is set to GblVal.VARIES. If
                    // two rows hold "A" and "B" for a key, the editor shows VARIES for it.
                    foreach (string key in dmap.GetKeys())
                    {
                        if (pass.GetStrParam(key) != dmap.GetStrParam(key))
                        {
                            pass.SetParam(key, GblVal.VARIES);
                        }
                    }
                }
            }
            else
            {
                // The file name is passed only when a single row is selected. With several rows it
                // stays empty.
                try
                {
                    filename = Convert.ToString(DrawingList.SelectedRows[0].Cells["FileName"].Value);
                }
                catch (Exception er)
                {
                    MessageBox.Show("Error in DrawingList_CellDoubleClick, getting drawing filename " + er.Message + " " + er.StackTrace);
                }
            }

            using (ritningdata frm = new ritningdata())
            {
                frm.Formdata = pass;
                frm.DrawingName = filename;

                // After OK, the edited map is written to every selected row. counter walks
                // SelectedRows in step with the loop to read each row's key.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    int counter = 0;
                    foreach (DataGridViewRow row in DrawingList.SelectedRows)
                    {
                        DataMap drawmap = frm.Formdata;
                        lkey = Convert.ToInt32(DrawingList.SelectedRows[counter].Cells["dwg_lkey"].Value);
                        DataAccess.updateDrawingData(drawmap, lkey);
                        counter = counter + 1;
                    }

                }
            }
            return lkeys;
        }
        /// <summary>
        /// Works like DrawingList_CellDoubleClick, but edits through frmEditAttribute and its
        /// FormData property.
        /// </summary>
        private List<int> DrawingList_CellDoubleClick_TeleReg()
        {
            int lkey = Convert.ToInt32(DrawingList.SelectedRows[0].Cells["dwg_lkey"].Value);
            List<int> lkeys = new List<int>();
            lkeys.Add(lkey);
            string filename = string.Empty;

            DataMap dmap = DataAccess.getDrawingData(lkey);
            DataConverter.DataMapToCtls(dmap, drawingdata.Controls);
            DataMap pass = dmap;
            if (DrawingList.SelectedRows.Count > 1)
            {
                for (int i = 1; i < DrawingList.SelectedRows.Count; i++)
                {
                    lkey = Convert.ToInt32(DrawingList.SelectedRows[i].Cells["dwg_lkey"].Value);
                    lkeys.Add(lkey);
                    dmap = DataAccess.getDrawingData(lkey);

                    foreach (string key in dmap.GetKeys())
                    {
                        if (pass.GetStrParam(key) != dmap.GetStrParam(key))
                        {
                            pass.SetParam(key, GblVal.VARIES);
                        }
                    }
                }
            }
            else
            {
                try
                {
                    filename = Convert.ToString(DrawingList.SelectedRows[0].Cells["FileName"].Value);
                }
                catch (Exception er)
                {
                    MessageBox.Show("Error in DrawingList_CellDoubleClick_TeleReg, getting drawing filename " + er.Message + " " + er.StackTrace);
                }
            }

            using (frmEditAttribute frm = new frmEditAttribute())
            {
                frm.FormData = pass;
                frm.DrawingName = filename;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    int counter = 0;
                    foreach (DataGridViewRow row in DrawingList.SelectedRows)
                    {
                        DataMap drawmap = frm.FormData;
                        lkey = Convert.ToInt32(DrawingList.SelectedRows[counter].Cells["dwg_lkey"].Value);
                        DataAccess.updateDrawingData(drawmap, lkey);
                        counter = counter + 1;
                    }

                }
            }
            return lkeys;
        }

        private void DOKBET2_TextChanged(object sender, EventArgs e)
        {

        }

        private void FOR1_TextChanged(object sender, EventArgs e)
        {

        }




        private void projectdata_Enter(object sender, EventArgs e)
        {

        }

        private void FOR2_TextChanged(object sender, EventArgs e)
        {

        }

        private void FOR3_TextChanged(object sender, EventArgs e)
        {

        }

        private void FOR4_TextChanged(object sender, EventArgs e)
        {

        }

        private void RIT_TextChanged(object sender, EventArgs e)
        {

        }

        private void PROJECTDATUM_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Leaving any tab writes the project, standards, text-option and logo panels back to the
        /// project. This happens only when a project path is set and its file still exists.
        /// </summary>
        private void TabControl1_Deselected(object sender, TabControlEventArgs e)
        {
            if (GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != string.Empty)
            {
                if (!File.Exists(GblVal.CurrentProjectPath)) return;
                DataAccess.updateProjectProperties(projectdata, standards, textoptions, logodata);
            }
        }

        private void TabPage1_Click(object sender, EventArgs e)
        {

        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }



        /// <summary>
        /// Opens every selected file once both validations pass and the current project has been
        /// saved.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FILEDIA is read before anything else, and the same value is written back once all
            // files have been opened.
            object FILEDIAorg = DLLWraper.GetSystemVariable("FILEDIA");
            if (!ValidateDrawingExists()) return;
            if (!ValidateAllDrawingsClosed()) return;


            savecurrentproject();
            foreach (DataGridViewRow row in DrawingList.SelectedRows)
            {
                // The choice is made by extension only. Names ending in ".dwg", ignoring case,
                // open as drawings, and all others open as workbooks.
                if (Convert.ToString(row.Cells["dwg_sfilename"].Value).ToLower().EndsWith(".dwg"))
                {
                    DLLWraper.openDrawing(Convert.ToString(row.Cells["dwg_sfilename"].Value));
                }
                else
                {
                    ExcelDataBL.openExcelDocument(Convert.ToString(row.Cells["dwg_sfilename"].Value));
                }


            }

            // Settings are applied only when the list has rows.
            if (DrawingList.Rows.Count != 0)
            {
                ApplySettings(true);
            }
            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAorg);

        }

        /// <summary>
        /// Checks each selected row's file before an action and returns false at the first file
        /// that cannot be used.
        /// </summary>
        private bool ValidateDrawingExists()
        {
                    foreach (DataGridViewRow row in DrawingList.SelectedRows)
                    {
                        FileInfo fi = new FileInfo(Convert.ToString(row.Cells["dwg_sfilename"].Value));
                        // A missing file is reported. On Yes, its row is removed by the values in
                        // the first two cells and the list is rebound. Either way false is
                        // returned at once, so the loop never continues over rebound rows.
                        if (!fi.Exists)
                        {
                            DialogResult result = MessageBox.Show("Fil " + fi.Name + " finns hittas inte i " + fi.Directory.FullName + ". Skall filen raderas från listan.?", GblVal.productcaption, MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                DataAccess.deleteDrawing(Convert.ToInt32(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value));
                                UpdateDrawingList();
                            }

                            return false;
                        }
                        // The format check runs only for files that are not locked. With acadexe
                        // set to "2012", a .dwg file for which DwgIs2013 is true is refused.
                        if (!IsFileLocked(fi))
                        {
                            if (fi.FullName.ToLower().EndsWith(".dwg"))
                            {
                                if (GblVal.acadexe == "2012")
                                {
                                    if (DwgIs2013(fi.FullName))
                                    {
                                        MessageBox.Show("Ritningen kan inte hanteras eftersom den är skapat i ett nyare filformat.");//dwg2013
                                        return false;
                                    }
                                }
                            }


                        }
                    }

            

            // Reached only when every selected file exists and passes the format check.
            return true;
        }

        /// <summary>
        /// Deletes the selected rows through DataAccess.deleteDrawing, after both validations and a
        /// confirmation. The confirmation is asked only when rows are selected.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ValidateDrawingExists()) return;
            if (!ValidateAllDrawingsClosed()) return;
            if (DrawingList.SelectedRows.Count != 0)
            {
                DialogResult result = MessageBox.Show("Vill du radera vald fil(er). Bekräfta?", GblVal.productcaption, MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    return;
                }
            }


            // Each row is removed by the values in its first two cells. The grid is rebound only
            // after the loop, so SelectedRows stays intact while deleting.
            foreach (DataGridViewRow row in DrawingList.SelectedRows)
            {
                DataAccess.deleteDrawing(Convert.ToInt32(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value));
            }
            UpdateDrawingList();
        }
    }
}
