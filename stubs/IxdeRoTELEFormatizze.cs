/*
 * Stand-in for the maker's separate file rename wizard module (IxdeRoTELEFormatizze), opened by
 * VVSUIClass.ShowFileRenameWizard. It lists the drawing files (*.dwg) of a folder by name and
 * renames them by a pattern: each run of '#' becomes a running number padded to that many digits
 * and '*' the old name without extension; the extension is kept.
 * For example "E10-###" gives E10-001.dwg, E10-002.dwg, ... and "TELE_*" puts TELE_ before each name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IxdeRoTELEFormatizze
{
    /// <summary>
    /// File rename wizard: folder, pattern, start number, a preview and a rename button.
    /// </summary>
    public class DemoWizard : Form
    {
        private TextBox txtFolder;
        private Button btnFolder;
        private TextBox txtPattern;
        private NumericUpDown numStart;
        private ListBox lstPreview;
        private Button btnPreview;
        private Button btnRename;
        private Button btnClose;

        public DemoWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Full paths of the drawing files in a folder, sorted by name.
        /// </summary>
        public static List<string> ListDrawings(string folder)
        {
            return Directory.GetFiles(folder, "*.dwg").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// New file name (with extension, without folder) for a drawing given the pattern and the
        /// running number.
        /// </summary>
        public static string NewName(string pattern, string drawing, int number)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < pattern.Length; i++)
            {
                if (pattern[i] == '*')
                    sb.Append(Path.GetFileNameWithoutExtension(drawing));
                else if (pattern[i] == '#')
                {
                    int digits = 0;
                    while (i < pattern.Length && pattern[i] == '#')
                    {
                        digits++;
                        i++;
                    }
                    i--;
                    sb.Append(number.ToString().PadLeft(digits, '0'));
                }
                else
                    sb.Append(pattern[i]);
            }
            return sb.ToString() + Path.GetExtension(drawing);
        }

        /// <summary>
        /// Renames the drawings of a folder by the pattern, numbering from start. A file whose new
        /// name is taken or invalid is left as it is and reported. Returns the messages, one per
        /// file not renamed; the number renamed is the list count minus these.
        /// </summary>
        public static List<string> Rename(string folder, string pattern, int start)
        {
            List<string> errors = new List<string>();
            int number = start;
            foreach (string drawing in ListDrawings(folder))
            {
                string newName = NewName(pattern, drawing, number++);
                string target = Path.Combine(folder, newName);
                if (string.Equals(Path.GetFileName(drawing), newName, StringComparison.Ordinal))
                    continue;
                try
                {
                    if (newName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || File.Exists(target))
                        throw new IOException("Namnet " + newName + " är ogiltigt eller upptaget.");
                    File.Move(drawing, target);
                }
                catch (Exception ex)
                {
                    errors.Add(Path.GetFileName(drawing) + ": " + ex.Message);
                }
            }
            return errors;
        }

        private void ShowPreview()
        {
            lstPreview.Items.Clear();
            int number = (int)numStart.Value;
            foreach (string drawing in ListDrawings(txtFolder.Text))
                lstPreview.Items.Add(Path.GetFileName(drawing) + "  ->  " + NewName(txtPattern.Text, drawing, number++));
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = "Välj mappen med ritningarna";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = dlg.SelectedPath;
                    btnPreview_Click(sender, e);
                }
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(txtFolder.Text))
            {
                MessageBox.Show("Mappen finns inte: " + txtFolder.Text, Text);
                return;
            }
            ShowPreview();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(txtFolder.Text) || txtPattern.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Ange en befintlig mapp och ett namnmönster.", Text);
                return;
            }
            if (MessageBox.Show("Byta namn på ritningarna i " + txtFolder.Text + "?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            List<string> errors = Rename(txtFolder.Text, txtPattern.Text.Trim(), (int)numStart.Value);
            ShowPreview();
            if (errors.Count == 0)
                MessageBox.Show("Namnbytet är klart.", Text);
            else
                MessageBox.Show("Följande filer fick inte nytt namn:\n" + string.Join("\n", errors), Text);
        }

        private void InitializeComponent()
        {
            Label lblFolder = new Label();
            Label lblPattern = new Label();
            Label lblStart = new Label();
            txtFolder = new TextBox();
            btnFolder = new Button();
            txtPattern = new TextBox();
            numStart = new NumericUpDown();
            lstPreview = new ListBox();
            btnPreview = new Button();
            btnRename = new Button();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)numStart).BeginInit();
            SuspendLayout();

            lblFolder.Location = new System.Drawing.Point(12, 12);
            lblFolder.Size = new System.Drawing.Size(300, 16);
            lblFolder.Text = "Mapp med ritningar:";
            txtFolder.Location = new System.Drawing.Point(12, 30);
            txtFolder.Name = "txtFolder";
            txtFolder.Size = new System.Drawing.Size(420, 20);
            btnFolder.Location = new System.Drawing.Point(438, 28);
            btnFolder.Name = "btnFolder";
            btnFolder.Size = new System.Drawing.Size(30, 23);
            btnFolder.Text = "...";
            btnFolder.Click += new EventHandler(btnFolder_Click);

            lblPattern.Location = new System.Drawing.Point(12, 62);
            lblPattern.Size = new System.Drawing.Size(300, 16);
            lblPattern.Text = "Namnmönster (# = löpnummer, * = gammalt namn):";
            txtPattern.Location = new System.Drawing.Point(12, 80);
            txtPattern.Name = "txtPattern";
            txtPattern.Size = new System.Drawing.Size(300, 20);
            txtPattern.Text = "*";
            lblStart.Location = new System.Drawing.Point(322, 62);
            lblStart.Size = new System.Drawing.Size(100, 16);
            lblStart.Text = "Första nummer:";
            numStart.Location = new System.Drawing.Point(322, 80);
            numStart.Maximum = 999999;
            numStart.Minimum = 0;
            numStart.Name = "numStart";
            numStart.Size = new System.Drawing.Size(80, 20);
            numStart.Value = 1;
            btnPreview.Location = new System.Drawing.Point(408, 78);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new System.Drawing.Size(60, 23);
            btnPreview.Text = "Visa";
            btnPreview.Click += new EventHandler(btnPreview_Click);

            lstPreview.HorizontalScrollbar = true;
            lstPreview.Location = new System.Drawing.Point(12, 110);
            lstPreview.Name = "lstPreview";
            lstPreview.Size = new System.Drawing.Size(456, 200);

            btnRename.Location = new System.Drawing.Point(288, 322);
            btnRename.Name = "btnRename";
            btnRename.Size = new System.Drawing.Size(90, 23);
            btnRename.Text = "Byt namn";
            btnRename.Click += new EventHandler(btnRename_Click);
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(384, 322);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(84, 23);
            btnClose.Text = "Stäng";
            btnClose.Click += delegate { Close(); };

            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(480, 357);
            Controls.AddRange(new Control[] { lblFolder, txtFolder, btnFolder, lblPattern, txtPattern, lblStart, numStart, btnPreview, lstPreview, btnRename, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DemoWizard";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Byt namn på ritningar";
            ((System.ComponentModel.ISupportInitialize)numStart).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
