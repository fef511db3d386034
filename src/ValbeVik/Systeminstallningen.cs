/*
 * Asked after the system settings were exported to a file: "Ja" (Yes) takes the file's name as
 * the name of the system setting in use, "Nej" (No) keeps the name. The caller reads the result
 * of ShowDialog.
 */
using System.Windows.Forms;

namespace ValbeVik
{
    public partial class Systeminstallningen : Form
    {
        public Systeminstallningen()
        {
            InitializeComponent();
        }
    }
}
