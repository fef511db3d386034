/*
 * The dialog behind the "add own object" entry of the object lists (frmMain, frmRename): the user
 * types the object's code and name; on OK the caller stores Objekt in the project's tobjekt table
 * and reloads its list, where the object then shows as "code  - name".
 */
using System;
using System.Windows.Forms;

namespace ValbeVik
{
    public partial class AddOBJEKT : Form
    {
        public AddOBJEKT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object entered; null until OK is pressed with both fields filled.
        /// </summary>
        public OBJEKT Objekt { get; private set; }

        /// <summary>
        /// Closes with OK only when both code and name are given; otherwise the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtKod.Text.Trim() == string.Empty || txtBenamning.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Ange både kod och benämning för objektet.", GblVal.productcaption);
                return;
            }
            Objekt = new OBJEKT { ValueMember = txtKod.Text.Trim(), DisplayMember = txtBenamning.Text.Trim() };
            DialogResult = DialogResult.OK;
        }
    }
}
