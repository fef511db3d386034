/*
 * Shown before the main form is cleared for a new project: it tells the user how a new project is
 * made on the project page. The caller does not read the result.
 */
using System.Windows.Forms;

namespace ValbeVik
{
    public partial class frmNewProjectAlert : Form
    {
        public frmNewProjectAlert()
        {
            InitializeComponent();
        }
    }
}
