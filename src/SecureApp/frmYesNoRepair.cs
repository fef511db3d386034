/*
 * Notice that the licence information is missing or changed (error codes U101 and R101): it tells
 * the user to repair the installation, and the add-in stays off, so it has only an OK button.
 */
namespace SecureApp
{
    public class frmYesNoRepair : frmYesNo
    {
        public frmYesNoRepair(string text)
            : base(text, "OK", null, null)
        {
        }
    }
}
