// Placeholder, being written.
namespace IxdeRoTELEFormatizze { public class DemoWizard : System.Windows.Forms.Form { } }
