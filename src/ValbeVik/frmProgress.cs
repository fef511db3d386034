/*
 * Shows a progress bar while the current settings are saved on a background thread, marking
 * GblVal.AppInit true and pushing no host settings. The load handler resets the shared progress
 * flags, then starts the save and a polling loop through delegate BeginInvoke. The loop closes the
 * form with OK once GblVal.ThreadCompleted is true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using iutility;
using DLLMap = System.Collections.Generic.Dictionary<
    System.String, System.Collections.Generic.Dictionary<
    System.String, System.Collections.Generic.List<System.String>>>;

namespace ValbeVik {
    /// <summary>
    /// Form used to wait while that settings parameters are initialized before executing commands.
    /// </summary>
    public partial class frmProgress : Form {
        private delegate void AsyncSetEnviroments();
        private delegate void AsyncsaveCurrentSettings(DataMap dm);
        private delegate void AsyncTimerTick();
        #region Constructor
        public frmProgress() {
            InitializeComponent();
        }
        #endregion

        #region Events Handlers

        /// <summary>
        /// The flags are reset before either delegate starts, so the loop cannot end on a previous
        /// run's completion.
        /// </summary>
        private void frmProgress_Load(object sender, EventArgs e) {
            this.Text = "Vänta.. skapar IxdeRoTELE miljön";
            GblVal.ThreadCompleted = false;
            GblVal.ThreadIndex = 0;
            GblVal.AppInit = true;
            AsyncsaveCurrentSettings saveSettings = new AsyncsaveCurrentSettings(IxdeRoTELESettingsBL.saveCurrentSettings);
            saveSettings.BeginInvoke(GblVal.CurrentProperties, null, null);
            AsyncTimerTick timerTick = new AsyncTimerTick(timer1_Tick);
            timerTick.BeginInvoke(null, null);
        }

        /// <summary>
        /// Uses the same formula as the settings form: ThreadIndex × 100 / Count − 1, for example
        /// 30 of 60 gives 49, with 1 as the lower bound. A conversion failure, such as a zero
        /// Count, also gives 1.
        /// </summary>
        private void timer1_Tick() {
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
                // The loop runs off the UI thread, so each bar update is posted back to the UI
                // thread.
                if (progressBar1.InvokeRequired) {
                    this.BeginInvoke(new Action(() => progressBar1.Value = percentage));
                } else {
                    progressBar1.Value = percentage;
                }

                Application.DoEvents();
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // Close is marshalled the same way, after DialogResult is set to OK for the caller.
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
