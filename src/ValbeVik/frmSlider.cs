/*
 * Splash form RunUI shows on its own thread while the licence is checked and the main window
 * loads. A timer on that thread watches GblVal.SliderCompleted; once it is set, the form closes
 * and ends the thread's message loop, so the Application.Run() RunUI started there returns.
 */
using System;
using System.Windows.Forms;

namespace ValbeVik
{
    public partial class frmSlider : Form
    {
        public frmSlider()
        {
            InitializeComponent();
            this.Text = GblVal.productcaption;
            lblText.Text = "Startar " + GblVal.productcaption + ", vänta...";
        }

        /// <summary>
        /// The form is created on RunUI's thread but shown on the splash thread, so the timer is
        /// started here, where its ticks arrive on the splash thread's message loop.
        /// </summary>
        private void frmSlider_Load(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!GblVal.SliderCompleted)
                return;
            timer1.Stop();
            Close();
            Application.ExitThread();
        }
    }
}
