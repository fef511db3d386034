/*
 * Last page of the missing-files wizard: it tells the user that every drawing in the project's
 * drawing list is found at its stored path. The one-form wizard shows a new instance modally;
 * the older multi-form wizard shows the shared instance from getInstance.
 */
using System;
using System.Windows.Forms;

namespace ValbeVik
{
    public partial class frmSearchPathPage4 : Form
    {
        /// <summary>
        /// The shared page of the multi-form wizard; it is built again once closed.
        /// </summary>
        private static frmSearchPathPage4 _view;

        public frmSearchPathPage4()
        {
            InitializeComponent();
        }

        public static frmSearchPathPage4 getInstance()
        {
            if (_view == null || _view.IsDisposed)
                _view = new frmSearchPathPage4();
            return _view;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
