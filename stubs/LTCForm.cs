// Placeholder, being written.
namespace LTCForm { public class frmLTC : System.Windows.Forms.Form { } }
