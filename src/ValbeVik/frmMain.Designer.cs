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

        private void toolStripMenuItem2_Click(System.Object sender, System.EventArgs e)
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
                    List<System.IO.FileInfo> finstyrchive = new List<System.IO.FileInfo>();
                    List<System.IO.FileInfo> finsstyrchive = new List<System.IO.FileInfo>();
                    bool finns = false;
                    foreach (DataGridViewRow dr in DrawingList.SelectedRows)
                    {
                        int dwglkey = Convert.ToInt32(DrawingList.SelectedRows[i].Cells["dwg_lkey"].Value);

                        System.IO.FileInfo currfilename = new System.IO.FileInfo(Convert.ToString(dr.Cells["dwg_sfilename"].Value));

                        System.IO.FileInfo newfileinfo = new System.IO.FileInfo(selpath + "\\" + currfilename.Name);
                        if (!newfileinfo.Exists)
                        {

                            finstyrchive.Add(newfileinfo);
                            i = i + 1;
                        }
                        else
                        {
                            finsstyrchive.Add(newfileinfo);
                            DataAccess.UpdateDrawingPath(newfileinfo, dwglkey);
                            finns = true;

                            i = i + 1;
                        }
                    }

                    string s = string.Join(Environment.NewLine, finstyrchive.Select(f => f.FullName).ToArray());
                    if (finstyrchive.Count != 0 & fromRightClickMenu)
                    {
                        string invalidfilesmsg = "Fel. Fil(er) saknas ";
                        SecureApp.frmInvalidFiles invalidfiles = new SecureApp.frmInvalidFiles(invalidfilesmsg, finstyrchive.ToArray());
                        DialogResult result = invalidfiles.ShowDialog();
                    }

                    if (finns)
                    {
                        foreach (System.IO.FileInfo fi in finsstyrchive)
                        {
                            iutility.DataMap tdrdm = new iutility.DataMap();
                            tdrdm.SetParam("FilNamn", fi.FullName);
                            iutility.GblVal.CloseNewDrawing = true;

                            tdrdm["REVD"] = tdrdm["RevDate"];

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

                        using (frmChangePathProgress fhg = new frmChangePathProgress())
                        {
                            GblVal.ThreadIndex = 0;
                            fhg.ShowDialog();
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
                    List<System.IO.FileInfo> finstyrchive = new List<System.IO.FileInfo>();
                    List<System.IO.FileInfo> finsstyrchive = new List<System.IO.FileInfo>();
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
                            finstyrchive.Add(newfileinfo);
                            i = i + 1;
                        }
                        else
                        {
                            finsstyrchive.Add(newfileinfo);
                            DataAccess.UpdateDrawingPath(newfileinfo, dwglkey);
                            finns = true;
                            i = i + 1;
                        }
                    }

                    if (finns)
                    {
                        foreach (System.IO.FileInfo fi in finsstyrchive)
                        {
                            iutility.DataMap tdrdm = new iutility.DataMap();
                            tdrdm.SetParam("FilNamn", fi.FullName);
                            tdrdm["REVD"] = tdrdm["RevDate"];
                            iutility.GblVal.CloseNewDrawing = true;

                            iutility.DataMap newtdrdm = iutility.DLLWraper.UpdateDrawing(fi.FullName, tdrdm, iutility.CADBL.OpenMode.newSingle);
                        }

                        using (frmChangePathProgress fhg = new frmChangePathProgress())
                        {
                            GblVal.ThreadIndex = 0;
                            fhg.ShowDialog();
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
            List<System.IO.FileInfo> finstyrchive = new List<System.IO.FileInfo>();
            List<System.IO.FileInfo> finsstyrchive = new List<System.IO.FileInfo>();
            bool finns = false;
            DrawingList.SelectAll();
            foreach (DataGridViewRow dr in DrawingList.SelectedRows)
            {
                int dwglkey = Convert.ToInt32(dr.Cells["dwg_lkey"].Value);

                System.IO.FileInfo dwgf = new System.IO.FileInfo(Convert.ToString(dr.Cells["dwg_sfilename"].Value));

                System.IO.FileInfo toreplace = filestochange.Where(f => f.Name.ToLower() == dwgf.Name.ToLower()).SingleOrDefault();
                if (toreplace == null) continue;

                System.IO.FileInfo newfileinfo = new System.IO.FileInfo(defpath + "\\" + dwgf.Name);
                if (!newfileinfo.Exists)
                {
                    finstyrchive.Add(newfileinfo);
                    i = i + 1;
                }
                else
                {
                    finsstyrchive.Add(newfileinfo);
                    DataAccess.UpdateDrawingPath(newfileinfo, dwglkey);
                    finns = true;
                    i = i + 1;
                }
            }

            if (finns)
            {
                using (frmChangePathProgress fhg = new frmChangePathProgress())
                {
                    GblVal.ThreadIndex = 0;
                    fhg.ShowDialog();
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
                    List<System.IO.FileInfo> finstyrchive = new List<System.IO.FileInfo>();
                    List<System.IO.FileInfo> finsstyrchive = new List<System.IO.FileInfo>();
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
                            finstyrchive.Add(newfileinfo);
                            i = i + 1;
                        }
                        else
                        {
                            finsstyrchive.Add(newfileinfo);
                            DataAccess.UpdateDrawingPath(newfileinfo, dwglkey);
                            finns = true;
                            i = i + 1;
                        }
                    }

                    if (finns)
                    {
                        using (frmChangePathProgress fhg = new frmChangePathProgress())
                        {
                            GblVal.ThreadIndex = 0;
                            fhg.ShowDialog();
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
            okButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 239);
            okButton.DialogResult = DialogResult.OK;
            inputBox.Controls.Add(okButton);

            Button cancelButton = new Button();
            cancelButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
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
            var comboBox = inputBox.Controls.Find("SettingName", true)[0];
            input = comboBox.Text;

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

                        iutility.DataMap d = DataAccess.getDrawingData(dwg_lkey);

                        if (d.Keys.Contains("BLANKETTYP") && d.Keys.Contains("BLANKETTYPListSelectedValue") && d.Keys.Contains("BLANKETTYPList"))
                        {
                            try
                            {
                                if ((d.GetParam("BLANKETTYPListSelectedValue").ToString().ToUpper() == "BLANKETT15" ||
                                      d.GetParam("BLANKETTYPListSelectedValue").ToString().ToUpper() == "BLANKETT15B" ||
                                      d.GetParam("BLANKETTYPListSelectedValue").ToString().ToUpper() == "BLANKETT14GS" ||
                                      d.GetParam("BLANKETTYPListParent").ToString().ToUpper() == "APPARATLISTA KLASS A" ||
                                      d.GetParam("BLANKETTYPListParent").ToString().ToUpper() == "STYCKLISTA KLASS B" ||
                                      d.GetParam("BLANKETTYPListParent").ToString().ToUpper() == "STYCKLISTA KLASS B MED ANTAL") &&
                                      (d.GetParam("BLANKETTYPList").ToString().ToUpper() != "PROVNINGSPROTOKOLL" &&
                                       d.GetParam("BLANKETTYP").ToString().ToUpper() != "PROVNINGSPROTOKOLL") &&
                                       filename.ToLower().EndsWith(".dwg"))
                                {
                                        CreateDrawingFromSticklista(filename, d);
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

    }
}
