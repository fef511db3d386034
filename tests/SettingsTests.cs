/*
 * The main window and its settings jobs, each from a window made as RunUI makes it after the
 * licence check: the load from the settings database, a chapter button and its system pages, OK
 * and Apply, the reset of the layer settings and their export to and import from a .layer file,
 * the text options and scale factor, the TKOPPLA coupling, the kontrolleradb toggle, the company
 * logo, and an empty layer name that OK refuses.
 */
using System;
using System.IO;
using System.Windows.Forms;
using iutility;
using Xunit;
using static ValbeVik.Tests.TestHost;

namespace ValbeVik.Tests
{
    /// <summary>
    /// Shares the "ui" collection with ProjectTests, so these windows never run at the same time as
    /// those.
    /// </summary>
    [Collection("ui")]
    public class SettingsTests
    {
        /// <summary>
        /// A text height saved before the window opens must show in TMTEXTHOJD. The layer box
        /// T_64321 must show its default "E-64321----", and system page 2 must be named TE2.
        /// </summary>
        [Fact]
        public void WindowOpensFilledFromTheSettingsDatabase()
        {
            // NewSession comes first so the setting goes into the fresh settings database that the
            // window reads.
            NewSession();
            IxdeRoTELESettingsBL.saveChkMenuitemSettings("TMTEXTHOJD", "Texthöjd 5,0 mm");

            using (frmMain frm = OpenMain())
            {
                Assert.Equal("Texthöjd 5,0 mm", Find<ComboBox>(frm, "TMTEXTHOJD").Text);
                Assert.Equal("E-64321----", Find<TextBox>(frm, "T_64321").Text);
                Assert.Equal("TE2", Field<TabControl>(frm, "klasstabControl").TabPages[2].Text);
            }
        }

        /// <summary>
        /// btnData switches the system pages to the DA set. After OK saves an edited system name
        /// and layer, the environment value T-64321 must carry the new layer, and a second window
        /// must load both edits back.
        /// </summary>
        [Fact]
        public void SystemPageChosenAndEditedIsThereWhenTheWindowOpensAgain()
        {
            NewSession();
            using (frmMain frm = OpenMain())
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

            System.Text.StringBuilder host = new System.Text.StringBuilder();
            // The StringBuilder receives the value stored under T-64321. The key uses a hyphen
            // where the control name has an underscore.
            DLLWraper.InvokeacedGetEnv("T-64321", host);
            Assert.Equal("E-64321-NY", host.ToString());
            // Cleared so the second window cannot take the active system from GblVal as the first
            // window left it.
            GblVal.activesystemkey = null;
            using (frmMain frm = OpenMain())
            {
                Assert.Equal("DA2 Ny", Find<TextBox>(Field<TabControl>(frm, "klasstabControl").TabPages[2], "TSysName").Text);
                Assert.Equal("E-64321-NY", Find<TextBox>(frm, "T_64321").Text);
            }
        }

        /// <summary>
        /// Cancel must hide the window and save nothing, so T-64321 keeps its default in the
        /// settings database.
        /// </summary>
        [Fact]
        public void CancelSavesNoLayerSetting()
        {
            NewSession();
            using (frmMain frm = OpenMain())
            {
                Click(Field<Button>(frm, "btnData"));
                Find<TextBox>(frm, "T_64321").Text = "E-64321-NY";

                Click(Field<Button>(frm, "btnCancel"));

                Assert.False(frm.Visible);
            }
            Assert.Equal("E-64321----", IxdeRoTELESettingsBL.getCurrentSettings().GetStrParam("T-64321"));
        }

        /// <summary>
        /// Reset must put back the TDsystem standard value for the layer and end the title with
        /// "Systeminställning - Standard".
        /// </summary>
        [Fact]
        public void LayerSettingsResetBringsBackTheStandard()
        {
            NewSession();
            using (frmMain frm = OpenMain())
            {
                TextBox layer = Find<TextBox>(frm, "T_64321");
                layer.Text = "E-64321-NY";

                Click(Field<Button>(frm, "btnResetLayerSettings"));

                Assert.Equal(TDsystem.getTDsystem().GetStrParam("T-64321"), layer.Text);
                Assert.EndsWith("Systeminställning - Standard", frm.Text);
            }
        }

