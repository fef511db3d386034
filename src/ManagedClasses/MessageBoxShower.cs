/*
 * Serves as the object the host calls into: it loads settings, checks and registers the licence,
 * and maps numbered commands onto VVSUIClass dialogs. SetDefaults fills shared static state in
 * ValbeVik.GblVal and iutility.GblVal from this assembly's own .config file and a SQLite settings
 * database, then flags completion through SetDefualt. Every CommandN returns 0 regardless of what
 * the dialog does.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace ManagedClasses
{
    public class MessageBoxShower
    {
        private string _message = "";

        public MessageBoxShower(string message)
        {
            _message = message;
        }

        public void Show()
        {
            ValbeVik.VVSUIClass.RunUI();
        }

        public void SetDefaults()
        {
            try
            {
                // SetDefualt stays 0 while loading and becomes 1 afterwards, even after a caught
                // exception, because the reset follows the try block.
                ValbeVik.GblVal.SetDefualt = 0;
                using (ValbeVik.frmProgress _frmProgress = new ValbeVik.frmProgress())
                {
                    ValbeVik.GblVal.ThreadIndex = 0;
                    // Opens the .config belonging to the executing assembly's file, not the host
                    // executable's.
                    ValbeVik.GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(new FileInfo(Assembly.GetExecutingAssembly().Location).FullName);
                    // A missing key makes the Settings indexer return null, so .Value throws; the
                    // catch below shows that message and stack trace.
                    ValbeVik.GblVal.ParentModuleName = ValbeVik.GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                    iutility.GblVal.AppPath = ValbeVik.GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
                    ValbeVik.GblVal.SlowSpeedCutOff = ValbeVik.GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
                    ValbeVik.GblVal.acadexe = ValbeVik.GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
                    iutility.GblVal.acadexe = ValbeVik.GblVal.acadexe;
                    iutility.GblVal.ParentModuleName = ValbeVik.GblVal.ParentModuleName;

                    // E.g. a configPath of C:\cfg gives C:\cfg\ followed by eldirektfilename and
                    // ".sqlite".
                    ValbeVik.GblVal.ixderotelesettingsfilename = iutility.GblVal.AppPath + "\\" + ValbeVik.GblVal.eldirektfilename + ".sqlite";
                    // The database is opened and read only when no properties are cached yet, so
                    // later calls reuse the first load.
                    if (ValbeVik.GblVal.CurrentProperties == null || ValbeVik.GblVal.CurrentProperties.Count == 0)
                    {
                        ValbeVik.IxdeRoTELESettingsBL.connectToDatabase(ValbeVik.GblVal.ixderotelesettingsfilename);
                        ValbeVik.GblVal.CurrentProperties = ValbeVik.IxdeRoTELESettingsBL.getCurrentSettings();
                    }
                    // Shown modally only after settings are loaded; the using block disposes the
                    // form once it closes.
                    _frmProgress.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
            ValbeVik.GblVal.SetDefualt = 1;
        }
        public void RegisterProduct()
        {
            ValbeVik.VVSUIClass.RegisterProduct();
        }

        public int ValidateLicense()
        {
            try
            {
                return ValbeVik.VVSUIClass.ValidateLicenseTELE(true);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error in ValidateLicense " + ex.Message + " " + ex.StackTrace);
                // Any failure is reported and turned into a return value of 1 instead of
                // propagating to the host.
                return (1);
            }
        }
        public void Showicondlg()
        {
        }

        public int Command1()
        {
           return 0;
        }
        public int Command2()
        {
            ValbeVik.VVSUIClass.ShowAttributeMapDialog();
            return 0;
        }
        public int Command3()
        {
            ValbeVik.VVSUIClass.ShowImportWizard();
            return 0;
        }
        public int Command4()
        {
            ValbeVik.VVSUIClass.ShowBatchPlotWizard();
            return 0;
        }
        public int Command5()
        {
            ValbeVik.VVSUIClass.Command5();
            return 0;
        }
        public int Command6()
        {

            return 0;

        }
        public int Command7()
        {
            ValbeVik.VVSUIClass.ShowLTCForm();
            return 0;
        }
        public int Command8()
        {
            ValbeVik.VVSUIClass.ShowAddBlankett();
            return 0;
        }
        public int Command9()
        {
            return 0;
        }
        public int Command10()
        {
            return 0;
        }
    }
}
