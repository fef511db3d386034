/*
 * Shown when the computer's date was set back, the licence dates are in error, or the product is
 * blacklisted: Ja (Yes) opens the registration form, Nej (No) opens the CAD program without the
 * add-in. The caller may give its own text (U102); otherwise the default text below is shown.
 */
namespace SecureApp
{
    public class FrmDateInterrupt : frmYesNo
    {
        public FrmDateInterrupt()
            : this("Datumet på datorn stämmer inte med licensinformationen, eller så saknas giltig licens." +
                   "\n\n" + ValbeVik.GblVal.productcaption + " kan inte startas utan giltig licensnyckel." +
                   "\n\nVill ni registrera licensnyckel på denna dator? Klicka på knappen JA och genomför registreringen." +
                   "\n\nVill ni öppna CAD programmet utan att " + ValbeVik.GblVal.productcaption + " är aktivt klicka på knappen NEJ.")
        {
        }

        public FrmDateInterrupt(string text)
            : base(text, "Ja", null, "Nej")
        {
        }
    }
}
