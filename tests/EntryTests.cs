/*
 * The host's entry points on a fresh machine: RunUI is refused by the licence check and opens no
 * main window, and the registration form accepts no key (the licence service stand-in refuses).
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static ValbeVik.Tests.TestHost;

namespace ValbeVik.Tests
{
    public class EntryTests
    {
        /// <summary>
        /// installed: AppPath holds the product's unregistered config, as after an installation;
        /// the registry holds no licence, so the check ends in U101. Otherwise the config is
        /// missing.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RunUI_OnAFreshMachine_IsRefusedAndOpensNoMainWindow(bool installed)
        {
            string appPath = TestHost.NewAppPath();
            if (installed)
                File.WriteAllText(appPath + "\\" + GblVal.eldirektfilename + ".config", "<configuration><appSettings><add key=\"tnewinstall\" value=\"0\" /><add key=\"registered\" value=\"false\" /></appSettings></configuration>");
            // Records and closes every dialog but the splash form (TestHost answers the message boxes).
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            // RunUI reads AppPath from configPath in the add-in's own .dll.config: point it at the
            // test's folder for this run.
            using (PointConfigAt(appPath))
            using (new System.Threading.Timer(delegate
            {
                foreach (Form form in TestHost.OpenForms())
                {
                    if (form is frmSlider || form.GetType().Name == "MessageBoxForm" || !form.IsHandleCreated || !handled.Add(form))
                        continue;
                    form.BeginInvoke(new System.Action(() =>
                    {
                        lock (seen)
                            seen.Add(form.GetType().Name + " " + string.Join(" ", form.Controls.Find("lblText", true).Select(c => c.Text)));
                        form.Close();
                    }));
                }
            }, null, 200, 200))
            {
                Thread ui = new Thread(VVSUIClass.RunUI);
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                Assert.True(ui.Join(60000));
                Assert.True(GblVal.sliderThread.Join(10000));
            }
            lock (seen)
            {
                Assert.DoesNotContain(seen, s => s.StartsWith("frmMain"));
                if (installed)
                    Assert.Contains(seen, s => s.StartsWith("frmYesNoRepair") && s.Contains("U101"));
                else
                    Assert.True(TestHost.MessageShown("saknas i projektet"));
            }
        }

        [Fact]
        public void Registration_WithAnyKey_IsRefused()
        {
            TestHost.NewAppPath();
            string regPath = "Software\\" + GblVal.eldirektfilename + "\\Settings";
            using (SecureApp.Form1 form = new SecureApp.Form1("", regPath))
            {
                Find<TextBox>(form, "txtUserName").Text = "Anna Andersson";
                Find<TextBox>(form, "txtSerialKey").Text = "1234-5678-9ABC-DEF0";
                Assert.False(form.Register());
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
            Assert.True(TestHost.MessageShown("kunde inte verifieras"));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regPath))
                Assert.True(key == null || (string)key.GetValue("SerialKey") != "1234-5678-9ABC-DEF0");
        }
    }
}
