namespace ValbeVik
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmMain : System.Windows.Forms.Form
    {
        private Dictionary<string, Action<object, EventArgs>> GetEventHandlerList()
        {
            return new Dictionary<string, Action<object, EventArgs>>()
            {
                { "btnMon"   , btnMon_Click},
                { "btnFor" , btnFor_Click},
{ "btnTele" , btnTele_Click},
{ "btnData" , btnData_Click},
{ "btnSakerhet" , btnSakerhet_Click},
{ "btnBrand" , btnBrand_Click}
            };
        }


        # region changesearchpath

        private void changeSearchPathToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            this.changeSearchPath(true);
        }


        private void changeSearchPath(bool fromRightClickMenu)
        {
            int i = 0;
            using (var dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string selpath = dlg.SelectedPath;
                    List<System.IO.FileInfo> missingfiles = new List<System.IO.FileInfo>();
                    List<System.IO.FileInfo> foundfiles = new List<System.IO.FileInfo>();
                    bool finns = false;
                    foreach (DataGridViewRow dr in DrawingList.SelectedRows)
                    {
                        int dwglkey = Convert.ToInt32(DrawingList.SelectedRows[i].Cells["dwg_lkey"].Value);

                        System.IO.FileInfo currfilename = new System.IO.FileInfo(Convert.ToString(dr.Cells["dwg_sfilename"].Value));

                        System.IO.FileInfo newfileinfo = new System.IO.FileInfo(selpath + "\\" + currfilename.Name);
                        if (!newfileinfo.Exists)
                        {

                            missingfiles.Add(newfileinfo);
                            i = i + 1;
                        }
                        else
                        {
                            foundfiles.Add(newfileinfo);
                            DataAccess.UpdateDrawingPath(newfileinfo, dwglkey);
                            finns = true;

                            i = i + 1;
                        }
                    }

                    string s = string.Join(Environment.NewLine, missingfiles.Select(f => f.FullName).ToArray());
                    if (missingfiles.Count != 0 & fromRightClickMenu)
                    {
                        string invalidfilesmsg = "Fel. Fil(er) saknas ";
                        SecureApp.frmInvalidFiles invalidfiles = new SecureApp.frmInvalidFiles(invalidfilesmsg, missingfiles.ToArray());
                        DialogResult result = invalidfiles.ShowDialog();
                    }

                    if (finns)
                    {
                        foreach (System.IO.FileInfo fi in foundfiles)
                        {
                            iutility.DataMap tdrdm = new iutility.DataMap();
                            tdrdm.SetParam("FilNamn", fi.FullName);
                            iutility.GblVal.CloseNewDrawing = true;

                            tdrdm["REVD"] = DataAccess.getDrawingData(DataAccess.getDrawinglkey(fi.FullName))["RevDate"];

                            string dwgfullpath = fi.FullName;
                            if (dwgfullpath.ToLower().EndsWith(".dwg"))
                            {
                                iutility.DataMap newtdrdm = iutility.DLLWraper.UpdateDrawing(dwgfullpath, tdrdm, iutility.CADBL.OpenMode.newSingle);
                            }
                            else
                            {
                                continue;
                            }
                        }

                        using (frmChangePathProgress progress = new frmChangePathProgress())
                        {
                            GblVal.ThreadIndex = 0;
                            progress.ShowDialog();
                        }

                        this.UpdateDrawingList();
                    }
                }
            }
        }

        public void changeSearchPath(System.IO.FileInfo[] filestochange)
        {
            int i = 0;
            using (var dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string selpath = dlg.SelectedPath;
                    List<System.IO.FileInfo> missingfiles = new List<System.IO.FileInfo>();
                    List<System.IO.FileInfo> foundfiles = new List<System.IO.FileInfo>();
                    bool finns = false;
                    foreach (DataGridViewRow dr in DrawingList.SelectedRows)
                    {
                        int dwglkey = Convert.ToInt32(dr.Cells["dwg_lkey"].Value);

                        System.IO.FileInfo dwgf = new System.IO.FileInfo(Convert.ToString(dr.Cells["dwg_sfilename"].Value));

                        System.IO.FileInfo toreplace = filestochange.Where(f => f.FullName.ToLower() == dwgf.FullName.ToLower()).SingleOrDefault();
                        if (toreplace == null) continue;

                        System.IO.FileInfo newfileinfo = new System.IO.FileInfo(selpath + "\\" + dwgf.Name);
                        if (!newfileinfo.Exists)
                        {
                            missingfiles.Add(newfileinfo);
                            i = i + 1;
                        }
                        else
                        {
                            foundfiles.Add(newfileinfo);
                            DataAccess.UpdateDrawingPath(newfileinfo, dwglkey);
                            finns = true;
                            i = i + 1;
                        }
                    }

                    if (finns)
                    {
                        foreach (System.IO.FileInfo fi in foundfiles)
                        {
                            // As in the right-click variant, only drawings are opened and updated.
                            if (!fi.FullName.ToLower().EndsWith(".dwg")) continue;
                            iutility.DataMap tdrdm = new iutility.DataMap();
                            tdrdm.SetParam("FilNamn", fi.FullName);
                            tdrdm["REVD"] = DataAccess.getDrawingData(DataAccess.getDrawinglkey(fi.FullName))["RevDate"];
                            iutility.GblVal.CloseNewDrawing = true;

                            iutility.DataMap newtdrdm = iutility.DLLWraper.UpdateDrawing(fi.FullName, tdrdm, iutility.CADBL.OpenMode.newSingle);
                        }

                        using (frmChangePathProgress progress = new frmChangePathProgress())
                        {
                            GblVal.ThreadIndex = 0;
                            progress.ShowDialog();
                        }

                        UpdateDrawingList();
                    }
                }
            }
        }

        public void changeSearchPathDefault(System.IO.FileInfo[] filestochange)
        {
            int i = 0;
            System.IO.FileInfo prefileinfo = new System.IO.FileInfo(GblVal.CurrentProjectPath);
            string defpath = prefileinfo.Directory.FullName;
            List<System.IO.FileInfo> missingfiles = new List<System.IO.FileInfo>();
            List<System.IO.FileInfo> foundfiles = new List<System.IO.FileInfo>();
            bool finns = false;
            DrawingList.SelectAll();
            foreach (DataGridViewRow dr in DrawingList.SelectedRows)
            {
                int dwglkey = Convert.ToInt32(dr.Cells["dwg_lkey"].Value);

                System.IO.FileInfo dwgf = new System.IO.FileInfo(Convert.ToString(dr.Cells["dwg_sfilename"].Value));

                System.IO.FileInfo toreplace = filestochange.Where(f => f.Name.ToLower() == dwgf.Name.ToLower()).FirstOrDefault();
                if (toreplace == null) continue;

                System.IO.FileInfo newfileinfo = new System.IO.FileInfo(defpath + "\\" + dwgf.Name);
                if (!newfileinfo.Exists)
                {
                    missingfiles.Add(newfileinfo);
                    i = i + 1;
                }
                else
                {
                    foundfiles.Add(newfileinfo);
                    DataAccess.UpdateDrawingPath(newfileinfo, dwglkey);
                    finns = true;
                    i = i + 1;
                }
            }

            if (finns)
            {
                using (frmChangePathProgress progress = new frmChangePathProgress())
                {
                    GblVal.ThreadIndex = 0;
                    progress.ShowDialog();
                }

                UpdateDrawingList();
            }
        }


        public void changeSearchPathNodwg(System.IO.FileInfo[] filestochange)
        {
            int i = 0;
            using (var dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string selpath = dlg.SelectedPath;
                    List<System.IO.FileInfo> missingfiles = new List<System.IO.FileInfo>();
                    List<System.IO.FileInfo> foundfiles = new List<System.IO.FileInfo>();
                    bool finns = false;
                    foreach (DataGridViewRow dr in DrawingList.SelectedRows)
                    {
                        int dwglkey = Convert.ToInt32(dr.Cells["dwg_lkey"].Value);

                        System.IO.FileInfo dwgf = new System.IO.FileInfo(Convert.ToString(dr.Cells["dwg_sfilename"].Value));

                        System.IO.FileInfo toreplace = filestochange.Where(f => f.FullName.ToLower() == dwgf.FullName.ToLower()).SingleOrDefault();
                        if (toreplace == null) continue;

                        System.IO.FileInfo newfileinfo = new System.IO.FileInfo(selpath + "\\" + dwgf.Name);
                        if (!newfileinfo.Exists)
                        {
                            missingfiles.Add(newfileinfo);
                            i = i + 1;
                        }
                        else
                        {
                            foundfiles.Add(newfileinfo);
                            DataAccess.UpdateDrawingPath(newfileinfo, dwglkey);
                            finns = true;
                            i = i + 1;
                        }
                    }

                    if (finns)
                    {
                        using (frmChangePathProgress progress = new frmChangePathProgress())
                        {
                            GblVal.ThreadIndex = 0;
                            progress.ShowDialog();
                        }

                        UpdateDrawingList();
                    }
                }
            }
        }
        #endregion
        #region tab1_GUI

        private void Lopnummer_EnabledChanged(System.Object sender, System.EventArgs e)
        {
            if (Lopnummer.Enabled == false)
            {
                if (radioTidigare.Checked)
                    Lopnummer.Text = String.Empty;
            }
        }

        private void txtSida_TextChanged(object sender, EventArgs e)
        {
            UpdateDrawingName();
            UpdateSIDA();
        }

        private void txtForts_TextChanged(object sender, EventArgs e)
        {
            UpdateDrawingName();
            UpdateSIDA();
        }

        private void toolexportactivecolumns_Click(object sender, EventArgs e)
        {
            if (ValidateDrawingExists() == false) return;
            if (ValidateAllDrawingsClosed() == false) return;

            //select all rows from datagridview
            foreach (DataGridViewRow row in DrawingList.Rows)
            {
                row.Selected = true;
            }

            ExportToExcel(true);
        }



        private DialogResult ShowInputDeleteDialog(ref List<string> checklist)
        {
            System.Drawing.Size size = new System.Drawing.Size(300, 270);
            Form inputBox = new Form();
            inputBox.TopMost = true;

            inputBox.FormBorderStyle = FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Radera namn för kolumninställning";

            CheckedListBox clb = new CheckedListBox();
            clb.Size = new System.Drawing.Size(size.Width - 10, 223);
            clb.CheckOnClick = true;
            clb.Location = new System.Drawing.Point(5, 5);
            clb.Name = "SettingName";

            string settingtype = string.Empty;

            settingtype = "tcolumndisplay";

            clb.Items.AddRange(IxdeRoTELESettingsBL.ReadColumnSaveNames(PROJECT_NAME.Text, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename), settingtype));

            inputBox.Controls.Add(clb);

            Button okButton = new System.Windows.Forms.Button();
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 239);
            okButton.DialogResult = DialogResult.OK;
            inputBox.Controls.Add(okButton);

            Button cancelButton = new Button();
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 239);
            cancelButton.DialogResult = DialogResult.Cancel;
            inputBox.Controls.Add(cancelButton);

            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;

            inputBox.StartPosition = FormStartPosition.CenterScreen;
            inputBox.ControlBox = false;


            DialogResult result = inputBox.ShowDialog();

            checklist = clb.CheckedItems.Cast<string>().ToList();
            inputBox.Dispose();

            return result;
        }

        /// <summary>
        /// dialogtype: 0 = new name, 1 = restore, 2 = delete
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private DialogResult ShowInputDialog(ref string input, int dialogtype, int settingstype)
        {
            System.Drawing.Size size = new System.Drawing.Size(300, 70);
            Form inputBox = new Form();
            inputBox.TopMost = true;

            inputBox.FormBorderStyle = FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            if (dialogtype == 0)
            {
                inputBox.Text = "Ange namn för kolumninställning";
            }
            if (dialogtype == 1)
            {
                inputBox.Text = "Välj namn för att aktivera kolumninställning";
            }
            if (dialogtype == 2)
            {
                inputBox.Text = "Radera namn för kolumninställning";
            }

            ComboBox combobox = new ComboBox();
            combobox.Size = new System.Drawing.Size(size.Width - 10, 23);
            combobox.Location = new System.Drawing.Point(5, 5);
            combobox.Text = input;
            combobox.Name = "SettingName";

            string settingtype = string.Empty;

            if (settingstype == 0)
            {
                settingtype = "tcolumndisplay";
            }
            else if (settingstype == 1)
            {
                settingtype = "tcolumnwidth";
            }

            combobox.Items.AddRange(IxdeRoTELESettingsBL.ReadColumnSaveNames(PROJECT_NAME.Text, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename), settingtype));

            if (dialogtype == 1)
            {
                combobox.Items.Add("STANDARD");
                combobox.Items.Add("DOKUMENTFÖRTECKNING");
            }

            inputBox.Controls.Add(combobox);

            Button okButton = new System.Windows.Forms.Button();
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 39);
            okButton.DialogResult = DialogResult.OK;
            inputBox.Controls.Add(okButton);

            Button cancelButton = new Button();
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 39);
            cancelButton.DialogResult = DialogResult.Cancel;
            inputBox.Controls.Add(cancelButton);

            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;

            inputBox.StartPosition = FormStartPosition.CenterScreen;
            inputBox.ControlBox = false;


            DialogResult result = inputBox.ShowDialog();
            input = inputBox.Controls.Find("SettingName", true)[0].Text;
            inputBox.Dispose();

            return result;
        }

        private void saveColumnDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string input = "";
                while (string.IsNullOrEmpty(input))
                {
                    if (ShowInputDialog(ref input, 0, 0) == DialogResult.Cancel)
                    {
                        return;
                    }

                    if (input.ToUpper() == "STANDARD")
                    {
                        input = "";
                        MessageBox.Show("Ogiltigt namn", GblVal.productcaption);
                    }
                    if (input.ToUpper() == "DOKUMENTFÖRTECKNING")
                    {
                        input = "";
                        MessageBox.Show("Ogiltigt namn", GblVal.productcaption);
                    }
                }

                //Inserting the columndisplay to name
                iutility.DataMap columndisplaydma = new iutility.DataMap();
                for (int l = 0; l < this.DrawingList.ColumnCount; l++)
                {
                    columndisplaydma[this.DrawingList.Columns[l].HeaderText] = this.DrawingList.Columns[l].Visible;
                }
                IxdeRoTELESettingsBL.BulkInsert(PROJECT_NAME.Text, columndisplaydma, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename), input);

                //Inserting the columnwidth to name
                iutility.DataMap columnwidthdma = new iutility.DataMap();
                for (int l = 0; l < this.DrawingList.ColumnCount; l++)
                {
                    columnwidthdma[this.DrawingList.Columns[l].HeaderText] = this.DrawingList.Columns[l].Width;
                }
                IxdeRoTELESettingsBL.BulkInsertWidth(PROJECT_NAME.Text, columnwidthdma, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename), input);

                //Inserting the column display index to name
                iutility.DataMap columndisplayidxdma = new iutility.DataMap();
                for (int l = 0; l < this.DrawingList.ColumnCount; l++)
                {
                    columndisplayidxdma[this.DrawingList.Columns[l].HeaderText] = this.DrawingList.Columns[l].DisplayIndex;
                }
                IxdeRoTELESettingsBL.BulkInsertDisplayIndex(PROJECT_NAME.Text, columndisplayidxdma, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename), input);

                GblVal.ColumnDisplaySettingsName = input;
                GblVal.IxdeRoTELEDataMap.SetParam("ColumnDisplaySettingsName", GblVal.ColumnDisplaySettingsName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fel vid sparande av kolumninställning " + ex.Message + " " + ex.StackTrace, GblVal.productcaption);
            }
        }



        private void restoreColumnDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string input = "";
            while (string.IsNullOrEmpty(input))
            {
                if (ShowInputDialog(ref input, 1, 0) == DialogResult.Cancel)
                {
                    return;
                }
            }


            restorecolumndisplay(input);
            GblVal.ColumnDisplaySettingsName = input;
            GblVal.IxdeRoTELEDataMap.SetParam("ColumnDisplaySettingsName", GblVal.ColumnDisplaySettingsName);
        }


        private void restorecolumndisplay( string input)
        {
            if (input.ToUpper() == "STANDARD")
            {
                for (int i = 0; i < DrawingList.ColumnCount; i++)
                {
                    DrawingList.Columns[i].Visible = true;
                    DrawingList.Columns[i].Width = 100;
                    DrawingList.Columns[i].DisplayIndex = i;
                }

                UpdateDrawListHeaders();

            }
            else if (input.ToUpper() == "DOKUMENTFÖRTECKNING")
            {
                string[] ordnummerring = { "ritningsnamn", "sida", "forts", "blankettyp", "datum", "ändringsdatum", "rev", "status", "revd" };


                //set all to enabled
                for (int i = 0; i < DrawingList.ColumnCount; i++)
                {
                    DrawingList.Columns[i].Visible = true;
                }
                UpdateDrawListHeaders();

                //set specified columns and read index
                iutility.DataMap cols = new iutility.DataMap();
                for (int i = 0; i < DrawingList.ColumnCount; i++)
                {
                    if (ordnummerring.Contains(DrawingList.Columns[i].HeaderText.ToLower()))
                    {
                        try
                        {
                            cols.SetParam(DrawingList.Columns[i].HeaderText.ToLower(), DrawingList.Columns[i].Name);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error 1:" + ex.Message + " " + ex.StackTrace);
                        }
                        DrawingList.Columns[i].Visible = true;
                        DrawingList.Columns[i].Width = 100;
                    }
                    else
                    {
                        DrawingList.Columns[i].Visible = false;
                    }
                }

                UpdateDrawListHeaders();

                //set display index in the listed order
                for (int i = 0; i < ordnummerring.Length; i++)
                {
                    try
                    {
                        if (cols.Keys.Contains(ordnummerring[i])) DrawingList.Columns[cols[ordnummerring[i]].ToString()].DisplayIndex = i;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error 2:" + ex.Message + " " + ex.StackTrace + " " + ordnummerring[i] + " " + cols[ordnummerring[i]].ToString());
                    }
                    
                }
            }
            else
            {
                //  READ FROM SQL RESTORE COLUMN SETTINGS
                iutility.DataMap colsms = IxdeRoTELESettingsBL.ReadColumnDisplay(PROJECT_NAME.Text, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename), input);
                if (colsms == null)
                {
                    MessageBox.Show(input + " namn saknas", GblVal.productcaption);
                    restorecolumndisplay("STANDARD");
                    return;
                }

                for (int i = 0; i < DrawingList.ColumnCount; i++)
                {
                    if (colsms.GetKeys().Contains(DrawingList.Columns[i].HeaderText))
                    {
                        DrawingList.Columns[i].Visible = colsms.GetBoolParam(DrawingList.Columns[i].HeaderText);
                    }
                }


                // READ FROM SQL RESTORE COLUMN WIDTH


                iutility.DataMap cols = IxdeRoTELESettingsBL.ReadColumnWidth(PROJECT_NAME.Text, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename), input);
                if (cols == null)
                {
                    MessageBox.Show(input + " namn saknas", GblVal.productcaption);
                    return;
                }

                for (int i = 0; i < DrawingList.ColumnCount; i++)
                {
                    if (cols.GetKeys().Contains(DrawingList.Columns[i].HeaderText))
                    {
                        DrawingList.Columns[i].Width = cols.GetIntParam(DrawingList.Columns[i].HeaderText);
                    }
                }

                // READ FROM SQL RESTORE COLUMN DISPLAY INDEX


                iutility.DataMap colsd = IxdeRoTELESettingsBL.ReadColumnDisplayIndex(PROJECT_NAME.Text, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename), input);
                if (colsd == null)
                {
                    MessageBox.Show(input + " namn saknas", GblVal.productcaption);
                    return;
                }

                for (int i = 0; i < DrawingList.ColumnCount; i++)
                {
                    if (colsd.GetKeys().Contains(DrawingList.Columns[i].HeaderText))
                    {
                        DrawingList.Columns[i].DisplayIndex = colsd.GetIntParam(DrawingList.Columns[i].HeaderText);
                    }
                }
            }
        }

        private void DrawingList_Leave(object sender, EventArgs e)
        {
            savedrawinglistcolumnwidths();
        }

        private void Kopplasidamedfilnamn_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSIDA();
        }

        private void UpdateSIDA()
        {
            if (Kopplasidamedfilnamn.Checked == true)
            {
                SIDA.Enabled = false;
                FORTS.Enabled = false;
                SIDA.Text = txtSida.Text;
                FORTS.Text = txtForts.Text;
            }
            else
            {
                SIDA.Enabled = true;
                FORTS.Enabled = true;
            }
        }



        private void chklogga_CheckedChanged(object sender, EventArgs e)
        {
            ForetagControl();
        }

        private void ForetagControl()
        {
            if (chklogga.Checked == true)
            {
                FOR1.Enabled = false;
                FOR2.Enabled = false;
                FOR3.Enabled = false;
                FOR4.Enabled = false;
                BrowseLogo.Enabled = true;
                LogoFileName.Enabled = true;
            }
            else
            {
                FOR1.Enabled = true;
                FOR2.Enabled = true;
                FOR3.Enabled = true;
                FOR4.Enabled = true;
                BrowseLogo.Enabled = false;
                LogoFileName.Enabled = false;
            }
        }

        private void BrowseLogo_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "*.dwg|*dwg";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    LogoFileName.Text = dlg.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }
        #endregion

        private void raderaVisningslageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> input = new List<string>();
                while (input.Count == 0)
                {
                    if (ShowInputDeleteDialog(ref input) == DialogResult.Cancel)
                    {
                        return;
                    }

                }

                foreach (string str in input)
                {
                    this.DeleteColumnSettings(str);
                }

                //restore to standard if input is ColumnDisplaySettingsName
                if (!string.IsNullOrEmpty(GblVal.ColumnDisplaySettingsName) && input.Contains(GblVal.ColumnDisplaySettingsName))
                {
                    restorecolumndisplay("STANDARD");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("error : 6037 : " + ex.Message + " " + ex.StackTrace);
            }
        }

        private void DeleteColumnSettings(string input)
        {
            IxdeRoTELESettingsBL.DeleteColumnSetting(PROJECT_NAME.Text, "tcolumndisplay", input, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename));
            IxdeRoTELESettingsBL.DeleteColumnSetting(PROJECT_NAME.Text, "tcolumnwidth", input, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename));
            IxdeRoTELESettingsBL.DeleteColumnSetting(PROJECT_NAME.Text, "tcolumndisplayindex", input, new System.IO.FileInfo(GblVal.ixderotelesettingsfilename));
        }

        private void skapaProvningsprotoollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object fildia = iutility.DLLWraper.GetSystemVariable("FILEDIA");
            try
            {
                if(radioTidigare.Checked == true)
                {
                    if (!(!txtPROVP.Text.Contains("\\") && !txtPROVP.Text.Contains("/") && !txtPROVP.Text.Contains(":") && !txtPROVP.Text.Contains("*") && !txtPROVP.Text.Contains("?") && !txtPROVP.Text.Contains("\"") && !txtPROVP.Text.Contains("<") && !txtPROVP.Text.Contains(">")) || txtPROVP.Text.Contains("|"))
                    {
                        MessageBox.Show("Ett filnamn får inte innehålla följande tecken: \\ / : * ? \" < > | ");
                        TabControl1.SelectedIndex = 1;
                        this.ActiveControl = txtPROVP;
                        txtPROVP.Focus();
                        txtPROVP.Select();
                        txtPROVP.SelectionStart = 0;
                        txtPROVP.SelectionLength = txtPROVP.Text.Length;
                        return;
                    }
                }

                if (ValidateDrawingExists() == false) return;
                if (ValidateAllDrawingsClosed() == false) return;

                if (DrawingList.SelectedRows.Count != 0)
                {
                    List<string> failedfiles = new List<string>();
                    bool foundfailedfile = false;
                    for (int i = 0; i < DrawingList.SelectedRows.Count; i++)
                    {
                        int dwg_lkey = Convert.ToInt32(DrawingList.SelectedRows[i].Cells["dwg_lkey"].Value);
                        string filename = Convert.ToString(DrawingList.SelectedRows[i].Cells["FileName"].Value);

                        iutility.DataMap dwgdata = DataAccess.getDrawingData(dwg_lkey);

                        if (dwgdata.Keys.Contains("BLANKETTYP") && dwgdata.Keys.Contains("BLANKETTYPListSelectedValue") && dwgdata.Keys.Contains("BLANKETTYPList"))
                        {
                            try
                            {
                                if ((dwgdata.GetParam("BLANKETTYPListSelectedValue").ToString().ToUpper() == "BLANKETT15" ||
                                      dwgdata.GetParam("BLANKETTYPListSelectedValue").ToString().ToUpper() == "BLANKETT15B" ||
                                      dwgdata.GetParam("BLANKETTYPListSelectedValue").ToString().ToUpper() == "BLANKETT14GS" ||
                                      Convert.ToString(dwgdata.GetParam("BLANKETTYPListParent")).ToUpper() == "APPARATLISTA KLASS A" ||
                                      Convert.ToString(dwgdata.GetParam("BLANKETTYPListParent")).ToUpper() == "STYCKLISTA KLASS B" ||
                                      Convert.ToString(dwgdata.GetParam("BLANKETTYPListParent")).ToUpper() == "STYCKLISTA KLASS B MED ANTAL") &&
                                      (dwgdata.GetParam("BLANKETTYPList").ToString().ToUpper() != "PROVNINGSPROTOKOLL" &&
                                       dwgdata.GetParam("BLANKETTYP").ToString().ToUpper() != "PROVNINGSPROTOKOLL") &&
                                       filename.ToLower().EndsWith(".dwg"))
                                {
                                        CreateDrawingFromSticklista(filename, dwgdata);
                                }
                                else
                                {
                                    failedfiles.Add(filename);
                                    foundfailedfile = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Ln 6654" + ex.Message + " " + ex.StackTrace);
                            }
                        }
                        else
                        {
                            failedfiles.Add(filename);
                            foundfailedfile = true;
                        }
                    }


                    if (foundfailedfile == true)
                    {
                        if (radioGallande.Checked)
                        {
                            MessageBox.Show(string.Join(", ", failedfiles.ToArray()) + " Otillåten dokumenttyp. Kan inte skapa PROVNINGPROTOKOLL. " + "\n\r" + "Fel dokumenttyp är vald. Provningsprotokoll kan endas genereras från blankettypen STYCKLISTA TYP B och TYP B med antal.");
                        }
                        else
                        {
                            MessageBox.Show(string.Join(", ", failedfiles.ToArray()) + " Otillåten dokumenttyp. Kan inte skapa PROVNINGPROTOKOLL. " + "\n\r" + "Fel dokumenttyp är vald. Provningsprotokoll kan endas genereras från blankettypen APPARATLISTA");
                        }
                        return;
                    }



                    this.UpdateDrawingList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ln6681 " + ex.Message + " " + ex.StackTrace, GblVal.productcaption);
            }


            iutility.DLLWraper.SetSystemVariable("FILEDIA", fildia);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates every control of the main form and nests it where the code reads it: the
        /// DataConverter calls walk projectdata, logodata, standards, drawingdata, textoptions,
        /// attributes, SYMBOLTYPE, groupnummer, groupscf and groupkoppla by control name, so each
        /// input sits in the group whose map it belongs to. TabControl1 pages follow the indexes
        /// the code selects: 0 project, 1 new document, 2 drawing list, 3 settings, 4 system
        /// settings; the last page shows the registration text. klasstabControl page r holds
        /// systemSettings r (1-10), page 0 the chapter panels. The second text group (grouptext
        /// and its boxes) is kept hidden, since teleText1 shows and stores those settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.GroupBox12 = new System.Windows.Forms.GroupBox();
            this.btnsynkdatafromdrawing = new System.Windows.Forms.Button();
            this.btnSynkdatafromdatabase = new System.Windows.Forms.Button();
            this.projectdata = new System.Windows.Forms.GroupBox();
            this.RIT = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.PROJNR = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.DATUM = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.FOR4 = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.FOR3 = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.FOR2 = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.FOR1 = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.GroupBox8 = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.PROJECT_PATH = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.PROJECT_NAME = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnClearProject = new System.Windows.Forms.Button();
            this.standards = new System.Windows.Forms.GroupBox();
            this.radioGallande = new System.Windows.Forms.RadioButton();
            this.radioTidigare = new System.Windows.Forms.RadioButton();
            this.logodata = new System.Windows.Forms.GroupBox();
            this.chklogga = new System.Windows.Forms.CheckBox();
            this.label53 = new System.Windows.Forms.Label();
            this.LogoFileName = new System.Windows.Forms.TextBox();
            this.BrowseLogo = new System.Windows.Forms.Button();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.GroupBox10 = new System.Windows.Forms.GroupBox();
            this.BLANKETTYPList = new System.Windows.Forms.ComboBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.ASPEKT = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.lblASPEKT = new System.Windows.Forms.Label();
            this.OBJEKT = new System.Windows.Forms.ComboBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.lblOBJEKT = new System.Windows.Forms.Label();
            this.Dokumentklassifiseringskod = new System.Windows.Forms.ComboBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.lblDokumentklassifiseringskod = new System.Windows.Forms.Label();
            this.Lopnummer = new System.Windows.Forms.TextBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.txtSida = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtForts = new System.Windows.Forms.TextBox();
            this.Kopplasidamedfilnamn = new System.Windows.Forms.CheckBox();
            this.Label33 = new System.Windows.Forms.Label();
            this.lblDokumentbeteckningnew = new System.Windows.Forms.TextBox();
            this.chkFridokumentbeteckning = new System.Windows.Forms.CheckBox();
            this.lblDokumentbeteckning = new System.Windows.Forms.Label();
            this.btnCreateDWG = new System.Windows.Forms.Button();
            this.btnCreateDWDAs = new System.Windows.Forms.Button();
            this.drawingdata = new System.Windows.Forms.GroupBox();
            this.REV = new System.Windows.Forms.TextBox();
            this.Label30 = new System.Windows.Forms.Label();
            this.UTSKRIVEN = new System.Windows.Forms.TextBox();
            this.Label31 = new System.Windows.Forms.Label();
            this.STATUS = new System.Windows.Forms.TextBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.SIDA = new System.Windows.Forms.TextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.FORTS = new System.Windows.Forms.TextBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.ANM5 = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.ANM4 = new System.Windows.Forms.TextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.ANM3 = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.ANM2 = new System.Windows.Forms.TextBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.ANM1 = new System.Windows.Forms.TextBox();
            this.Label22 = new System.Windows.Forms.Label();
            this.INNH5 = new System.Windows.Forms.TextBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.INNH4 = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.INNH3 = new System.Windows.Forms.TextBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.INNH2 = new System.Windows.Forms.TextBox();
            this.Label28 = new System.Windows.Forms.Label();
            this.INNH1 = new System.Windows.Forms.TextBox();
            this.Label29 = new System.Windows.Forms.Label();
            this.DOKBET1 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.OBJEKT2 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.OBJEKT1 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.BLANKETTYP = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtPROVP = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.DOKBET2 = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.RevDate = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.TabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.filtercolumnlist = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.filtervalue = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.chkRegex = new System.Windows.Forms.CheckBox();
            this.DrawingList = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSelectedDrawingsDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameSelectedDrawingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDetailsAllRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsDwgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.syncDbFromDwgtoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.syncFromDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeSearchPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skapaProvningsprotoollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolexportactivecolumns = new System.Windows.Forms.ToolStripMenuItem();
            this.saveColumnDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreColumnDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.raderaVisningslageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.missingFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.removeFromListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontrolleradbMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.teleText1 = new ValbeVik.TELEText();
            this.SYMBOLTYPE = new System.Windows.Forms.GroupBox();
            this.radioSwelamGamla = new System.Windows.Forms.RadioButton();
            this.radioSwelamNYA = new System.Windows.Forms.RadioButton();
            this.attributes = new System.Windows.Forms.GroupBox();
            this.avstang = new System.Windows.Forms.RadioButton();
            this.dialogruta = new System.Windows.Forms.RadioButton();
            this.kommandorad = new System.Windows.Forms.RadioButton();
            this.textoptions = new System.Windows.Forms.GroupBox();
            this.txtPanel = new System.Windows.Forms.TextBox();
            this.chkPanel = new System.Windows.Forms.CheckBox();
            this.Label44 = new System.Windows.Forms.Label();
            this.txtFalt = new System.Windows.Forms.TextBox();
            this.chkFalt = new System.Windows.Forms.CheckBox();
            this.Label45 = new System.Windows.Forms.Label();
            this.txtFordening = new System.Windows.Forms.TextBox();
            this.chkFordening = new System.Windows.Forms.CheckBox();
            this.Label46 = new System.Windows.Forms.Label();
            this.txtByggnad = new System.Windows.Forms.TextBox();
            this.chkByggnad = new System.Windows.Forms.CheckBox();
            this.Label41 = new System.Windows.Forms.Label();
            this.txtOmrade = new System.Windows.Forms.TextBox();
            this.chkOmrade = new System.Windows.Forms.CheckBox();
            this.Label42 = new System.Windows.Forms.Label();
            this.txtRegion = new System.Windows.Forms.TextBox();
            this.chkRegion = new System.Windows.Forms.CheckBox();
            this.Label40 = new System.Windows.Forms.Label();
            this.txtNation = new System.Windows.Forms.TextBox();
            this.chkNation = new System.Windows.Forms.CheckBox();
            this.Label39 = new System.Windows.Forms.Label();
            this.groupscf = new System.Windows.Forms.GroupBox();
            this.TLTSCALEFACTOR = new System.Windows.Forms.TextBox();
            this.TSCALEFACTOR = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lblSFQuestion = new System.Windows.Forms.Label();
            this.lblLTSQuestion = new System.Windows.Forms.Label();
            this.TSCALEFACTOROLD = new System.Windows.Forms.ComboBox();
            this.TLTSCALEFACTOROLD = new System.Windows.Forms.ComboBox();
            this.groupnummer = new System.Windows.Forms.GroupBox();
            this.TLENDNINGNUMMER = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.groupkoppla = new System.Windows.Forms.GroupBox();
            this.TKOPPLA = new System.Windows.Forms.CheckBox();
            this.label57 = new System.Windows.Forms.Label();
            this.grouptext = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TTEXTSTYLE = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TTEXTHOJD = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.TCOLTXTL = new ValbeVik.AcColorComboBox();
            this.TCOLTXT = new ValbeVik.AcColorComboBox();
            this.TabPage6 = new System.Windows.Forms.TabPage();
            this.btnTele = new System.Windows.Forms.Button();
            this.btnData = new System.Windows.Forms.Button();
            this.btnSakerhet = new System.Windows.Forms.Button();
            this.btnBrand = new System.Windows.Forms.Button();
            this.btnMon = new System.Windows.Forms.Button();
            this.btnFor = new System.Windows.Forms.Button();
            this.btnImportLayerSettings = new System.Windows.Forms.Button();
            this.btnSaveLayerSettings = new System.Windows.Forms.Button();
            this.btnResetLayerSettings = new System.Windows.Forms.Button();
            this.klasstabControl = new System.Windows.Forms.TabControl();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tele1 = new ValbeVik.Tele();
            this.brand1 = new ValbeVik.Brand();
            this.lData1 = new ValbeVik.LData();
            this.sakerhet1 = new ValbeVik.Sakerhet();
            this.monter1 = new ValbeVik.Monter();
            this.fSchema1 = new ValbeVik.FSchema();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.systemSettings1 = new ValbeVik.SystemSettings();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.systemSettings2 = new ValbeVik.SystemSettings();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.systemSettings3 = new ValbeVik.SystemSettings();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.systemSettings4 = new ValbeVik.SystemSettings();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.systemSettings5 = new ValbeVik.SystemSettings();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.systemSettings6 = new ValbeVik.SystemSettings();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.systemSettings7 = new ValbeVik.SystemSettings();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.systemSettings8 = new ValbeVik.SystemSettings();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.systemSettings9 = new ValbeVik.SystemSettings();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.systemSettings10 = new ValbeVik.SystemSettings();
            this.TabPage7 = new System.Windows.Forms.TabPage();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnMainToolBar = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.GroupBox12.SuspendLayout();
            this.projectdata.SuspendLayout();
            this.GroupBox8.SuspendLayout();
            this.standards.SuspendLayout();
            this.logodata.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.GroupBox10.SuspendLayout();
            this.drawingdata.SuspendLayout();
            this.TabPage5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingList)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.TabPage3.SuspendLayout();
            this.SYMBOLTYPE.SuspendLayout();
            this.attributes.SuspendLayout();
            this.textoptions.SuspendLayout();
            this.groupscf.SuspendLayout();
            this.groupnummer.SuspendLayout();
            this.groupkoppla.SuspendLayout();
            this.grouptext.SuspendLayout();
            this.TabPage6.SuspendLayout();
            this.klasstabControl.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.tabPage17.SuspendLayout();
            this.tabPage18.SuspendLayout();
            this.tabPage19.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.TabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.TabPage5);
            this.TabControl1.Controls.Add(this.TabPage3);
            this.TabControl1.Controls.Add(this.TabPage6);
            this.TabControl1.Controls.Add(this.TabPage7);
            this.TabControl1.Location = new System.Drawing.Point(6, 6);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(988, 632);
            this.TabControl1.TabIndex = 0;
            this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            this.TabControl1.Deselected += new System.Windows.Forms.TabControlEventHandler(this.TabControl1_Deselected);
            this.TabControl1.Validating += new System.ComponentModel.CancelEventHandler(this.TabControl1_Validating);
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.GroupBox12);
            this.TabPage1.Controls.Add(this.projectdata);
            this.TabPage1.Controls.Add(this.GroupBox8);
            this.TabPage1.Controls.Add(this.standards);
            this.TabPage1.Controls.Add(this.logodata);
            this.TabPage1.Location = new System.Drawing.Point(4, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage1.Size = new System.Drawing.Size(980, 606);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "Projekt";
            this.TabPage1.UseVisualStyleBackColor = true;
            this.TabPage1.Click += new System.EventHandler(this.TabPage1_Click);
            // 
            // GroupBox12
            // 
            this.GroupBox12.Controls.Add(this.btnsynkdatafromdrawing);
            this.GroupBox12.Controls.Add(this.btnSynkdatafromdatabase);
            this.GroupBox12.Location = new System.Drawing.Point(332, 124);
            this.GroupBox12.Name = "GroupBox12";
            this.GroupBox12.Size = new System.Drawing.Size(320, 80);
            this.GroupBox12.TabIndex = 2;
            this.GroupBox12.TabStop = false;
            this.GroupBox12.Text = "Synkronisera ritningar";
            // 
            // btnsynkdatafromdrawing
            // 
            this.btnsynkdatafromdrawing.Enabled = false;
            this.btnsynkdatafromdrawing.Location = new System.Drawing.Point(15, 20);
            this.btnsynkdatafromdrawing.Name = "btnsynkdatafromdrawing";
            this.btnsynkdatafromdrawing.Size = new System.Drawing.Size(290, 24);
            this.btnsynkdatafromdrawing.TabIndex = 0;
            this.btnsynkdatafromdrawing.Text = "Läs data från ritningarna";
            this.btnsynkdatafromdrawing.UseVisualStyleBackColor = true;
            this.btnsynkdatafromdrawing.Click += new System.EventHandler(this.btnsynkdatafromdrawing_Click);
            // 
            // btnSynkdatafromdatabase
            // 
            this.btnSynkdatafromdatabase.Enabled = false;
            this.btnSynkdatafromdatabase.Location = new System.Drawing.Point(15, 48);
            this.btnSynkdatafromdatabase.Name = "btnSynkdatafromdatabase";
            this.btnSynkdatafromdatabase.Size = new System.Drawing.Size(290, 24);
            this.btnSynkdatafromdatabase.TabIndex = 1;
            this.btnSynkdatafromdatabase.Text = "Skriv data till ritningarna";
            this.btnSynkdatafromdatabase.UseVisualStyleBackColor = true;
            this.btnSynkdatafromdatabase.Click += new System.EventHandler(this.btnSynkdatafromdatabase_Click);
            // 
            // projectdata
            // 
            this.projectdata.Controls.Add(this.RIT);
            this.projectdata.Controls.Add(this.Label12);
            this.projectdata.Controls.Add(this.PROJNR);
            this.projectdata.Controls.Add(this.Label11);
            this.projectdata.Controls.Add(this.DATUM);
            this.projectdata.Controls.Add(this.Label9);
            this.projectdata.Controls.Add(this.FOR4);
            this.projectdata.Controls.Add(this.Label10);
            this.projectdata.Controls.Add(this.FOR3);
            this.projectdata.Controls.Add(this.Label7);
            this.projectdata.Controls.Add(this.FOR2);
            this.projectdata.Controls.Add(this.Label8);
            this.projectdata.Controls.Add(this.FOR1);
            this.projectdata.Controls.Add(this.Label6);
            this.projectdata.Location = new System.Drawing.Point(6, 210);
            this.projectdata.Name = "projectdata";
            this.projectdata.Size = new System.Drawing.Size(480, 230);
            this.projectdata.TabIndex = 3;
            this.projectdata.TabStop = false;
            this.projectdata.Text = "Projektdata";
            this.projectdata.Enter += new System.EventHandler(this.projectdata_Enter);
            // 
            // RIT
            // 
            this.RIT.Location = new System.Drawing.Point(130, 21);
            this.RIT.Name = "RIT";
            this.RIT.Size = new System.Drawing.Size(330, 20);
            this.RIT.TabIndex = 0;
            this.RIT.TextChanged += new System.EventHandler(this.RIT_TextChanged);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(12, 24);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(55, 13);
            this.Label12.TabIndex = 1;
            this.Label12.Text = "Ritad av:";
            // 
            // PROJNR
            // 
            this.PROJNR.Location = new System.Drawing.Point(130, 49);
            this.PROJNR.Name = "PROJNR";
            this.PROJNR.Size = new System.Drawing.Size(330, 20);
            this.PROJNR.TabIndex = 3;
            this.PROJNR.TextChanged += new System.EventHandler(this.PROJNR_TextChanged);
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(12, 52);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(84, 13);
            this.Label11.TabIndex = 2;
            this.Label11.Text = "Projektnummer:";
            // 
            // DATUM
            // 
            this.DATUM.Location = new System.Drawing.Point(130, 77);
            this.DATUM.Name = "DATUM";
            this.DATUM.Size = new System.Drawing.Size(330, 20);
            this.DATUM.TabIndex = 5;
            this.DATUM.TextChanged += new System.EventHandler(this.PROJECTDATUM_TextChanged);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(12, 80);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(37, 13);
            this.Label9.TabIndex = 4;
            this.Label9.Text = "Datum:";
            // 
            // FOR4
            // 
            this.FOR4.Location = new System.Drawing.Point(130, 189);
            this.FOR4.Name = "FOR4";
            this.FOR4.Size = new System.Drawing.Size(330, 20);
            this.FOR4.TabIndex = 12;
            this.FOR4.TextChanged += new System.EventHandler(this.FOR4_TextChanged);
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(12, 192);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(84, 13);
            this.Label10.TabIndex = 13;
            this.Label10.Text = "Företag rad 4:";
            // 
            // FOR3
            // 
            this.FOR3.Location = new System.Drawing.Point(130, 161);
            this.FOR3.Name = "FOR3";
            this.FOR3.Size = new System.Drawing.Size(330, 20);
            this.FOR3.TabIndex = 11;
            this.FOR3.TextChanged += new System.EventHandler(this.FOR3_TextChanged);
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(12, 164);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(84, 13);
            this.Label7.TabIndex = 10;
            this.Label7.Text = "Företag rad 3:";
            // 
            // FOR2
            // 
            this.FOR2.Location = new System.Drawing.Point(130, 133);
            this.FOR2.Name = "FOR2";
            this.FOR2.Size = new System.Drawing.Size(330, 20);
            this.FOR2.TabIndex = 9;
            this.FOR2.TextChanged += new System.EventHandler(this.FOR2_TextChanged);
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(12, 136);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(84, 13);
            this.Label8.TabIndex = 8;
            this.Label8.Text = "Företag rad 2:";
            // 
            // FOR1
            // 
            this.FOR1.Location = new System.Drawing.Point(130, 105);
            this.FOR1.Name = "FOR1";
            this.FOR1.Size = new System.Drawing.Size(330, 20);
            this.FOR1.TabIndex = 6;
            this.FOR1.TextChanged += new System.EventHandler(this.FOR1_TextChanged);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(12, 108);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(84, 13);
            this.Label6.TabIndex = 7;
            this.Label6.Text = "Företag rad 1:";
            // 
            // GroupBox8
            // 
            this.GroupBox8.Controls.Add(this.btnBrowse);
            this.GroupBox8.Controls.Add(this.PROJECT_PATH);
            this.GroupBox8.Controls.Add(this.Label4);
            this.GroupBox8.Controls.Add(this.btnSave);
            this.GroupBox8.Controls.Add(this.btnOpen);
            this.GroupBox8.Controls.Add(this.PROJECT_NAME);
            this.GroupBox8.Controls.Add(this.Label3);
            this.GroupBox8.Controls.Add(this.btnSaveAs);
            this.GroupBox8.Controls.Add(this.btnClearProject);
            this.GroupBox8.Location = new System.Drawing.Point(6, 6);
            this.GroupBox8.Name = "GroupBox8";
            this.GroupBox8.Size = new System.Drawing.Size(968, 112);
            this.GroupBox8.TabIndex = 0;
            this.GroupBox8.TabStop = false;
            this.GroupBox8.Text = "Projekt";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(820, 48);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(130, 24);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "Bläddra...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // PROJECT_PATH
            // 
            this.PROJECT_PATH.Location = new System.Drawing.Point(110, 50);
            this.PROJECT_PATH.Name = "PROJECT_PATH";
            this.PROJECT_PATH.Size = new System.Drawing.Size(700, 20);
            this.PROJECT_PATH.TabIndex = 3;
            this.PROJECT_PATH.TextChanged += new System.EventHandler(this.PROJECT_PATH_TextChanged);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(12, 53);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(43, 13);
            this.Label4.TabIndex = 2;
            this.Label4.Text = "Sökväg:";
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(246, 78);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(130, 26);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Spara projekt";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(110, 78);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(130, 26);
            this.btnOpen.TabIndex = 5;
            this.btnOpen.Text = "Öppna projekt";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // PROJECT_NAME
            // 
            this.PROJECT_NAME.Location = new System.Drawing.Point(110, 22);
            this.PROJECT_NAME.Name = "PROJECT_NAME";
            this.PROJECT_NAME.Size = new System.Drawing.Size(330, 20);
            this.PROJECT_NAME.TabIndex = 0;
            this.PROJECT_NAME.TextChanged += new System.EventHandler(this.PROJECT_NAME_TextChanged);
            this.PROJECT_NAME.Leave += new System.EventHandler(this.PROJECT_NAME_Leave);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 25);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(72, 13);
            this.Label3.TabIndex = 1;
            this.Label3.Text = "Projektnamn:";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Enabled = false;
            this.btnSaveAs.Location = new System.Drawing.Point(382, 78);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(130, 26);
            this.btnSaveAs.TabIndex = 7;
            this.btnSaveAs.Text = "Spara som...";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnClearProject
            // 
            this.btnClearProject.Location = new System.Drawing.Point(518, 78);
            this.btnClearProject.Name = "btnClearProject";
            this.btnClearProject.Size = new System.Drawing.Size(130, 26);
            this.btnClearProject.TabIndex = 8;
            this.btnClearProject.Text = "Nytt projekt";
            this.btnClearProject.UseVisualStyleBackColor = true;
            this.btnClearProject.Click += new System.EventHandler(this.btnClearProject_Click);
            // 
            // standards
            // 
            this.standards.Controls.Add(this.radioGallande);
            this.standards.Controls.Add(this.radioTidigare);
            this.standards.Location = new System.Drawing.Point(6, 124);
            this.standards.Name = "standards";
            this.standards.Size = new System.Drawing.Size(320, 80);
            this.standards.TabIndex = 1;
            this.standards.TabStop = false;
            this.standards.Text = "Projekteringsstruktur";
            // 
            // radioGallande
            // 
            this.radioGallande.AutoSize = true;
            this.radioGallande.Location = new System.Drawing.Point(15, 24);
            this.radioGallande.Name = "radioGallande";
            this.radioGallande.Size = new System.Drawing.Size(157, 17);
            this.radioGallande.TabIndex = 0;
            this.radioGallande.Text = "ver 6 Gällande standard";
            this.radioGallande.UseVisualStyleBackColor = true;
            this.radioGallande.CheckedChanged += new System.EventHandler(this.radioGallande_CheckedChanged);
            this.radioGallande.TabStopChanged += new System.EventHandler(this.TabStopChanged);
            // 
            // radioTidigare
            // 
            this.radioTidigare.AutoSize = true;
            this.radioTidigare.Location = new System.Drawing.Point(15, 50);
            this.radioTidigare.Name = "radioTidigare";
            this.radioTidigare.Size = new System.Drawing.Size(157, 17);
            this.radioTidigare.TabIndex = 1;
            this.radioTidigare.Text = "ver. 5 Gamla standarden";
            this.radioTidigare.UseVisualStyleBackColor = true;
            this.radioTidigare.CheckedChanged += new System.EventHandler(this.radioTidigare_CheckedChanged);
            this.radioTidigare.TabStopChanged += new System.EventHandler(this.TabStopChanged);
            // 
            // logodata
            // 
            this.logodata.Controls.Add(this.chklogga);
            this.logodata.Controls.Add(this.label53);
            this.logodata.Controls.Add(this.LogoFileName);
            this.logodata.Controls.Add(this.BrowseLogo);
            this.logodata.Location = new System.Drawing.Point(492, 210);
            this.logodata.Name = "logodata";
            this.logodata.Size = new System.Drawing.Size(482, 110);
            this.logodata.TabIndex = 4;
            this.logodata.TabStop = false;
            this.logodata.Text = "Logga";
            // 
            // chklogga
            // 
            this.chklogga.AutoSize = true;
            this.chklogga.Location = new System.Drawing.Point(12, 24);
            this.chklogga.Name = "chklogga";
            this.chklogga.Size = new System.Drawing.Size(252, 17);
            this.chklogga.TabIndex = 0;
            this.chklogga.Text = "Använd logga i stället för företagsnamn";
            this.chklogga.UseVisualStyleBackColor = true;
            this.chklogga.CheckedChanged += new System.EventHandler(this.chklogga_CheckedChanged);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(12, 56);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(55, 13);
            this.label53.TabIndex = 1;
            this.label53.Text = "Loggafil:";
            // 
            // LogoFileName
            // 
            this.LogoFileName.Enabled = false;
            this.LogoFileName.Location = new System.Drawing.Point(80, 53);
            this.LogoFileName.Name = "LogoFileName";
            this.LogoFileName.Size = new System.Drawing.Size(320, 20);
            this.LogoFileName.TabIndex = 2;
            // 
            // BrowseLogo
            // 
            this.BrowseLogo.Enabled = false;
            this.BrowseLogo.Location = new System.Drawing.Point(406, 51);
            this.BrowseLogo.Name = "BrowseLogo";
            this.BrowseLogo.Size = new System.Drawing.Size(60, 24);
            this.BrowseLogo.TabIndex = 3;
            this.BrowseLogo.Text = "...";
            this.BrowseLogo.UseVisualStyleBackColor = true;
            this.BrowseLogo.Click += new System.EventHandler(this.BrowseLogo_Click);
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.GroupBox10);
            this.TabPage2.Controls.Add(this.drawingdata);
            this.TabPage2.Location = new System.Drawing.Point(4, 22);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage2.Size = new System.Drawing.Size(980, 606);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Skapa dokument";
            this.TabPage2.UseVisualStyleBackColor = true;
            // 
            // GroupBox10
            // 
            this.GroupBox10.Controls.Add(this.BLANKETTYPList);
            this.GroupBox10.Controls.Add(this.Label14);
            this.GroupBox10.Controls.Add(this.ASPEKT);
            this.GroupBox10.Controls.Add(this.label34);
            this.GroupBox10.Controls.Add(this.lblASPEKT);
            this.GroupBox10.Controls.Add(this.OBJEKT);
            this.GroupBox10.Controls.Add(this.Label13);
            this.GroupBox10.Controls.Add(this.lblOBJEKT);
            this.GroupBox10.Controls.Add(this.Dokumentklassifiseringskod);
            this.GroupBox10.Controls.Add(this.Label15);
            this.GroupBox10.Controls.Add(this.lblDokumentklassifiseringskod);
            this.GroupBox10.Controls.Add(this.Lopnummer);
            this.GroupBox10.Controls.Add(this.Label23);
            this.GroupBox10.Controls.Add(this.label49);
            this.GroupBox10.Controls.Add(this.txtSida);
            this.GroupBox10.Controls.Add(this.label51);
            this.GroupBox10.Controls.Add(this.txtForts);
            this.GroupBox10.Controls.Add(this.Kopplasidamedfilnamn);
            this.GroupBox10.Controls.Add(this.Label33);
            this.GroupBox10.Controls.Add(this.lblDokumentbeteckningnew);
            this.GroupBox10.Controls.Add(this.chkFridokumentbeteckning);
            this.GroupBox10.Controls.Add(this.lblDokumentbeteckning);
            this.GroupBox10.Controls.Add(this.btnCreateDWG);
            this.GroupBox10.Controls.Add(this.btnCreateDWDAs);
            this.GroupBox10.Location = new System.Drawing.Point(6, 6);
            this.GroupBox10.Name = "GroupBox10";
            this.GroupBox10.Size = new System.Drawing.Size(968, 226);
            this.GroupBox10.TabIndex = 0;
            this.GroupBox10.TabStop = false;
            this.GroupBox10.Text = "Skapa ritningsfil";
            // 
            // BLANKETTYPList
            // 
            this.BLANKETTYPList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.BLANKETTYPList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BLANKETTYPList.FormattingEnabled = true;
            this.BLANKETTYPList.Location = new System.Drawing.Point(180, 21);
            this.BLANKETTYPList.Name = "BLANKETTYPList";
            this.BLANKETTYPList.Size = new System.Drawing.Size(400, 21);
            this.BLANKETTYPList.TabIndex = 0;
            this.BLANKETTYPList.SelectedIndexChanged += new System.EventHandler(this.BLANKETTYP_SelectedIndexChanged);
            this.BLANKETTYPList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.BLANKETTYPList_DrawItem);
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(12, 24);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(66, 13);
            this.Label14.TabIndex = 2;
            this.Label14.Text = "Blankettyp:";
            // 
            // ASPEKT
            // 
            this.ASPEKT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ASPEKT.FormattingEnabled = true;
            this.ASPEKT.Location = new System.Drawing.Point(180, 49);
            this.ASPEKT.Name = "ASPEKT";
            this.ASPEKT.Size = new System.Drawing.Size(400, 21);
            this.ASPEKT.TabIndex = 4;
            this.ASPEKT.SelectedIndexChanged += new System.EventHandler(this.ASPEKT_SelectedIndexChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(12, 52);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(43, 13);
            this.label34.TabIndex = 3;
            this.label34.Text = "Aspekt:";
            // 
            // lblASPEKT
            // 
            this.lblASPEKT.AutoSize = true;
            this.lblASPEKT.Location = new System.Drawing.Point(590, 52);
            this.lblASPEKT.Name = "lblASPEKT";
            this.lblASPEKT.Size = new System.Drawing.Size(0, 13);
            this.lblASPEKT.TabIndex = 5;
            // 
            // OBJEKT
            // 
            this.OBJEKT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OBJEKT.FormattingEnabled = true;
            this.OBJEKT.Location = new System.Drawing.Point(180, 77);
            this.OBJEKT.Name = "OBJEKT";
            this.OBJEKT.Size = new System.Drawing.Size(400, 21);
            this.OBJEKT.TabIndex = 8;
            this.OBJEKT.SelectedIndexChanged += new System.EventHandler(this.OBJEKT_SelectedIndexChanged);
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(12, 80);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(43, 13);
            this.Label13.TabIndex = 7;
            this.Label13.Text = "Objekt:";
            // 
            // lblOBJEKT
            // 
            this.lblOBJEKT.AutoSize = true;
            this.lblOBJEKT.Location = new System.Drawing.Point(590, 80);
            this.lblOBJEKT.Name = "lblOBJEKT";
            this.lblOBJEKT.Size = new System.Drawing.Size(0, 13);
            this.lblOBJEKT.TabIndex = 9;
            // 
            // Dokumentklassifiseringskod
            // 
            this.Dokumentklassifiseringskod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Dokumentklassifiseringskod.FormattingEnabled = true;
            this.Dokumentklassifiseringskod.Location = new System.Drawing.Point(180, 105);
            this.Dokumentklassifiseringskod.Name = "Dokumentklassifiseringskod";
            this.Dokumentklassifiseringskod.Size = new System.Drawing.Size(400, 21);
            this.Dokumentklassifiseringskod.TabIndex = 10;
            this.Dokumentklassifiseringskod.SelectedIndexChanged += new System.EventHandler(this.Dokumentklassifiseringskod_SelectedIndexChanged);
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(12, 108);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(161, 13);
            this.Label15.TabIndex = 11;
            this.Label15.Text = "Dokumentklassifiseringskod:";
            // 
            // lblDokumentklassifiseringskod
            // 
            this.lblDokumentklassifiseringskod.AutoSize = true;
            this.lblDokumentklassifiseringskod.Location = new System.Drawing.Point(590, 108);
            this.lblDokumentklassifiseringskod.Name = "lblDokumentklassifiseringskod";
            this.lblDokumentklassifiseringskod.Size = new System.Drawing.Size(0, 13);
            this.lblDokumentklassifiseringskod.TabIndex = 12;
            // 
            // Lopnummer
            // 
            this.Lopnummer.Location = new System.Drawing.Point(180, 133);
            this.Lopnummer.Name = "Lopnummer";
            this.Lopnummer.Size = new System.Drawing.Size(400, 20);
            this.Lopnummer.TabIndex = 14;
            this.Lopnummer.TextChanged += new System.EventHandler(this.Lopnummer_TextChanged);
            this.Lopnummer.EnabledChanged += new System.EventHandler(this.Lopnummer_EnabledChanged);
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.Location = new System.Drawing.Point(12, 136);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(61, 13);
            this.Label23.TabIndex = 13;
            this.Label23.Text = "Löpnummer:";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(12, 164);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(31, 13);
            this.label49.TabIndex = 15;
            this.label49.Text = "Sida:";
            // 
            // txtSida
            // 
            this.txtSida.Location = new System.Drawing.Point(180, 161);
            this.txtSida.Name = "txtSida";
            this.txtSida.Size = new System.Drawing.Size(80, 20);
            this.txtSida.TabIndex = 16;
            this.txtSida.TextChanged += new System.EventHandler(this.txtSida_TextChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(280, 164);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(37, 13);
            this.label51.TabIndex = 17;
            this.label51.Text = "Forts:";
            // 
            // txtForts
            // 
            this.txtForts.Location = new System.Drawing.Point(330, 161);
            this.txtForts.Name = "txtForts";
            this.txtForts.Size = new System.Drawing.Size(80, 20);
            this.txtForts.TabIndex = 18;
            this.txtForts.TextChanged += new System.EventHandler(this.txtForts_TextChanged);
            // 
            // Kopplasidamedfilnamn
            // 
            this.Kopplasidamedfilnamn.AutoSize = true;
            this.Kopplasidamedfilnamn.Location = new System.Drawing.Point(430, 163);
            this.Kopplasidamedfilnamn.Name = "Kopplasidamedfilnamn";
            this.Kopplasidamedfilnamn.Size = new System.Drawing.Size(157, 17);
            this.Kopplasidamedfilnamn.TabIndex = 19;
            this.Kopplasidamedfilnamn.Text = "Koppla sida med filnamn";
            this.Kopplasidamedfilnamn.UseVisualStyleBackColor = true;
            this.Kopplasidamedfilnamn.CheckedChanged += new System.EventHandler(this.Kopplasidamedfilnamn_CheckedChanged);
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.Location = new System.Drawing.Point(12, 192);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(149, 13);
            this.Label33.TabIndex = 22;
            this.Label33.Text = "Dokumentbeteckning (DCC):";
            // 
            // lblDokumentbeteckningnew
            // 
            this.lblDokumentbeteckningnew.Enabled = false;
            this.lblDokumentbeteckningnew.Location = new System.Drawing.Point(180, 189);
            this.lblDokumentbeteckningnew.Name = "lblDokumentbeteckningnew";
            this.lblDokumentbeteckningnew.Size = new System.Drawing.Size(400, 20);
            this.lblDokumentbeteckningnew.TabIndex = 20;
            this.lblDokumentbeteckningnew.TextChanged += new System.EventHandler(this.lblDokumentbeteckningnew_TextChanged);
            this.lblDokumentbeteckningnew.EnabledChanged += new System.EventHandler(this.lblDokumentbeteckningnew_EnabledChanged);
            // 
            // chkFridokumentbeteckning
            // 
            this.chkFridokumentbeteckning.AutoSize = true;
            this.chkFridokumentbeteckning.Location = new System.Drawing.Point(590, 191);
            this.chkFridokumentbeteckning.Name = "chkFridokumentbeteckning";
            this.chkFridokumentbeteckning.Size = new System.Drawing.Size(151, 17);
            this.chkFridokumentbeteckning.TabIndex = 21;
            this.chkFridokumentbeteckning.Text = "Fri dokumentbeteckning";
            this.chkFridokumentbeteckning.UseVisualStyleBackColor = true;
            this.chkFridokumentbeteckning.CheckedChanged += new System.EventHandler(this.chkFridokumentbeteckning_CheckedChanged);
            // 
            // lblDokumentbeteckning
            // 
            this.lblDokumentbeteckning.AutoSize = true;
            this.lblDokumentbeteckning.Location = new System.Drawing.Point(180, 216);
            this.lblDokumentbeteckning.Name = "lblDokumentbeteckning";
            this.lblDokumentbeteckning.Size = new System.Drawing.Size(0, 13);
            this.lblDokumentbeteckning.TabIndex = 23;
            this.lblDokumentbeteckning.Visible = false;
            // 
            // btnCreateDWG
            // 
            this.btnCreateDWG.Enabled = false;
            this.btnCreateDWG.Location = new System.Drawing.Point(760, 19);
            this.btnCreateDWG.Name = "btnCreateDWG";
            this.btnCreateDWG.Size = new System.Drawing.Size(190, 30);
            this.btnCreateDWG.TabIndex = 1;
            this.btnCreateDWG.Text = "Skapa dokument";
            this.btnCreateDWG.UseVisualStyleBackColor = true;
            this.btnCreateDWG.Click += new System.EventHandler(this.btnCreateDWG_Click);
            // 
            // btnCreateDWDAs
            // 
            this.btnCreateDWDAs.Location = new System.Drawing.Point(760, 55);
            this.btnCreateDWDAs.Name = "btnCreateDWDAs";
            this.btnCreateDWDAs.Size = new System.Drawing.Size(190, 30);
            this.btnCreateDWDAs.TabIndex = 6;
            this.btnCreateDWDAs.Text = "Spara kopia som...";
            this.btnCreateDWDAs.UseVisualStyleBackColor = true;
            this.btnCreateDWDAs.Click += new System.EventHandler(this.btnCreateDWDAs_Click);
            // 
            // drawingdata
            // 
            this.drawingdata.Controls.Add(this.REV);
            this.drawingdata.Controls.Add(this.Label30);
            this.drawingdata.Controls.Add(this.UTSKRIVEN);
            this.drawingdata.Controls.Add(this.Label31);
            this.drawingdata.Controls.Add(this.STATUS);
            this.drawingdata.Controls.Add(this.Label32);
            this.drawingdata.Controls.Add(this.SIDA);
            this.drawingdata.Controls.Add(this.Label17);
            this.drawingdata.Controls.Add(this.FORTS);
            this.drawingdata.Controls.Add(this.Label24);
            this.drawingdata.Controls.Add(this.ANM5);
            this.drawingdata.Controls.Add(this.Label16);
            this.drawingdata.Controls.Add(this.ANM4);
            this.drawingdata.Controls.Add(this.Label19);
            this.drawingdata.Controls.Add(this.ANM3);
            this.drawingdata.Controls.Add(this.Label20);
            this.drawingdata.Controls.Add(this.ANM2);
            this.drawingdata.Controls.Add(this.Label21);
            this.drawingdata.Controls.Add(this.ANM1);
            this.drawingdata.Controls.Add(this.Label22);
            this.drawingdata.Controls.Add(this.INNH5);
            this.drawingdata.Controls.Add(this.Label25);
            this.drawingdata.Controls.Add(this.INNH4);
            this.drawingdata.Controls.Add(this.Label26);
            this.drawingdata.Controls.Add(this.INNH3);
            this.drawingdata.Controls.Add(this.Label27);
            this.drawingdata.Controls.Add(this.INNH2);
            this.drawingdata.Controls.Add(this.Label28);
            this.drawingdata.Controls.Add(this.INNH1);
            this.drawingdata.Controls.Add(this.Label29);
            this.drawingdata.Controls.Add(this.DOKBET1);
            this.drawingdata.Controls.Add(this.label18);
            this.drawingdata.Controls.Add(this.OBJEKT2);
            this.drawingdata.Controls.Add(this.label37);
            this.drawingdata.Controls.Add(this.OBJEKT1);
            this.drawingdata.Controls.Add(this.label38);
            this.drawingdata.Controls.Add(this.BLANKETTYP);
            this.drawingdata.Controls.Add(this.label43);
            this.drawingdata.Controls.Add(this.txtPROVP);
            this.drawingdata.Controls.Add(this.label55);
            this.drawingdata.Controls.Add(this.label54);
            this.drawingdata.Controls.Add(this.DOKBET2);
            this.drawingdata.Controls.Add(this.Label5);
            this.drawingdata.Controls.Add(this.RevDate);
            this.drawingdata.Controls.Add(this.label56);
            this.drawingdata.Location = new System.Drawing.Point(6, 238);
            this.drawingdata.Name = "drawingdata";
            this.drawingdata.Size = new System.Drawing.Size(968, 240);
            this.drawingdata.TabIndex = 1;
            this.drawingdata.TabStop = false;
            this.drawingdata.Text = "Ritningsdata";
            this.drawingdata.Enter += new System.EventHandler(this.drawingdata_Enter);
            // 
            // REV
            // 
            this.REV.Location = new System.Drawing.Point(527, 175);
            this.REV.Name = "REV";
            this.REV.Size = new System.Drawing.Size(115, 20);
            this.REV.TabIndex = 39;
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.Location = new System.Drawing.Point(332, 178);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(131, 13);
            this.Label30.TabIndex = 38;
            this.Label30.Text = "Revideringsbeteckning:";
            // 
            // UTSKRIVEN
            // 
            this.UTSKRIVEN.Location = new System.Drawing.Point(847, 175);
            this.UTSKRIVEN.Name = "UTSKRIVEN";
            this.UTSKRIVEN.Size = new System.Drawing.Size(115, 20);
            this.UTSKRIVEN.TabIndex = 41;
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Location = new System.Drawing.Point(652, 178);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(90, 13);
            this.Label31.TabIndex = 40;
            this.Label31.Text = "Utskriftsdatum:";
            // 
            // STATUS
            // 
            this.STATUS.Location = new System.Drawing.Point(527, 149);
            this.STATUS.Name = "STATUS";
            this.STATUS.Size = new System.Drawing.Size(115, 20);
            this.STATUS.TabIndex = 33;
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.Location = new System.Drawing.Point(332, 152);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(43, 13);
            this.Label32.TabIndex = 32;
            this.Label32.Text = "Status:";
            // 
            // SIDA
            // 
            this.SIDA.Location = new System.Drawing.Point(207, 149);
            this.SIDA.Name = "SIDA";
            this.SIDA.Size = new System.Drawing.Size(115, 20);
            this.SIDA.TabIndex = 31;
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(12, 152);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(31, 13);
            this.Label17.TabIndex = 30;
            this.Label17.Text = "Sida:";
            // 
            // FORTS
            // 
            this.FORTS.Location = new System.Drawing.Point(207, 175);
            this.FORTS.Name = "FORTS";
            this.FORTS.Size = new System.Drawing.Size(115, 20);
            this.FORTS.TabIndex = 37;
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Location = new System.Drawing.Point(12, 178);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(108, 13);
            this.Label24.TabIndex = 36;
            this.Label24.Text = "Fortsättningsblad:";
            // 
            // ANM5
            // 
            this.ANM5.Location = new System.Drawing.Point(847, 123);
            this.ANM5.Name = "ANM5";
            this.ANM5.Size = new System.Drawing.Size(115, 20);
            this.ANM5.TabIndex = 29;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(652, 126);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(102, 13);
            this.Label16.TabIndex = 28;
            this.Label16.Text = "Anmärkning rad 5:";
            // 
            // ANM4
            // 
            this.ANM4.Location = new System.Drawing.Point(847, 97);
            this.ANM4.Name = "ANM4";
            this.ANM4.Size = new System.Drawing.Size(115, 20);
            this.ANM4.TabIndex = 23;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(652, 100);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(102, 13);
            this.Label19.TabIndex = 22;
            this.Label19.Text = "Anmärkning rad 4:";
            // 
            // ANM3
            // 
            this.ANM3.Location = new System.Drawing.Point(847, 71);
            this.ANM3.Name = "ANM3";
            this.ANM3.Size = new System.Drawing.Size(115, 20);
            this.ANM3.TabIndex = 14;
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Location = new System.Drawing.Point(652, 74);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(102, 13);
            this.Label20.TabIndex = 17;
            this.Label20.Text = "Anmärkning rad 3:";
            // 
            // ANM2
            // 
            this.ANM2.Location = new System.Drawing.Point(847, 45);
            this.ANM2.Name = "ANM2";
            this.ANM2.Size = new System.Drawing.Size(115, 20);
            this.ANM2.TabIndex = 8;
            // 
            // Label21
            // 
            this.Label21.AutoSize = true;
            this.Label21.Location = new System.Drawing.Point(652, 48);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(102, 13);
            this.Label21.TabIndex = 11;
            this.Label21.Text = "Anmärkning rad 2:";
            // 
            // ANM1
            // 
            this.ANM1.Location = new System.Drawing.Point(847, 19);
            this.ANM1.Name = "ANM1";
            this.ANM1.Size = new System.Drawing.Size(115, 20);
            this.ANM1.TabIndex = 5;
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(652, 22);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(102, 13);
            this.Label22.TabIndex = 4;
            this.Label22.Text = "Anmärkning rad 1:";
            // 
            // INNH5
            // 
            this.INNH5.Location = new System.Drawing.Point(527, 123);
            this.INNH5.Name = "INNH5";
            this.INNH5.Size = new System.Drawing.Size(115, 20);
            this.INNH5.TabIndex = 27;
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(332, 126);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(90, 13);
            this.Label25.TabIndex = 26;
            this.Label25.Text = "Innehåll rad 5:";
            // 
            // INNH4
            // 
            this.INNH4.Location = new System.Drawing.Point(527, 97);
            this.INNH4.Name = "INNH4";
            this.INNH4.Size = new System.Drawing.Size(115, 20);
            this.INNH4.TabIndex = 21;
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(332, 100);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(90, 13);
            this.Label26.TabIndex = 20;
            this.Label26.Text = "Innehåll rad 4:";
            // 
            // INNH3
            // 
            this.INNH3.Location = new System.Drawing.Point(527, 71);
            this.INNH3.Name = "INNH3";
            this.INNH3.Size = new System.Drawing.Size(115, 20);
            this.INNH3.TabIndex = 13;
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Location = new System.Drawing.Point(332, 74);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(90, 13);
            this.Label27.TabIndex = 16;
            this.Label27.Text = "Innehåll rad 3:";
            // 
            // INNH2
            // 
            this.INNH2.Location = new System.Drawing.Point(527, 45);
            this.INNH2.Name = "INNH2";
            this.INNH2.Size = new System.Drawing.Size(115, 20);
            this.INNH2.TabIndex = 7;
            // 
            // Label28
            // 
            this.Label28.AutoSize = true;
            this.Label28.Location = new System.Drawing.Point(332, 48);
            this.Label28.Name = "Label28";
            this.Label28.Size = new System.Drawing.Size(90, 13);
            this.Label28.TabIndex = 10;
            this.Label28.Text = "Innehåll rad 2:";
            // 
            // INNH1
            // 
            this.INNH1.Location = new System.Drawing.Point(527, 19);
            this.INNH1.Name = "INNH1";
            this.INNH1.Size = new System.Drawing.Size(115, 20);
            this.INNH1.TabIndex = 3;
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.Location = new System.Drawing.Point(332, 22);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(90, 13);
            this.Label29.TabIndex = 2;
            this.Label29.Text = "Innehåll rad 1:";
            // 
            // DOKBET1
            // 
            this.DOKBET1.Location = new System.Drawing.Point(207, 97);
            this.DOKBET1.Name = "DOKBET1";
            this.DOKBET1.Size = new System.Drawing.Size(115, 20);
            this.DOKBET1.TabIndex = 19;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(149, 13);
            this.label18.TabIndex = 18;
            this.label18.Text = "Dokumentbeteckning (DCC):";
            // 
            // OBJEKT2
            // 
            this.OBJEKT2.Location = new System.Drawing.Point(207, 71);
            this.OBJEKT2.Name = "OBJEKT2";
            this.OBJEKT2.Size = new System.Drawing.Size(115, 20);
            this.OBJEKT2.TabIndex = 12;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(12, 74);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(78, 13);
            this.label37.TabIndex = 15;
            this.label37.Text = "Objekt rad 2:";
            // 
            // OBJEKT1
            // 
            this.OBJEKT1.Location = new System.Drawing.Point(207, 45);
            this.OBJEKT1.Name = "OBJEKT1";
            this.OBJEKT1.Size = new System.Drawing.Size(115, 20);
            this.OBJEKT1.TabIndex = 6;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(12, 48);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(78, 13);
            this.label38.TabIndex = 9;
            this.label38.Text = "Objekt rad 1:";
            // 
            // BLANKETTYP
            // 
            this.BLANKETTYP.Location = new System.Drawing.Point(207, 19);
            this.BLANKETTYP.Name = "BLANKETTYP";
            this.BLANKETTYP.Size = new System.Drawing.Size(115, 20);
            this.BLANKETTYP.TabIndex = 1;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(12, 22);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(66, 13);
            this.label43.TabIndex = 0;
            this.label43.Text = "Blankettyp:";
            // 
            // txtPROVP
            // 
            this.txtPROVP.Location = new System.Drawing.Point(207, 201);
            this.txtPROVP.Name = "txtPROVP";
            this.txtPROVP.Size = new System.Drawing.Size(115, 20);
            this.txtPROVP.TabIndex = 42;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(12, 204);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(167, 13);
            this.label55.TabIndex = 43;
            this.label55.Text = "Provningsprotokoll, tillägg:";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(332, 204);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(385, 13);
            this.label54.TabIndex = 44;
            this.label54.Text = "Läggs till namnet på provningsprotokoll (ver. 5 Gamla standarden)";
            // 
            // DOKBET2
            // 
            this.DOKBET2.Location = new System.Drawing.Point(207, 123);
            this.DOKBET2.Name = "DOKBET2";
            this.DOKBET2.Size = new System.Drawing.Size(115, 20);
            this.DOKBET2.TabIndex = 25;
            this.DOKBET2.TextChanged += new System.EventHandler(this.DOKBET2_TextChanged);
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(12, 126);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(190, 13);
            this.Label5.TabIndex = 24;
            this.Label5.Text = "Dokumentbeteckning (Anl.ägaren):";
            // 
            // RevDate
            // 
            this.RevDate.Location = new System.Drawing.Point(847, 149);
            this.RevDate.Name = "RevDate";
            this.RevDate.Size = new System.Drawing.Size(115, 20);
            this.RevDate.TabIndex = 35;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(652, 152);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(102, 13);
            this.label56.TabIndex = 34;
            this.label56.Text = "Revideringsdatum:";
            // 
            // TabPage5
            // 
            this.TabPage5.Controls.Add(this.groupBox1);
            this.TabPage5.Controls.Add(this.DrawingList);
            this.TabPage5.Location = new System.Drawing.Point(4, 22);
            this.TabPage5.Name = "TabPage5";
            this.TabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage5.Size = new System.Drawing.Size(980, 606);
            this.TabPage5.TabIndex = 2;
            this.TabPage5.Text = "Ritningslista";
            this.TabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkFilter);
            this.groupBox1.Controls.Add(this.filtercolumnlist);
            this.groupBox1.Controls.Add(this.label50);
            this.groupBox1.Controls.Add(this.filtervalue);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.chkRegex);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(968, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter";
            // 
            // chkFilter
            // 
            this.chkFilter.AutoSize = true;
            this.chkFilter.Enabled = false;
            this.chkFilter.Location = new System.Drawing.Point(12, 24);
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.Size = new System.Drawing.Size(69, 17);
            this.chkFilter.TabIndex = 4;
            this.chkFilter.Text = "Filtrera";
            this.chkFilter.UseVisualStyleBackColor = true;
            this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);
            // 
            // filtercolumnlist
            // 
            this.filtercolumnlist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filtercolumnlist.FormattingEnabled = true;
            this.filtercolumnlist.Location = new System.Drawing.Point(100, 21);
            this.filtercolumnlist.Name = "filtercolumnlist";
            this.filtercolumnlist.Size = new System.Drawing.Size(200, 21);
            this.filtercolumnlist.TabIndex = 0;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(315, 24);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(37, 13);
            this.label50.TabIndex = 5;
            this.label50.Text = "Värde:";
            // 
            // filtervalue
            // 
            this.filtervalue.Location = new System.Drawing.Point(360, 21);
            this.filtervalue.Name = "filtervalue";
            this.filtervalue.Size = new System.Drawing.Size(220, 20);
            this.filtervalue.TabIndex = 1;
            this.filtervalue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.filtervalue_KeyUp);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(590, 21);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(130, 20);
            this.dateTimePicker1.TabIndex = 2;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(730, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 24);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Sök";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // chkRegex
            // 
            this.chkRegex.AutoSize = true;
            this.chkRegex.Location = new System.Drawing.Point(825, 24);
            this.chkRegex.Name = "chkRegex";
            this.chkRegex.Size = new System.Drawing.Size(122, 17);
            this.chkRegex.TabIndex = 6;
            this.chkRegex.Text = "Reguljärt uttryck";
            this.chkRegex.UseVisualStyleBackColor = true;
            // 
            // DrawingList
            // 
            this.DrawingList.AllowUserToAddRows = false;
            this.DrawingList.AllowUserToDeleteRows = false;
            this.DrawingList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DrawingList.ContextMenuStrip = this.contextMenuStrip1;
            this.DrawingList.Location = new System.Drawing.Point(6, 68);
            this.DrawingList.MultiSelect = true;
            this.DrawingList.Name = "DrawingList";
            this.DrawingList.ReadOnly = true;
            this.DrawingList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DrawingList.Size = new System.Drawing.Size(968, 532);
            this.DrawingList.TabIndex = 1;
            this.DrawingList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DrawingList_CellDoubleClick);
            this.DrawingList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DrawingList_CellFormatting);
            this.DrawingList.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.DrawingList_CellToolTipTextNeeded);
            this.DrawingList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.DrawingList_DataBindingComplete);
            this.DrawingList.SelectionChanged += new System.EventHandler(this.DrawingList_SelectionChanged);
            this.DrawingList.Leave += new System.EventHandler(this.DrawingList_Leave);
            this.DrawingList.MouseEnter += new System.EventHandler(this.DrawingList_MouseEnter);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.openToolStripMenuItem,
                this.editSelectedDrawingsDataToolStripMenuItem,
                this.renameSelectedDrawingToolStripMenuItem,
                this.selectAllToolStripMenuItem,
                this.viewDetailsToolStripMenuItem,
                this.viewDetailsAllRowToolStripMenuItem,
                this.saveAsDwgToolStripMenuItem,
                this.toolStripSeparator1,
                this.syncDbFromDwgtoolStripMenuItem1,
                this.syncFromDatabaseToolStripMenuItem,
                this.changeSearchPathToolStripMenuItem,
                this.skapaProvningsprotoollToolStripMenuItem,
                this.toolexportactivecolumns,
                this.saveColumnDisplayToolStripMenuItem,
                this.restoreColumnDisplayToolStripMenuItem,
                this.raderaVisningslageToolStripMenuItem,
                this.missingFilesToolStripMenuItem,
                this.toolStripSeparator2,
                this.removeFromListToolStripMenuItem,
                this.deleteToolStripMenuItem,
                this.kontrolleradbMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(280, 400);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.openToolStripMenuItem.Text = "Öppna";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // editSelectedDrawingsDataToolStripMenuItem
            // 
            this.editSelectedDrawingsDataToolStripMenuItem.Name = "editSelectedDrawingsDataToolStripMenuItem";
            this.editSelectedDrawingsDataToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.editSelectedDrawingsDataToolStripMenuItem.Text = "Redigera ritningsdata";
            this.editSelectedDrawingsDataToolStripMenuItem.Click += new System.EventHandler(this.editSelectedDrawingsDataToolStripMenuItem_Click);
            // 
            // renameSelectedDrawingToolStripMenuItem
            // 
            this.renameSelectedDrawingToolStripMenuItem.Name = "renameSelectedDrawingToolStripMenuItem";
            this.renameSelectedDrawingToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.renameSelectedDrawingToolStripMenuItem.Text = "Byt namn på vald ritning";
            this.renameSelectedDrawingToolStripMenuItem.Click += new System.EventHandler(this.renameSelectedDrawingToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.selectAllToolStripMenuItem.Text = "Markera alla";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // viewDetailsToolStripMenuItem
            // 
            this.viewDetailsToolStripMenuItem.Name = "viewDetailsToolStripMenuItem";
            this.viewDetailsToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.viewDetailsToolStripMenuItem.Text = "Visa detaljer";
            this.viewDetailsToolStripMenuItem.Click += new System.EventHandler(this.viewDetailsToolStripMenuItem_Click);
            // 
            // viewDetailsAllRowToolStripMenuItem
            // 
            this.viewDetailsAllRowToolStripMenuItem.Name = "viewDetailsAllRowToolStripMenuItem";
            this.viewDetailsAllRowToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.viewDetailsAllRowToolStripMenuItem.Text = "Visa detaljer för alla rader";
            this.viewDetailsAllRowToolStripMenuItem.Click += new System.EventHandler(this.viewDetailsAllRowToolStripMenuItem_Click);
            // 
            // saveAsDwgToolStripMenuItem
            // 
            this.saveAsDwgToolStripMenuItem.Name = "saveAsDwgToolStripMenuItem";
            this.saveAsDwgToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.saveAsDwgToolStripMenuItem.Text = "Spara vald ritning som...";
            this.saveAsDwgToolStripMenuItem.Click += new System.EventHandler(this.saveAsDwgToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(276, 6);
            // 
            // syncDbFromDwgtoolStripMenuItem1
            // 
            this.syncDbFromDwgtoolStripMenuItem1.Name = "syncDbFromDwgtoolStripMenuItem1";
            this.syncDbFromDwgtoolStripMenuItem1.Size = new System.Drawing.Size(279, 22);
            this.syncDbFromDwgtoolStripMenuItem1.Text = "Läs data från valda ritningar";
            this.syncDbFromDwgtoolStripMenuItem1.Click += new System.EventHandler(this.syncDbFromDwgtoolStripMenuItem1_Click);
            // 
            // syncFromDatabaseToolStripMenuItem
            // 
            this.syncFromDatabaseToolStripMenuItem.Name = "syncFromDatabaseToolStripMenuItem";
            this.syncFromDatabaseToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.syncFromDatabaseToolStripMenuItem.Text = "Skriv data till valda ritningar";
            this.syncFromDatabaseToolStripMenuItem.Click += new System.EventHandler(this.syncFromDatabaseToolStripMenuItem_Click);
            // 
            // changeSearchPathToolStripMenuItem
            // 
            this.changeSearchPathToolStripMenuItem.Name = "changeSearchPathToolStripMenuItem";
            this.changeSearchPathToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.changeSearchPathToolStripMenuItem.Text = "Ändra sökväg för valda ritningar";
            this.changeSearchPathToolStripMenuItem.Click += new System.EventHandler(this.changeSearchPathToolStripMenuItem_Click);
            // 
            // skapaProvningsprotoollToolStripMenuItem
            // 
            this.skapaProvningsprotoollToolStripMenuItem.Name = "skapaProvningsprotoollToolStripMenuItem";
            this.skapaProvningsprotoollToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.skapaProvningsprotoollToolStripMenuItem.Text = "Skapa provningsprotokoll";
            this.skapaProvningsprotoollToolStripMenuItem.Click += new System.EventHandler(this.skapaProvningsprotoollToolStripMenuItem_Click);
            // 
            // toolexportactivecolumns
            // 
            this.toolexportactivecolumns.Name = "toolexportactivecolumns";
            this.toolexportactivecolumns.Size = new System.Drawing.Size(279, 22);
            this.toolexportactivecolumns.Text = "Exportera aktiva kolumner till Excel";
            this.toolexportactivecolumns.Click += new System.EventHandler(this.toolexportactivecolumns_Click);
            // 
            // saveColumnDisplayToolStripMenuItem
            // 
            this.saveColumnDisplayToolStripMenuItem.Name = "saveColumnDisplayToolStripMenuItem";
            this.saveColumnDisplayToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.saveColumnDisplayToolStripMenuItem.Text = "Spara kolumninställning";
            this.saveColumnDisplayToolStripMenuItem.Click += new System.EventHandler(this.saveColumnDisplayToolStripMenuItem_Click);
            // 
            // restoreColumnDisplayToolStripMenuItem
            // 
            this.restoreColumnDisplayToolStripMenuItem.Name = "restoreColumnDisplayToolStripMenuItem";
            this.restoreColumnDisplayToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.restoreColumnDisplayToolStripMenuItem.Text = "Aktivera kolumninställning";
            this.restoreColumnDisplayToolStripMenuItem.Click += new System.EventHandler(this.restoreColumnDisplayToolStripMenuItem_Click);
            // 
            // raderaVisningslageToolStripMenuItem
            // 
            this.raderaVisningslageToolStripMenuItem.Name = "raderaVisningslageToolStripMenuItem";
            this.raderaVisningslageToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.raderaVisningslageToolStripMenuItem.Text = "Radera visningsläge";
            this.raderaVisningslageToolStripMenuItem.Click += new System.EventHandler(this.raderaVisningslageToolStripMenuItem_Click);
            // 
            // missingFilesToolStripMenuItem
            // 
            this.missingFilesToolStripMenuItem.Name = "missingFilesToolStripMenuItem";
            this.missingFilesToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.missingFilesToolStripMenuItem.Text = "Saknade filer...";
            this.missingFilesToolStripMenuItem.Click += new System.EventHandler(this.missingFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(276, 6);
            // 
            // removeFromListToolStripMenuItem
            // 
            this.removeFromListToolStripMenuItem.Name = "removeFromListToolStripMenuItem";
            this.removeFromListToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.removeFromListToolStripMenuItem.Text = "Ta bort från listan";
            this.removeFromListToolStripMenuItem.Click += new System.EventHandler(this.removeFromListToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.deleteToolStripMenuItem.Text = "Radera fil(er)";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // kontrolleradbMenuItem
            // 
            this.kontrolleradbMenuItem.Checked = true;
            this.kontrolleradbMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kontrolleradbMenuItem.Name = "kontrolleradbMenuItem";
            this.kontrolleradbMenuItem.Size = new System.Drawing.Size(279, 22);
            this.kontrolleradbMenuItem.Text = "Kontrollera databas";
            this.kontrolleradbMenuItem.Click += new System.EventHandler(this.kontrolleradbMenuItem_Click);
            // 
            // TabPage3
            // 
            this.TabPage3.Controls.Add(this.teleText1);
            this.TabPage3.Controls.Add(this.SYMBOLTYPE);
            this.TabPage3.Controls.Add(this.attributes);
            this.TabPage3.Controls.Add(this.textoptions);
            this.TabPage3.Controls.Add(this.groupscf);
            this.TabPage3.Controls.Add(this.groupnummer);
            this.TabPage3.Controls.Add(this.groupkoppla);
            this.TabPage3.Controls.Add(this.grouptext);
            this.TabPage3.Location = new System.Drawing.Point(4, 22);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage3.Size = new System.Drawing.Size(980, 606);
            this.TabPage3.TabIndex = 3;
            this.TabPage3.Text = "Inställningar";
            this.TabPage3.UseVisualStyleBackColor = true;
            // 
            // teleText1
            // 
            this.teleText1.Location = new System.Drawing.Point(6, 6);
            this.teleText1.Name = "teleText1";
            this.teleText1.Size = new System.Drawing.Size(412, 174);
            this.teleText1.TabIndex = 0;
            // 
            // SYMBOLTYPE
            // 
            this.SYMBOLTYPE.Controls.Add(this.radioSwelamGamla);
            this.SYMBOLTYPE.Controls.Add(this.radioSwelamNYA);
            this.SYMBOLTYPE.Location = new System.Drawing.Point(6, 186);
            this.SYMBOLTYPE.Name = "SYMBOLTYPE";
            this.SYMBOLTYPE.Size = new System.Drawing.Size(412, 50);
            this.SYMBOLTYPE.TabIndex = 4;
            this.SYMBOLTYPE.TabStop = false;
            this.SYMBOLTYPE.Text = "Symboltyp";
            // 
            // radioSwelamGamla
            // 
            this.radioSwelamGamla.AutoSize = true;
            this.radioSwelamGamla.Location = new System.Drawing.Point(200, 20);
            this.radioSwelamGamla.Name = "radioSwelamGamla";
            this.radioSwelamGamla.Size = new System.Drawing.Size(92, 17);
            this.radioSwelamGamla.TabIndex = 1;
            this.radioSwelamGamla.Text = "Swelam gamla";
            this.radioSwelamGamla.UseVisualStyleBackColor = true;
            this.radioSwelamGamla.TabStopChanged += new System.EventHandler(this.TabStopChanged);
            // 
            // radioSwelamNYA
            // 
            this.radioSwelamNYA.AutoSize = true;
            this.radioSwelamNYA.Location = new System.Drawing.Point(15, 20);
            this.radioSwelamNYA.Name = "radioSwelamNYA";
            this.radioSwelamNYA.Size = new System.Drawing.Size(81, 17);
            this.radioSwelamNYA.TabIndex = 0;
            this.radioSwelamNYA.Text = "Swelam nya";
            this.radioSwelamNYA.UseVisualStyleBackColor = true;
            this.radioSwelamNYA.TabStopChanged += new System.EventHandler(this.TabStopChanged);
            // 
            // attributes
            // 
            this.attributes.Controls.Add(this.avstang);
            this.attributes.Controls.Add(this.dialogruta);
            this.attributes.Controls.Add(this.kommandorad);
            this.attributes.Location = new System.Drawing.Point(6, 242);
            this.attributes.Name = "attributes";
            this.attributes.Size = new System.Drawing.Size(412, 50);
            this.attributes.TabIndex = 5;
            this.attributes.TabStop = false;
            this.attributes.Text = "Attribut";
            // 
            // avstang
            // 
            this.avstang.AutoSize = true;
            this.avstang.Location = new System.Drawing.Point(280, 20);
            this.avstang.Name = "avstang";
            this.avstang.Size = new System.Drawing.Size(69, 17);
            this.avstang.TabIndex = 2;
            this.avstang.Text = "Avstängd";
            this.avstang.UseVisualStyleBackColor = true;
            this.avstang.TabStopChanged += new System.EventHandler(this.TabStopChanged);
            // 
            // dialogruta
            // 
            this.dialogruta.AutoSize = true;
            this.dialogruta.Location = new System.Drawing.Point(15, 20);
            this.dialogruta.Name = "dialogruta";
            this.dialogruta.Size = new System.Drawing.Size(81, 17);
            this.dialogruta.TabIndex = 0;
            this.dialogruta.Text = "Dialogruta";
            this.dialogruta.UseVisualStyleBackColor = true;
            this.dialogruta.TabStopChanged += new System.EventHandler(this.TabStopChanged);
            // 
            // kommandorad
            // 
            this.kommandorad.AutoSize = true;
            this.kommandorad.Location = new System.Drawing.Point(140, 20);
            this.kommandorad.Name = "kommandorad";
            this.kommandorad.Size = new System.Drawing.Size(86, 17);
            this.kommandorad.TabIndex = 1;
            this.kommandorad.Text = "Kommandorad";
            this.kommandorad.UseVisualStyleBackColor = true;
            this.kommandorad.TabStopChanged += new System.EventHandler(this.TabStopChanged);
            // 
            // textoptions
            // 
            this.textoptions.Controls.Add(this.txtPanel);
            this.textoptions.Controls.Add(this.chkPanel);
            this.textoptions.Controls.Add(this.Label44);
            this.textoptions.Controls.Add(this.txtFalt);
            this.textoptions.Controls.Add(this.chkFalt);
            this.textoptions.Controls.Add(this.Label45);
            this.textoptions.Controls.Add(this.txtFordening);
            this.textoptions.Controls.Add(this.chkFordening);
            this.textoptions.Controls.Add(this.Label46);
            this.textoptions.Controls.Add(this.txtByggnad);
            this.textoptions.Controls.Add(this.chkByggnad);
            this.textoptions.Controls.Add(this.Label41);
            this.textoptions.Controls.Add(this.txtOmrade);
            this.textoptions.Controls.Add(this.chkOmrade);
            this.textoptions.Controls.Add(this.Label42);
            this.textoptions.Controls.Add(this.txtRegion);
            this.textoptions.Controls.Add(this.chkRegion);
            this.textoptions.Controls.Add(this.Label40);
            this.textoptions.Controls.Add(this.txtNation);
            this.textoptions.Controls.Add(this.chkNation);
            this.textoptions.Controls.Add(this.Label39);
            this.textoptions.Location = new System.Drawing.Point(6, 298);
            this.textoptions.Name = "textoptions";
            this.textoptions.Size = new System.Drawing.Size(335, 288);
            this.textoptions.TabIndex = 6;
            this.textoptions.TabStop = false;
            this.textoptions.Text = "Referensbeteckning med placeringsaspekt";
            // 
            // txtPanel
            // 
            this.txtPanel.Location = new System.Drawing.Point(151, 250);
            this.txtPanel.Name = "txtPanel";
            this.txtPanel.Size = new System.Drawing.Size(144, 20);
            this.txtPanel.TabIndex = 18;
            // 
            // chkPanel
            // 
            this.chkPanel.Location = new System.Drawing.Point(119, 253);
            this.chkPanel.Name = "chkPanel";
            this.chkPanel.Size = new System.Drawing.Size(15, 14);
            this.chkPanel.TabIndex = 20;
            this.chkPanel.UseVisualStyleBackColor = true;
            // 
            // Label44
            // 
            this.Label44.AutoSize = true;
            this.Label44.Location = new System.Drawing.Point(30, 253);
            this.Label44.Name = "Label44";
            this.Label44.Size = new System.Drawing.Size(90, 13);
            this.Label44.TabIndex = 19;
            this.Label44.Text = "Modulplats (M):";
            // 
            // txtFalt
            // 
            this.txtFalt.Location = new System.Drawing.Point(151, 214);
            this.txtFalt.Name = "txtFalt";
            this.txtFalt.Size = new System.Drawing.Size(144, 20);
            this.txtFalt.TabIndex = 15;
            // 
            // chkFalt
            // 
            this.chkFalt.Location = new System.Drawing.Point(119, 217);
            this.chkFalt.Name = "chkFalt";
            this.chkFalt.Size = new System.Drawing.Size(15, 14);
            this.chkFalt.TabIndex = 17;
            this.chkFalt.UseVisualStyleBackColor = true;
            // 
            // Label45
            // 
            this.Label45.AutoSize = true;
            this.Label45.Location = new System.Drawing.Point(30, 217);
            this.Label45.Name = "Label45";
            this.Label45.Size = new System.Drawing.Size(55, 13);
            this.Label45.TabIndex = 16;
            this.Label45.Text = "Fält (S):";
            // 
            // txtFordening
            // 
            this.txtFordening.Location = new System.Drawing.Point(151, 178);
            this.txtFordening.Name = "txtFordening";
            this.txtFordening.Size = new System.Drawing.Size(144, 20);
            this.txtFordening.TabIndex = 12;
            // 
            // chkFordening
            // 
            this.chkFordening.Location = new System.Drawing.Point(119, 181);
            this.chkFordening.Name = "chkFordening";
            this.chkFordening.Size = new System.Drawing.Size(15, 14);
            this.chkFordening.TabIndex = 14;
            this.chkFordening.UseVisualStyleBackColor = true;
            // 
            // Label46
            // 
            this.Label46.AutoSize = true;
            this.Label46.Location = new System.Drawing.Point(30, 181);
            this.Label46.Name = "Label46";
            this.Label46.Size = new System.Drawing.Size(90, 13);
            this.Label46.TabIndex = 13;
            this.Label46.Text = "Fördelning (D):";
            // 
            // txtByggnad
            // 
            this.txtByggnad.Location = new System.Drawing.Point(151, 140);
            this.txtByggnad.Name = "txtByggnad";
            this.txtByggnad.Size = new System.Drawing.Size(144, 20);
            this.txtByggnad.TabIndex = 11;
            // 
            // chkByggnad
            // 
            this.chkByggnad.Location = new System.Drawing.Point(119, 143);
            this.chkByggnad.Name = "chkByggnad";
            this.chkByggnad.Size = new System.Drawing.Size(15, 14);
            this.chkByggnad.TabIndex = 10;
            this.chkByggnad.UseVisualStyleBackColor = true;
            // 
            // Label41
            // 
            this.Label41.AutoSize = true;
            this.Label41.Location = new System.Drawing.Point(30, 143);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(72, 13);
            this.Label41.TabIndex = 9;
            this.Label41.Text = "Byggnad (B):";
            // 
            // txtOmrade
            // 
            this.txtOmrade.Location = new System.Drawing.Point(151, 104);
            this.txtOmrade.Name = "txtOmrade";
            this.txtOmrade.Size = new System.Drawing.Size(144, 20);
            this.txtOmrade.TabIndex = 8;
            // 
            // chkOmrade
            // 
            this.chkOmrade.Location = new System.Drawing.Point(119, 107);
            this.chkOmrade.Name = "chkOmrade";
            this.chkOmrade.Size = new System.Drawing.Size(15, 14);
            this.chkOmrade.TabIndex = 7;
            this.chkOmrade.UseVisualStyleBackColor = true;
            // 
            // Label42
            // 
            this.Label42.AutoSize = true;
            this.Label42.Location = new System.Drawing.Point(30, 107);
            this.Label42.Name = "Label42";
            this.Label42.Size = new System.Drawing.Size(66, 13);
            this.Label42.TabIndex = 6;
            this.Label42.Text = "Område (C):";
            // 
            // txtRegion
            // 
            this.txtRegion.Location = new System.Drawing.Point(151, 68);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(144, 20);
            this.txtRegion.TabIndex = 5;
            // 
            // chkRegion
            // 
            this.chkRegion.Location = new System.Drawing.Point(119, 71);
            this.chkRegion.Name = "chkRegion";
            this.chkRegion.Size = new System.Drawing.Size(15, 14);
            this.chkRegion.TabIndex = 4;
            this.chkRegion.UseVisualStyleBackColor = true;
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Location = new System.Drawing.Point(30, 71);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(66, 13);
            this.Label40.TabIndex = 3;
            this.Label40.Text = "Region (R):";
            // 
            // txtNation
            // 
            this.txtNation.Location = new System.Drawing.Point(151, 32);
            this.txtNation.Name = "txtNation";
            this.txtNation.Size = new System.Drawing.Size(144, 20);
            this.txtNation.TabIndex = 2;
            // 
            // chkNation
            // 
            this.chkNation.Location = new System.Drawing.Point(119, 35);
            this.chkNation.Name = "chkNation";
            this.chkNation.Size = new System.Drawing.Size(15, 14);
            this.chkNation.TabIndex = 1;
            this.chkNation.UseVisualStyleBackColor = true;
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Location = new System.Drawing.Point(30, 35);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(66, 13);
            this.Label39.TabIndex = 0;
            this.Label39.Text = "Nation (N):";
            // 
            // groupscf
            // 
            this.groupscf.Controls.Add(this.TLTSCALEFACTOR);
            this.groupscf.Controls.Add(this.TSCALEFACTOR);
            this.groupscf.Controls.Add(this.label47);
            this.groupscf.Controls.Add(this.label48);
            this.groupscf.Controls.Add(this.lblSFQuestion);
            this.groupscf.Controls.Add(this.lblLTSQuestion);
            this.groupscf.Controls.Add(this.TSCALEFACTOROLD);
            this.groupscf.Controls.Add(this.TLTSCALEFACTOROLD);
            this.groupscf.Location = new System.Drawing.Point(430, 6);
            this.groupscf.Name = "groupscf";
            this.groupscf.Size = new System.Drawing.Size(400, 90);
            this.groupscf.TabIndex = 1;
            this.groupscf.TabStop = false;
            this.groupscf.Text = "Skalfaktor";
            // 
            // TLTSCALEFACTOR
            // 
            this.TLTSCALEFACTOR.Location = new System.Drawing.Point(260, 22);
            this.TLTSCALEFACTOR.Name = "TLTSCALEFACTOR";
            this.TLTSCALEFACTOR.Size = new System.Drawing.Size(60, 20);
            this.TLTSCALEFACTOR.TabIndex = 1;
            // 
            // TSCALEFACTOR
            // 
            this.TSCALEFACTOR.Location = new System.Drawing.Point(260, 52);
            this.TSCALEFACTOR.Name = "TSCALEFACTOR";
            this.TSCALEFACTOR.Size = new System.Drawing.Size(60, 20);
            this.TSCALEFACTOR.TabIndex = 6;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(12, 25);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(84, 13);
            this.label47.TabIndex = 2;
            this.label47.Text = "Linjetypskala:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(12, 55);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(131, 13);
            this.label48.TabIndex = 4;
            this.label48.Text = "Överordnad skalfaktor:";
            // 
            // lblSFQuestion
            // 
            this.lblSFQuestion.AutoSize = true;
            this.lblSFQuestion.Location = new System.Drawing.Point(330, 55);
            this.lblSFQuestion.Name = "lblSFQuestion";
            this.lblSFQuestion.Size = new System.Drawing.Size(0, 13);
            this.lblSFQuestion.TabIndex = 7;
            this.lblSFQuestion.Visible = false;
            // 
            // lblLTSQuestion
            // 
            this.lblLTSQuestion.AutoSize = true;
            this.lblLTSQuestion.Location = new System.Drawing.Point(330, 25);
            this.lblLTSQuestion.Name = "lblLTSQuestion";
            this.lblLTSQuestion.Size = new System.Drawing.Size(0, 13);
            this.lblLTSQuestion.TabIndex = 3;
            this.lblLTSQuestion.Visible = false;
            // 
            // TSCALEFACTOROLD
            // 
            this.TSCALEFACTOROLD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TSCALEFACTOROLD.FormattingEnabled = true;
            this.TSCALEFACTOROLD.Items.AddRange(new object[] {
                "1",
                "2",
                "5",
                "10",
                "20",
                "50",
                "100",
                "?"});
            this.TSCALEFACTOROLD.Location = new System.Drawing.Point(170, 52);
            this.TSCALEFACTOROLD.Name = "TSCALEFACTOROLD";
            this.TSCALEFACTOROLD.Size = new System.Drawing.Size(80, 21);
            this.TSCALEFACTOROLD.TabIndex = 5;
            this.TSCALEFACTOROLD.SelectedIndexChanged += new System.EventHandler(this.TSCALEFACTOROLD_SelectedIndexChanged);
            // 
            // TLTSCALEFACTOROLD
            // 
            this.TLTSCALEFACTOROLD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TLTSCALEFACTOROLD.FormattingEnabled = true;
            this.TLTSCALEFACTOROLD.Items.AddRange(new object[] {
                "1",
                "2",
                "5",
                "10",
                "20",
                "50",
                "100",
                "?"});
            this.TLTSCALEFACTOROLD.Location = new System.Drawing.Point(170, 22);
            this.TLTSCALEFACTOROLD.Name = "TLTSCALEFACTOROLD";
            this.TLTSCALEFACTOROLD.Size = new System.Drawing.Size(80, 21);
            this.TLTSCALEFACTOROLD.TabIndex = 0;
            this.TLTSCALEFACTOROLD.SelectedIndexChanged += new System.EventHandler(this.TLTSCALEFACTOROLD_SelectedIndexChanged);
            // 
            // groupnummer
            // 
            this.groupnummer.Controls.Add(this.TLENDNINGNUMMER);
            this.groupnummer.Controls.Add(this.label36);
            this.groupnummer.Location = new System.Drawing.Point(430, 102);
            this.groupnummer.Name = "groupnummer";
            this.groupnummer.Size = new System.Drawing.Size(400, 50);
            this.groupnummer.TabIndex = 2;
            this.groupnummer.TabStop = false;
            this.groupnummer.Text = "Ledningsnummer";
            // 
            // TLENDNINGNUMMER
            // 
            this.TLENDNINGNUMMER.Location = new System.Drawing.Point(170, 19);
            this.TLENDNINGNUMMER.Name = "TLENDNINGNUMMER";
            this.TLENDNINGNUMMER.Size = new System.Drawing.Size(80, 20);
            this.TLENDNINGNUMMER.TabIndex = 1;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(12, 22);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(90, 13);
            this.label36.TabIndex = 0;
            this.label36.Text = "Ledningsnummer:";
            // 
            // groupkoppla
            // 
            this.groupkoppla.Controls.Add(this.TKOPPLA);
            this.groupkoppla.Controls.Add(this.label57);
            this.groupkoppla.Location = new System.Drawing.Point(430, 158);
            this.groupkoppla.Name = "groupkoppla";
            this.groupkoppla.Size = new System.Drawing.Size(400, 50);
            this.groupkoppla.TabIndex = 3;
            this.groupkoppla.TabStop = false;
            this.groupkoppla.Text = "Lagerfärg på detaljer";
            this.groupkoppla.Enter += new System.EventHandler(this.groupkoppla_Enter);
            // 
            // TKOPPLA
            // 
            this.TKOPPLA.AutoSize = true;
            this.TKOPPLA.Location = new System.Drawing.Point(12, 21);
            this.TKOPPLA.Name = "TKOPPLA";
            this.TKOPPLA.Size = new System.Drawing.Size(57, 17);
            this.TKOPPLA.TabIndex = 0;
            this.TKOPPLA.Text = "Koppla";
            this.TKOPPLA.UseVisualStyleBackColor = true;
            this.TKOPPLA.CheckedChanged += new System.EventHandler(this.TKOPPLA_CheckedChanged_1);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(100, 22);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(238, 13);
            this.label57.TabIndex = 1;
            this.label57.Text = "Lagerfärg på detaljer följer lagerfärgen";
            // 
            // grouptext
            // 
            this.grouptext.Controls.Add(this.label1);
            this.grouptext.Controls.Add(this.TTEXTSTYLE);
            this.grouptext.Controls.Add(this.label2);
            this.grouptext.Controls.Add(this.TTEXTHOJD);
            this.grouptext.Controls.Add(this.label35);
            this.grouptext.Controls.Add(this.label52);
            this.grouptext.Controls.Add(this.TCOLTXTL);
            this.grouptext.Controls.Add(this.TCOLTXT);
            this.grouptext.Location = new System.Drawing.Point(430, 298);
            this.grouptext.Name = "grouptext";
            this.grouptext.Size = new System.Drawing.Size(381, 160);
            this.grouptext.TabIndex = 7;
            this.grouptext.TabStop = false;
            this.grouptext.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Färg för text och hänvisningslinje";
            // 
            // TTEXTSTYLE
            // 
            this.TTEXTSTYLE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TTEXTSTYLE.FormattingEnabled = true;
            this.TTEXTSTYLE.Location = new System.Drawing.Point(223, 54);
            this.TTEXTSTYLE.Name = "TTEXTSTYLE";
            this.TTEXTSTYLE.Size = new System.Drawing.Size(121, 21);
            this.TTEXTSTYLE.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Textstil";
            // 
            // TTEXTHOJD
            // 
            this.TTEXTHOJD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TTEXTHOJD.FormattingEnabled = true;
            this.TTEXTHOJD.Items.AddRange(new object[] {
                "Texthöjd 1,8 mm",
                "Texthöjd 2,5 mm",
                "Texthöjd 3,0 mm",
                "Texthöjd 3,5 mm",
                "Texthöjd 5,0 mm",
                "Texthöjd 7,0 mm",
                "Texthöjd 10,0 mm"});
            this.TTEXTHOJD.Location = new System.Drawing.Point(223, 21);
            this.TTEXTHOJD.Name = "TTEXTHOJD";
            this.TTEXTHOJD.Size = new System.Drawing.Size(121, 21);
            this.TTEXTHOJD.TabIndex = 0;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 25);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(78, 13);
            this.label35.TabIndex = 1;
            this.label35.Text = "Ange texthöjd";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(6, 91);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(49, 13);
            this.label52.TabIndex = 4;
            this.label52.Text = "Textfärg";
            // 
            // TCOLTXTL
            // 
            this.TCOLTXTL.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TCOLTXTL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCOLTXTL.FormattingEnabled = true;
            this.TCOLTXTL.Location = new System.Drawing.Point(223, 120);
            this.TCOLTXTL.Name = "TCOLTXTL";
            this.TCOLTXTL.Size = new System.Drawing.Size(121, 21);
            this.TCOLTXTL.TabIndex = 7;
            // 
            // TCOLTXT
            // 
            this.TCOLTXT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TCOLTXT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCOLTXT.FormattingEnabled = true;
            this.TCOLTXT.Location = new System.Drawing.Point(223, 87);
            this.TCOLTXT.Name = "TCOLTXT";
            this.TCOLTXT.Size = new System.Drawing.Size(121, 21);
            this.TCOLTXT.TabIndex = 5;
            // 
            // TabPage6
            // 
            this.TabPage6.Controls.Add(this.btnTele);
            this.TabPage6.Controls.Add(this.btnData);
            this.TabPage6.Controls.Add(this.btnSakerhet);
            this.TabPage6.Controls.Add(this.btnBrand);
            this.TabPage6.Controls.Add(this.btnMon);
            this.TabPage6.Controls.Add(this.btnFor);
            this.TabPage6.Controls.Add(this.btnImportLayerSettings);
            this.TabPage6.Controls.Add(this.btnSaveLayerSettings);
            this.TabPage6.Controls.Add(this.btnResetLayerSettings);
            this.TabPage6.Controls.Add(this.klasstabControl);
            this.TabPage6.Location = new System.Drawing.Point(4, 22);
            this.TabPage6.Name = "TabPage6";
            this.TabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage6.Size = new System.Drawing.Size(980, 606);
            this.TabPage6.TabIndex = 4;
            this.TabPage6.Text = "Systeminställningar";
            this.TabPage6.UseVisualStyleBackColor = true;
            // 
            // btnTele
            // 
            this.btnTele.Location = new System.Drawing.Point(6, 6);
            this.btnTele.Name = "btnTele";
            this.btnTele.Size = new System.Drawing.Size(150, 28);
            this.btnTele.TabIndex = 0;
            this.btnTele.Text = "Tele 641";
            this.btnTele.UseVisualStyleBackColor = true;
            this.btnTele.Click += new System.EventHandler(this.btnTele_Click);
            // 
            // btnData
            // 
            this.btnData.Location = new System.Drawing.Point(6, 40);
            this.btnData.Name = "btnData";
            this.btnData.Size = new System.Drawing.Size(150, 28);
            this.btnData.TabIndex = 2;
            this.btnData.Text = "Data 643";
            this.btnData.UseVisualStyleBackColor = true;
            this.btnData.Click += new System.EventHandler(this.btnData_Click);
            // 
            // btnSakerhet
            // 
            this.btnSakerhet.Location = new System.Drawing.Point(6, 74);
            this.btnSakerhet.Name = "btnSakerhet";
            this.btnSakerhet.Size = new System.Drawing.Size(150, 28);
            this.btnSakerhet.TabIndex = 3;
            this.btnSakerhet.Text = "Säkerhet 644";
            this.btnSakerhet.UseVisualStyleBackColor = true;
            this.btnSakerhet.Click += new System.EventHandler(this.btnSakerhet_Click);
            // 
            // btnBrand
            // 
            this.btnBrand.Location = new System.Drawing.Point(6, 108);
            this.btnBrand.Name = "btnBrand";
            this.btnBrand.Size = new System.Drawing.Size(150, 28);
            this.btnBrand.TabIndex = 4;
            this.btnBrand.Text = "Brand 646";
            this.btnBrand.UseVisualStyleBackColor = true;
            this.btnBrand.Click += new System.EventHandler(this.btnBrand_Click);
            // 
            // btnMon
            // 
            this.btnMon.Location = new System.Drawing.Point(6, 142);
            this.btnMon.Name = "btnMon";
            this.btnMon.Size = new System.Drawing.Size(150, 28);
            this.btnMon.TabIndex = 5;
            this.btnMon.Text = "Montering";
            this.btnMon.UseVisualStyleBackColor = true;
            this.btnMon.Click += new System.EventHandler(this.btnMon_Click);
            // 
            // btnFor
            // 
            this.btnFor.Location = new System.Drawing.Point(6, 176);
            this.btnFor.Name = "btnFor";
            this.btnFor.Size = new System.Drawing.Size(150, 28);
            this.btnFor.TabIndex = 6;
            this.btnFor.Text = "Förbindningsschema";
            this.btnFor.UseVisualStyleBackColor = true;
            this.btnFor.Click += new System.EventHandler(this.btnFor_Click);
            // 
            // btnImportLayerSettings
            // 
            this.btnImportLayerSettings.Location = new System.Drawing.Point(6, 230);
            this.btnImportLayerSettings.Name = "btnImportLayerSettings";
            this.btnImportLayerSettings.Size = new System.Drawing.Size(150, 28);
            this.btnImportLayerSettings.TabIndex = 7;
            this.btnImportLayerSettings.Text = "Importera inställningar...";
            this.btnImportLayerSettings.UseVisualStyleBackColor = true;
            this.btnImportLayerSettings.Click += new System.EventHandler(this.btnImportLayerSettings_Click);
            // 
            // btnSaveLayerSettings
            // 
            this.btnSaveLayerSettings.Location = new System.Drawing.Point(6, 264);
            this.btnSaveLayerSettings.Name = "btnSaveLayerSettings";
            this.btnSaveLayerSettings.Size = new System.Drawing.Size(150, 28);
            this.btnSaveLayerSettings.TabIndex = 8;
            this.btnSaveLayerSettings.Text = "Exportera inställningar...";
            this.btnSaveLayerSettings.UseVisualStyleBackColor = true;
            this.btnSaveLayerSettings.Click += new System.EventHandler(this.btnSaveLayerSettings_Click);
            // 
            // btnResetLayerSettings
            // 
            this.btnResetLayerSettings.Location = new System.Drawing.Point(6, 298);
            this.btnResetLayerSettings.Name = "btnResetLayerSettings";
            this.btnResetLayerSettings.Size = new System.Drawing.Size(150, 28);
            this.btnResetLayerSettings.TabIndex = 9;
            this.btnResetLayerSettings.Text = "Återställ standard";
            this.btnResetLayerSettings.UseVisualStyleBackColor = true;
            this.btnResetLayerSettings.Click += new System.EventHandler(this.btnResetLayerSettings_Click);
            // 
            // klasstabControl
            // 
            this.klasstabControl.Controls.Add(this.tabPage14);
            this.klasstabControl.Controls.Add(this.tabPage15);
            this.klasstabControl.Controls.Add(this.tabPage16);
            this.klasstabControl.Controls.Add(this.tabPage17);
            this.klasstabControl.Controls.Add(this.tabPage18);
            this.klasstabControl.Controls.Add(this.tabPage19);
            this.klasstabControl.Controls.Add(this.tabPage4);
            this.klasstabControl.Controls.Add(this.tabPage8);
            this.klasstabControl.Controls.Add(this.tabPage9);
            this.klasstabControl.Controls.Add(this.tabPage10);
            this.klasstabControl.Controls.Add(this.tabPage11);
            this.klasstabControl.Location = new System.Drawing.Point(164, 6);
            this.klasstabControl.Name = "klasstabControl";
            this.klasstabControl.SelectedIndex = 0;
            this.klasstabControl.Size = new System.Drawing.Size(560, 494);
            this.klasstabControl.TabIndex = 1;
            this.klasstabControl.SelectedIndexChanged += new System.EventHandler(this.klasstabControl_SelectedIndexChanged);
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.tele1);
            this.tabPage14.Controls.Add(this.brand1);
            this.tabPage14.Controls.Add(this.lData1);
            this.tabPage14.Controls.Add(this.sakerhet1);
            this.tabPage14.Controls.Add(this.monter1);
            this.tabPage14.Controls.Add(this.fSchema1);
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(552, 468);
            this.tabPage14.TabIndex = 0;
            this.tabPage14.Text = "Allmänt";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // tele1
            // 
            this.tele1.Location = new System.Drawing.Point(3, 3);
            this.tele1.Name = "tele1";
            this.tele1.Size = new System.Drawing.Size(506, 446);
            this.tele1.TabIndex = 0;
            // 
            // brand1
            // 
            this.brand1.Location = new System.Drawing.Point(3, 3);
            this.brand1.Name = "brand1";
            this.brand1.Size = new System.Drawing.Size(526, 406);
            this.brand1.TabIndex = 1;
            // 
            // lData1
            // 
            this.lData1.Location = new System.Drawing.Point(3, 3);
            this.lData1.Name = "lData1";
            this.lData1.Size = new System.Drawing.Size(506, 446);
            this.lData1.TabIndex = 2;
            // 
            // sakerhet1
            // 
            this.sakerhet1.Location = new System.Drawing.Point(3, 3);
            this.sakerhet1.Name = "sakerhet1";
            this.sakerhet1.Size = new System.Drawing.Size(506, 446);
            this.sakerhet1.TabIndex = 3;
            // 
            // monter1
            // 
            this.monter1.Location = new System.Drawing.Point(3, 3);
            this.monter1.Name = "monter1";
            this.monter1.Size = new System.Drawing.Size(506, 446);
            this.monter1.TabIndex = 4;
            // 
            // fSchema1
            // 
            this.fSchema1.Location = new System.Drawing.Point(3, 3);
            this.fSchema1.Name = "fSchema1";
            this.fSchema1.Size = new System.Drawing.Size(415, 369);
            this.fSchema1.TabIndex = 5;
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.systemSettings1);
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(552, 468);
            this.tabPage15.TabIndex = 1;
            this.tabPage15.Text = "System 1";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // systemSettings1
            // 
            this.systemSettings1.Location = new System.Drawing.Point(3, 3);
            this.systemSettings1.Name = "systemSettings1";
            this.systemSettings1.Size = new System.Drawing.Size(397, 299);
            this.systemSettings1.TabIndex = 0;
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.systemSettings2);
            this.tabPage16.Location = new System.Drawing.Point(4, 22);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Size = new System.Drawing.Size(552, 468);
            this.tabPage16.TabIndex = 2;
            this.tabPage16.Text = "System 2";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // systemSettings2
            // 
            this.systemSettings2.Location = new System.Drawing.Point(3, 3);
            this.systemSettings2.Name = "systemSettings2";
            this.systemSettings2.Size = new System.Drawing.Size(397, 299);
            this.systemSettings2.TabIndex = 0;
            // 
            // tabPage17
            // 
            this.tabPage17.Controls.Add(this.systemSettings3);
            this.tabPage17.Location = new System.Drawing.Point(4, 22);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(552, 468);
            this.tabPage17.TabIndex = 3;
            this.tabPage17.Text = "System 3";
            this.tabPage17.UseVisualStyleBackColor = true;
            // 
            // systemSettings3
            // 
            this.systemSettings3.Location = new System.Drawing.Point(3, 3);
            this.systemSettings3.Name = "systemSettings3";
            this.systemSettings3.Size = new System.Drawing.Size(397, 299);
            this.systemSettings3.TabIndex = 0;
            // 
            // tabPage18
            // 
            this.tabPage18.Controls.Add(this.systemSettings4);
            this.tabPage18.Location = new System.Drawing.Point(4, 22);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage18.Size = new System.Drawing.Size(552, 468);
            this.tabPage18.TabIndex = 4;
            this.tabPage18.Text = "System 4";
            this.tabPage18.UseVisualStyleBackColor = true;
            // 
            // systemSettings4
            // 
            this.systemSettings4.Location = new System.Drawing.Point(3, 3);
            this.systemSettings4.Name = "systemSettings4";
            this.systemSettings4.Size = new System.Drawing.Size(397, 299);
            this.systemSettings4.TabIndex = 0;
            // 
            // tabPage19
            // 
            this.tabPage19.Controls.Add(this.systemSettings5);
            this.tabPage19.Location = new System.Drawing.Point(4, 22);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage19.Size = new System.Drawing.Size(552, 468);
            this.tabPage19.TabIndex = 5;
            this.tabPage19.Text = "System 5";
            this.tabPage19.UseVisualStyleBackColor = true;
            // 
            // systemSettings5
            // 
            this.systemSettings5.Location = new System.Drawing.Point(3, 3);
            this.systemSettings5.Name = "systemSettings5";
            this.systemSettings5.Size = new System.Drawing.Size(397, 299);
            this.systemSettings5.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.systemSettings6);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(552, 468);
            this.tabPage4.TabIndex = 6;
            this.tabPage4.Text = "System 6";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // systemSettings6
            // 
            this.systemSettings6.Location = new System.Drawing.Point(3, 3);
            this.systemSettings6.Name = "systemSettings6";
            this.systemSettings6.Size = new System.Drawing.Size(397, 299);
            this.systemSettings6.TabIndex = 0;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.systemSettings7);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(552, 468);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "System 7";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // systemSettings7
            // 
            this.systemSettings7.Location = new System.Drawing.Point(3, 3);
            this.systemSettings7.Name = "systemSettings7";
            this.systemSettings7.Size = new System.Drawing.Size(397, 299);
            this.systemSettings7.TabIndex = 0;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.systemSettings8);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(552, 468);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "System 8";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // systemSettings8
            // 
            this.systemSettings8.Location = new System.Drawing.Point(3, 3);
            this.systemSettings8.Name = "systemSettings8";
            this.systemSettings8.Size = new System.Drawing.Size(397, 299);
            this.systemSettings8.TabIndex = 0;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.systemSettings9);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(552, 468);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "System 9";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // systemSettings9
            // 
            this.systemSettings9.Location = new System.Drawing.Point(3, 3);
            this.systemSettings9.Name = "systemSettings9";
            this.systemSettings9.Size = new System.Drawing.Size(397, 299);
            this.systemSettings9.TabIndex = 0;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.systemSettings10);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(552, 468);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "System 10";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // systemSettings10
            // 
            this.systemSettings10.Location = new System.Drawing.Point(3, 3);
            this.systemSettings10.Name = "systemSettings10";
            this.systemSettings10.Size = new System.Drawing.Size(397, 299);
            this.systemSettings10.TabIndex = 0;
            // 
            // TabPage7
            // 
            this.TabPage7.Controls.Add(this.PictureBox1);
            this.TabPage7.Controls.Add(this.richTextBox1);
            this.TabPage7.Location = new System.Drawing.Point(4, 22);
            this.TabPage7.Name = "TabPage7";
            this.TabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage7.Size = new System.Drawing.Size(980, 606);
            this.TabPage7.TabIndex = 5;
            this.TabPage7.Text = "Om";
            this.TabPage7.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Location = new System.Drawing.Point(6, 6);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(200, 200);
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(212, 6);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(762, 200);
            this.richTextBox1.TabIndex = 1;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(12, 646);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 28);
            this.btnHelp.TabIndex = 1;
            this.btnHelp.Text = "Hjälp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnMainToolBar
            // 
            this.btnMainToolBar.Location = new System.Drawing.Point(108, 646);
            this.btnMainToolBar.Name = "btnMainToolBar";
            this.btnMainToolBar.Size = new System.Drawing.Size(110, 28);
            this.btnMainToolBar.TabIndex = 2;
            this.btnMainToolBar.Text = "Verktygsfält";
            this.btnMainToolBar.UseVisualStyleBackColor = true;
            this.btnMainToolBar.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(706, 646);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(802, 646);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(898, 646);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 28);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "Verkställ";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 684);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnMainToolBar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxdeRo TELE";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyUp);
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.GroupBox12.ResumeLayout(false);
            this.GroupBox12.PerformLayout();
            this.projectdata.ResumeLayout(false);
            this.projectdata.PerformLayout();
            this.GroupBox8.ResumeLayout(false);
            this.GroupBox8.PerformLayout();
            this.standards.ResumeLayout(false);
            this.standards.PerformLayout();
            this.logodata.ResumeLayout(false);
            this.logodata.PerformLayout();
            this.TabPage2.ResumeLayout(false);
            this.GroupBox10.ResumeLayout(false);
            this.GroupBox10.PerformLayout();
            this.drawingdata.ResumeLayout(false);
            this.drawingdata.PerformLayout();
            this.TabPage5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingList)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.TabPage3.ResumeLayout(false);
            this.SYMBOLTYPE.ResumeLayout(false);
            this.SYMBOLTYPE.PerformLayout();
            this.attributes.ResumeLayout(false);
            this.attributes.PerformLayout();
            this.textoptions.ResumeLayout(false);
            this.textoptions.PerformLayout();
            this.groupscf.ResumeLayout(false);
            this.groupscf.PerformLayout();
            this.groupnummer.ResumeLayout(false);
            this.groupnummer.PerformLayout();
            this.groupkoppla.ResumeLayout(false);
            this.groupkoppla.PerformLayout();
            this.grouptext.ResumeLayout(false);
            this.grouptext.PerformLayout();
            this.TabPage6.ResumeLayout(false);
            this.klasstabControl.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            this.tabPage16.ResumeLayout(false);
            this.tabPage17.ResumeLayout(false);
            this.tabPage18.ResumeLayout(false);
            this.tabPage19.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.TabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
