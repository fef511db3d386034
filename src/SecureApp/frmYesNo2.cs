/*
 * Reminder for a registered licence with 30 days or fewer left. Fortsätt answers Yes; Förläng
 * licensperiod answers No, which is the answer the caller starts the licence extension on.
 */
namespace SecureApp
{
    public class frmYesNo2 : frmYesNo
    {
        /// <summary>
        /// extend shows the Förläng licensperiod button.
        /// </summary>
        public frmYesNo2(string text, bool extend)
            : base(text, "Fortsätt", null, extend ? "Förläng licensperiod" : null)
        {
        }
    }
}