        /// <summary>
        /// The file dialogs of export and import are Windows-only: the test runs what the two
        /// handlers do once their dialog has given the file.
        /// </summary>
        [Fact]
        public void LayerSettingsExportedToAFileComeBackByImport()
        {
            NewSession();
            string file = Path.Combine(GblVal.AppPath, "Egen.layer");
            using (frmMain frm = OpenMain())
            {
                TextBox layer = Find<TextBox>(frm, "T_64321");
                layer.Text = "E-64321-NY";
                // CaptureLayerSettings must report success. GblVal.CurrentProperties, written to
                // the .layer file on the next line, then holds the edited layer name.
                Assert.True((bool)Call(frm, "CaptureLayerSettings"));
                DataAccess.BulkInsert(GblVal.CurrentProperties, new FileInfo(file), true);
                // The text is changed after the export so that the import visibly restores the
                // exported value.
                layer.Text = "E-64321-ANNAN";

                // The .layer file is a database, and the export must have created its
                // tenvproperties table.
                Assert.True(IxdeRoTELESettingsBL.TableExists("tenvproperties", new FileInfo(file)));
                IxdeRoTELESettingsBL.connectToDatabase(file);
                GblVal.CurrentProperties = IxdeRoTELESettingsBL.getCurrentSettings();
                Call(frm, "DataMapToCtrls");
                // The connection is set back to the settings database so that nothing after the
                // import reads from or writes to the .layer file.
                IxdeRoTELESettingsBL.connectToDatabase(GblVal.ixderotelesettingsfilename);

                Assert.Equal("E-64321-NY", layer.Text);
            }
        }

        /// <summary>
        /// Setting TLTSCALEFACTOROLD to "?" is expected to open frmNewDialog, whose answer 2.5
        /// shows as "= 2.5". Apply must save the scale factor to the current settings and the
        /// region to the TELE settings, and a new window must show the region again.
        /// </summary>
        [Fact]
        public void TextOptionsAndScaleFactorAreSavedByApply()
        {
            NewSession();
            using (frmMain frm = OpenMain())
            {
                Find<CheckBox>(frm, "chkRegion").Checked = true;
                Find<TextBox>(frm, "txtRegion").Text = "Syd";
                // Registered before the text change, because the dialog opens from that change.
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
            using (frmMain frm = OpenMain())
                Assert.Equal("Syd", Find<TextBox>(frm, "txtRegion").Text);
        }

        /// <summary>
        /// With TKOPPLA on, choosing index 4 in TMLayCol must set TMLayColD to the same index.
        /// Apply must save TKOPPLA as "True" and the same value under TLayCol6411 and TLayColD6411.
        /// </summary>
        [Fact]
        public void TKOPPLACouplesTheDetailColoursToTheLayerColours()
        {
            NewSession();
            using (frmMain frm = OpenMain())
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

        /// <summary>
        /// kontrolleradbMenuItem starts ticked in a new session. One click must clear it, and the
        /// next window must read it back as cleared.
        /// </summary>
        [Fact]
        public void KontrolleradbToggleIsReadBackByTheNextWindow()
        {
            NewSession();
            using (frmMain frm = OpenMain())
            {
                ToolStripMenuItem item = Field<ToolStripMenuItem>(frm, "kontrolleradbMenuItem");
                Assert.True(item.Checked);
                Click(item);
            }

            using (frmMain frm = OpenMain())
                Assert.False(Field<ToolStripMenuItem>(frm, "kontrolleradbMenuItem").Checked);
        }

        /// <summary>
        /// Ticking chklogga enables the browse button and the file box. The file chooser's path
        /// must fill LogoFileName, and btnSave_Click must store it in the project as LogoFileName.
        /// </summary>
        [Fact]
        public void LogoChosenIsSavedWithTheProject()
        {
            NewSession();
            string logo = Path.Combine(GblVal.AppPath, "Logga.dwg");
            File.WriteAllText(logo, string.Empty);
            // The project is made after NewSession so it lies in the fresh AppPath, and it opens
            // as the last project.
            using (frmMain frm = OpenMain(NewProject("Foretag", false)))
            {
                Field<CheckBox>(frm, "chklogga").Checked = true;
                Assert.True(frm.BrowseLogo.Enabled && frm.LogoFileName.Enabled);
                ChooseFile(logo);

                Click(frm.BrowseLogo);

                Assert.Equal(logo, frm.LogoFileName.Text);
                Call(frm, "btnSave_Click", frm, EventArgs.Empty);
                Assert.Equal(logo, DataAccess.getProjectData().GetStrParam("LogoFileName"));
            }
        }

        /// <summary>
        /// OK with an empty layer name must show "T_64321 är tom", keep the window visible and
        /// leave the stored default unchanged.
        /// </summary>
        [Fact]
        public void EmptyLayerNameIsRefusedAndNothingSaved()
        {
            NewSession();
            using (frmMain frm = OpenMain())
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
    }
}
