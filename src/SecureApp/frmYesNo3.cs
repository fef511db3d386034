/*
 * Notice that the registered licence and its extension period are over; the add-in stays off
 * whatever the answer, so it has only an OK button.
 */
namespace SecureApp
{
    public class frmYesNo3 : frmYesNo
    {
        public frmYesNo3(string text)
            : base(text, "OK", null, null)
        {
        }
    }
}
