/*
 * Stand-in for the maker's separate batch plot module (IxdeRoBatchPlot), opened by
 * VVSUIClass.ShowBatchPlotWizard. The original showed a WPF window; here it is a plain WinForms
 * form. The module holds no data access of its own: the add-in sets the delegates in GblVal
 * (drawing list and blankett of a project file, plot settings in the settings database, plot
 * devices, configurations, style tables, paper sizes and the plot itself from the CAD host) and
 * the form calls only those.
 * A plot-settings map holds the keys PlotDevice, PlotConfiguration, PlotStyleTable and PaperSize.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iutility;

namespace IxdeRoBatchPlot
{
    public delegate DataTable GetDrawingList(string dbfullfilename);
    public delegate List<string> GetPlotDeviceNames();
    public delegate List<string> GetPlotConfigurationNameList(string plotDevice);
    public delegate List<string> GetPlotStyleTableNames();
    public delegate List<string> GetPaperSizeList(string plotDevice);
    public delegate void PlotDrawings(List<string> drawings, DataMap plotSettings);
    public delegate void BulkInsertPlotSettings(FileInfo sqlitedbfilename, DataMap data);
    public delegate DataMap GetPlotSettings(FileInfo sqlitedbfilename);
    public delegate void SavePlotSettings(DataMap data, string fsname);
    public delegate DataMap OpenPlotSettings(string fsname);
    public delegate string[] ReadColumnSaveNames(string tablename);
    public delegate void DeletePlotSettings(string tableName, string fsname);
    public delegate bool IsTeleRegProject(string sqlitedbfilename);
    public delegate DataMap GetBlankettypeSelectedValue(string filename, int dwg_lkey);

    /// <summary>
    /// The callbacks the add-in sets before the wizard is shown.
    /// </summary>
    public static class GblVal
    {
        public static GetDrawingList PointerGetDrawingList;
        public static GetPlotDeviceNames PointerGetPlotDeviceNames;
        public static GetPlotConfigurationNameList PointerGetPlotConfigurationNameList;
        public static GetPlotStyleTableNames PointerGetPlotStyleTableNames;
        public static PlotDrawings InvokePlotDrawingList;
        public static GetPaperSizeList PointerGetPaperSizeList;
        public static BulkInsertPlotSettings PointerBulkInsertPlotSettings;
        public static GetPlotSettings PointerGetPlotSettings;
        public static SavePlotSettings PointerSavePlotSettings;
        public static OpenPlotSettings PointerOpenPlotSettings;
        public static ReadColumnSaveNames PointerReadColumnSaveNames;
        public static DeletePlotSettings PointerDeletePlotSettings;
        public static IsTeleRegProject PointerIsTeleRegProject;
        public static GetBlankettypeSelectedValue PointerGetBlankettypeSelectedValue;
    }

    public static class CallWPFWinForm
    {
        /// <summary>
        /// Shows the batch plot wizard modally.
        /// </summary>
        public static void ShowBatchPlotWizard()
        {
            using (frmBatchPlot frm = new frmBatchPlot())
                frm.ShowDialog();
        }
    }

    /// <summary>
    /// Batch plot wizard: the drawings of a project file with check boxes, the plot settings, the
    /// named plot settings in the settings database, and a plot button.
    /// </summary>
    public class frmBatchPlot : Form
    {
        /// <summary>
        /// Table of the named plot settings in the settings database.
        /// </summary>
        private const string PlotSettingsTable = "tplotsettings";

        private TextBox txtProject;
        private Button btnProject;
        private CheckedListBox lstDrawings;
        private ComboBox cboDevice;
        private ComboBox cboConfiguration;
        private ComboBox cboStyle;
        private ComboBox cboPaper;
        private ComboBox cboSaveName;
        private Button btnSave;
        private Button btnOpen;
        private Button btnDelete;
        private Button btnPlot;
        private Button btnClose;
        /// <summary>
        /// Full paths of the listed drawings, in the order of lstDrawings.
        /// </summary>
        private readonly List<string> drawingPaths = new List<string>();

        public frmBatchPlot()
        {
            InitializeComponent();
            cboDevice.Items.AddRange(GblVal.PointerGetPlotDeviceNames().ToArray());
            cboStyle.Items.AddRange(GblVal.PointerGetPlotStyleTableNames().ToArray());
            if (cboDevice.Items.Count > 0)
                cboDevice.SelectedIndex = 0;
            if (cboStyle.Items.Count > 0)
                cboStyle.SelectedIndex = 0;
            LoadSaveNames();
        }

        /// <summary>
        /// The project file whose drawings are listed.
        /// </summary>
        public string ProjectFile
        {
            get { return txtProject.Text; }
        }

        /// <summary>
        /// Full paths of the listed drawings, in list order.
        /// </summary>
        public List<string> Drawings
        {
            get { return new List<string>(drawingPaths); }
        }

        /// <summary>
        /// Full paths of the checked drawings.
        /// </summary>
        public List<string> CheckedDrawings
        {
            get { return lstDrawings.CheckedIndices.Cast<int>().Select(i => drawingPaths[i]).ToList(); }
        }

        /// <summary>
        /// Lists the drawings of a project file, all checked, with their blankett, and takes up the
        /// plot settings last used for that project. Returns the number of drawings listed.
        /// </summary>
        public int LoadDrawings(string projectFile)
        {
            txtProject.Text = projectFile;
            lstDrawings.Items.Clear();
            drawingPaths.Clear();
            DataTable dt = GblVal.PointerGetDrawingList(projectFile);
            if (dt == null)
                return 0;
            // Imported register projects keep the blankett in the list itself; projects made by
            // the add-in store the chosen blankett as a property of each drawing.
            bool telereg = GblVal.PointerIsTeleRegProject(projectFile);
            foreach (DataRow row in dt.Rows)
            {
                string blankett = telereg
                    ? Convert.ToString(row["BLANKETTYP"])
                    : GblVal.PointerGetBlankettypeSelectedValue(projectFile, Convert.ToInt32(row["dwg_lkey"])).GetStrParam("BLANKETTYPListSelectedValue");
                drawingPaths.Add(Convert.ToString(row["dwg_sfilename"]));
                lstDrawings.Items.Add(Convert.ToString(row["FileName"]) + "   " + blankett + "   " + Convert.ToString(row["SearchPath"]), true);
            }
            DataMap last = GblVal.PointerGetPlotSettings(new FileInfo(projectFile));
            if (last != null)
                SetSettings(last);
            return drawingPaths.Count;
        }

        /// <summary>
        /// The plot settings chosen in the form.
        /// </summary>
        public DataMap GetSettings()
        {
            DataMap dm = new DataMap();
            dm.SetParam("PlotDevice", Convert.ToString(cboDevice.SelectedItem));
            dm.SetParam("PlotConfiguration", Convert.ToString(cboConfiguration.SelectedItem));
            dm.SetParam("PlotStyleTable", Convert.ToString(cboStyle.SelectedItem));
            dm.SetParam("PaperSize", Convert.ToString(cboPaper.SelectedItem));
            return dm;
        }

        /// <summary>
        /// Shows the given plot settings in the form; the device goes first, since it decides the
        /// configurations and paper sizes offered.
        /// </summary>
        public void SetSettings(DataMap dm)
        {
            SelectValue(cboDevice, dm.GetStrParam("PlotDevice"));
            SelectValue(cboConfiguration, dm.GetStrParam("PlotConfiguration"));
            SelectValue(cboStyle, dm.GetStrParam("PlotStyleTable"));
            SelectValue(cboPaper, dm.GetStrParam("PaperSize"));
        }

        /// <summary>
        /// Saves the chosen plot settings under a name in the settings database.
        /// </summary>
        public void SaveSettings(string name)
        {
            GblVal.PointerSavePlotSettings(GetSettings(), name);
            LoadSaveNames();
            cboSaveName.Text = name;
        }

        /// <summary>
        /// Shows the plot settings saved under a name; false when there are none.
        /// </summary>
        public bool OpenSettings(string name)
        {
            DataMap dm = GblVal.PointerOpenPlotSettings(name);
            if (dm == null)
                return false;
            SetSettings(dm);
            return true;
        }

        /// <summary>
        /// Deletes the plot settings saved under a name.
        /// </summary>
        public void DeleteSettings(string name)
        {
            GblVal.PointerDeletePlotSettings(PlotSettingsTable, name);
            LoadSaveNames();
        }

        /// <summary>
        /// Names of the saved plot settings.
        /// </summary>
        public string[] SaveNames()
        {
            return GblVal.PointerReadColumnSaveNames(PlotSettingsTable);
        }

        /// <summary>
        /// Plots the checked drawings with the chosen settings and keeps the settings in the
        /// project file for the next time. Returns the number of drawings sent to the plotter.
        /// </summary>
        public int Plot()
        {
            List<string> drawings = CheckedDrawings;
            if (drawings.Count == 0)
                return 0;
            DataMap settings = GetSettings();
            GblVal.InvokePlotDrawingList(drawings, settings);
            GblVal.PointerBulkInsertPlotSettings(new FileInfo(ProjectFile), settings);
            return drawings.Count;
        }

        private void LoadSaveNames()
        {
            string text = cboSaveName.Text;
            cboSaveName.Items.Clear();
            cboSaveName.Items.AddRange(SaveNames());
            cboSaveName.Text = text;
        }

        /// <summary>
        /// Selects a value in a list, adding it first when the list lacks it.
        /// </summary>
        private static void SelectValue(ComboBox cbo, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            if (!cbo.Items.Contains(value))
                cbo.Items.Add(value);
            cbo.SelectedItem = value;
        }

        private void cboDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            string device = Convert.ToString(cboDevice.SelectedItem);
            cboConfiguration.Items.Clear();
            cboConfiguration.Items.AddRange(GblVal.PointerGetPlotConfigurationNameList(device).ToArray());
            cboPaper.Items.Clear();
            cboPaper.Items.AddRange(GblVal.PointerGetPaperSizeList(device).ToArray());
            if (cboConfiguration.Items.Count > 0)
                cboConfiguration.SelectedIndex = 0;
            if (cboPaper.Items.Count > 0)
                cboPaper.SelectedIndex = 0;
        }

        private void btnProject_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Projektdatabas (*.sqlite)|*.sqlite";
                dlg.Title = "Välj projekt";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    LoadDrawings(dlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ritningslistan kunde inte läsas: " + ex.Message, Text);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cboSaveName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Ange ett namn för plotinställningarna.", Text);
                return;
            }
            Run(delegate { SaveSettings(cboSaveName.Text.Trim()); });
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            Run(delegate
            {
                if (!OpenSettings(cboSaveName.Text.Trim()))
                    MessageBox.Show("Inga sparade plotinställningar med namnet " + cboSaveName.Text.Trim() + ".", Text);
            });
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cboSaveName.Text.Trim() == string.Empty)
                return;
            if (MessageBox.Show("Radera plotinställningarna " + cboSaveName.Text.Trim() + "?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            Run(delegate
            {
                DeleteSettings(cboSaveName.Text.Trim());
                cboSaveName.Text = string.Empty;
            });
        }

        /// <summary>
        /// Runs a button's work and shows a failure as a message instead of ending the wizard.
        /// </summary>
        private void Run(Action work)
        {
            try
            {
                work();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void btnPlot_Click(object sender, EventArgs e)
        {
            try
            {
                int count = Plot();
                if (count == 0)
                    MessageBox.Show("Markera de ritningar som ska plottas.", Text);
                else
                    MessageBox.Show(count + " ritningar har skickats till plottern.", Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Plottningen misslyckades: " + ex.Message, Text);
            }
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label lbl = new Label();
            lbl.Location = new System.Drawing.Point(x, y);
            lbl.Size = new System.Drawing.Size(110, 16);
            lbl.Text = text;
            return lbl;
        }

        private static ComboBox NewCombo(string name, int x, int y, int width, bool dropDownList)
        {
            ComboBox cbo = new ComboBox();
            cbo.DropDownStyle = dropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            cbo.Location = new System.Drawing.Point(x, y);
            cbo.Name = name;
            cbo.Size = new System.Drawing.Size(width, 21);
            return cbo;
        }

        private static Button NewButton(string name, string text, int x, int y, int width, EventHandler click)
        {
            Button btn = new Button();
            btn.Location = new System.Drawing.Point(x, y);
            btn.Name = name;
            btn.Size = new System.Drawing.Size(width, 23);
            btn.Text = text;
            btn.Click += click;
            return btn;
        }

        private void InitializeComponent()
        {
            txtProject = new TextBox();
            lstDrawings = new CheckedListBox();
            SuspendLayout();

            txtProject.Location = new System.Drawing.Point(12, 30);
            txtProject.Name = "txtProject";
            txtProject.ReadOnly = true;
            txtProject.Size = new System.Drawing.Size(520, 20);
            btnProject = NewButton("btnProject", "...", 538, 28, 30, btnProject_Click);
            lstDrawings.CheckOnClick = true;
            lstDrawings.HorizontalScrollbar = true;
            lstDrawings.Location = new System.Drawing.Point(12, 78);
            lstDrawings.Name = "lstDrawings";
            lstDrawings.Size = new System.Drawing.Size(556, 184);

            cboDevice = NewCombo("cboDevice", 130, 276, 438, true);
            cboDevice.SelectedIndexChanged += new EventHandler(cboDevice_SelectedIndexChanged);
            cboConfiguration = NewCombo("cboConfiguration", 130, 303, 438, true);
            cboStyle = NewCombo("cboStyle", 130, 330, 438, true);
            cboPaper = NewCombo("cboPaper", 130, 357, 438, true);

            cboSaveName = NewCombo("cboSaveName", 130, 396, 190, false);
            btnSave = NewButton("btnSave", "Spara", 326, 394, 78, btnSave_Click);
            btnOpen = NewButton("btnOpen", "Öppna", 408, 394, 78, btnOpen_Click);
            btnDelete = NewButton("btnDelete", "Radera", 490, 394, 78, btnDelete_Click);

            btnPlot = NewButton("btnPlot", "Plotta", 396, 436, 84, btnPlot_Click);
            btnClose = NewButton("btnClose", "Stäng", 484, 436, 84, delegate { Close(); });
            btnClose.DialogResult = DialogResult.Cancel;

            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(580, 471);
            Controls.AddRange(new Control[] {
                NewLabel("Projekt:", 12, 12), txtProject, btnProject,
                NewLabel("Ritningar:", 12, 60), lstDrawings,
                NewLabel("Plotter:", 12, 279), cboDevice,
                NewLabel("Konfiguration:", 12, 306), cboConfiguration,
                NewLabel("Plotstil:", 12, 333), cboStyle,
                NewLabel("Pappersstorlek:", 12, 360), cboPaper,
                NewLabel("Sparade inställn.:", 12, 399), cboSaveName, btnSave, btnOpen, btnDelete,
                btnPlot, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmBatchPlot";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Batchplot";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
