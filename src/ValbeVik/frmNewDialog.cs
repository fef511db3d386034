/*
 * Asks for a scale factor that is not in the main form's list ("?" was chosen there). The caller
 * names the factor in lblLTSCALE, reads txtLTSCALE after an OK and checks the number itself.
 */
using System.Windows.Forms;

namespace ValbeVik
{
    public partial class frmNewDialog : Form
    {
        /// <summary>
        /// The box starts with the factor in use, so OK without a change keeps it.
        /// </summary>
        public frmNewDialog(string value)
        {
            InitializeComponent();
            txtLTSCALE.Text = value;
        }
    }
}
