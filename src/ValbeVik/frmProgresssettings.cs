/*
 * Shows a small progress window while the current settings are saved on a background thread.
 * Before the save starts, it pushes reference settings to the host and, for hosts named zwcad or
 * bcad, sets the text height, text size and text style. The load handler does the host calls on
 * the UI thread. It then starts the save and a polling loop as two thread-pool delegates. The loop
 * reads the shared GblVal.ThreadIndex and GblVal.CurrentProperties.Count to move the bar, and
 * closes the form with OK once GblVal.ThreadCompleted is true; this form only clears that flag,
 * never sets it.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iutility;

namespace ValbeVik {
    /// <summary>
    /// Form used to wait while that settings parameters are initialized before executing commands.
    /// </summary>
    public partial class frmProgresssettings: Form {
        /// <summary>
        /// These delegate types let the save and the polling loop be started with BeginInvoke,
        /// which runs each on a thread-pool thread while the form keeps painting.
        /// </summary>
        private delegate void AsyncsaveCurrentSettings(DataMap dm);
        private delegate void AsyncTimerTick();
        #region Constructor
        public frmProgresssettings() {
            InitializeComponent();
        }
        #endregion

        #region Events Handlers

        /// <summary>
        /// The progress flags are reset first so the polling loop cannot exit on a completion left
        /// over from an earlier run. The text settings are then written into
        /// GblVal.CurrentProperties before the save starts, so the saved map already holds THDTEXT
        /// and TTEXTHOJD.
        /// </summary>
        private void frmProgresssettings_Load(object sender, EventArgs e) {
            this.Text = "Vänta.. skapar IxdeRoTELE miljön";
            GblVal.ThreadCompleted = false;
            GblVal.ThreadIndex = 0;
            try {
                DLLWraper.SetEnvironment ("TELEReferencsbeteckning", GblVal.IxdeRoTELEDataMap.GetStrParam ("TELEReferencsbeteckning"));
                DLLWraper.SetEnvironment ("TDEKB", GblVal.IxdeRoTELEDataMap.GetStrParam ("TDEKB"));
            } catch (Exception exc) {
                // Errors from either call are only shown; the host-specific steps and the save
                // still run.
                MessageBox.Show ("frmProgresssettings Ln 41 " + exc.Message + " " + exc.StackTrace);
            }
            GblVal.AppInit = false;
            // The host name is compared case-insensitively through ToLower.
            if (GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad")) 
                SetTEXTHOJD(GblVal.CurrentProperties);
                
            AsyncsaveCurrentSettings saveSettings = new AsyncsaveCurrentSettings(IxdeRoTELESettingsBL.saveCurrentSettings);
            saveSettings.BeginInvoke(GblVal.CurrentProperties, null, null);
            AsyncTimerTick timerTick = new AsyncTimerTick(timer1_Tick);
            timerTick.BeginInvoke(null, null);
        }
        /// <summary>
        /// Maps the TTEXTHOJD label to a height, for example "Texthöjd 2,5 mm" gives "2.5". A label
        /// that matches no case leaves Properties.THDTEXTVALUE at its previous value, while
        /// TTEXTHOJDVALUE still takes the raw label.
        /// </summary>
        private void SetTEXTHOJD(DataMap data) {
            string sTemp = string.Empty;
            double textSize = 0.0;
                    try {
            sTemp = data.GetStrParam("TTEXTHOJD");
            } catch (Exception ee) {
                MessageBox.Show("TTEXTHOJD " + ee.Message + " " + ee.StackTrace);
            }


            try {
                switch (sTemp) {
                    case "Texthöjd 1,8 mm":
                        Properties.THDTEXTVALUE = "1.8";
                        break;
                    case "Texthöjd 2,5 mm":
                        Properties.THDTEXTVALUE = "2.5";
                        break;
                    case "Texthöjd 3,0 mm":
                        Properties.THDTEXTVALUE = "3";
                        break;
                    case "Texthöjd 3,5 mm":
                        Properties.THDTEXTVALUE = "3.5";
                        break;
                    case "Texthöjd 5,0 mm":
                        Properties.THDTEXTVALUE = "5";
                        break;
                    case "Texthöjd 7,0 mm":
                        Properties.THDTEXTVALUE = "7";
                        break;
                    case "Texthöjd 10,0 mm":
                        Properties.THDTEXTVALUE = "10";
                        break;
                }
            } catch (Exception er) {
                MessageBox.Show("SETTEXTHOJD switch " + er.Message + " " + er.StackTrace);
            }

            textSize = 0;

            // With TLTSCALEFACTOR 10 and height "2.5", TEXTSIZE becomes 10 × 2.5 = 25. If either
            // conversion throws, the message is shown and textSize stays 0, so TEXTSIZE is written as 0.
            if (GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad")) {
                StringBuilder sb = new StringBuilder(1000);
                sb.Append(data.GetStrParam("TLTSCALEFACTOR"));
                double sval = 0.0;
                try {
                    sval = GblVal.ConvertToDouble(sb.ToString().Trim());
                } catch (Exception oxc) {
                    MessageBox.Show ("Set LTS " +oxc.Message  + " sb : " + sb.ToString(), GblVal.productname);
                }
                try {
                    textSize = sval * GblVal.ConvertToDouble(Properties.THDTEXTVALUE.Trim());
                } catch (Exception ox) {
                    MessageBox.Show ("Set textsize " + ox.Message + " lts : " + sval + " hdtext " +Properties.THDTEXTVALUE , GblVal.productname);
                }
                DLLWraper.Invokesds_SetVar("TEXTSIZE", textSize);
                DLLWraper.Invokesds_setenv("THDTEXT", Properties.THDTEXTVALUE);
                DLLWraper.Invokesds_setenv("TTEXTHOJD", sTemp);
            }
            // The values are written back into the map passed in, which the load handler supplies
            // as GblVal.CurrentProperties.
            Properties.TTEXTHOJDVALUE = sTemp;
            data["THDTEXT"] = Properties.THDTEXTVALUE;
            data["TTEXTHOJD"] = Properties.TTEXTHOJDVALUE;
            SetTextStyle (data);
        }
        /// <summary>
        /// Looks the requested style up case-insensitively in the host's style list. If it is
        /// absent, the host TEXTSTYLE variable gets "Standard", while the environment value and
        /// Properties.TTEXTSTYLEVALUE keep the requested name.
        /// </summary>
        private void SetTextStyle (DataMap data) {
            string stmp = string.Empty;
            try {
                stmp = data.GetStrParam ("TTEXTSTYLE");
            } catch (Exception eex) {
                MessageBox.Show ("SetTextStyle " + eex.Message + " " + eex.StackTrace);
            }
            StringBuilder sb = new StringBuilder ();
            sb.Append (stmp);
            try {
                var styleList = DLLWraper.GetTextStyleList().Where(t => t.ToLower() == sb.ToString().ToLower()).ToArray();
                if (styleList.Length == 0) {
                    sb = new StringBuilder();
                    sb.Append("Standard");
                }
                DLLWraper.SetSystemVariable("TEXTSTYLE", sb.ToString());
                DLLWraper.Invokesds_setenv ("TTEXTSTYLE", stmp);

            } catch (Exception e) {
                MessageBox.Show("frmprogresssettings error setting TEXTSTYLE " + e.Message, GblVal.productname);
            }
            Properties.TTEXTSTYLEVALUE = stmp;
        }

        /// <summary>
        /// For zwcad or bcad hosts only, reads TTEXTSTYLE and TTEMPTEXTSIZE back from the host
        /// environment into 1000-character buffers and applies them, with the same "Standard"
        /// fallback for unknown styles.
        /// </summary>
        private void callback() {
            if (GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad")) {
                StringBuilder sb = new StringBuilder(1000);
                DLLWraper.Invokesds_getenv("TTEXTSTYLE", sb);
                var styleList = DLLWraper.GetTextStyleList().Where(t => t.ToLower() == sb.ToString().ToLower()).ToArray();


				    if (styleList.Length == 0) {
                    sb = new StringBuilder();
                    sb.Append("Standard");
                }
                DLLWraper.Invokesds_SetTextStyle("TEXTSTYLE", sb);
                sb = new StringBuilder(1000);
                DLLWraper.Invokesds_getenv("TTEMPTEXTSIZE", sb);
                DLLWraper.Invokesds_SetVar("TTEMPTEXTSIZE", GblVal.ConvertToDouble(sb.ToString()));
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and spins until GblVal.ThreadCompleted is true. Progress is
        /// ThreadIndex × 100 / Count − 1, so 50 of 200 gives 24, and the result is held in 1..100.
        /// A zero Count makes the division NaN or infinite, so Convert.ToInt32 throws and the value
        /// falls back to 1.
        /// </summary>
        private void timer1_Tick() {
            // The cursors belong to the windows of the UI thread, so they are set there.
            this.Invoke(new Action(() => {
                frmMain.getInstance().Cursor = Cursors.WaitCursor;
                frmMain.getInstance ().UseWaitCursor = true;
                Application.UseWaitCursor = true;
            }));
            while (!GblVal.ThreadCompleted) {
                int percentage = 1;
                try {
                    percentage = Convert.ToInt32(GblVal.ThreadIndex * 100.0 / GblVal.CurrentProperties.Count - 1.0);
                } catch (Exception) {
                    percentage = 1;
                }
                if (percentage <= 1) {
                    percentage = 1;
                }
                if (percentage > 100) {
                    percentage = 100;
                }
                // On this thread InvokeRequired is true, so the bar update is posted to the UI
                // thread.
                if (progressBar1.InvokeRequired) {
                    this.BeginInvoke(new Action(() => progressBar1.Value = percentage));
                } else {
                    progressBar1.Value = percentage;
                }

                Application.DoEvents();
            }
            // Wait cursors are restored on the UI thread before closing so the main window is not
            // left in the busy state.
            this.Invoke(new Action(() => {
                frmMain.getInstance().Cursor = Cursors.Arrow;
                frmMain.getInstance ().UseWaitCursor = false;
                Application.UseWaitCursor = false;
            }));
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // Close is marshalled to the UI thread the same way as the bar updates.
            if (this.InvokeRequired) {
                this.BeginInvoke(new Action(Close));
            } else {
                Close();
            }
        }
        #endregion

        #region Dispose of the object
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }
        #endregion
    }
}
