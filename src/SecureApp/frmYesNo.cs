/*
 * Licence dialog with a text and up to three answers: Yes, Retry and No. The licence check shows
 * it when the trial is over (Registrera licens = Yes, Köp = Retry, Avbryt = No); the other licence
 * dialogs of SecureApp are this form with other button captions. A caption of null hides that
 * button.
 */
using System;
using System.Windows.Forms;

namespace SecureApp
{
    public partial class frmYesNo : Form
    {
        public frmYesNo(string text)
            : this(text, "Registrera licens", "Köp", "Avbryt")
        {
        }

        protected frmYesNo(string text, string yesText, string retryText, string noText)
        {
            InitializeComponent();
            this.Text = ValbeVik.GblVal.productcaption;
            lblText.Text = text;
            SetButton(btnYes, yesText);
            SetButton(btnRetry, retryText);
            SetButton(btnNo, noText);
        }

        private static void SetButton(Button button, string text)
        {
            button.Text = text;
            button.Visible = text != null;
        }
    }
}
