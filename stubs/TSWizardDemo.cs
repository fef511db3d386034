/*
 * Stand-in for the maker's separate import wizard module (TSWizardDemo), opened by
 * VVSUIClass.ShowImportWizard. It asks for a new project database and the drawings to import,
 * and does the work only through the four delegates the add-in sets on it: create the database
 * file, connect to it, create the tables and import the register drawings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TSWizardDemo
{
    public delegate void createNewDatabase(string dbfullfilename);
    public delegate void connectToDatabase(string dbfullfilename);
    public delegate void createTable();
    public delegate string ImportTeleregDrawings(List<string> drawinglist);

    /// <summary>
    /// Import wizard: a new project database path, a list of drawing files and an import button.
    /// </summary>
    public class DemoWizard : Form
    {
        public createNewDatabase PointercreateNewDatabase;
        public connectToDatabase PointerconnectToDatabase;
        public createTable PointercreateTable;
        public ImportTeleregDrawings PointerImportTeleregDrawings;

        private TextBox txtDatabase;
        private Button btnDatabase;
        private ListBox lstDrawings;
        private Button btnAddDrawings;
        private Button btnRemoveDrawing;
        private Button btnImport;
        private Button btnClose;

        public DemoWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the database file, connects to it, creates the tables and imports the drawings.
        /// Returns the import delegate's result: "true" on success, otherwise the error text.
        /// </summary>
        public string Import(string databasePath, List<string> drawings)
        {
            PointercreateNewDatabase(databasePath);
            PointerconnectToDatabase(databasePath);
            PointercreateTable();
            return PointerImportTeleregDrawings(drawings);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            string path = txtDatabase.Text.Trim();
            List<string> drawings = lstDrawings.Items.Cast<string>().ToList();
            if (path == string.Empty || drawings.Count == 0)
            {
                MessageBox.Show("Ange en ny projektdatabas och minst en ritning.", Text);
                return;
            }
            // A new database file replaces an existing one, so the user confirms first.
            if (File.Exists(path) && MessageBox.Show("Filen finns redan och skrivs över:\n" + path + "\nFortsätta?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                string result = Import(path, drawings);
                if (result == "true")
                    MessageBox.Show("Importen är klar: " + drawings.Count + " ritningar till\n" + path, Text);
                else
                    MessageBox.Show("Importen misslyckades: " + result, Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Importen misslyckades: " + ex.Message, Text);
            }
        }

        private void btnDatabase_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Projektdatabas (*.sqlite)|*.sqlite";
                dlg.Title = "Ny projektdatabas";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtDatabase.Text = dlg.FileName;
            }
        }

        private void btnAddDrawings_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Ritningar (*.dwg)|*.dwg|Alla filer (*.*)|*.*";
                dlg.Multiselect = true;
                dlg.Title = "Välj ritningar att importera";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (string file in dlg.FileNames)
                    if (!lstDrawings.Items.Contains(file))
                        lstDrawings.Items.Add(file);
            }
        }

        private void btnRemoveDrawing_Click(object sender, EventArgs e)
        {
            foreach (object item in lstDrawings.SelectedItems.Cast<object>().ToList())
                lstDrawings.Items.Remove(item);
        }

        private void InitializeComponent()
        {
            Label lblDatabase = new Label();
            Label lblDrawings = new Label();
            txtDatabase = new TextBox();
            btnDatabase = new Button();
            lstDrawings = new ListBox();
            btnAddDrawings = new Button();
            btnRemoveDrawing = new Button();
            btnImport = new Button();
            btnClose = new Button();
            SuspendLayout();

            lblDatabase.Location = new System.Drawing.Point(12, 12);
            lblDatabase.Size = new System.Drawing.Size(400, 16);
            lblDatabase.Text = "Ny projektdatabas:";
            txtDatabase.Location = new System.Drawing.Point(12, 30);
            txtDatabase.Name = "txtDatabase";
            txtDatabase.Size = new System.Drawing.Size(420, 20);
            btnDatabase.Location = new System.Drawing.Point(438, 28);
            btnDatabase.Name = "btnDatabase";
            btnDatabase.Size = new System.Drawing.Size(30, 23);
            btnDatabase.Text = "...";
            btnDatabase.Click += new EventHandler(btnDatabase_Click);

            lblDrawings.Location = new System.Drawing.Point(12, 60);
            lblDrawings.Size = new System.Drawing.Size(400, 16);
            lblDrawings.Text = "Ritningar att importera:";
            lstDrawings.Location = new System.Drawing.Point(12, 78);
            lstDrawings.Name = "lstDrawings";
            lstDrawings.SelectionMode = SelectionMode.MultiExtended;
            lstDrawings.HorizontalScrollbar = true;
            lstDrawings.Size = new System.Drawing.Size(456, 200);
            btnAddDrawings.Location = new System.Drawing.Point(12, 286);
            btnAddDrawings.Name = "btnAddDrawings";
            btnAddDrawings.Size = new System.Drawing.Size(100, 23);
            btnAddDrawings.Text = "Lägg till...";
            btnAddDrawings.Click += new EventHandler(btnAddDrawings_Click);
            btnRemoveDrawing.Location = new System.Drawing.Point(118, 286);
            btnRemoveDrawing.Name = "btnRemoveDrawing";
            btnRemoveDrawing.Size = new System.Drawing.Size(100, 23);
            btnRemoveDrawing.Text = "Ta bort";
            btnRemoveDrawing.Click += new EventHandler(btnRemoveDrawing_Click);

            btnImport.Location = new System.Drawing.Point(288, 326);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(90, 23);
            btnImport.Text = "Importera";
            btnImport.Click += new EventHandler(btnImport_Click);
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(384, 326);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(84, 23);
            btnClose.Text = "Stäng";
            btnClose.Click += delegate { Close(); };

            AcceptButton = btnImport;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(480, 361);
            Controls.AddRange(new Control[] { lblDatabase, txtDatabase, btnDatabase, lblDrawings, lstDrawings, btnAddDrawings, btnRemoveDrawing, btnImport, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DemoWizard";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Importera ritningar";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
