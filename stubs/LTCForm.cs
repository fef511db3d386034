/*
 * Stand-in for the maker's separate line type scale calculator module (LTCForm), opened by
 * VVSUIClass.ShowLTCForm (Command7). It shows the host's LTSCALE, works out a new one from the
 * drawing scale 1:N and a line type factor (LTSCALE = N × factor) and sets it in the host.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using iutility;

namespace LTCForm
{
    /// <summary>
    /// Line type scale calculator.
    /// </summary>
    public class frmLTC : Form
    {
        private Label lblCurrent;
        private TextBox txtScale;
        private TextBox txtFactor;
        private Button btnApply;
        private Button btnClose;

        public frmLTC()
        {
            InitializeComponent();
            lblCurrent.Text = "Aktuell LTSCALE: " + Convert.ToString(DLLWraper.GetSystemVariable("LTSCALE"));
        }

        /// <summary>
        /// Sets the host's LTSCALE to scale × factor and returns it. Both accept a dot or a comma
        /// as decimal separator; a value that is not a positive number throws FormatException.
        /// </summary>
        public double ApplyScale(string scale, string factor)
        {
            double ltscale = ParsePositive(scale) * ParsePositive(factor);
            DLLWraper.SetSystemVariable("LTSCALE", ltscale);
            lblCurrent.Text = "Aktuell LTSCALE: " + Convert.ToString(DLLWraper.GetSystemVariable("LTSCALE"));
            return ltscale;
        }

        private static double ParsePositive(string text)
        {
            double value = double.Parse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
            if (!(value > 0) || double.IsInfinity(value))
                throw new FormatException("Värdet måste vara större än noll: " + text);
            return value;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                double ltscale = ApplyScale(txtScale.Text, txtFactor.Text);
                MessageBox.Show("LTSCALE är satt till " + ltscale.ToString(CultureInfo.InvariantCulture), Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("Ange skala och faktor som tal större än noll.", Text);
            }
        }

        private void InitializeComponent()
        {
            Label lblScale = new Label();
            Label lblFactor = new Label();
            lblCurrent = new Label();
            txtScale = new TextBox();
            txtFactor = new TextBox();
            btnApply = new Button();
            btnClose = new Button();
            SuspendLayout();

            lblCurrent.Location = new System.Drawing.Point(12, 12);
            lblCurrent.Size = new System.Drawing.Size(260, 16);
            lblScale.Location = new System.Drawing.Point(12, 42);
            lblScale.Size = new System.Drawing.Size(120, 16);
            lblScale.Text = "Ritningsskala 1:";
            txtScale.Location = new System.Drawing.Point(140, 39);
            txtScale.Name = "txtScale";
            txtScale.Size = new System.Drawing.Size(132, 20);
            txtScale.Text = "100";
            lblFactor.Location = new System.Drawing.Point(12, 70);
            lblFactor.Size = new System.Drawing.Size(120, 16);
            lblFactor.Text = "Linjetypsfaktor:";
            txtFactor.Location = new System.Drawing.Point(140, 67);
            txtFactor.Name = "txtFactor";
            txtFactor.Size = new System.Drawing.Size(132, 20);
            txtFactor.Text = "1";
            btnApply.Location = new System.Drawing.Point(98, 104);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(84, 23);
            btnApply.Text = "Verkställ";
            btnApply.Click += new EventHandler(btnApply_Click);
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(188, 104);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(84, 23);
            btnClose.Text = "Stäng";

            AcceptButton = btnApply;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(284, 139);
            Controls.AddRange(new Control[] { lblCurrent, lblScale, txtScale, lblFactor, txtFactor, btnApply, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLTC";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Linjetypsskala";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
