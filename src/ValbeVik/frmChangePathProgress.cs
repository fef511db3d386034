/*
 * Progress window shown after drawings have been given a new search path. The paths are already
 * written when it opens; it fills its bar and closes itself, so the caller refreshes the drawing
 * list only afterwards.
 */
using System;
using System.Windows.Forms;

namespace ValbeVik
{
    public partial class frmChangePathProgress : Form
    {
        public frmChangePathProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the bar and closes with OK once the window is on screen.
        /// </summary>
        private void frmChangePathProgress_Shown(object sender, EventArgs e)
        {
            progressBar1.Value = progressBar1.Maximum;
            DialogResult = DialogResult.OK;
        }
    }
}
