/*
 * Entry layer the CAD host calls: the CommandN and Show* methods open wizards, dialogs and the PDF
 * manual, and ValidateLicenseTELE decides whether the main window may open. Almost every entry
 * point first reads appSettings from the .config file beside this assembly into the shared GblVal
 * fields. It then mirrors ParentModuleName and acadexe into iutility.GblVal so other modules see
 * the same values. Licence state lives in three copies that are compared on each start: a
 * serialised .sys file, a settings key under HKEY_CURRENT_USER and a separate XML .config in
 * AppPath, with a key under HKEY_LOCAL_MACHINE as a further check. RunUI starts a splash form on
 * its own thread, runs validation, and shows frmMain only when validation returns 0.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml;
using System.Management;

using iutility;
using SecureApp;

using Microsoft.Win32;

using System.Diagnostics;
using System.Threading;

using System.Configuration;
using LTCForm;

namespace ValbeVik
{
    /// <summary>
    /// Static-only class with no instance state; everything it shares lives in GblVal, in the
    /// registry and in files under AppPath, so most public methods reload the settings they need at
    /// their start instead of relying on an earlier call.
    /// </summary>
    public class VVSUIClass
    {
        /// <summary>
        /// Registry path relative to a hive, made of Software, eldirektfilename and Settings. It is
        /// opened under HKEY_CURRENT_USER for licence values, placed after a user SID under
        /// HKEY_USERS in CopyValueFromRegistry, and handed to Secure as globalPath. It is built
        /// once when the type initialises, so a later change to eldirektfilename is not picked up.
        /// </summary>
        private static string abc = "Software\\" + GblVal.eldirektfilename + "\\Settings";

        #region Args
        /// <summary>
        /// Opens the file rename wizard modelessly after refreshing the shared settings; because
        /// Show returns at once, FILEDIA is written back while the wizard is still on screen, not
        /// when it closes.
        /// </summary>
        public static void ShowFileRenameWizard()
        {
            // FILEDIA is read before anything else runs and written back at the end; every Show*
            // and CommandN method that opens a form uses the same bracket.
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // OpenExeConfiguration given this DLL's path reads the .config file next to the DLL,
            // not the host program's configuration; a key missing from appSettings makes the
            // indexer return null and the following .Value throw NullReferenceException.
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

            // iutility keeps its own copy of these two globals, so they are mirrored here before
            // any iutility code runs in this call.
            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

            IxdeRoTELEFormatizze.DemoWizard dw = new IxdeRoTELEFormatizze.DemoWizard();
            dw.Show();

            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);
        }

        /// <summary>
        /// Prepares the batch plot module and then shows its wizard. The settings database is
        /// opened first, then this program's data-access, CAD-wrapper and settings functions are
        /// plugged into IxdeRoBatchPlot.GblVal as delegates. The batch plot code calls back only
        /// through these pointers, so all of them must be assigned before the wizard is shown.
        /// </summary>
        public static void ShowBatchPlotWizard()
        {
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

            // The settings database path is AppPath, a backslash, eldirektfilename and .sqlite,
            // for example C:\P\Name.sqlite when AppPath is C:\P; AppPath must already be refreshed
            // from configPath above, which is why this follows the settings block.
            GblVal.ixderotelesettingsfilename = GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".sqlite";
            // The connection is opened before the plot-setting delegates are wired, since those
            // delegates read and write plot settings in this database.
            IxdeRoTELESettingsBL.connectToDatabase(GblVal.ixderotelesettingsfilename);

            // Drawing lists and the blankett value come from DataAccess, plot devices,
            // configurations, style tables and paper sizes from the CAD wrapper, and plot-setting
            // storage from IxdeRoTELESettingsBL, so the wizard itself holds none of this access
            // code.
            IxdeRoBatchPlot.GblVal.PointerGetDrawingList = new IxdeRoBatchPlot.GetDrawingList(DataAccess.GetDrawingList);
            IxdeRoBatchPlot.GblVal.PointerGetPlotDeviceNames = new IxdeRoBatchPlot.GetPlotDeviceNames(iutility.DLLWraper.GetPlotDeviceNames);
            IxdeRoBatchPlot.GblVal.PointerGetPlotConfigurationNameList = new IxdeRoBatchPlot.GetPlotConfigurationNameList(iutility.DLLWraper.GetPlotConfigurationNameList);
            IxdeRoBatchPlot.GblVal.PointerGetPlotStyleTableNames = new IxdeRoBatchPlot.GetPlotStyleTableNames(iutility.DLLWraper.GetPlotStyleTableNames);
            IxdeRoBatchPlot.GblVal.InvokePlotDrawingList = new IxdeRoBatchPlot.PlotDrawings(DLLWraper.InvokePlotDrawingList);
            IxdeRoBatchPlot.GblVal.PointerGetPaperSizeList = new IxdeRoBatchPlot.GetPaperSizeList(DLLWraper.GetPaperList);
            IxdeRoBatchPlot.GblVal.PointerBulkInsertPlotSettings = new IxdeRoBatchPlot.BulkInsertPlotSettings(IxdeRoTELESettingsBL.BulkInsertPlotSettings);
            IxdeRoBatchPlot.GblVal.PointerGetPlotSettings = new IxdeRoBatchPlot.GetPlotSettings(IxdeRoTELESettingsBL.GetPlotSettings);
            IxdeRoBatchPlot.GblVal.PointerSavePlotSettings = new IxdeRoBatchPlot.SavePlotSettings(IxdeRoTELESettingsBL.SavePlotSettings);
            IxdeRoBatchPlot.GblVal.PointerOpenPlotSettings = new IxdeRoBatchPlot.OpenPlotSettings(IxdeRoTELESettingsBL.OpenPlotSettings);
            IxdeRoBatchPlot.GblVal.PointerReadColumnSaveNames = new IxdeRoBatchPlot.ReadColumnSaveNames(IxdeRoTELESettingsBL.PlotReadColumnSaveNames);
            IxdeRoBatchPlot.GblVal.PointerDeletePlotSettings = new IxdeRoBatchPlot.DeletePlotSettings(IxdeRoTELESettingsBL.DeletePlotSettings);
            IxdeRoBatchPlot.GblVal.PointerIsTeleRegProject = new IxdeRoBatchPlot.IsTeleRegProject(IxdeRoTELESettingsBL.IS_DWG_FROM_TELEREG);
            IxdeRoBatchPlot.GblVal.PointerGetBlankettypeSelectedValue = new IxdeRoBatchPlot.GetBlankettypeSelectedValue(DataAccess.GetBlankettypeSelectedValue);
            // Routes iutility's logging to GblVal.AppendLog so messages from the CAD wrapper calls
            // made by the wizard land in the same log.
            iutility.GblVal.AppendLog = new iutility.PointerToAppendLog(GblVal.AppendLog);

            IxdeRoBatchPlot.CallWPFWinForm.ShowBatchPlotWizard();

            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);
        }

        /// <summary>
        /// Opens the drawing import wizard modelessly; its four database callbacks for creating a
        /// database, connecting, creating a table and importing drawings are taken from DataAccess
        /// and set on the instance before Show, so they are in place when the wizard starts.
        /// </summary>
        public static void ShowImportWizard()
        {
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

            TSWizardDemo.DemoWizard demoWizard = new TSWizardDemo.DemoWizard();
            demoWizard.PointercreateNewDatabase = new TSWizardDemo.createNewDatabase(DataAccess.createNewDatabase);
            demoWizard.PointerconnectToDatabase = new TSWizardDemo.connectToDatabase(DataAccess.connectToDatabase);
            demoWizard.PointercreateTable = new TSWizardDemo.createTable(DataAccess.createTable);
            demoWizard.PointerImportTeleregDrawings = new TSWizardDemo.ImportTeleregDrawings(DataAccess.ImportTeleregDrawings);

            demoWizard.Show();

            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);
        }
        /// <summary>
        /// Shows frmLTC modally; ShowDialog blocks until the form closes, so here FILEDIA is
        /// restored only after the user is done with it.
        /// </summary>
        public static void ShowLTCForm()
        {
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            FileInfo psluninstFinfo = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

            using (LTCForm.frmLTC ltc = new LTCForm.frmLTC())
                ltc.ShowDialog();

            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);
        }

        /// <summary>
        /// Same pattern as ShowLTCForm for frmAddBlanket: settings refresh, modal dialog, then
        /// FILEDIA restored after the dialog closes.
        /// </summary>
        public static void ShowAddBlankett()
        {
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            FileInfo psluninstFinfo = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

            using (frmAddBlanket addBlankettForm = new frmAddBlanket())
                addBlankettForm.ShowDialog();

            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);
        }
        /// <summary>
        /// Command slots return 0 to the host; Command1, Command6, Command9 and Command10 do
        /// nothing else.
        /// </summary>
        public static int Command1()
        {
            return 0;
        }
        /// <summary>
        /// Wraps ShowAttributeMapDialog in a FILEDIA save and restore, which that method has none
        /// of on its own.
        /// </summary>
        public static int Command2()
        {
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            ShowAttributeMapDialog();
            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);

            return 0;
        }
        /// <summary>
        /// ShowImportWizard already brackets FILEDIA itself, so the brackets nest: the inner
        /// restore runs right after Show, and this outer restore writes the same saved value again
        /// once the inner call returns.
        /// </summary>
        public static int Command3()
        {
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            ShowImportWizard();
            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);

            return 0;
        }
        /// <summary>
        /// Nested bracket around ShowBatchPlotWizard, which has its own FILEDIA save and restore;
        /// the outer one writes back the value read before the database was opened.
        /// </summary>
        public static int Command4()
        {
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            ShowBatchPlotWizard();
            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);

            return 0;
        }
        /// <summary>
        /// ShowPDFfile has no FILEDIA bracket of its own, so this is the only save and restore
        /// around opening the manual.
        /// </summary>
        public static int Command5()
        {
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            ShowPDFfile();
            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);

            return 0;
        }
        public static int Command6()
        {
            return 0;
        }
        /// <summary>
        /// Nested bracket around the modal frmLTC dialog; both restores happen after the dialog
        /// closes and write the same saved value.
        /// </summary>
        public static int Command7()
        {
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            ShowLTCForm();
            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);

            return 0;
        }
        /// <summary>
        /// Nested bracket around the modal frmAddBlanket dialog, like Command7.
        /// </summary>
        public static int Command8()
        {
            object FILEDIAOrg = DLLWraper.GetSystemVariable("FILEDIA");
            ShowAddBlankett();
            DLLWraper.SetSystemVariable("FILEDIA", FILEDIAOrg);

            return 0;
        }
        public static int Command9()
        {
            return 0;
        }

        public static int Command10()
        {
            return 0;
        }
       #endregion Args

        /// <summary>
        /// Opens IxdeRo_TELE_Manual.pdf from AppPath, but only if IsAdobeInstalled finds one of
        /// its reader names; otherwise it shows a Swedish message asking the user to install a PDF
        /// reader and returns without touching the settings.
        /// </summary>
        public static void ShowPDFfile()
        {
            if (!IsAdobeInstalled())
            {
                StringBuilder sbMsg = new StringBuilder();
                sbMsg.AppendLine("Manualen är i formatet PDF." + "För att kunna öppna filen behöver datorn en PDF läsare.");
                sbMsg.AppendLine("Installer en PDF läsare och försök igen.");
                MessageBox.Show(sbMsg.ToString());
            }
            else
            {
                // Settings are reloaded only on the success branch, because AppPath is needed just
                // to build the manual's path.
                FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
                GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
                GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
                GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

                iutility.GblVal.acadexe = GblVal.acadexe;
                iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

                string pdffile = GblVal.AppPath + "\\IxdeRo_TELE_Manual.pdf";
                // With the .NET Framework default of UseShellExecute true, starting a process on a
                // .pdf path opens it with whatever program Windows associates with the extension;
                // a missing file makes Start throw to the caller.
                Process proc = new Process();
                proc.StartInfo.FileName = pdffile;
                proc.Start();
            }
        }
        /// <summary>
        /// Searches the uninstall entries under HKEY_LOCAL_MACHINE for a DisplayName that contains
        /// one of the three reader names in the condition, compared in lower case. The first pass
        /// uses the default view; the Wow6432Node view is searched only when that pass finds
        /// nothing and GblVal.Is64BitOperatingSystem is true. Returns false when neither pass
        /// matches.
        /// </summary>
        public static bool IsAdobeInstalled()
        {
            string registry_key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            bool haveAdobe = false;

            using (Microsoft.Win32.RegistryKey key = Registry.LocalMachine.OpenSubKey(registry_key))
            {
                foreach (string subkey_name in key.GetSubKeyNames())
                {
                    using (RegistryKey subkey = key.OpenSubKey(subkey_name))
                    {
                        // Entries without a DisplayName make GetValue return null and ToString
                        // throw; the empty catch skips such entries and the scan moves on to the
                        // next subkey.
                        try
                        {
                            if (subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe reader") || subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat reader") || subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat"))
                            {
                                haveAdobe = true;
                                // break leaves the foreach at the first match; the using block
                                // still closes the subkey on the way out.
                                break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // The second pass runs only when nothing was found, so a match in the default view
            // never triggers the Wow6432Node scan.
            if (!haveAdobe)
            {
                if (GblVal.Is64BitOperatingSystem)
                {
                    registry_key = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
                    using (Microsoft.Win32.RegistryKey key = Registry.LocalMachine.OpenSubKey(registry_key))
                    {
                        foreach (string subkey_name in key.GetSubKeyNames())
                        {
                            using (RegistryKey subkey = key.OpenSubKey(subkey_name))
                            {
                                try
                                {
                                    if (subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe reader") || subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat reader") || subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat"))
                                    {
                                        haveAdobe = true;
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }

            return haveAdobe;
        }

        /// <summary>
        /// Opens the XSL mapper modelessly on attribute_source.xml, attribute_target.xml and
        /// mappings.mapg in AppPath. Attribute copying is routed to DLLWraper.CopyAttribute through
        /// a static callback in XSLBuilder.GblVal, which must be set before Show. It has no FILEDIA
        /// bracket itself; Command2 supplies one.
        /// </summary>
        public static void ShowAttributeMapDialog()
        {
            FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

            XSLBuilder.XSLMapper mpr = new XSLBuilder.XSLMapper();
            mpr.SourceXML = GblVal.AppPath + "\\attribute_source.xml";
            mpr.TargetXML = GblVal.AppPath + "\\attribute_target.xml";
            mpr.MappingFileName = GblVal.AppPath + "\\mappings.mapg";

            XSLBuilder.GblVal.CopyAttributePointer=new XSLBuilder.GblVal.CopyAttribute(DLLWraper.CopyAttribute);
            mpr.Show();
        }

        /// <summary>
        /// Runs test and passes any exception to handler instead of letting it propagate; paired
        /// with Handler it turns a failure into a message box.
        /// </summary>
        static void SafeExecute(Action test, Action<Exception> handler)
        {
            try
            {
                test();
            }
            catch (Exception ex)
            {
                handler(ex);
            }
        }
        /// <summary>
        /// Shows the exception message followed by its stack trace, separated by a space.
        /// </summary>
        static void Handler(Exception exception)
        {
            MessageBox.Show(exception.Message +" "+ exception.StackTrace);
        }

       
       #region OLDCODE
       
        /// <summary>
        /// Brings the HKEY_CURRENT_USER settings key in line with the serialised .sys file and
        /// stores the result in GblVal.IxdeRoReg. The .sys file is looked up in the directory of
        /// the FileInfo passed in, so callers that pass the .sys file itself get AppPath. If
        /// deserialising yields null, values are copied instead from the console user's hive
        /// through CopyValueFromRegistry. Otherwise twelve fields are written one by one.
        /// </summary>
        private static void CopyRegFromHKUser(FileInfo psluninstFinfo)
        {
            GblVal.IxdeRoReg = GblVal.DeserialiseObject<IxdeRoRegistry>(psluninstFinfo.Directory.FullName + "\\" + GblVal.eldirektfilename + ".sys");

            if (GblVal.IxdeRoReg == null)
            {
                bool val = CopyValueFromRegistry();
                return;
            }
            else
            {

                // Null fields are written as empty strings, so each of these value names exists in
                // the key afterwards even when the .sys object lacks it.
                RFunct.WriteValue(Registry.CurrentUser, abc, "Address", (GblVal.IxdeRoReg.Address == null) ? ("") : (GblVal.IxdeRoReg.Address));
                RFunct.WriteValue(Registry.CurrentUser, abc, "CADProgram", (GblVal.IxdeRoReg.CADProgram == null) ? ("") : (GblVal.IxdeRoReg.CADProgram));
                RFunct.WriteValue(Registry.CurrentUser, abc, "CompanyName", (GblVal.IxdeRoReg.CompanyName == null) ? ("") : (GblVal.IxdeRoReg.CompanyName));
                RFunct.WriteValue(Registry.CurrentUser, abc, "DaysLeft", (GblVal.IxdeRoReg.DaysLeft == null) ? ("") : (GblVal.IxdeRoReg.DaysLeft));
                RFunct.WriteValue(Registry.CurrentUser, abc, "Email", (GblVal.IxdeRoReg.Email == null) ? ("") : (GblVal.IxdeRoReg.Email));
                RFunct.WriteValue(Registry.CurrentUser, abc, "Install", (GblVal.IxdeRoReg.Install == null) ? ("") : (GblVal.IxdeRoReg.Install));
                RFunct.WriteValue(Registry.CurrentUser, abc, "Password", (GblVal.IxdeRoReg.Password == null) ? ("") : (GblVal.IxdeRoReg.Password));
                RFunct.WriteValue(Registry.CurrentUser, abc, "Phone", (GblVal.IxdeRoReg.Phone == null) ? ("") : (GblVal.IxdeRoReg.Phone));
                RFunct.WriteValue(Registry.CurrentUser, abc, "Registered", (GblVal.IxdeRoReg.Registered == null) ? ("") : (GblVal.IxdeRoReg.Registered));
                RFunct.WriteValue(Registry.CurrentUser, abc, "SerialKey", (GblVal.IxdeRoReg.SerialKey == null) ? ("") : (GblVal.IxdeRoReg.SerialKey));
                RFunct.WriteValue(Registry.CurrentUser, abc, "Use", (GblVal.IxdeRoReg.Use == null) ? ("") : (GblVal.IxdeRoReg.Use));
                RFunct.WriteValue(Registry.CurrentUser, abc, "UserName", (GblVal.IxdeRoReg.UserName == null) ? ("") : (GblVal.IxdeRoReg.UserName));
            }
        }

        /// <summary>
        /// Decides whether an online licence check is due and records today as the check date
        /// whenever it answers true. With no stored LicenseCheckedDate, or when dayDifPutPresent
        /// reports error, it answers true at once. Otherwise the interval is 10 days, or 1 day once
        /// days left are negative, and it answers true only when that interval has passed and fewer
        /// than 30 days remain. Example: last check 12 days ago with 20 days left gives 12 &gt;= 10
        /// and 20 &lt; 30, so true; with 200 days left it is false however old the last check is.
        /// </summary>
        public static bool CheckLicense10Days()
        {
            // läs regkey checkdate
            // varje dag kolla att checkdate inte har passerats

            RegistryKey regKey = Registry.CurrentUser;
            // CreateSubKey opens the key writable and creates it if absent, so the SetValue calls
            // below do not fail for a missing key.
            regKey = regKey.CreateSubKey(abc);

            object lastChkdate = regKey.GetValue("LicenseCheckedDate");

            if (lastChkdate != null)
            {
                string lastchckdate = (string)regKey.GetValue("LicenseCheckedDate");

                // The stored date has an abbreviated month name in the dd-MMM-yyyy pattern and is
                // parsed with the current culture, so it parses only if that culture's month names
                // match the ones used when it was written. Today is rebuilt through a string so
                // its time is midnight and the subtraction counts whole days.
                DateTime lastchk = DateTime.ParseExact(lastchckdate, "dd-MMM-yyyy", System.Globalization.CultureInfo.CurrentCulture);
                DateTime today = DateTime.ParseExact(System.DateTime.Now.ToString("dd-MM-yyyy"), "dd-MM-yyyy", System.Globalization.CultureInfo.CurrentCulture);

                TimeSpan diff2 = today.Subtract(lastchk);
                int daysdiif = (int)diff2.TotalDays;

                // dayDifPutPresent also rewrites the Use stamp to today as a side effect, so
                // calling this method moves the last-use date even when it answers false.
                string TDays = dayDifPutPresent();
                if (TDays.ToLower() == "error")
                {
                    regKey.SetValue("LicenseCheckedDate", System.DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                    return true;
                }
                int val = 10;
                // Any answer other than error must be numeric; otherwise Convert.ToInt32 throws to
                // the caller.
                if (Convert.ToInt32(TDays) < 0)
                {
                    val = 1;
                }
                else
                {
                    val = 10;
                }
                // Logs days since the last check, the interval and days left joined by colons, for
                // example 12:10:20.
                GblVal.AppendLog(daysdiif.ToString() + ":" + val.ToString() + ":" + TDays);

                if (daysdiif >= val && Convert.ToInt32(TDays) < 30)
                {
                    regKey.SetValue("LicenseCheckedDate", System.DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                regKey.SetValue("LicenseCheckedDate", System.DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                return true;
            }
        }

        /// <summary>
        /// Returns days left on a registered licence as a string: TotalDays minus the days since
        /// the decrypted RegisteredDate, which turns negative once the term has passed. It returns
        /// Error when the registration date lies in the future or the last Use stamp lies after
        /// today, meaning the clock went back. Before deciding, it stamps Use with today in both
        /// the registry and GblVal.IxdeRoReg. Example: TotalDays 365 with registration 400 days
        /// ago gives -35.
        /// </summary>
        public static string dayDifPutPresent()
        {
            DateTime BirthDate = System.DateTime.Now;
            string today = BirthDate.ToString("dd-MM-yyyy");
            GblVal.AppendLog("string today = " + today);
            // Formatting and parsing back drops the time of day, so both subtractions below count
            // whole days.
            DateTime Today = DateTime.ParseExact(today, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            RegistryKey regKey = Registry.CurrentUser;
            regKey = regKey.CreateSubKey(abc);

            // RegisteredDate, and TotalDays further down, fall back to the registry only when the
            // .sys object has them null or empty; GblVal.IxdeRoReg itself must not be null when
            // this runs.
            if (GblVal.IxdeRoReg.RegisteredDate == null || GblVal.IxdeRoReg.RegisteredDate == String.Empty)
            {
                GblVal.IxdeRoReg.RegisteredDate = (string)regKey.GetValue("RegisteredDate");
            }

            string instdate = GblVal.IxdeRoReg.RegisteredDate;
            GblVal.AppendLog("string Install = " + instdate);
            // Stored dates are encrypted strings; GblVal.Dycrypt must yield text in dd-MM-yyyy
            // form or ParseExact throws to the caller.
            DateTime Install = DateTime.ParseExact(GblVal.Dycrypt(instdate), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan tspanInst = Today.Subtract(Install);
            int diffInDaysInsten = (int)tspanInst.TotalDays;

            string useNow = (string)regKey.GetValue("Use");        
            GblVal.AppendLog("string Use = " + useNow);
            // Use is always read from the registry here, never from the .sys object, so the two
            // copies may differ until the write below aligns them.
            DateTime Use = DateTime.ParseExact(GblVal.Dycrypt(useNow), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan tspanUse = Today.Subtract(Use);
            int diffInDaysUse = (int)tspanUse.TotalDays;
            // Use is stamped with today before the range checks, so even an Error result leaves
            // today recorded as the last-use date.
            regKey.SetValue("Use", GblVal.Encrypt(today));

            GblVal.IxdeRoReg.Use = GblVal.Encrypt(today);

            useNow = (string)regKey.GetValue("Use");
            GblVal.AppendLog("after save use value in registry = " + useNow + ", value in sysfile = " + GblVal.IxdeRoReg.Use);


            if (GblVal.IxdeRoReg.TotalDays == null || GblVal.IxdeRoReg.TotalDays == String.Empty)
            {
                GblVal.IxdeRoReg.TotalDays = (string)regKey.GetValue("TotalDays");
            }
            // A TotalDays that stays null after the fallback converts to 0, while an empty or
            // non-numeric string makes Convert.ToInt32 throw.
            int totaldays = Convert.ToInt32( GblVal.IxdeRoReg.TotalDays);

            // Both inner branches return the same difference, so any non-negative registration age
            // gives totaldays minus that age, even past the end of the term.
            if (diffInDaysUse >= 0)
            {
                if (diffInDaysInsten < 0)
                    return "Error";
                else if (diffInDaysInsten >= 0 && diffInDaysInsten <= totaldays)
                {
                    return Convert.ToString(totaldays - diffInDaysInsten);
                }
                else
                {
                    return Convert.ToString(totaldays - diffInDaysInsten);
                }
            }
            else
            {
                return "Error";
            }
        }

        /// <summary>
        /// Copies settings from the hive of the user logged on at the console into
        /// HKEY_CURRENT_USER, for when the current process runs under a different account. WMI's
        /// Win32_ComputerSystem supplies that user's account name, which is translated to a SID to
        /// reach HKEY_USERS, the SID, then abc. Always returns true when it completes.
        /// </summary>
        private static bool CopyValueFromRegistry()
        {
            var mosearcher = new ManagementObjectSearcher("SELECT UserName FROM Win32_ComputerSystem");
            var moreturn = mosearcher.Get();
            // First() throws if the WMI query returns no row, and UserName is null when nobody is
            // logged on at the console, which makes the NTAccount constructor throw.
            var UserName = (string)moreturn.Cast<ManagementBaseObject>().First()["UserName"];
            var acc = new System.Security.Principal.NTAccount(UserName);
            var sid = (System.Security.Principal.SecurityIdentifier)acc.Translate(typeof(System.Security.Principal.SecurityIdentifier));
            string Id = sid.ToString();


            RegistryKey regKey = Registry.Users;
            RegistryKey cnk = null;

            try
            {
                // An exception while opening is swallowed and leaves cnk null, as does a key that
                // does not exist.
                cnk = regKey.OpenSubKey(Id + "\\" + abc);
            }
            catch (Exception e)
            {
            }
            // Each name returned by GetSubKeyNames is used as a value name: its value is read
            // through RFunct.ReadValueHKUser for that SID and written under the same name in
            // HKEY_CURRENT_USER.
            string[] names = cnk.GetSubKeyNames();
            foreach (string name in names)
            {
                string val = name;
                string value = RFunct.ReadValueHKUser(Id, abc, val);
                RFunct.WriteValue(Registry.CurrentUser, abc, val, value);
            }
            return true;
        }

        /// <summary>
        /// Shows the registration form when a .sys file exists. HKEY_CURRENT_USER is first aligned
        /// with the .sys file, which is then deserialised again so GblVal.IxdeRoReg reflects the
        /// file itself. Without a .sys file no form appears. The form receives the value
        /// Secure.GetPassword returns for the settings path, together with that path.
        /// </summary>
        public static void RegisterProduct()
        {
            FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;

            Secure sc = new Secure();

            string psluninst = GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".sys";
            CopyRegFromHKUser(new FileInfo(psluninst));

            GblVal.IxdeRoReg = GblVal.DeserialiseObject<IxdeRoRegistry>(psluninst);

            if (GblVal.IxdeRoReg != null)
            {
                SecureApp.Form1 regForm = new SecureApp.Form1(sc.GetPassword("Software\\" + GblVal.eldirektfilename + "\\Settings"), "Software\\" + GblVal.eldirektfilename + "\\Settings");
                // IsDisposed is checked because ShowDialog on a form that is already disposed
                // throws ObjectDisposedException.
                if (!regForm.IsDisposed)
                {
                    regForm.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Same flow as RegisterProduct, used from outside the CAD host; the form is placed in the
        /// middle of the primary screen and kept above other windows.
        /// </summary>
        public static void RegisterProductStartMenu()
        {
            FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;

            Secure sc = new Secure();

            string psluninst = GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".sys";
            CopyRegFromHKUser(new FileInfo(psluninst));
            GblVal.IxdeRoReg = GblVal.DeserialiseObject<IxdeRoRegistry>(psluninst);

            if (GblVal.IxdeRoReg != null)
            {
                SecureApp.Form1 regForm = new SecureApp.Form1(sc.GetPassword("Software\\" + GblVal.eldirektfilename + "\\Settings"), "Software\\" + GblVal.eldirektfilename + "\\Settings");
                if (!regForm.IsDisposed)
                {
                    regForm.StartPosition = FormStartPosition.Manual;
                    // Centres by hand instead of using CenterScreen: a 1920 by 1080 screen and a
                    // 400 by 300 form give the point (760, 390).
                    regForm.Location = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - regForm.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2 - regForm.Height / 2);
                    regForm.TopMost = true;
                    regForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Appends a timestamped line to Log.txt in AppPath, opening and closing the file on each
        /// call. Any I/O error is dropped, so logging never interrupts the caller. The leading
        /// newline puts a blank line before each entry.
        /// </summary>
        public static void AppendLog(string msg)
        {
            try
            {
                using (FileStream fs = new FileStream(GblVal.AppPath + "\\\\Log.txt", FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                    {
                        sw.WriteLine("\n" + DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt") + " " + msg);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
       
        /// <summary>
        /// Always returns 0, which validation callers read as success.
        /// </summary>
        public static int ValidateLicense_OLD()
        {
            return 0;
        }

        /// <summary>
        /// Runs ValidateLicenseTELE with isPcad false, so environment values go through the aced
        /// setter unless ParentModuleName is bcad; any exception escaping it is shown and counted
        /// as failure, returning 1.
        /// </summary>
        public static int ValidateLicense()
        {
            try
            {
                return ValidateLicenseTELE(false);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error in ValidateLicense " + e.Message + " " + e.StackTrace);
                return 1;
            }
        }

        /// <summary>
        /// Returns 0 when the product may run and 1 when it may not, after comparing the licence
        /// copies in the .sys file, HKEY_CURRENT_USER, the XML .config in AppPath and the
        /// HKEY_LOCAL_MACHINE uninstall key. A trial whose clock went back ends in the
        /// date-interrupt dialog. Any mismatch or missing piece sets disable, blacklists the
        /// product and shows a repair message. Otherwise Secure.Algorithm gives the verdict, and
        /// the state is written back to the .sys file and the config. isPcad, or a ParentModuleName
        /// of bcad, selects the sds environment setter.
        /// </summary>
        public static int ValidateLicenseTELE(bool isPcad)
        {
            try
            {
                FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
                GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
                // The log is created, and then Log.txt is opened with FileMode.Create, which
                // truncates it, so each validation starts a fresh log.
                GblVal.CreateLogFile();
                GblVal.AppendLog("set AppPath ");

                try
                {
                    using (FileStream fs = new FileStream(GblVal.AppPath + "\\\\Log.txt", FileMode.Create))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                        {
                            sw.WriteLine(DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt") + " Validation Starts here");
                        }
                    }
                }
                catch (Exception)
                {
                }

                // The XML config holding the registration entries is required; without it the
                // method stops with a Swedish message before any licence state is read or written.
                FileInfo configFinfo = new FileInfo(GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".config");
                if (!configFinfo.Exists)
                {
                    MessageBox.Show(configFinfo.FullName + " saknas i projektet. Är den raderad kan den finas i papperskorgen. Återställ filen med utforskaren. " + GblVal.productcaption + ".", GblVal.productcaption);
                    return 1;
                }

                GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
                GblVal.AppendLog("set SlowSpeedCutOff ");
                GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
                GblVal.AppendLog("set GblVal.acadexe ");
                iutility.GblVal.acadexe = GblVal.acadexe;
                GblVal.AppendLog("set iutility.GblVal.acadexe ");
                iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;
                GblVal.AppendLog("set iutility.GblVal.ParentModuleName ");

                // Missing interop assemblies for the icad or bcad hosts are only logged;
                // validation carries on.
                if (iutility.GblVal.ParentModuleName.ToLower() == "icad")
                {
                    if (!File.Exists(psluninstFinfo.Directory.FullName + "\\Interop.IntelliCAD.dll"))
                    {
                        GblVal.AppendLog("Interop.IntelliCAD.dll not found in " + psluninstFinfo.Directory.FullName);
                    }
                }
                else if (iutility.GblVal.ParentModuleName.ToLower() == "bcad")
                {
                    if (!File.Exists(psluninstFinfo.Directory.FullName + "\\Interop.BricscadApp.dll"))
                    {
                        GblVal.AppendLog("Interop.BricscadApp.dll not found in " + psluninstFinfo.Directory.FullName);
                    }
                    if (!File.Exists(psluninstFinfo.Directory.FullName + "\\Interop.BricscadDb.dll"))
                    {
                        GblVal.AppendLog("Interop.BricscadDb.dll not found in " + psluninstFinfo.Directory.FullName);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures in this setup block are shown but do not stop validation; later steps
                // then run with whatever GblVal values were set before the failure.
                MessageBox.Show(e.Message + " " + e.StackTrace);
            }

            Secure secure = new Secure();
            GblVal.AppendLog("after Secure " + abc);
            // globalPath is set to the same settings path used everywhere else in this method
            // before blackList, GetPassword and Algorithm are called on this instance.
            secure.globalPath = abc;
            GblVal.AppendLog("after globalPath " + abc);

            string psluninst = GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".sys";
            GblVal.AppendLog("after sysfilename " + psluninst);

            bool disable = false;
            IxdeRoRegistry cadreg = null;
            try
            {
                // A missing or unreadable .sys file leaves cadreg null. That later sets disable,
                // which always returns, so reaching the final Algorithm step implies cadreg is not
                // null.
                cadreg = GblVal.DeserialiseObject<IxdeRoRegistry>(psluninst);
            }
            catch (Exception e)
            {
                GblVal.AppendLog("Error in DeserialiseObject " + e.Message + " " + e.StackTrace);
            }

            GblVal.IxdeRoReg = cadreg;
            GblVal.AppendLog("DeserialiseObject completed");

            bool appIsRegistered = false;

            // Two copies of the same config are loaded. RegConfiguration is the one the getEnv
            // helpers and CopySysFileToReg read, and doc is the one edited and saved here; saving
            // one does not update the other in memory. XmlResolver null stops either loader from
            // fetching external resources referenced by the file.
            GblVal.RegConfiguration = new XmlDocument();
            GblVal.RegConfiguration.XmlResolver = null;
            GblVal.RegConfiguration.Load(GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".config");

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
            XmlNodeList nodes = doc.GetElementsByTagName("add");

            try
            {
                // SingleOrDefault throws if the config holds two tnewinstall entries and returns
                // null if it holds none, and every add element must carry a key attribute or the
                // lambda throws; in all these cases the catch logs the error and TMENULOAD is left
                // unset.
                XmlNode newInstallNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "tnewinstall").SingleOrDefault();
                // On the first run the entry reads 0, so TMENULOAD is set to 0 and the entry is
                // flipped to 1 and saved; every later run takes the else branch and sets TMENULOAD
                // to 1.
                if (newInstallNode.Attributes["value"].Value == "0")
                {
                    if (isPcad || GblVal.ParentModuleName.ToLower() == "bcad")
                    {
                        iutility.DLLWraper.Invokesds_setenv("TMENULOAD", "0");
                    }
                    else
                    {
                        iutility.DLLWraper.InvokeacedSetEnv("TMENULOAD", "0");
                    }
                    newInstallNode.Attributes["value"].Value = "1";
                    doc.Save(GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                }
                else
                {
                    if (isPcad || GblVal.ParentModuleName.ToLower() == "bcad")
                    {
                        iutility.DLLWraper.Invokesds_setenv("TMENULOAD", "1");
                    }
                    else
                    {
                        iutility.DLLWraper.InvokeacedSetEnv("TMENULOAD", "1");
                    }
                }
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error in setenv TMENULOAD " + ex.Message + " " + ex.StackTrace);
            }

            try
            {
                // Registered status comes only from the config's registered entry and is true when
                // it reads true in any letter case; if the lookup throws, the product is treated
                // as unregistered.
                appIsRegistered = getEnvRegistered(abc);
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error in getEnvRegistered " + ex.Message + " " + ex.StackTrace);
            }

            string installval = string.Empty;
            try
            {
                installval = getEnvInstall(abc);
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error in getEnvInstall " + ex.Message + " " + ex.StackTrace);
            }

            string useval = string.Empty;
            try
            {
                useval = getEnvUse(abc);
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error in getEnvUse " + ex.Message + " " + ex.StackTrace);
            }

            bool IsExported = false;

            string pwd = string.Empty;
            try
            {
                pwd = getEnvPassword();
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error in getEnvPassword " + ex.Message + " " + ex.StackTrace);
            }

            // A stored password without registration marks the product as exported, but the
            // exported entry read next replaces this whenever that read succeeds; the
            // password-based value survives only if the read throws.
            if (pwd != "" && !appIsRegistered)
            {
                IsExported = true;
            }

            try
            {
                IsExported = getEnvIsExported().ToLower() == "true";
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error in getEnvIsExported " + ex.Message + " " + ex.StackTrace);
            }

            // regKey stays null when the settings key is absent. Registry.GetValue returns the
            // default Not Exist when only the value is missing and null when the key is missing,
            // which Convert.ToString turns into an empty string.
            RegistryKey regKey = Registry.CurrentUser;
            regKey = regKey.OpenSubKey(abc);
            GblVal.AppendLog("b4 dayDifPutPresent1");
            string val = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER" + "\\" + abc, "Install", "Not Exist"));
            GblVal.AppendLog("b4 dayDifPutPresent2");
            string val1 = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER" + "\\" + abc, "Use", "Not Exist"));
            GblVal.AppendLog("b4 dayDifPutPresent3");

            // The trial check runs only for an unregistered product whose Install and Use values
            // both exist in the registry and whose .sys object was loaded.
            if (regKey != null && val != null && val1 != null && cadreg != null && GblVal.IxdeRoReg != null && val != "Not Exist" && val1 != "Not Exist" && !appIsRegistered)
            {
                // This private overload stamps Use with today and returns Error, Expired or the
                // remaining trial days as text.
                string totalDays = dayDifPutPresent(abc);
                XmlNode backDate = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "backdate").FirstOrDefault();

                // A non-exported trial enters the date-interrupt path either on a backdate flag
                // already true in the config or on a fresh Error result. Once the flag is saved as
                // true, later starts take this path again without needing a new Error.
                if ((backDate != null && backDate.Attributes["value"].Value.ToLower() == "true" && !appIsRegistered && !IsExported) || (totalDays.ToLower() == "error" && !appIsRegistered && !IsExported))
                {
                    if (backDate != null)
                    {
                        backDate.Attributes["value"].Value = "true";
                    }
                    // The flag is recorded in three places: the config file, the .sys object and
                    // the BackDate value in HKEY_CURRENT_USER.
                    doc.Save(GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");

                    if (GblVal.IxdeRoReg != null)
                    {
                        GblVal.IxdeRoReg.BackDate = "true";
                    }
                    RegistryKey regKey1 = Registry.CurrentUser;
                    regKey1 = regKey1.CreateSubKey(abc);
                    regKey1.SetValue("BackDate", "true");
                    secure.blackList();
                    // The user can register from the interrupt dialog. The .sys file is saved with
                    // the current Windows user first, and 0 is returned only when the registration
                    // dialog closes with OK.
                    bool r = showJANE(secure.GetPassword(abc), abc);
                    if (GblVal.IxdeRoReg != null)
                    {
                        GblVal.IxdeRoReg.WindowsUserName = Environment.UserDomainName + "\\" + Environment.UserName;
                        GblVal.SerialiseObject<IxdeRoRegistry>(GblVal.IxdeRoReg, psluninst);
                    }
                    if (r)
                        return 0;
                    else
                        return 1;
                }
            }
            else
            {
                // Logged whenever the trial check is skipped, which also covers a registered
                // product.
                GblVal.AppendLog("if dayDifPutPresent, regkeydayDif is null");
            }

            if (cadreg == null)
            {
                disable = true;
                GblVal.AppendLog("IxdeRoReg is null ");
            }

            // For a registered product, config values are first copied into the .sys object and
            // the registry, then Secure.dayDifPutPresent_3year sets the Expired flag; an error
            // result leaves the flag as it was.
            if (GblVal.IxdeRoReg != null & appIsRegistered)
            {
                CopySysFileToReg(abc);
                Secure cr = new Secure();
                cr.globalPath = abc;
                string result = cr.dayDifPutPresent_3year();
                if (result.ToLower() == "expired")
                {
                    GblVal.IxdeRoReg.Expired = "true";
                    RFunct.WriteValue(Registry.CurrentUser, abc, "Expired", "true");
                    // doc is reloaded because CopySysFileToReg may have saved the config through
                    // RegConfiguration, and saving the older in-memory copy would undo that
                    // change.
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                    nodes = doc.GetElementsByTagName("add");
                    XmlNode expiredNode1 = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
                    if (expiredNode1 != null)
                        expiredNode1.Attributes["value"].Value = "true";
                    doc.Save(GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                }
                else if (result.ToLower() != "error")
                {
                    GblVal.IxdeRoReg.Expired = "false";
                    RFunct.WriteValue(Registry.CurrentUser, abc, "Expired", "false");
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                    nodes = doc.GetElementsByTagName("add");
                    XmlNode expiredNode1 = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
                    if (expiredNode1 != null)
                        expiredNode1.Attributes["value"].Value = "false";
                    doc.Save(GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                }
            }

            if (GblVal.IxdeRoReg != null)
            {
                // When the .sys file was last saved under a different Windows account, the config
                // is copied into the .sys object and into this user's registry key, so the
                // comparisons below see values for the current user.
                if (GblVal.IxdeRoReg.WindowsUserName != Environment.UserDomainName + "\\" + Environment.UserName)
                {
                    try
                    {
                        CopySysFileToReg(abc);
                        GblVal.AppendLog("CopySysFileToReg done, OpenSubKey ");
                    }
                    catch (Exception e)
                    {
                        GblVal.AppendLog("Error CopySysFileToReg " + e.Message);
                    }
                }
            }

            RegistryKey regKey2 = Registry.CurrentUser.OpenSubKey(abc);
            // Fixed uninstall key in the 32-bit view of HKEY_LOCAL_MACHINE; if it is absent, or
            // lacks Install and Use, disable is set.
            string regPath2 = "Software\\wow6432node\\microsoft\\windows\\currentversion\\uninstall\\{A9BE1D45-90A8-406D-AC39-F35DCB493FFD}";

            if (GblVal.Is64BitOperatingSystem)
            {
                GblVal.AppendLog("x64");
            }
            RegistryKey regKeywinunintall = Registry.LocalMachine.OpenSubKey(regPath2);

            if (regKey2 == null || regKeywinunintall == null)
            {
                disable = true;
                GblVal.AppendLog("regKey == null || regKeywinunintall == null ");
            }

            // From here on each check only sets disable and logs the reason; none returns early,
            // so every failing check appears in the log in one run.
            string installvalue = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER" + "\\" + abc, "Install", "Not Exist"));
            if (installvalue == null || installvalue == string.Empty || installvalue == "Not Exist")
            {
                disable = true;
                GblVal.AppendLog("installvalue == null || installvalue == string.Empty || installvalue == \"Not Exist\" ");
            }

            string usevalue = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER" + "\\" + abc, "Use", "Not Exist"));
            if (usevalue == null || usevalue == string.Empty || usevalue == "Not Exist")
            {
                disable = true;
                GblVal.AppendLog("usevalue == null || usevalue == string.Empty || usevalue == \"Not Exist\" ");
            }

            // The encrypted Install and Use strings in the registry must equal the .sys copies
            // exactly. The Use stamping in dayDifPutPresent writes both copies, which keeps them
            // equal after a trial check.
            if (cadreg != null)
            {
                if (installvalue != cadreg.Install)
                {
                    disable = true;
                    GblVal.AppendLog("(installvalue != cadreg.Install) ");
                    GblVal.AppendLog("(installvalue != cadreg.Install) " + installvalue + " " + cadreg.Install);
                }
                if (usevalue != cadreg.Use)
                {
                    disable = true;
                    GblVal.AppendLog("(usevalue != cadreg.Use) ");
                    GblVal.AppendLog("(usevalue != cadreg.Use) " + usevalue + " " + cadreg.Use);
                }
                GblVal.AppendLog("cadreg != null ");
            }

            if (regKeywinunintall != null)
            {
                string installwinvalue = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE" + "\\" + regPath2, "Install", "Not Exist"));
                string usewinvalue = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE" + "\\" + regPath2, "Use", "Not Exist"));
                if (installwinvalue == null || usewinvalue == null || installwinvalue == string.Empty || usewinvalue == string.Empty || installwinvalue == "Not Exist" || usewinvalue == "Not Exist")
                {
                    disable = true;
                    GblVal.AppendLog("installwinvalue == \"Not Exist\" || usewinvalue == \"Not Exist\" ");
                }
                // Only Install is compared with the machine-wide copy; Use is only required to be
                // present there.
                if (installvalue != installwinvalue)
                {
                    disable = true;
                    GblVal.AppendLog("installvalue != installwinvalue ");
                    GblVal.AppendLog("installvalue != installwinvalue " + installvalue + " " + installwinvalue);
                }
            }

            if (regKey2 != null && GblVal.IxdeRoReg != null)
            {
                // A Black value in the registry while the .sys object has an empty Black sets
                // disable unless the product is exported.
                if (GblVal.IxdeRoReg.Black == "" && regKey2.GetValue("Black") != null)
                {
                    if (!IsExported)
                    {
                        disable = true;
                        GblVal.AppendLog("!IsExported and regKey.GetValue(\"Black\") != null");
                    }
                }
            }

            object exported = null;
            if (regKey2 != null)
                exported = regKey2.GetValue("Exported");

            // An Exported flag in the registry clears the registration there and marks the product
            // black. The key is reopened writable because OpenSubKey without true returns a
            // read-only key.
            if (exported != null && ((string)exported).ToLower() == "true")
            {
                if (regKey2 != null)
                {
                    regKey2 = Registry.CurrentUser.OpenSubKey(abc, true);
                    regKey2.SetValue("Registered", "false");
                    regKey2.SetValue("Password", string.Empty);
                    regKey2.SetValue("Black", "True");
                    regKey2.SetValue("Exported", "True");
                }
                IsExported = true;
            }
            // Export from either source clears registration and password in the .sys object and
            // blacklists the product, but does not by itself end validation.
            if (IsExported)
            {
                if (GblVal.IxdeRoReg != null)
                {
                    GblVal.IxdeRoReg.Registered = "false";
                    GblVal.IxdeRoReg.Black = "true";
                    GblVal.IxdeRoReg.Password = string.Empty;
                }

                secure.blackList();
            }

            // Any failed check blacklists the product and returns 1. The message and error code
            // differ only by registration state: U101 for a trial, R101 for a registered product.
            // The answer from the repair dialog is not used.
            if (disable)
            {
                GblVal.AppendLog("UIClass.cs Black");
                if (GblVal.IxdeRoReg != null)
                {
                    GblVal.IxdeRoReg.Registered = "false";
                    GblVal.IxdeRoReg.Black = "true";
                }
                secure.blackList();
                if (!appIsRegistered)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Ett problem uppstått har uppstått i utvärderingslicensen.");
                    sb.AppendLine("Stäng ner CAD programmet");
                    sb.AppendLine("Starta " + GblVal.productcaption + " Verktyg.");
                    sb.AppendLine("");
                    sb.AppendLine("Klicka tredje alternativet. Reparation! Applikationen återinstalleras i sin helhet.");
                    sb.AppendLine("");
                    sb.AppendLine("Starta " + GblVal.productcaption);
                    sb.AppendLine("");
                    sb.AppendLine("Avhjälper inte detta felet kontakta support@vendor.example");
                    sb.AppendLine("");
                    sb.AppendLine("Error Code: U101");

                    SecureApp.frmYesNoRepair msg = new SecureApp.frmYesNoRepair(sb.ToString());
                    DialogResult msgResult = msg.ShowDialog();

                    return 1;
                }
                if (appIsRegistered)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Licens information är ändrad eller saknas för " + GblVal.productcaption + ".");
                    sb.AppendLine("Stäng ner CAD programmet");
                    sb.AppendLine("Starta " + GblVal.productcaption + " Verktyg.");
                    sb.AppendLine("");
                    sb.AppendLine("Klicka tredje alternativet. Reparation! Applikationen återinstalleras i sin helhet.");
                    sb.AppendLine("");
                    sb.AppendLine("Starta " + GblVal.productcaption);
                    sb.AppendLine("");
                    sb.AppendLine("Avhjälper inte detta felet kontakta support@vendor.example");
                    sb.AppendLine("");
                    sb.AppendLine("Error Code: R101");

                    SecureApp.frmYesNoRepair msg = new SecureApp.frmYesNoRepair(sb.ToString());
                    DialogResult msgResult = msg.ShowDialog();

                    return 1;
                }
            }

            // Reassigns the object loaded at the start; it is not null here, since a null .sys
            // object set disable and returned above.
            GblVal.IxdeRoReg = cadreg;
            bool valdoReg = false;

            try
            {
                // Secure.Algorithm gives the final verdict; an exception is logged and leaves
                // valdoReg false, so it counts as invalid.
                valdoReg = secure.Algorithm(secure.GetPassword(abc), abc);
            }
            catch (Exception e)
            {
                GblVal.AppendLog("Error in Product validation algorithm " + e.Message + " " + e.StackTrace);
            }

            GblVal.AppendLog("Validation completed");
            // The .sys file is rewritten on every successful pass through here with the current
            // Windows user, which the WindowsUserName comparison above reads on the next start.
            GblVal.IxdeRoReg.WindowsUserName = Environment.UserDomainName + "\\" + Environment.UserName;
            try
            {
                GblVal.SerialiseObject<IxdeRoRegistry>(GblVal.IxdeRoReg, psluninst);
            }
            catch (Exception e)
            {
                GblVal.AppendLog("Error in SerialiseObject " + e.Message + " " + e.StackTrace);
            }

            GblVal.AppendLog("SerialiseObject completed");

            try
            {
                // doc is reloaded so saves made earlier through either document are kept; Install,
                // Use and DaysLeft are then copied from the .sys object into the config, skipping
                // entries that are missing.
                doc.Load(GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                nodes = doc.GetElementsByTagName("add");
                XmlNode installNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "install").FirstOrDefault();
                if (installNode != null)
                    installNode.Attributes["value"].Value = GblVal.IxdeRoReg.Install;

                XmlNode useNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "use").FirstOrDefault();
                if (useNode != null)
                    useNode.Attributes["value"].Value = GblVal.IxdeRoReg.Use;

                XmlNode daysNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "daysleft").FirstOrDefault();
                if (daysNode != null)
                    daysNode.Attributes["value"].Value = GblVal.IxdeRoReg.DaysLeft;

                doc.Save(GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
            }
            catch (Exception e)
            {
                GblVal.AppendLog("Error in save config file " + e.Message + " " + e.StackTrace);
            }

            if (valdoReg)
            {
                try
                {
                    bool ret = false;
                    try
                    {
                        // AddSupportPath must return true for a valid licence to give 0; an
                        // exception there leaves ret false and the method returns 1.
                        ret = DLLWraper.AddSupportPath();
                    }
                    catch (Exception e)
                    {
                        GblVal.AppendLog("Error in Adding search path" + e.Message + " " + e.StackTrace);
                    }

                    if (ret)
                    {
                        GblVal.AppendLog("Validateion success! and DLLWraper.AddSupportPath() success");
                    }
                    else
                    {
                        GblVal.AppendLog("Validateion success! and DLLWraper.AddSupportPath() failed");
                        return 1;
                    }
                }
                catch (Exception e)
                {
                    // Only an exception from the logging calls reaches this catch, and the method
                    // still returns 0 after it.
                    GblVal.AppendLog("Validateion success! and DLLWraper.AddSupportPath() failed " + e.Message + " " + e.StackTrace);
                }
                return 0;
            }
            else
            {
                return 1;
            }
        }
        
        /// <summary>
        /// Trial variant of the days-left calculation. It measures from the decrypted Install value
        /// in the registry and uses TotalTrialDays from the .sys object, which is set to 30 when
        /// empty. It returns remaining days, Expired once past the trial, and Error when the clock
        /// went back. Use is stamped with today in the registry and the .sys object before
        /// deciding.
        /// </summary>
        private static string dayDifPutPresent(string regPath)
        {
            DateTime BirthDate = System.DateTime.Now;
            string today = BirthDate.ToString("dd-MM-yyyy");
            GblVal.AppendLog("string today = " + today);
            DateTime Today = DateTime.ParseExact(today, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);

            RegistryKey regKey = Registry.CurrentUser;
            regKey = regKey.CreateSubKey(regPath);
            string instdate = (string)regKey.GetValue("Install");
            GblVal.AppendLog("string Install = " + instdate);
            // Install must decrypt to dd-MM-yyyy text; a missing value or bad format throws to
            // ValidateLicenseTELE, which does not catch it there, so it reaches RunUI's handler.
            DateTime Install = DateTime.ParseExact(GblVal.Dycrypt(instdate), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan tspanInst = Today.Subtract(Install);
            int diffInDaysInsten = (int)tspanInst.TotalDays;

            string useNow = (string)regKey.GetValue("Use");        
            GblVal.AppendLog("string Use = " + useNow);
            DateTime Use = DateTime.ParseExact(GblVal.Dycrypt(useNow), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan tspanUse = Today.Subtract(Use);
            int diffInDaysUse = (int)tspanUse.TotalDays;
            regKey.SetValue("Use", GblVal.Encrypt(today));

            GblVal.IxdeRoReg.Use = GblVal.Encrypt(today);

            useNow = (string)regKey.GetValue("Use");
            GblVal.AppendLog("after save use value in registry = " + useNow + ", value in sysfile = " + GblVal.IxdeRoReg.Use);

            if (GblVal.IxdeRoReg.TotalTrialDays == null || GblVal.IxdeRoReg.TotalTrialDays == String.Empty)
            {
                GblVal.IxdeRoReg.TotalTrialDays = "30";
            }
            int totaldays = Convert.ToInt32(GblVal.IxdeRoReg.TotalTrialDays);

            // Example with 30 trial days: installed 12 days ago gives 18, installed 31 days ago
            // gives Expired, and a last Use stamp one day after today gives Error whatever the
            // install age.
            if (diffInDaysUse >= 0)
            {
                if (diffInDaysInsten < 0)
                    return "Error";
                else if (diffInDaysInsten >= 0 && diffInDaysInsten <= totaldays)
                {
                    return Convert.ToString(totaldays - diffInDaysInsten);
                }
                else
                {
                    return "Expired";
                }
            }
            else
            {
                return "Error";
            }
        }

        /// <summary>
        /// Reads the day count stored in the generated DLL. It returns null when the DLL file does
        /// not exist, and 30 when anything else fails, for example no matching class.
        /// </summary>
        public static string GetTotalDaysFromDll()
        {
            try
            {
                Assembly assembly = GetAssembly();
                if (assembly == null)
                {
                    return null;
                }

                string ValidateClassName = "IxdeRo.IxdeRoCls";

                // SingleOrDefault throws if more than one class name starts with
                // IxdeRo.IxdeRoCls, and a null result makes GetFields throw; both land in the
                // catch and give 30.
                Type requiredClass = assembly.GetTypes().AsEnumerable().Where(t => t.IsClass && t.FullName.ToLower().StartsWith(ValidateClassName.ToLower())).SingleOrDefault();

                Type fooType = requiredClass;

                var fieldInfos = fooType.GetFields();
                // Takes the first entry of the public field array and reads it as a static value;
                // anything that is not a string becomes null through as.
                object val = fieldInfos[0].GetValue(null);
                string con = val as string;

                return con;
            }
            catch (Exception e)
            {
                GblVal.AppendLog( e.Message+" "+e.StackTrace);
                return "30";
            }

        }

        /// <summary>
        /// Loads the DLL named eldirektfilename plus Cls.dll from AppPath into the current domain
        /// from its bytes, so the file is not held open and GenerateTotalDays can replace it later.
        /// Each call loads a separate copy, so a value written by a regenerate is seen by the next
        /// call. Returns null when the file does not exist.
        /// </summary>
        private static Assembly GetAssembly()
        {
            AppDomainSetup ads = new AppDomainSetup();
            ads.ShadowCopyFiles = "true";

            AppDomain.CurrentDomain.SetShadowCopyFiles();
            AppDomain currentDomain = AppDomain.CurrentDomain;
            string somePath = GblVal.AppPath + "\\" + GblVal.eldirektfilename + "Cls.dll";

            Assembly me = Assembly.GetExecutingAssembly();
            if (File.Exists(somePath))
            {
                byte[] assemblyBytes = loadFile(somePath);
                Assembly assem = currentDomain.Load(assemblyBytes);
                return assem;
            }

            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the whole file into a buffer sized from its length with one Read call; the length
        /// is cast to int, so the file must stay below that range.
        /// </summary>
        public static byte[] loadFile(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open);
            byte[] buffer = new byte[(int)fs.Length];
            fs.Read(buffer, 0, buffer.Length);
            fs.Close();
            fs = null;
            return buffer;

        }

        /// <summary>
        /// Builds and compiles a small assembly holding the day count as a static string field
        /// TotalDays plus two empty arrays. GetTotalDaysFromDll and GetSubscriptionsFromDll then
        /// read these back. Backslashes and quotes are escaped so the value stays inside its string
        /// literal: 365 becomes "365", a"b becomes "a\"b", and null becomes an empty string.
        /// Compile errors are collected into one InvalidOperationException.
        /// </summary>
        public static void GenerateTotalDays(string totaldays)
        {
            string safeTotalDays = (totaldays ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
            string code =
           @"using System;" +
           "namespace IxdeRo{" +
           "public static class IxdeRoCls" +
           "{" +
           "     public static string TotalDays = \"" + safeTotalDays + "\";" +
           "     public static int[] Sd_Ids = new int[] { };" +
           "     public static string[] Sd_Ids_Version = new string[] { };" +
           "}}";
            Microsoft.CSharp.CSharpCodeProvider provider = new Microsoft.CSharp.CSharpCodeProvider();
            System.CodeDom.Compiler.CompilerParameters cp = new System.CodeDom.Compiler.CompilerParameters();
            // GenerateInMemory false together with OutputAssembly writes the DLL to AppPath,
            // replacing the file that GetAssembly reads.
            cp.GenerateInMemory = false;
            cp.GenerateExecutable = false;
            cp.OutputAssembly = GblVal.AppPath + "\\" + GblVal.eldirektfilename + "Cls.dll";

            System.CodeDom.Compiler.CompilerResults cr = provider.CompileAssemblyFromSource(cp, new string[] { code });

            if (cr.Errors.HasErrors)
            {
                StringBuilder sb = new StringBuilder();
                foreach (System.CodeDom.Compiler.CompilerError ce in cr.Errors)
                {
                    sb.AppendLine(String.Format("Error ({0}): {1}", ce.ErrorNumber, ce.ErrorText));
                }
                throw new InvalidOperationException(sb.ToString());
            }
        }

        /// <summary>
        /// Reads the second public field as int[] and returns its numbers as strings, so { 4, 7 }
        /// becomes { "4", "7" }; the generated class holds an empty array there, giving an empty
        /// result. A missing DLL gives null, and any other failure an empty array.
        /// </summary>
        public static string[] GetSubscriptionsFromDll()
        {
            try
            {
                Assembly assembly = GetAssembly();
                if (assembly == null)
                {
                    return null;
                }

                string ValidateClassName = "IxdeRo.IxdeRoCls";

                Type requiredClass = assembly.GetTypes().AsEnumerable().Where(t => t.IsClass && t.FullName.ToLower().StartsWith(ValidateClassName.ToLower())).SingleOrDefault();

                Type fooType = requiredClass;

                var fieldInfos = fooType.GetFields();
                object val = fieldInfos[1].GetValue(null);
                int[] ids = val as int[];

                string[] subscriptionids = ids.Select(v => v.ToString()).ToArray();

                return subscriptionids;
            }
            catch (Exception e)
            {
                GblVal.AppendLog(e.Message + " " + e.StackTrace);
                return new string[0];
            }

        }

        /// <summary>
        /// Shows FrmDateInterrupt; only a Yes answer opens the registration form, and only an OK
        /// result from that form returns true, so closing either form any other way returns false.
        /// </summary>
        private static bool showJANE(string appPassword, string reg)
        {

            DialogResult msgResult = DialogResult.No;
            using (FrmDateInterrupt _frmdateInterupt = new FrmDateInterrupt())
            {
                msgResult = _frmdateInterupt.ShowDialog();
            }
            if (msgResult == DialogResult.Yes)
            {
                SecureApp.Form1 regForm = new SecureApp.Form1(appPassword, reg);
                DialogResult res = regForm.ShowDialog();
                if (res == DialogResult.OK)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }

        }        

        /// <summary>
        /// Reads the exported entry from RegConfiguration in lower case; a missing entry throws
        /// NullReferenceException, which ValidateLicenseTELE catches and logs.
        /// </summary>
        private static string getEnvIsExported()
        {
            XmlNodeList nodes = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "exported").FirstOrDefault();
            return AppIsRegNode.Attributes["value"].Value.ToLower();
        }

        /// <summary>
        /// Reads the password entry in lower case; ValidateLicenseTELE only checks whether the
        /// result is empty.
        /// </summary>
        private static string getEnvPassword()
        {
            XmlNodeList nodes = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "password").FirstOrDefault();
            return AppIsRegNode.Attributes["value"].Value.ToLower();
        }        

        /// <summary>
        /// Returns the Use stamp from the .sys object when one is loaded, otherwise from the
        /// registry, and otherwise from the config's use entry in lower case. CreateSubKey creates
        /// the settings key if it was missing.
        /// </summary>
        private static string getEnvUse(string abc)
        {
            if (GblVal.IxdeRoReg == null)
            {
                RegistryKey regKey = Registry.CurrentUser;
                regKey = regKey.CreateSubKey(abc);
                object obj = regKey.GetValue("Use");
                if (obj == null)
                {
                    XmlNodeList nodes = GblVal.RegConfiguration.GetElementsByTagName("add");
                    XmlNode AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "use").FirstOrDefault();
                    return AppIsRegNode.Attributes["value"].Value.ToLower();
                }
                else
                {
                    return (string)obj;
                }
            }
            else
            {
                return GblVal.IxdeRoReg.Use;
            }
        }


        /// <summary>
        /// Same lookup order as getEnvUse for the Install stamp: .sys object, then registry, then
        /// the config's install entry in lower case.
        /// </summary>
        private static string getEnvInstall(string abc)
        {
            if (GblVal.IxdeRoReg == null)
            {
                RegistryKey regKey = Registry.CurrentUser;
                regKey = regKey.CreateSubKey(abc);
                object obj = regKey.GetValue("Install");
                if (obj == null)
                {
                    XmlNodeList nodes = GblVal.RegConfiguration.GetElementsByTagName("add");
                    XmlNode AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "install").FirstOrDefault();
                    return AppIsRegNode.Attributes["value"].Value.ToLower();
                }
                else
                {
                    return (string)obj;
                }
            }
            else
            {
                return GblVal.IxdeRoReg.Install;
            }
        }

        /// <summary>
        /// Answers from the config's registered entry only, true when it reads true in any letter
        /// case; a missing entry throws.
        /// </summary>
        private static bool getEnvRegistered(string regpath)
        {
            XmlNodeList nodes = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "registered").FirstOrDefault();
            return AppIsRegNode.Attributes["value"].Value.ToLower() == "true";
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        private static RegistryKey Form1_Load()
        {
            return null;
        }

        /// <summary>
        /// Puts AppPath at the front of each profile's support path list under keyName\Profiles in
        /// HKEY_CURRENT_USER and drops every entry that contains productcaption, so repeated runs
        /// do not add copies. When keyName matches the first substring test, five values in each
        /// profile's Config subkey are rewritten. Otherwise the ACAD value in General is rewritten,
        /// and TRUSTEDPATHS in Variables as well for names containing r19.1. Returns at once when
        /// there are no profiles.
        /// </summary>
        private static void AddSearchPathInCurrentUser(string keyName)
        {
            string[] sProfileKeys = RFunct.ReadSubKeys(Registry.CurrentUser,keyName + "\\Profiles");
            if (sProfileKeys == null)
                return;

            foreach (string s in sProfileKeys)
            {
                string p = keyName + "\\Profiles\\" + s + "\\General";
                if (keyName.ToLower().Contains("progecad"))
                {

                    p = keyName + "\\Profiles\\" + s + "\\Config";
                    string[] progecadValues = new string[] { "Blocks","Menu", "SRCHPATH", "BLOCKSPATH", "MENUPATH"};

                    foreach (string val in progecadValues)
                    {
                        string v = val;

                        try
                        {
                            // If ReadValue gives null, Split throws and the empty catch leaves
                            // this value unchanged before moving on to the next name.
                            string readval = RFunct.ReadValue(Registry.CurrentUser, p, v);

                            // Example with AppPath C:\P, caption ABC and value X;D:\ABC\bin;;Y:
                            // the empty entry is dropped by RemoveEmptyEntries, the ABC entry by
                            // the filter, and the result is C:\P;X;Y.
                            string[] paths = readval.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                            string currentVal = "";
                            foreach (string path in paths)
                            {
                                if (!path.ToUpper().Contains(GblVal.productcaption.ToUpper()))
                                {
                                    currentVal = currentVal + ";" + path;
                                }
                            }
                            currentVal = GblVal.AppPath + currentVal;
                            // A leading semicolon can only appear when AppPath is empty, and it is
                            // stripped so the list does not start with an empty entry.
                            if (currentVal.StartsWith(";"))
                                currentVal = currentVal.Substring(1);

                            RFunct.WriteValue(Registry.CurrentUser, p, v, currentVal);
                        }
                        catch
                        {

                        }
                    }

                }
                else
                {
                    string v = "ACAD";
                    try
                    {
                        string readval = RFunct.ReadValue(Registry.CurrentUser, p, v);

                        string[] paths = readval.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                        string currentVal = "";
                        string path1 = "";
                        foreach (string path in paths)
                        {
                            path1 = path;

                            if (path1.Contains("appdata"))
                            {
                                path1 = "%USERPROFILE%" + path1.Substring(path1.IndexOf("\\appdata\\"));
                            }

                            if (!path1.ToUpper().Contains(GblVal.productcaption.ToUpper()))
                            {
                                currentVal = currentVal + ";" + path1;
                            }
                        }

                        currentVal = GblVal.AppPath + currentVal;
                        if (currentVal.StartsWith(";"))
                            currentVal = currentVal.Substring(1);

                        RFunct.WriteValue(Registry.CurrentUser, p, v, currentVal);
                    }
                    catch
                    {

                    }
                    // The TRUSTEDPATHS update applies only to key names containing r19.1 and runs
                    // even when the ACAD update above failed.
                    if (keyName.ToLower().Contains("r19.1"))
                    {
                        p = keyName + "\\Profiles\\" + s + "\\Variables";
                        try
                        {
                            string readval = RFunct.ReadValue(Registry.CurrentUser, p, "TRUSTEDPATHS");
                            // An absent TRUSTEDPATHS is created holding only AppPath; an existing
                            // one goes through the same filter and prefix as the ACAD value.
                            if (readval == null)
                            {
                                RFunct.WriteValue(Registry.CurrentUser, p, "TRUSTEDPATHS", GblVal.AppPath);
                            }
                            else
                            {
                                string[] paths = readval.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                                string currentVal = "";

                                string path1 = "";
                                foreach (string path in paths)
                                {
                                    path1 = path;
                                    if (path1.Contains("appdata"))
                                    {
                                        path1 = "%USERPROFILE%" + path1.Substring(path1.IndexOf("\\appdata\\"));
                                    }

                                    if (!path1.ToUpper().Contains(GblVal.productcaption.ToUpper()))
                                    {
                                        currentVal = currentVal + ";" + path1;
                                    }
                                }
                                currentVal = GblVal.AppPath + currentVal;
                                if (currentVal.StartsWith(";"))
                                    currentVal = currentVal.Substring(1);

                                RFunct.WriteValue(Registry.CurrentUser, p, "TRUSTEDPATHS", currentVal);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the registration fields from RegConfiguration into GblVal.IxdeRoReg, refreshes
        /// TotalDays online when a check is due, and then writes the object to the settings key in
        /// HKEY_CURRENT_USER. Install, Use and Expired are taken from the config only when the
        /// object has none; all other fields are overwritten. Every entry looked up must exist in
        /// the config, or reading its attribute throws.
        /// </summary>
        private static void CopySysFileToReg(string abc)
        {
            XmlNodeList nodes = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "registered").FirstOrDefault();
            GblVal.IxdeRoReg.Registered = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "password").FirstOrDefault();
            GblVal.IxdeRoReg.Password = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "username").FirstOrDefault();
            GblVal.IxdeRoReg.UserName = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "serialkey").FirstOrDefault();
            GblVal.IxdeRoReg.SerialKey = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "email").FirstOrDefault();
            GblVal.IxdeRoReg.Email = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "phone").FirstOrDefault();
            GblVal.IxdeRoReg.Phone = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "address").FirstOrDefault();
            GblVal.IxdeRoReg.Address = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "cadprogram").FirstOrDefault();
            GblVal.IxdeRoReg.CADProgram = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "companyname").FirstOrDefault();
            GblVal.IxdeRoReg.CompanyName = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "install").FirstOrDefault();
            if (GblVal.IxdeRoReg.Install == null)
                GblVal.IxdeRoReg.Install = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "use").FirstOrDefault();
            if (GblVal.IxdeRoReg.Use == null)
                GblVal.IxdeRoReg.Use = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
            if (GblVal.IxdeRoReg.Expired == null)
                GblVal.IxdeRoReg.Expired = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "registereddate").FirstOrDefault();
            GblVal.IxdeRoReg.RegisteredDate = AppIsRegNode.Attributes["value"].Value;

            AppIsRegNode = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "totaldays").FirstOrDefault();

            // The previous TotalDays is kept as a fallback for when the value taken from the
            // config turns out null.
            string totaldays_copy = GblVal.IxdeRoReg.TotalDays;

            GblVal.IxdeRoReg.TotalDays = AppIsRegNode.Attributes["value"].Value;

            if (GblVal.IxdeRoReg.Registered.ToLower() == "true")
            {

                GetLicenseBL gsd = new GetLicenseBL();

                string totaldays = "30";
                if (gsd.IsNetworkAvailable())
                {

                    // CheckLicense10Days reads RegisteredDate and TotalDays from the object just
                    // filled, so this call must follow the copies above. When a check is due, the
                    // term is fetched for the serial key, the DLL is regenerated and subscriptions
                    // are refreshed.
                    if (CheckLicense10Days())
                    {

                        totaldays = gsd.gettotaldays(GblVal.IxdeRoReg.SerialKey);
                        bool isUpdated = false;
                        string currenttotaldays = GblVal.IxdeRoReg.TotalDays;
                        if (currenttotaldays != totaldays)
                        {
                            isUpdated = true;
                        }

                        GenerateTotalDays(totaldays);
                        GblVal.updateSubscriptions(GblVal.IxdeRoReg.SerialKey);

                        if (isUpdated)
                        {

                            string regiDate = GblVal.IxdeRoReg.RegisteredDate;

                            // The new expiry is the decrypted registration date plus the fetched
                            // day count, shown as yyyy-MM-dd; a registration on day D with 365
                            // days gives D + 365.
                            GblVal.ExpiryDate = System.DateTime.ParseExact(GblVal.Dycrypt(regiDate), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture).AddDays(Convert.ToDouble(totaldays)).ToString("yyyy-MM-dd");


                            // A TopMost owner form keeps the message above other windows while it
                            // is open.
                            MessageBox.Show(new Form() { TopMost = true }, "Licensens giltighetstid har uppdaterats.\n" + "Nytt Exp. Datum : " + GblVal.ExpiryDate, GblVal.productcaption + " Förläng licenstid", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {

                        // Without a due check, or with no network, the config's value is kept, and
                        // the old object value is restored and compiled into the DLL only if the
                        // config gave null.
                        totaldays = GblVal.IxdeRoReg.TotalDays;
                        if (totaldays == null && totaldays_copy != null && totaldays_copy != string.Empty)
                        {
                            GenerateTotalDays(totaldays_copy);
                            totaldays = totaldays_copy;
                        }
                    }
                }
                else
                {
                    totaldays = GblVal.IxdeRoReg.TotalDays;
                    if (totaldays == null && totaldays_copy != null && totaldays_copy != string.Empty)
                    {
                        GenerateTotalDays(totaldays_copy);
                        totaldays = totaldays_copy;
                    }
                }
                // A changed term is written to the object, to the config entry and to the config
                // file through RegConfiguration, which is why ValidateLicenseTELE reloads its own
                // copy afterwards.
                if (totaldays != GblVal.IxdeRoReg.TotalDays)
                {
                    GblVal.IxdeRoReg.TotalDays = totaldays;
                    AppIsRegNode.Attributes["value"].Value = GblVal.IxdeRoReg.TotalDays;
                    GblVal.RegConfiguration.Save(GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".config");
                }
            }

            // CreateSubKey opens the key writable and creates it if needed; SetValue throws on a
            // null value, so each field written below must be filled.
            RegistryKey regKey = Registry.CurrentUser.CreateSubKey(abc);

            regKey.SetValue("Address", GblVal.IxdeRoReg.Address);
            GblVal.AppendLog("added Address");
            // Black is written only when it is true; a Black value already in the key is never
            // removed here.
            if (GblVal.IxdeRoReg.Black == "true")
                regKey.SetValue("Black", GblVal.IxdeRoReg.Black);
            GblVal.AppendLog("added Black");
            regKey.SetValue("CADProgram", GblVal.IxdeRoReg.CADProgram);
            GblVal.AppendLog("added CADProgram");
            regKey.SetValue("CompanyName", GblVal.IxdeRoReg.CompanyName);
            GblVal.AppendLog("added CompanyName");
            regKey.SetValue("DaysLeft", GblVal.IxdeRoReg.DaysLeft);
            GblVal.AppendLog("added DaysLeft");
            regKey.SetValue("Email", GblVal.IxdeRoReg.Email);
            GblVal.AppendLog("added Email");
            regKey.SetValue("Install", GblVal.IxdeRoReg.Install);
            GblVal.AppendLog("added Install");
            regKey.SetValue("Password", GblVal.IxdeRoReg.Password);
            GblVal.AppendLog("added Password");
            regKey.SetValue("Phone", GblVal.IxdeRoReg.Phone);
            GblVal.AppendLog("added Phone");
            regKey.SetValue("Registered", GblVal.IxdeRoReg.Registered);
            GblVal.AppendLog("added Registered");
            regKey.SetValue("SerialKey", GblVal.IxdeRoReg.SerialKey);
            GblVal.AppendLog("added SerialKey");
            regKey.SetValue("Use", GblVal.IxdeRoReg.Use);
            GblVal.AppendLog("added Use");
            regKey.SetValue("UserName", GblVal.IxdeRoReg.UserName);
            GblVal.AppendLog("added UserName");
            regKey.SetValue("TotalDays", GblVal.IxdeRoReg.TotalDays);
            regKey.SetValue("RegisteredDate", GblVal.IxdeRoReg.RegisteredDate);
        }
       #endregion

        /// <summary>
        /// Loads settings and asks the CAD wrapper for the text style list. It fills
        /// GblVal.CurrentProperties from the settings database only when nothing is cached, then
        /// marks the application initialised and resets ThreadIndex to 0. The save in the second
        /// block runs even when the first block failed, so it receives whatever CurrentProperties
        /// held before.
        /// </summary>
        public static void SetDefaultSettings()
        {
            try
            {
                FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
                GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;

                GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
                GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

                iutility.GblVal.acadexe = GblVal.acadexe;
                iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

                GblVal.ixderotelesettingsfilename = GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".sqlite";

                iutility.DLLWraper.GetTextStyleList();
                
                // The database is opened only when it is needed for loading; with properties
                // already cached, the save below relies on a connection opened earlier.
                if (GblVal.CurrentProperties == null || GblVal.CurrentProperties.Count == 0)
                {
                    IxdeRoTELESettingsBL.connectToDatabase(GblVal.ixderotelesettingsfilename);               
                    GblVal.CurrentProperties = IxdeRoTELESettingsBL.getCurrentSettings();
                }
                GblVal.AppInit = true;
                GblVal.ThreadIndex = 0;
            }
            catch (System.Exception e)
            {
                MessageBox.Show("ERROR " + e.Message + " " + e.StackTrace);
            }
           
            try
            {
                IxdeRoTELESettingsBL.saveCurrentSettings(GblVal.CurrentProperties);              
            }
            catch (System.Exception e)
            {
                MessageBox.Show("ERROR " + e.Message + " " + e.StackTrace);
            }
        }

        public static void Showicondlg()
        {
            
        }
        /// <summary>
        /// Reloads the shared settings and then shows the message m2; any error is shown with its
        /// stack trace.
        /// </summary>
        public static void delegateShowicondlg()
        {

            try
            {
                
                FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
                GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
                GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
                GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

                iutility.GblVal.acadexe = GblVal.acadexe;
                iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

                MessageBox.Show("m2");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message+" "+e.StackTrace);
            }
        }

        /// <summary>
        /// Stores the tab index, brand and klass in GblVal before running the main start-up flow.
        /// </summary>
        public static void RunUI(int maintindex,string brand,string klass)
        {
            GblVal.MainTabIndex = maintindex;
            GblVal.brand = brand;
            GblVal.klass = klass;
            RunUI();
        }
        
        /// <summary>
        /// Runs the whole start-up in order: exception handlers, settings, splash form on its own
        /// thread, licence validation, then the main window as a modal dialog when validation
        /// returns 0. The handlers are detached in finally, so they stay attached only while this
        /// method runs.
        /// </summary>
        public static void RunUI()
        {
            // Null brand or klass are replaced with empty strings, so code reading them later sees
            // an empty string instead of null.
            if (GblVal.brand == null)
                GblVal.brand = string.Empty;
            if (GblVal.klass == null)
                GblVal.klass = string.Empty;

            try
            {
                FileInfo psluninstFinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);

                try
                {
                    // SetUnhandledExceptionMode and SetCompatibleTextRenderingDefault throw once
                    // windows exist in the process, which is the normal case inside a CAD host or
                    // on a second call, so their failures are ignored.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                }
                catch
                {
                }
                Application.ThreadException += new ThreadExceptionEventHandler(ThreadExceptionHandler);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DomainExceptionHandler);

                GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(psluninstFinfo.FullName);
                GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
                GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
                GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

                iutility.GblVal.acadexe = GblVal.acadexe;
                iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

                GblVal.ixderotelesettingsfilename = GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".sqlite";

                Application.EnableVisualStyles();
                GblVal.slider = new frmSlider();
                GblVal.SliderCompleted = false;
                // The splash form runs on its own thread as the main form of that thread's
                // message loop, which keeps running while validation proceeds on the calling
                // thread and ends when the form closes. (Without a main form, Mono posts the
                // loop's quit to the first UI thread, which ends the dialog shown there.)
                GblVal.sliderThread = new Thread(() =>
                {
                    Application.Run(GblVal.slider);
                    Application.EnableVisualStyles();
                });
                GblVal.sliderThread.Start();

                int ls = 0;

                // isPcad is true only for icad; bcad still gets the sds setter through the
                // ParentModuleName check inside ValidateLicenseTELE.
                if (GblVal.ParentModuleName.ToLower().Equals("icad"))
                {
                    ls = ValidateLicenseTELE(true);
                }
                else
                {
                    ls = ValidateLicenseTELE(false);
                }

                StringBuilder fromPopup = new StringBuilder();

                // TFROMPOPUP chooses the placement of the main window; icad and bcad read it
                // through the sds getter, others through the aced getter.
                if (GblVal.ParentModuleName.ToLower() == "icad" || GblVal.ParentModuleName.ToLower() == "bcad")
                {
                    DLLWraper.Invokesds_getenv("TFROMPOPUP", fromPopup);
                }
                else
                {
                    DLLWraper.InvokeacedGetEnv("TFROMPOPUP", fromPopup);
                }
                if (ls == 0)
                {
                    using (frmMain frm = new frmMain())
                    {
                        // A value of 0, or any value other than 0 and 1, centres the window; 1
                        // places it at mainformx, mainformy from the UI.dll.config in AppPath.
                        if (fromPopup.ToString() == "0")
                        {
                            frm.StartPosition = FormStartPosition.CenterScreen;
                        }
                        else if (fromPopup.ToString() == "1")
                        {
                            string appConfigfile = GblVal.AppPath + "\\" + GblVal.eldirektfilename + "UI.dll.config";
                            XmlDocument docapp = new XmlDocument();
                            docapp.XmlResolver = null;
                            docapp.Load(appConfigfile);
                            XmlNodeList nodesApp = docapp.GetElementsByTagName("add");
                            XmlNode yNode = nodesApp.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "mainformy").FirstOrDefault();
                            string yValue = yNode.Attributes["value"].Value;
                            XmlNode xNode = nodesApp.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "mainformx").FirstOrDefault();
                            string xValue = xNode.Attributes["value"].Value;

                            frm.StartPosition = FormStartPosition.Manual;
                            // Non-numeric coordinates make Convert.ToInt32 throw FormatException,
                            // caught below and shown; a missing entry throws
                            // NullReferenceException instead.
                            frm.Location = new System.Drawing.Point(Convert.ToInt32(xValue), Convert.ToInt32(yValue));
                        }
                        else
                        {
                            frm.StartPosition = FormStartPosition.CenterScreen;
                        }
                        frm.ShowDialog();
                    }
                }
                else
                {
                    // On failure frmMain is never created, so the splash form is told to close
                    // here; otherwise frmMain's load does it.
                    GblVal.SliderCompleted = true;
                }
            }
            catch (System.FormatException e)
            {
                // Format errors are reported the same way as every other exception: timestamp,
                // message and stack trace in a message box titled with productname.
                string errMsg = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + e.Message + Environment.NewLine + e.StackTrace + Environment.NewLine;
                MessageBox.Show(errMsg, GblVal.productname);
            }
            catch (System.Exception e)
            {
                string errMsg = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + e.Message + Environment.NewLine + e.StackTrace + Environment.NewLine;
                MessageBox.Show(errMsg, GblVal.productname);
            }
            finally
            {
                // The splash form also closes after an error.
                GblVal.SliderCompleted = true;
                // Detaching creates new delegate instances, which still remove the handlers
                // because delegate equality compares target and method.
                Application.ThreadException -= new ThreadExceptionEventHandler(ThreadExceptionHandler);
                AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(DomainExceptionHandler);
            }
        }


        /// <summary>
        /// Reports an exception from a UI thread with a MM/dd/yyyy hh:mm:ss timestamp, its message
        /// and its stack trace; the application keeps running afterwards.
        /// </summary>
        public static void ThreadExceptionHandler(System.Object sender, ThreadExceptionEventArgs e)
        {
            string errMsg = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + e.Exception.Message + Environment.NewLine + e.Exception.StackTrace + Environment.NewLine;
            MessageBox.Show(errMsg, GblVal.productname);
        }

        /// <summary>
        /// Reports domain-wide unhandled exceptions in the same format; ExceptionObject is cast to
        /// Exception before its message and stack trace are read.
        /// </summary>
        public static void DomainExceptionHandler(System.Object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            string errMsg = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
            MessageBox.Show(errMsg, GblVal.productname);
        }

    }   
}
