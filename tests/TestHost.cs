/*
 * What every test needs: a fresh AppPath with the shipped data files and settings set up as RunUI
 * sets them after the licence check, and a watcher that answers the message boxes the code shows
 * (recording their texts) so that a test never waits on one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ValbeVik.Tests
{
    public static class TestHost
    {
        public static readonly List<string> Messages = new List<string>();
        private static System.Threading.Timer watcher;

        public static string BuildDir
        {
            get { return Path.GetDirectoryName(typeof(TestHost).Assembly.Location); }
        }

        /// <summary>
        /// A new AppPath holding a copy of the data folder, with GblVal and the settings database
        /// set up as RunUI leaves them before it opens the main window.
        /// </summary>
        public static string NewAppPath()
        {
            StartWatcher();
            string appPath = Path.Combine(Path.GetTempPath(), "vvtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(appPath);
            foreach (string file in Directory.GetFiles(Path.Combine(BuildDir, "data")))
                File.Copy(file, Path.Combine(appPath, Path.GetFileName(file)));
            GblVal.AppPath = appPath;
            GblVal.ParentModuleName = "acad";
            GblVal.acadexe = "acad.exe";
            iutility.GblVal.ParentModuleName = "acad";
            iutility.GblVal.acadexe = "acad.exe";
            iutility.GblVal.AppendLog = new iutility.PointerToAppendLog(GblVal.AppendLog);
            GblVal.ixderotelesettingsfilename = appPath + "\\" + GblVal.eldirektfilename + ".sqlite";
            IxdeRoTELESettingsBL.connectToDatabase(GblVal.ixderotelesettingsfilename);
            GblVal.CurrentProperties = IxdeRoTELESettingsBL.getCurrentSettings();
            GblVal.MainFormControls = new Form().Controls;
            lock (Messages)
                Messages.Clear();
            return appPath;
        }

        /// <summary>
        /// A new empty project database in AppPath, connected as the main window connects it.
        /// </summary>
        public static string NewProject(string name)
        {
            GblVal.CurrentProjectPath = GblVal.AppPath + "\\" + name + ".sqlite";
            DataAccess.createNewDatabase(GblVal.CurrentProjectPath);
            DataAccess.connectToDatabase(GblVal.CurrentProjectPath);
            DataAccess.createTable();
            return GblVal.CurrentProjectPath;
        }

        /// <summary>
        /// A drawing of the host stand-in: a text file of TAG=VALUE lines.
        /// </summary>
        public static string NewDrawing(string name, params string[] attributes)
        {
            string file = GblVal.AppPath + "\\" + name + ".dwg";
            File.WriteAllLines(file, attributes);
            return file;
        }

        public static bool MessageShown(string part)
        {
            lock (Messages)
                return Messages.Any(m => m.Contains(part));
        }

        /// <summary>
        /// Every 100 ms: each open message box is recorded and answered with its default button.
        /// </summary>
        private static void StartWatcher()
        {
            if (watcher != null)
                return;
            watcher = new System.Threading.Timer(delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().Name != "MessageBoxForm" || !form.IsHandleCreated)
                        continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    lock (Messages)
                        Messages.Add(text == null ? form.Text : (string)text.GetValue(form));
                    form.BeginInvoke(new Action(() => form.Close()));
                }
            }, null, 100, 100);
        }
    }
}
