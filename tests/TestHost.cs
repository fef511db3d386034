/*
 * What every test needs: a fresh AppPath with the shipped data files and settings set up as RunUI
 * sets them after the licence check, and a watcher that answers the message boxes the code shows
 * (recording their texts) so that a test never waits on one. Also the main window as RunUI opens
 * it, and the reach into a form a user has: its controls, its handlers, and dialogs answered as a
 * user answers them, the folder and file choosers included.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using iutility;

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

        /// <summary>
        /// A new project of the chosen standard with project number P-1, its properties saved as
        /// the main window saves them; returns its full path.
        /// </summary>
        public static string NewProject(string name, bool tidigare)
        {
            string project = NewProject(name);
            GroupBox projectdata = new GroupBox();
            projectdata.Controls.Add(new TextBox { Name = "PROJNR", Text = "P-1" });
            GroupBox standards = new GroupBox();
            standards.Controls.Add(new RadioButton { Name = "radioGallande", Checked = !tidigare });
            standards.Controls.Add(new RadioButton { Name = "radioTidigare", Checked = tidigare });
            DataAccess.updateProjectProperties(projectdata, standards, new GroupBox(), new GroupBox());
            return new FileInfo(project).FullName;
        }

        /// <summary>
        /// A new main window as RunUI opens it after the licence check, with no column view kept
        /// from an earlier window; a project given is stored as the user's last project, which the
        /// window opens.
        /// </summary>
        public static frmMain OpenMain(string lastProject = null)
        {
            if (lastProject != null)
            {
                DataMap ui = new DataMap();
                ui.SetParam("CurrentProjectPath", lastProject);
                IxdeRoTELESettingsBL.saveTELESettings(ui);
            }
            GblVal.CurrentProjectPath = null;
            GblVal.GridVisibleHeaders = new DataMap();
            GblVal.GridHeaderWidths = new DataMap();
            GblVal.ColumnDisplaySettingsName = null;
            frmMain frm = new frmMain();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// The file names the drawing list of the main window shows, top to bottom.
        /// </summary>
        public static string[] Listed(frmMain frm)
        {
            return frm.DrawingList.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["FileName"].Value)).ToArray();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Calls the method of that name that takes as many arguments as given, and throws what it
        /// throws.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            return CallOverload(target, method, args.Length, args);
        }

        /// <summary>
        /// Calls the overload of that name that takes count parameters (optional ones left out of
        /// args).
        /// </summary>
        public static object CallOverload(object target, string method, int count, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == count);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Raises the Click event the designer hooked, whichever tab page shows the item.
        /// </summary>
        public static void Click(object item)
        {
            item.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null).Invoke(item, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Clicks the button of that name on the form, as a user does.
        /// </summary>
        public static void Click(Control parent, string button)
        {
            Find<Button>(parent, button).PerformClick();
        }

        /// <summary>
        /// Once a form that matches is on screen (within 30 s), runs answer on it on its own
        /// thread.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            int done = 0;
            DateTime until = DateTime.Now.AddSeconds(30);
            System.Threading.Timer timer = null;
            timer = new System.Threading.Timer(delegate
            {
                if (Volatile.Read(ref done) != 0)
                    return;
                Form form = DateTime.Now > until ? null : OpenForms().FirstOrDefault(f => f.IsHandleCreated && f.Visible && match(f));
                if ((form == null && DateTime.Now <= until) || Interlocked.Exchange(ref done, 1) != 0)
                    return;
                timer.Dispose();
                if (form != null)
                    form.BeginInvoke(new Action(() => answer(form)));
            }, null, 100, 100);
        }

        /// <summary>
        /// Answers the next form of type T once it is on screen.
        /// </summary>
        public static void WhenShown<T>(Action<T> answer) where T : Form
        {
            WhenShown(f => f is T, f => answer((T)f));
        }

        /// <summary>
        /// Answers the folder dialog that opens next with this folder.
        /// </summary>
        public static void ChooseFolder(string folder)
        {
            WhenShown(f => Owner(f) is FolderBrowserDialog, f =>
            {
                typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Owner(f), folder);
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// Answers the open or save dialog that opens next by typing this file and accepting.
        /// </summary>
        public static void ChooseFile(string file)
        {
            WhenShown(f => Owner(f) is FileDialog, f =>
            {
                FileDialog dialog = (FileDialog)Owner(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            });
        }

        /// <summary>
        /// The common dialog (folder or file chooser) that Mono's managed dialog form shows.
        /// </summary>
        private static object Owner(Form dialogForm)
        {
            FieldInfo owner = dialogForm.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            return owner == null ? null : owner.GetValue(dialogForm);
        }

        /// <summary>
        /// Points configPath in the add-in's .dll.config at appPath until disposed; the host's
        /// commands and RunUI read AppPath from there.
        /// </summary>
        public static IDisposable PointConfigAt(string appPath)
        {
            string config = typeof(VVSUIClass).Assembly.Location + ".config";
            string original = File.ReadAllText(config);
            XmlDocument doc = new XmlDocument();
            doc.Load(config);
            ((XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='configPath']")).SetAttribute("value", appPath);
            doc.Save(config);
            return new Restore(() => File.WriteAllText(config, original));
        }

        public static bool MessageShown(string part)
        {
            lock (Messages)
                return Messages.Any(m => m.Contains(part));
        }

        /// <summary>
        /// The open forms, as a timer's thread reads them while a UI thread may open or close one.
        /// </summary>
        public static Form[] OpenForms()
        {
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    // The collection changed meanwhile: read it again.
                }
                catch (ArgumentException)
                {
                    // It shrank while it was read: read it again.
                }
            }
        }

        /// <summary>
        /// Once, before any form opens: the pointer is moved aside. Then every 100 ms: each open
        /// message box is recorded and answered with its default button.
        /// </summary>
        private static void StartWatcher()
        {
            if (watcher != null)
                return;
            // The pointer leaves the middle of the screen, where the forms open: Mono shares one
            // hover timer between the UI threads, and windows that open under the pointer on two
            // threads at once (RunUI's splash beside its dialogs) race on it.
            Cursor.Position = new System.Drawing.Point(0, 0);
            watcher = new System.Threading.Timer(delegate
            {
                try
                {
                    foreach (Form form in OpenForms())
                    {
                        if (form.GetType().Name != "MessageBoxForm" || !form.IsHandleCreated)
                            continue;
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        lock (Messages)
                            Messages.Add(text == null ? form.Text : (string)text.GetValue(form));
                        form.BeginInvoke(new Action(() => form.Close()));
                    }
                }
                catch (InvalidOperationException)
                {
                    // The box closed meanwhile; the next tick looks again.
                }
            }, null, 100, 100);
        }

        private class Restore : IDisposable
        {
            private readonly Action restore;

            public Restore(Action restore)
            {
                this.restore = restore;
            }

            public void Dispose()
            {
                restore();
            }
        }
    }
}
