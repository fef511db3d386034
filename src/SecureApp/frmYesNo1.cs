/*
 * Trial reminder the licence check shows at most once a day while the trial runs: Registrera
 * licens (Yes) opens the registration form, Köp (Retry) the reseller page, and Fortsätt testa (No)
 * goes on with the trial.
 */
namespace SecureApp
{
    public class frmYesNo1 : frmYesNo
    {
        public frmYesNo1(string text)
            : base(text, "Registrera licens", "Köp", "Fortsätt testa")
        {
        }
    }
}
