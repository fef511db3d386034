/*
 * Builds a test-protocol drawing from a parts list held in a project drawing or spreadsheet, and
 * handles several main-form events. Both builders follow the same order. They copy a blank
 * template next to the source under a derived name, and gather the form's field values into one
 * DataMap. They then read the source's parts table, rewrite the DOKBET1 document number, and fill
 * the new file. Finally they hand the map to a modal progress form. The event handlers toggle the
 * form's radio mode with Ctrl+1, delete list rows, prompt for scale factors, and copy LayCol
 * values into LayColD keys. Shared state lives in GblVal: project path, current drawing path and
 * several flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iutility;

namespace ValbeVik
{
    public partial class frmMain : Form
    {
        #region Methods

        /// <summary>
        /// Builds the protocol from a drawing source. Every step runs inside one try, so any
        /// exception, including a failed template copy, ends in the message box at the bottom
        /// rather than leaving the form.
        /// </summary>
        private void CreateDrawingFromSticklista( string selecteddrawingfilename,DataMap olddwgdata)
        {
            try
            {
                // The template name depends on the radio mode: BLANKETT25 normally, BLANKETT25GS
                // when radioTidigare is checked.
                string blanketttype = "BLANKETT25";
                
                if (radioTidigare.Checked)
                {
                    blanketttype = "BLANKETT25GS";
                }

                // The source drawing is looked up in the folder that holds the current project
                // file, not in the working directory.
                FileInfo oldfile = new FileInfo(new FileInfo(GblVal.CurrentProjectPath).Directory.FullName + @"\" + selecteddrawingfilename);
                FileInfo fiNewDrawing = null;

                if (radioGallande.Checked)
                {
                    // In radioGallande mode each listed &E code in the file name becomes &EQA, so
                    // "ABC&EPB01.dwg" maps to "ABC&EQA01.dwg". Names without any of the codes would
                    // keep their name, so they are named by the txtPROVP rule below instead.
                    fiNewDrawing = new FileInfo(new FileInfo(GblVal.CurrentProjectPath).Directory.FullName + @"\" + selecteddrawingfilename.Replace(@"&EPB", @"&EQA").Replace(@"&EAA", @"&EQA").Replace(@"&EAB", @"&EQA").Replace(@"&EBS", @"&EQA").Replace(@"&EDA", @"&EQA").Replace(@"&EDC", @"&EQA").Replace(@"&EFA", @"&EQA").Replace(@"&EFB", @"&EQA").Replace(@"&EFE", @"&EQA").Replace(@"&ELU", @"&EQA").Replace(@"&EFF", @"&EQA").Replace(@"&EFS", @"&EQA").Replace(@"&EFT", @"&EQA").Replace(@"&ELD", @"&EQA").Replace(@"&ELH", @"&EQA").Replace(@"&EMA", @"&EQA").Replace(@"&EMB", @"&EQA"));
                }
                if (!radioGallande.Checked || fiNewDrawing.FullName == oldfile.FullName)
                {
                    // Otherwise, or when no code was replaced, the text in txtPROVP is put in front
                    // of ".dwg" in place of the source's extension. With "X" typed, "12-345.dwg"
                    // and "12-345.DWG" both become "12-345X.dwg".
                    fiNewDrawing = new FileInfo(new FileInfo(GblVal.CurrentProjectPath).Directory.FullName + @"\" + Path.GetFileNameWithoutExtension(selecteddrawingfilename) + txtPROVP.Text + ".dwg");
                }


                // The blank template comes from the application folder.
                FileInfo fiNewDrawingTEMP = new FileInfo(iutility.GblVal.AppPath + @"\" + blanketttype + ".dwg");

                // A new target gets the template copied straight away. An existing target is only
                // overwritten after the user answers Yes; No ends the method before any data is
                // gathered.
                if (!fiNewDrawing.Exists)
                {
                    fiNewDrawingTEMP.CopyTo(fiNewDrawing.FullName,true);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Fil finns redan. Vill du skriva över en?", GblVal.productcaption, MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            fiNewDrawingTEMP.CopyTo(fiNewDrawing.FullName, true);
                        }
                        catch (IOException)
                        {
                            // CopyTo throws IOException when the target cannot be written, for
                            // instance while it is open elsewhere. The user is asked to close it,
                            // and the method stops.
                            MessageBox.Show("Vänligen stäng filen " + fiNewDrawing.FullName + " och försök igen.", GblVal.productcaption);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // The map is built from the project, logo, drawing and text-option panels, then
                // from the caller's olddwgdata, in that order.
                DataMap dwgdata = DataConverter.CtlsToDataMap(projectdata.Controls);
                dwgdata.Append(DataConverter.CtlsToDataMap(logodata.Controls));
                dwgdata.Append(DataConverter.CtlsToDataMap(drawingdata.Controls));

                dwgdata.Append(DataConverter.CtlsToDataMap(textoptions.Controls));



                dwgdata.Append(olddwgdata);


                // The flag is set before the first UpdateDrawing call and is never reset in this
                // method.
                iutility.GblVal.CloseNewDrawing = true;

                dwgdata.SetParam("STYCKLISTA", "true");
                // REVD is blanked before the source is read, so any REVD value present afterwards
                // comes from the read or the write below.
                dwgdata["REVD"] = "";
                // Opens the source in ReadDatabase mode to collect its data; the returned map is
                // merged back, and its SYSTEM.DATA.DATATABLE entry is copied over explicitly.
                DataMap uddata = DLLWraper.UpdateDrawing(oldfile.FullName, dwgdata, iutility.CADBL.OpenMode.ReadDatabase);

                dwgdata.Append(uddata);
                dwgdata.SetParam("SYSTEM.DATA.DATATABLE", uddata.GetParam("SYSTEM.DATA.DATATABLE"));

                // Marks the output as a PROVNINGSPROTOKOLL form and records the new file's full
                // path under FilNamn.
                dwgdata.SetParam("BLANKETTYP", "PROVNINGSPROTOKOLL");
                dwgdata.SetParam("BLANKETTYPList", "PROVNINGSPROTOKOLL");
                dwgdata.SetParam("FilNamn", fiNewDrawing.FullName);

                if (radioGallande.Checked)
                {
                    // DOKBET1 gets the same &E to &EQA mapping as the file name, so number and
                    // name stay in step.
                    dwgdata.SetParam("DOKBET1", dwgdata.GetStrParam("DOKBET1").Replace(@"&EPB", @"&EQA").Replace(@"&EAA", @"&EQA").Replace(@"&EAB", @"&EQA").Replace(@"&EBS", @"&EQA").Replace(@"&EDA", @"&EQA").Replace(@"&EDC", @"&EQA").Replace(@"&EFA", @"&EQA").Replace(@"&EFB", @"&EQA").Replace(@"&EFE", @"&EQA").Replace(@"&ELU", @"&EQA").Replace(@"&EFF", @"&EQA").Replace(@"&EFS", @"&EQA").Replace(@"&EFT", @"&EQA").Replace(@"&ELD", @"&EQA").Replace(@"&ELH", @"&EQA").Replace(@"&EMA", @"&EQA").Replace(@"&EMB", @"&EQA"));
                }
                else
                {
                    // Source files named E64-… carry numbers with dash-separated groups. Each
                    // listed two-digit group gets a P, for example "701-00-K-15363" becomes
                    // "701-00P-K-15363". The replaces run in sequence over the whole string, so
                    // every matching group in the number is changed.
                    if (selecteddrawingfilename.ToUpper().StartsWith("E64-"))
                    {
                        //701-00P-K-15363
                        dwgdata.SetParam("DOKBET1", dwgdata.GetStrParam("DOKBET1").Replace("-00-", "-00P-").Replace("-01-", "-01P-").Replace("-02-", "-02P-").Replace("-03-", "-03P-").Replace("-08-", "-08P-").Replace("-10-", "-10P-").Replace("-11-", "-11P-").Replace("-12-", "-12P-").Replace("-18-", "-18P-").Replace("-19-", "-19P-").Replace("-20-", "-20P-").Replace("-21-", "-21P-").Replace("-22-", "-22P-").Replace("-23-", "-23P-").Replace("-30-", "-30P-").Replace("-31-", "-31P-").Replace("-35-", "-35P-").Replace("-34-", "-34P-").Replace("-38-", "-38P-").Replace("-40-", "-40P-").Replace("-41-", "-41P-").Replace("-43-", "-43P-").Replace("-45-", "-45P-").Replace("-44-", "-44P-").Replace("-46-", "-46P-").Replace("-47-", "-47P-").Replace("-50-", "-50P-").Replace("-51-", "-51P-").Replace("-52-", "-52P-").Replace("-53-", "-53P-").Replace("-60-", "-60P-").Replace("-61-", "-61P-").Replace("-62-", "-62P-").Replace("-28-", "-28P-").Replace("-64-", "-64P-").Replace("-66-", "-66P-").Replace("-67-", "-67P-").Replace("-70-", "-70P-").Replace("-90-", "-90P-"));
                    }
                    else
                    {
                        //P15363
                        string dokbet1 = dwgdata.GetStrParam("DOKBET1");


                        // The two-digit prefixes that decide where the P goes for other file
                        // names.
                        string[] filter = {"00","01","02","03","08","10","11","12","18","19","20","21","22","23","30","31","35","34" ,
                                          "38","40","41","43","45","44","46","47","50","51","52","53","60","61","62","28","64","66","67","70","90"};

                        bool iscontain = false;
                        foreach (var item in filter)
                        {
                            // The test is on the file name's first two characters, not on DOKBET1
                            // itself.
                            if (selecteddrawingfilename.StartsWith(item))
                            {
                                iscontain = true;
                                break;
                            }
                        }
                        if (iscontain)
                        {
                            // When the file name starts with a listed prefix, the P goes after the
                            // first two characters. For a name starting "20" and DOKBET1
                            // "2012345", the result is "20P12345". A DOKBET1 shorter than two
                            // characters makes Substring throw, which ends in the outer catch.
                            dokbet1 = dokbet1.Substring(0,2) + "P" + dokbet1.Substring(2);
                        }
                        else
                        {
                            // Any other file name gets P appended, so "12345" becomes "12345P".
                            dokbet1 = dokbet1 + "P";
                        }

                        dwgdata.SetParam("DOKBET1", dokbet1);
                    }
                }

                // The second pass opens the new file read-write and writes the assembled map into
                // it. Its returned values are merged back before REVD is copied into RevDate.
                uddata = DLLWraper.UpdateDrawing(fiNewDrawing.FullName, dwgdata, iutility.CADBL.OpenMode.ReadWrite);

                dwgdata.Append(uddata);
                dwgdata["RevDate"] = dwgdata["REVD"];


                GblVal.CurrentDWGPath = fiNewDrawing.FullName;
                GblVal.IsCreateDrawing = true;
                // GblVal.IsCreateDrawing stays true only while the modal progress form runs.
                // ThreadIndex is reset to 0 before the form gets the map and target file.
                using (frmStycklistaProgress frmStycklistaProgress = new frmStycklistaProgress())
                {
                    GblVal.ThreadIndex = 0;
                    frmStycklistaProgress.dwgdata = dwgdata;
                    frmStycklistaProgress.newdwgfileinfo = fiNewDrawing;
                    frmStycklistaProgress.ShowDialog();
                }
                GblVal.IsCreateDrawing = false;
            }
            catch (Exception ex)
            {

                // Shows the exception text with its stack trace and returns normally.
                MessageBox.Show("Ln 7129 " + ex.Message + " " + ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Spreadsheet variant of the builder with the same naming, template, overwrite and DOKBET1
        /// rules. The parts table is read with ExcelDataBL.ReadExcelData instead of a ReadDatabase
        /// pass, and the protocol is filled with ExcelDataBL.UpdateExcelDataProvnings. No returned
        /// map is merged after that write.
        /// </summary>
        private void CreateDrawingFromSticklistaxls(string selecteddrawingfilename, DataMap olddwgdata)
        {
            try
            {
                string blanketttype = "BLANKETT25";
                
                if (radioTidigare.Checked)
                {
                    blanketttype = "BLANKETT25GS";
                }

                FileInfo oldfile = new FileInfo(new FileInfo(GblVal.CurrentProjectPath).Directory.FullName + @"\" + selecteddrawingfilename);
                FileInfo fiNewDrawing = null;

                if (radioGallande.Checked)
                {
                    fiNewDrawing = new FileInfo(new FileInfo(GblVal.CurrentProjectPath).Directory.FullName + @"\" + selecteddrawingfilename.Replace(@"&EPB", @"&EQA").Replace(@"&EAA", @"&EQA").Replace(@"&EAB", @"&EQA").Replace(@"&EBS", @"&EQA").Replace(@"&EDA", @"&EQA").Replace(@"&EDC", @"&EQA").Replace(@"&EFA", @"&EQA").Replace(@"&EFB", @"&EQA").Replace(@"&EFE", @"&EQA").Replace(@"&ELU", @"&EQA").Replace(@"&EFF", @"&EQA").Replace(@"&EFS", @"&EQA").Replace(@"&EFT", @"&EQA").Replace(@"&ELD", @"&EQA").Replace(@"&ELH", @"&EQA").Replace(@"&EMA", @"&EQA").Replace(@"&EMB", @"&EQA"));
                }
                if (!radioGallande.Checked || fiNewDrawing.FullName == oldfile.FullName)
                {
                    // As in the drawing variant, the new drawing is named by txtPROVP and ".dwg" in
                    // place of the extension, so "12-345.xlsm" gives "12-345-ProvP.dwg".
                    fiNewDrawing = new FileInfo(new FileInfo(GblVal.CurrentProjectPath).Directory.FullName + @"\" + Path.GetFileNameWithoutExtension(selecteddrawingfilename) + txtPROVP.Text + ".dwg");
                }


                FileInfo fiNewDrawingTEMP = new FileInfo(iutility.GblVal.AppPath + @"\" + blanketttype + ".dwg");

                if (!fiNewDrawing.Exists)
                {
                    fiNewDrawingTEMP.CopyTo(fiNewDrawing.FullName, true);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Fil finns redan. Vill du skriva över en?", GblVal.productcaption, MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            fiNewDrawingTEMP.CopyTo(fiNewDrawing.FullName, true);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Vänligen stäng filen " + fiNewDrawing.FullName + " och försök igen.", GblVal.productcaption);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // Same panel order as the drawing variant, ending with the caller's olddwgdata.
                DataMap dwgdata = DataConverter.CtlsToDataMap(projectdata.Controls);
                dwgdata.Append(DataConverter.CtlsToDataMap(logodata.Controls));
                dwgdata.Append(DataConverter.CtlsToDataMap(drawingdata.Controls));
                dwgdata.Append(DataConverter.CtlsToDataMap(textoptions.Controls));
                dwgdata.Append(olddwgdata);

                iutility.GblVal.CloseNewDrawing = true;

                dwgdata.SetParam("STYCKLISTA", "true");
                // Blanked before reading, so RevDate below receives whatever REVD holds after the
                // spreadsheet read.
                dwgdata["REVD"] = "";
                // The spreadsheet read gets the assembled map as its second argument. Its result
                // supplies the data table just as the drawing read does.
                DataMap uddata = ExcelDataBL.ReadExcelData(oldfile.FullName, dwgdata);

                dwgdata.Append(uddata);
                dwgdata.SetParam("SYSTEM.DATA.DATATABLE", uddata.GetParam("SYSTEM.DATA.DATATABLE"));

                dwgdata.SetParam("BLANKETTYP", "PROVNINGSPROTOKOLL");
                dwgdata.SetParam("BLANKETTYPList", "PROVNINGSPROTOKOLL");
                dwgdata.SetParam("FilNamn", fiNewDrawing.FullName);

                if (radioGallande.Checked)
                {
                    dwgdata.SetParam("DOKBET1", dwgdata.GetStrParam("DOKBET1").Replace(@"&EPB", @"&EQA").Replace(@"&EAA", @"&EQA").Replace(@"&EAB", @"&EQA").Replace(@"&EBS", @"&EQA").Replace(@"&EDA", @"&EQA").Replace(@"&EDC", @"&EQA").Replace(@"&EFA", @"&EQA").Replace(@"&EFB", @"&EQA").Replace(@"&EFE", @"&EQA").Replace(@"&ELU", @"&EQA").Replace(@"&EFF", @"&EQA").Replace(@"&EFS", @"&EQA").Replace(@"&EFT", @"&EQA").Replace(@"&ELD", @"&EQA").Replace(@"&ELH", @"&EQA").Replace(@"&EMA", @"&EQA").Replace(@"&EMB", @"&EQA"));
                }
                else
                {
                    // Same E64- rule as the drawing variant: listed "-NN-" groups become "-NNP-".
                    if (selecteddrawingfilename.ToUpper().StartsWith("E64-"))
                    {
                        //701-00P-K-15363
                        dwgdata.SetParam("DOKBET1", dwgdata.GetStrParam("DOKBET1").Replace("-00-", "-00P-").Replace("-01-", "-01P-").Replace("-02-", "-02P-").Replace("-03-", "-03P-").Replace("-08-", "-08P-").Replace("-10-", "-10P-").Replace("-11-", "-11P-").Replace("-12-", "-12P-").Replace("-18-", "-18P-").Replace("-19-", "-19P-").Replace("-20-", "-20P-").Replace("-21-", "-21P-").Replace("-22-", "-22P-").Replace("-23-", "-23P-").Replace("-30-", "-30P-").Replace("-31-", "-31P-").Replace("-35-", "-35P-").Replace("-34-", "-34P-").Replace("-38-", "-38P-").Replace("-40-", "-40P-").Replace("-41-", "-41P-").Replace("-43-", "-43P-").Replace("-45-", "-45P-").Replace("-44-", "-44P-").Replace("-46-", "-46P-").Replace("-47-", "-47P-").Replace("-50-", "-50P-").Replace("-51-", "-51P-").Replace("-52-", "-52P-").Replace("-53-", "-53P-").Replace("-60-", "-60P-").Replace("-61-", "-61P-").Replace("-62-", "-62P-").Replace("-28-", "-28P-").Replace("-64-", "-64P-").Replace("-66-", "-66P-").Replace("-67-", "-67P-").Replace("-70-", "-70P-").Replace("-90-", "-90P-"));
                    }
                    else
                    {
                        //P15363
                        string dokbet1 = dwgdata.GetStrParam("DOKBET1");


                        string[] filter = {"00","01","02","03","08","10","11","12","18","19","20","21","22","23","30","31","35","34" ,
                                          "38","40","41","43","45","44","46","47","50","51","52","53","60","61","62","28","64","66","67","70","90"};

                        bool iscontain = false;
                        foreach (var item in filter)
                        {
                            // As in the drawing variant, the prefix test uses the source file
                            // name.
                            if (selecteddrawingfilename.StartsWith(item))
                            {
                                iscontain = true;
                                break;
                            }
                        }
                        if (iscontain)
                        {
                            // For example, DOKBET1 "1012345" with a file name starting "10"
                            // becomes "10P12345".
                            dokbet1 = dokbet1.Substring(0, 2) + "P" + dokbet1.Substring(2);
                        }
                        else
                        {
                            dokbet1 = dokbet1 + "P";
                        }

                        dwgdata.SetParam("DOKBET1", dokbet1);
                    }
                }

                // Writes the assembled values into the copied template at the new path. The
                // drawing variant uses a read-write UpdateDrawing here instead.
                ExcelDataBL.UpdateExcelDataProvnings(fiNewDrawing.FullName, dwgdata);

                dwgdata["RevDate"] = dwgdata["REVD"];




                // The progress form receives the map and target exactly as in the drawing variant,
                // with IsCreateDrawing true only for its duration.
                GblVal.CurrentDWGPath = fiNewDrawing.FullName;
                GblVal.IsCreateDrawing = true;
                using (frmStycklistaProgress frmStycklistaProgress = new frmStycklistaProgress())
                {
                    GblVal.ThreadIndex = 0;
                    frmStycklistaProgress.dwgdata = dwgdata;
                    frmStycklistaProgress.newdwgfileinfo = fiNewDrawing;
                    frmStycklistaProgress.ShowDialog();
                }
                GblVal.IsCreateDrawing = false;
            }
            catch (Exception ex)
            {

                MessageBox.Show("Ln 7129 " + ex.Message + " " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Reads the file as text and tests whether its first line starts with the fixed
        /// six-character tag AC1024. An empty file gives a null line and a first line under six
        /// characters makes Substring throw. In both cases the exception leaves the method with the
        /// reader still open.
        /// </summary>
        public bool DwgIs2010( string filename )
        {
            bool val = false;
            // Open the file for reading.
            System.IO.StreamReader SR = System.IO.File.OpenText(filename);

            string InputLine;
            InputLine = SR.ReadLine();
            if (InputLine.Substring( 0,6 ) == "AC1024")
            {
                val = true;
            }
            else
            {
                val = false;
            }
            SR.Close();
            SR = null;
            return val;

        }

        /// <summary>
        /// Same first-line test as DwgIs2010, with the tag AC1027.
        /// </summary>
        public bool DwgIs2013(string filename)
        {
            bool val = false;
            // Open the file for reading.
            System.IO.StreamReader SR = System.IO.File.OpenText(filename);

            string InputLine;
            InputLine = SR.ReadLine();
            if (InputLine.Substring(0, 6) == "AC1027")
            {
                val = true;
            }
            else
            {
                val = false;
            }
            SR.Close();
            SR = null;
            return val;

        }
        #endregion

        #region UIEvents

        private void btnHelp_Click(object sender, EventArgs e)
        {
            VVSUIClass.ShowPDFfile();
        }

        /// <summary>
        /// Saves the open project as the file that the name and folder fields now name: after the
        /// checks of btnSave_Click, btnSaveAs_Click(FileInfo) copies the project there and the
        /// copy becomes the open project.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            btnSave_Click(sender, e);
        }

        /// <summary>
        /// Records the modifier state on each key press, for frmMain_KeyUp to read.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            ControlKey = e.Control;
            ShiftKey = e.Shift;
        }

        /// <summary>
        /// Ctrl+1, from the main row or the number pad, works only on the first tab. It clears the
        /// list selection, flips between the radioGallande and radioTidigare modes, and saves the
        /// project when a name and project path exist.
        /// </summary>
        private void frmMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (TabControl1.SelectedIndex == 0)
            {
                if ((Keys.NumPad1 == e.KeyCode || Keys.D1 == e.KeyCode) && ControlKey == true)
                {


                    DrawingList.ClearSelection();

                    if (radioGallande.Checked == true)
                    {
                        radioTidigare.Checked = true;
                        // The handler is called directly with null arguments, so it must not
                        // depend on sender or e.
                        radioTidigare_CheckedChanged(null, null);
                    }
                    else if (radioTidigare.Checked == true)
                    {
                        radioGallande.Checked = true;
                        radioGallande_CheckedChanged(null, null);
                    }

                    if (PROJECT_NAME.Text != String.Empty)
                    {
                        if (GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != string.Empty)
                        {
                            savecurrentproject();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Confirmation is asked only when rows are selected. Each selected row is then deleted
        /// using cell 0 as an integer id and cell 1 as the name, and the list is reloaded once at
        /// the end.
        /// </summary>
        private void removeFromListToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (DrawingList.SelectedRows.Count != 0)
            {
                DialogResult result = MessageBox.Show("Vill du radera vald fil(er). Bekräfta?", GblVal.productcaption, MessageBoxButtons.YesNo);
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            foreach (DataGridViewRow drow in DrawingList.SelectedRows)
            {
                DataAccess.deleteDrawingFromList(Convert.ToInt32(drow.Cells[0].Value), Convert.ToString(drow.Cells[1].Value));
            }

            UpdateDrawingList();
        }

        /// <summary>
        /// Toggles the menu check and stores it under chkkontrolleradb as lower-case "true" or
        /// "false" in the settings database.
        /// </summary>
        private void kontrolleradbMenuItem_Click(object sender, EventArgs e)
        {
            kontrolleradbMenuItem.Checked = !kontrolleradbMenuItem.Checked;
            IxdeRoTELESettingsBL.connectToDatabase(GblVal.ixderotelesettingsfilename);
            IxdeRoTELESettingsBL.saveChkMenuitemSettings("chkkontrolleradb", kontrolleradbMenuItem.Checked.ToString().ToLower());
        }

        /// <summary>
        /// Rows whose FileName contains ".xls" are shown light green; this also matches ".xlsx". A
        /// null FileName makes ToString throw.
        /// </summary>
        private void DrawingList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (DrawingList.Rows[e.RowIndex].Cells["FileName"].Value.ToString().Contains(".xls"))
            {
                e.CellStyle.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// Owner-draws the form-type list. Index -1, meaning no item, is skipped.
        /// </summary>
        private void BLANKETTYPList_DrawItem(object sender, DrawItemEventArgs e)
        {


            if (e.Index == -1) return;
            e.DrawBackground();

            BLANKETTYP bt = (BLANKETTYP)BLANKETTYPList.Items[e.Index];


            // A green rule is drawn along the top edge of the "skapa / lägg till egen blankett"
            // item, compared in lower case.
            if (bt.DisplayMember.ToLower() == "skapa / lägg till egen blankett")
            {
                e.Graphics.DrawLine(Pens.Green, new Point(e.Bounds.Left, e.Bounds.Top - 1), new Point(e.Bounds.Right, e.Bounds.Top - 1));
            }

            TextRenderer.DrawText(e.Graphics, bt.DisplayMember, BLANKETTYPList.Font, e.Bounds, BLANKETTYPList.ForeColor, TextFormatFlags.Default);

            // A green rule is drawn along the bottom edge of the "blankett a3l" item.
            if (bt.DisplayMember.ToLower() == "blankett a3l")
            {
                e.Graphics.DrawLine(Pens.Green, new Point(e.Bounds.Left, e.Bounds.Bottom - 1), new Point(e.Bounds.Right, e.Bounds.Bottom - 1));
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// The picked date goes into the filter box as yyyy-MM-dd, for example 2000-01-31.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            filtervalue.Text = dateTimePicker1.Value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Enter in the filter box runs the search handler with null arguments.
        /// </summary>
        private void filtervalue_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) btnSearch_Click(null, null);
        }
        #endregion

        /// <summary>
        /// Picking "?" opens a dialog for a custom linetype scale; any other item is copied
        /// straight into TLTSCALEFACTOR. When GblVal.Manual is set, the handler returns at once and
        /// changes nothing.
        /// </summary>
        private void TLTSCALEFACTOROLD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GblVal.Manual) return;

            if (TLTSCALEFACTOROLD.Text == "?")
            {

                string val = String.Empty;
                // Trailing zeros are trimmed only when there is a decimal point: "1.500" becomes
                // "1.5" and "2.000" becomes "2". Without the check, "10" would lose its zero and
                // become "1".
                if (TLTSCALEFACTOR.Text.Contains("."))
                    val = TLTSCALEFACTOR.Text.Trim().TrimEnd('0').TrimEnd('.');
                else
                    val = TLTSCALEFACTOR.Text.Trim();


                using (frmNewDialog frmNewDialog = new frmNewDialog(val))
                {
                    frmNewDialog.TopMost = true;
                    frmNewDialog.lblLTSCALE.Text = "Linjetypskalan";
                    if (frmNewDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {

                        // Only values that pass IsValidNumber under the VLTSCALEFACTOR key are
                        // stored; a cancelled or rejected entry leaves both controls unchanged.
                        if (IsValidNumber("VLTSCALEFACTOR", frmNewDialog.txtLTSCALE.Text))
                        {
                            TLTSCALEFACTOR.Text = frmNewDialog.txtLTSCALE.Text;
                            // A value outside the list keeps "?" selected and shows it beside the
                            // box as "= value". A listed value is selected directly and the label
                            // is hidden.
                            if (!TLTSCALEFACTOROLD.Items.Contains(frmNewDialog.txtLTSCALE.Text))
                            {
                                TLTSCALEFACTOROLD.Text = "?";
                                lblLTSQuestion.Text = "= " + frmNewDialog.txtLTSCALE.Text;
                                lblLTSQuestion.Visible = true;
                            }
                            else
                            {
                                TLTSCALEFACTOROLD.Text = frmNewDialog.txtLTSCALE.Text;
                                lblLTSQuestion.Visible = false;
                            }
                        }
                    }
                }
            }
            else
            {
                TLTSCALEFACTOR.Text = TLTSCALEFACTOROLD.Text;
                lblLTSQuestion.Visible = false;
            }
        }

        /// <summary>
        /// Same flow as the linetype scale handler, for the overriding scale factor, validated
        /// under VSCALEFACTOR and shown in lblSFQuestion.
        /// </summary>
        private void TSCALEFACTOROLD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GblVal.Manual) return;
            if (TSCALEFACTOROLD.Text == "?")
            {

                string val = String.Empty;
                // Same trimming rule: "0.250" gives "0.25", while "100" stays "100".
                if (TSCALEFACTOR.Text.Contains("."))
                    val = TSCALEFACTOR.Text.Trim().TrimEnd('0').TrimEnd('.');
                else
                    val = TSCALEFACTOR.Text.Trim();

                using (frmNewDialog frmNewDialog = new frmNewDialog(val))
                {
                    frmNewDialog.TopMost = true;
                    frmNewDialog.lblLTSCALE.Text = "Överordnad skalfaktor";
                    if (frmNewDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {

                        if (IsValidNumber("VSCALEFACTOR", frmNewDialog.txtLTSCALE.Text))
                        {
                            TSCALEFACTOR.Text = frmNewDialog.txtLTSCALE.Text;

                            if (!TSCALEFACTOROLD.Items.Contains(frmNewDialog.txtLTSCALE.Text))
                            {
                                TSCALEFACTOROLD.Text = "?";
                                lblSFQuestion.Text = "= " + frmNewDialog.txtLTSCALE.Text;
                                lblSFQuestion.Visible = true;
                            }
                            else
                            {
                                TSCALEFACTOROLD.Text = frmNewDialog.txtLTSCALE.Text;
                                lblSFQuestion.Visible = false;
                            }

                        }

                    }
                }
            }
            else
            {
                TSCALEFACTOR.Text = TSCALEFACTOROLD.Text;
                lblSFQuestion.Visible = false;
            }
        }

        /// <summary>
        /// While checked, every key containing "LayColD" is set to the value of the same key with
        /// "LayColD" replaced by "LayCol", for example LayColD3 takes LayCol3. This runs in each
        /// DataMap entry of getInstance().savedata, skipping entries that are not DataMaps, and in
        /// GblVal.CurrentProperties. Unchecking copies nothing back.
        /// </summary>
        private void TKOPPLA_CheckedChanged(object sender, EventArgs e)
        {
            if (TKOPPLA.Checked)
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (DictionaryEntry item in getInstance().savedata)
                {
                    DataMap dmap = item.Value as DataMap;
                    if (dmap == null) continue;

                    foreach (string key in dmap.Keys)
                    {
                        if (key.Contains("LayColD"))
                        {
                            dmap[key] = dmap[key.Replace("LayColD", "LayCol")];
                        }
                    }
                }

                foreach (string key in GblVal.CurrentProperties.Keys)
                {
                    if (key.Contains("LayColD"))
                    {
                        GblVal.CurrentProperties[key] = GblVal.CurrentProperties[key.Replace("LayColD", "LayCol")];
                    }

                }
                this.Cursor = Cursors.Arrow;
            }
        }

        private void groupkoppla_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the copy above, then mirrors the check state into GblVal.TKOPPLAChecked.
        /// </summary>
        private void TKOPPLA_CheckedChanged_1(object sender, EventArgs e)
        {
            TKOPPLA_CheckedChanged(sender, e);
            if (TKOPPLA.Checked)
            {
                GblVal.TKOPPLAChecked = true;
            }
            else
            {
                GblVal.TKOPPLAChecked = false;
            }
        }

        private void drawingdata_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
