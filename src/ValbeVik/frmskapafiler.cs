/*
 * Asked before a new drawing or workbook is made from a template: "Skapa" makes the file and
 * stays on the page (OK), btnClosethis makes it and leaves the page (the drawing list, or the
 * closed main window for a workbook; its text is set by the caller), and "Avbryt" makes nothing
 * (Ignore). The caller reads the result of ShowDialog.
 */
using System.Windows.Forms;

namespace ValbeVik
{
    public partial class frmskapafiler : Form
    {
        public frmskapafiler()
        {
            InitializeComponent();
        }
    }
}
