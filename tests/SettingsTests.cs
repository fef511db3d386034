/*
 * The main window and its settings jobs, each from a window made as RunUI makes it after the
 * licence check: the load from the settings database, a chapter button and its system pages, OK
 * and Apply, the reset of the layer settings, the text options and scale factor, the TKOPPLA
 * coupling and the kontrolleradb toggle, and an empty layer name that OK refuses.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iutility;
using Xunit;

namespace ValbeVik.Tests
{
    [Collection("ui")]
    public class SettingsTests
    {
        [Fact]
        public void WindowOpensFilledFromTheSettingsDatabase()
        {
            NewSession();
            IxdeRoTELESettingsBL.saveChkMenuitemSettings("TMTEXTHOJD", "Texthöjd 5,0 mm");

            using (frmMain frm = Open())
            {
                Assert.Equal("Texthöjd 5,0 mm", Find<ComboBox>(frm, "TMTEXTHOJD").Text);
                Assert.Equal("E-64321----", Find<TextBox>(frm, "T_64321").Text);
                Assert.Equal("TE2", Field<TabControl>(frm, "klasstabControl").TabPages[2].Text);
            }
        }

        [Fact]
        public void SystemPageChosenAndEditedIsThereWhenTheWindowOpensAgain()
        {
            NewSession();
            using (frmMain frm = Open())
            {
                Click(Field<Button>(frm, "btnData"));
                TabControl pages = Field<TabControl>(frm, "klasstabControl");
                Assert.Equal("DA2", pages.TabPages[2].Text);
                Field<TabControl>(frm, "TabControl1").SelectedIndex = 4;
                pages.SelectedIndex = 2;
                Find<TextBox>(pages.TabPages[2], "TSysName").Text = "DA2 Ny";
                Find<TextBox>(frm, "T_64321").Text = "E-64321-NY";
                Click(Field<Button>(frm, "btnOK"));
            }

            GblVal.activesystemkey = null;
            using (frmMain frm = Open())
            {
                Assert.Equal("DA2 Ny", Find<TextBox>(Field<TabControl>(frm, "klasstabControl").TabPages[2], "TSysName").Text);
                Assert.Equal("E-64321-NY", Find<TextBox>(frm, "T_64321").Text);
            }
        }

        [Fact]
        public void LayerSettingsResetBringsBackTheStandard()
        {
            NewSession();
            using (frmMain frm = Open())
            {
                TextBox layer = Find<TextBox>(frm, "T_64321");
                layer.Text = "E-64321-NY";

                Click(Field<Button>(frm, "btnResetLayerSettings"));

                Assert.Equal(TDsystem.getTDsystem().GetStrParam("T-64321"), layer.Text);
                Assert.EndsWith("Systeminställning - Standard", frm.Text);
            }
        }

        [Fact]
        public void TextOptionsAndScaleFactorAreSavedByApply()
        {
            NewSession();
            using (frmMain frm = Open())
            {
                Find<CheckBox>(frm, "chkRegion").Checked = true;
                Find<TextBox>(frm, "txtRegion").Text = "Syd";
                WhenShown<frmNewDialog>(dialog =>
                {
                    dialog.txtLTSCALE.Text = "2.5";
                    dialog.DialogResult = DialogResult.OK;
                });
                frm.TLTSCALEFACTOROLD.Text = "?";
                Assert.Equal("= 2.5", frm.lblLTSQuestion.Text);

                Click(Field<Button>(frm, "btnApply"));
            }

            Assert.Equal("2.5", IxdeRoTELESettingsBL.getCurrentSettings().GetStrParam("TLTSCALEFACTOR"));
            Assert.Equal("Syd", IxdeRoTELESettingsBL.getTELESettings().GetStrParam("TELEReferencsbeteckning"));
            using (frmMain frm = Open())
                Assert.Equal("Syd", Find<TextBox>(frm, "txtRegion").Text);
        }

        [Fact]
        public void TKOPPLACouplesTheDetailColoursToTheLayerColours()
        {
            NewSession();
            using (frmMain frm = Open())
            {
                frm.TKOPPLA.Checked = true;
                Find<ComboBox>(frm, "TMLayCol").SelectedIndex = 4;
                Assert.Equal(4, Find<ComboBox>(frm, "TMLayColD").SelectedIndex);

                Click(Field<Button>(frm, "btnApply"));
            }

            DataMap saved = IxdeRoTELESettingsBL.getCurrentSettings();
            Assert.Equal("True", saved.GetStrParam("TKOPPLA"));
            Assert.Equal(saved.GetStrParam("TLayCol6411"), saved.GetStrParam("TLayColD6411"));
        }

        [Fact]
        public void KontrolleradbToggleIsReadBackByTheNextWindow()
        {
            NewSession();
            using (frmMain frm = Open())
            {
                ToolStripMenuItem item = Field<ToolStripMenuItem>(frm, "kontrolleradbMenuItem");
                Assert.True(item.Checked);
                Click(item);
            }

            using (frmMain frm = Open())
                Assert.False(Field<ToolStripMenuItem>(frm, "kontrolleradbMenuItem").Checked);
        }

        [Fact]
        public void EmptyLayerNameIsRefusedAndNothingSaved()
        {
            NewSession();
            using (frmMain frm = Open())
            {
                Click(Field<Button>(frm, "btnData"));
                Find<TextBox>(frm, "T_64321").Text = string.Empty;

                Click(Field<Button>(frm, "btnOK"));

                Assert.True(TestHost.MessageShown("T_64321 är tom"));
                Assert.True(frm.Visible);
            }
            Assert.Equal("E-64321----", IxdeRoTELESettingsBL.getCurrentSettings().GetStrParam("T-64321"));
        }

        /// <summary>
        /// A new session: a fresh AppPath and settings database, and no system, tab or colour
        /// coupling kept in GblVal from an earlier window.
        /// </summary>
        private static void NewSession()
        {
            TestHost.NewAppPath();
            GblVal.activesystemkey = null;
            GblVal.TabControl1SelectedIndex = 0;
            GblVal.TKOPPLAChecked = false;
        }

        /// <summary>
        /// The main window as RunUI opens it after the licence check; showing it runs the load.
        /// </summary>
        private static frmMain Open()
        {
            frmMain frm = new frmMain();
            frm.Show();
            return frm;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        private static T Field<T>(frmMain frm, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(frm);
        }

        /// <summary>
        /// Raises the Click event the designer hooked, whichever tab page shows the item.
        /// </summary>
        private static void Click(object item)
        {
            item.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null).Invoke(item, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Answers the next dialog of type T from inside its modal loop.
        /// </summary>
        private static void WhenShown<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }
    }
}
