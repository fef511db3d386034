/*
 * Projects, document designations, new drawings and workbooks (and the rename of one made here),
 * own objects and own form types, run through the main window's own handlers and through
 * frmAddBlanket. The window is created as
 * RunUI creates it after the licence check; modal dialogs are answered as a user would answer
 * them, and the folder and file choosers are given the path a user would pick.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iutility;
using Xunit;
using static ValbeVik.Tests.TestHost;

namespace ValbeVik.Tests
{
    /// <summary>
    /// The "ui" collection keeps these tests from running in parallel with each other, because they
    /// share static GblVal state, the open project database and the main window's modal dialogs.
    /// </summary>
    [Collection("ui")]
    public class ProjectTests
    {
        /// <summary>
        /// Starts with no project open, then fills in the current-standard radio button, a name and
        /// a number. The browse handler is expected to create "&lt;name&gt;.sqlite" in the chosen
        /// folder, make it the current project, store PROJNR in it and show "Projekt: &lt;name&gt;"
        /// in the title.
        /// </summary>
        [Fact]
        public void NewProjectIsCreatedInTheChosenFolder()
        {
            // Open with a null project does not make a new AppPath itself, so the test asks for
            // one here to start from an empty folder.
            TestHost.NewAppPath();
            using (frmMain frm = Open(null, false))
            {
                string folder = NewFolder();
                Field<RadioButton>(frm, "radioGallande").Checked = true;
                frm.PROJECT_NAME.Text = "Kv Eken";
                frm.PROJNR.Text = "P-7";
                // The folder is registered before the handler runs because the folder chooser
                // opens inside btnBrowse_Click.
                ChooseFolder(folder);

                Call(frm, "btnBrowse_Click", frm, EventArgs.Empty);

                Assert.True(File.Exists(Path.Combine(folder, "Kv Eken.sqlite")));
                Assert.EndsWith("Kv Eken.sqlite", GblVal.CurrentProjectPath);
                Assert.Equal("P-7", DataAccess.getProjectData().GetStrParam("PROJNR"));
                Assert.Contains("Projekt: Kv Eken", frm.Text);
            }
        }

        /// <summary>
        /// No name is typed, so the browse handler must refuse with its message and leave
        /// CurrentProjectPath null or empty.
        /// </summary>
        [Fact]
        public void ProjectWithoutNameIsRefused()
        {
            TestHost.NewAppPath();
            using (frmMain frm = Open(null, false))
            {
                // No folder is registered, so the handler is expected to stop at the name check
                // before it asks for any folder.
                Call(frm, "btnBrowse_Click", frm, EventArgs.Empty);

                Assert.True(TestHost.MessageShown("Felaktigt namn på projekt"));
                Assert.True(string.IsNullOrEmpty(GblVal.CurrentProjectPath));
            }
        }

        /// <summary>
        /// An earlier-standard project is given its own object and a drawing record before the
        /// window opens. Opening it through btnOpen_Click must restore the name, the radio button,
        /// the number P-1, the drawing list, and both the standard and own objects.
        /// </summary>
        [Fact]
        public void ProjectIsOpenedWithItsStandardDrawingsAndObjects()
        {
            TestHost.NewAppPath();
            // NewProject leaves this project as the connected database, which the AddObjekt and
            // updateDrawingData calls below rely on to write into it.
            string project = NewProject("Tidigare", true);
            DataAccess.AddObjekt(new OBJEKT { ValueMember = "X1", DisplayMember = "EGET OBJEKT" });
            string drawing = TestHost.NewDrawing("E-201", "BLANKETTYP=NÄTKARTA");
            DataMap dm = new DataMap();
            dm.SetParam("BLANKETTYP", "NÄTKARTA");
            // The drawing record is keyed by the drawing's full path, so it matches the file
            // NewDrawing wrote.
            DataAccess.updateDrawingData(dm, new FileInfo(drawing).FullName);
            // With a null project name, Open keeps the AppPath that holds "Tidigare" and ignores
            // its second argument.
            using (frmMain frm = Open(null, true))
            {
                ChooseFile(project);

                Call(frm, "btnOpen_Click", frm, EventArgs.Empty);

                Assert.Equal("Tidigare", frm.PROJECT_NAME.Text);
                Assert.True(Field<RadioButton>(frm, "radioTidigare").Checked);
                Assert.Equal("P-1", frm.PROJNR.Text);
                // The list shows file names with their extension, and this project's only drawing
                // is E-201.
                Assert.Equal(new[] { "E-201.dwg" }, Listed(frm));
                // Object items join code and name with two spaces, for example "11  -
                // ENTRÉSIGNAL". FindStringExact returns -1 when no item matches.
                Assert.True(frm.OBJEKT.FindStringExact("11  - ENTRÉSIGNAL") >= 0);
                Assert.True(frm.OBJEKT.FindStringExact("X1  - EGET OBJEKT") >= 0);
            }
        }

        /// <summary>
        /// Only PROJNR is edited. btnSave_Click must write it into the current project database.
        /// </summary>
        [Fact]
        public void ProjectIsSavedWithTheEditedValues()
        {
            using (frmMain frm = Open("Spara", false))
            {
                frm.PROJNR.Text = "P-42";

                Call(frm, "btnSave_Click", frm, EventArgs.Empty);

                Assert.Equal("P-42", DataAccess.getProjectData().GetStrParam("PROJNR"));
            }
        }

        /// <summary>
        /// Moving TabControl1 from the project tab to index 1 is expected to save the project
        /// without any button being pressed.
        /// </summary>
        [Fact]
        public void ProjectIsSavedWhenItsTabIsLeft()
        {
            using (frmMain frm = Open("Flik", false))
            {
                frm.PROJNR.Text = "P-5";

                frm.TabControl1.SelectedIndex = 1;

                Assert.Equal("P-5", DataAccess.getProjectData().GetStrParam("PROJNR"));
            }
        }

        /// <summary>
        /// Save As under a new name must leave a copy "Kopia.sqlite" in AppPath and make it the
        /// current project with the new number. The original file keeps P-1.
        /// </summary>
        [Fact]
        public void ProjectIsSavedAsACopyUnderTheNewName()
        {
            using (frmMain frm = Open("Original", false))
            {
                // The path is kept before the handler runs, because CurrentProjectPath changes to
                // the copy.
                string original = GblVal.CurrentProjectPath;
                frm.PROJECT_NAME.Text = "Kopia";
                frm.PROJNR.Text = "P-2";

                Call(frm, "btnSaveAs_Click", frm, EventArgs.Empty);

                Assert.True(File.Exists(Path.Combine(GblVal.AppPath, "Kopia.sqlite")));
                Assert.EndsWith("Kopia.sqlite", GblVal.CurrentProjectPath);
                Assert.Contains("Projekt: Kopia", frm.Text);
                Assert.Equal("P-2", DataAccess.getProjectData().GetStrParam("PROJNR"));
                // Reconnecting to the original shows that it still holds the old number. The
                // connection then stays on the original until the window is disposed.
                DataAccess.connectToDatabase(original);
                Assert.Equal("P-1", DataAccess.getProjectData().GetStrParam("PROJNR"));
            }
        }

        /// <summary>
        /// Under the current standard, aspect "=", object C1, class code &amp;EFA, running number
        /// 001 and page 2 give "=C1&amp;EFA001-2". DOKBET1 leaves out the "-2" page part, and
        /// OBJEKT1 puts the object name before the aspect and code. Changing only the class code to
        /// &amp;ELU rebuilds the designation as "=C1&amp;ELU001-2".
        /// </summary>
        [Fact]
        public void DesignationIsBuiltUnderTheCurrentStandard()
        {
            using (frmMain frm = Open("Gallande", false))
            {
                Designate(frm, "Funktionsorienterad =", "C1  - ENTRÉSIGNAL", "&EFA - Nätkarta", "NÄTKARTA", "001", "2");

                Assert.Equal("=C1&EFA001-2", Field<TextBox>(frm, "lblDokumentbeteckningnew").Text);
                Assert.Equal("=C1&EFA001", frm.DOKBET1.Text);
                Assert.Equal("NÄTKARTA", frm.BLANKETTYP.Text);
                Assert.Equal("ENTRÉSIGNAL=C1", frm.OBJEKT1.Text);
                Assert.True(frm.btnCreateDWG.Enabled);
                Choose(frm.Dokumentklassifiseringskod, "&ELU - Gruppförteckning");
                Assert.Equal("=C1&ELU001-2", Field<TextBox>(frm, "lblDokumentbeteckningnew").Text);
            }
        }

        /// <summary>
        /// Under the earlier standard no aspect is chosen, and object 11 with &amp;EFA and 001
        /// gives "E64-11&amp;EFA-001". The running number follows a dash, no page part is added,
        /// and OBJEKT1 holds a single space where the list item has two.
        /// </summary>
        [Fact]
        public void DesignationIsBuiltUnderTheEarlierStandard()
        {
            using (frmMain frm = Open("Tidigare", true))
            {
                Designate(frm, null, "11  - ENTRÉSIGNAL", "&EFA - Nätkarta", "NÄTSCHEMA", "001", null);

                Assert.Equal("E64-11&EFA-001", Field<TextBox>(frm, "lblDokumentbeteckningnew").Text);
                Assert.Equal("E64-11&EFA-001", frm.DOKBET1.Text);
                Assert.Equal("NÄTSCHEMA", frm.BLANKETTYP.Text);
                Assert.Equal("11 - ENTRÉSIGNAL", frm.OBJEKT1.Text);
                Assert.True(frm.btnCreateDWG.Enabled);
            }
        }

        /// <summary>
        /// The "Produktorienterad –" aspect gives the leading "-" of "-C1&amp;EFA001". The drawing
        /// is read back as text lines and must carry BLANKETTYP and DOKBET1 lines. It must also be
        /// listed and become CurrentDWGPath.
        /// </summary>
        [Fact]
        public void DrawingIsCreatedFromItsTemplateAndListed()
        {
            using (frmMain frm = Open("Ritningar", false))
            {
                string file = CreateDrawing(frm);

                Assert.Contains("BLANKETTYP=NÄTKARTA", File.ReadAllLines(file));
                Assert.Contains("DOKBET1=-C1&EFA001", File.ReadAllLines(file));
                Assert.Contains("-C1&EFA001.dwg", Listed(frm));
                Assert.EndsWith("-C1&EFA001.dwg", GblVal.CurrentDWGPath);
            }
        }

        /// <summary>
        /// The rename dialog must open with the drawing's stored form type, aspect, object name and
        /// class-code name. Changing only the running number to 002 moves the file, so the old name
        /// is gone and the list holds only the new one.
        /// </summary>
        [Fact]
        public void DrawingIsRenamedKeepingItsStoredChoices()
        {
            using (frmMain frm = Open("Byt namn", false))
            {
                string file = CreateDrawing(frm);
                string[] chosen = null;

                Rename(frm, rename =>
                {
                    // The fields are captured before anything is changed, so the check sees what
                    // the dialog loaded.
                    chosen = new[] { rename.BLANKETTYPList.Text, rename.ASPEKT.Text, rename.OBJEKT.Text, rename.Dokumentklassifiseringskod.Text };
                    rename.Lopnummer.Text = "002";
                    Click(rename, "btnOK");
                    // If OK did not close the dialog with OK, Cancel ends the modal dialog so the
                    // call returns and the assertions can report the failure.
                    if (rename.DialogResult != DialogResult.OK) Click(rename, "btnCancel");
                });

                Assert.Equal(new[] { "NÄTKARTA", "Produktorienterad –", "ENTRÉSIGNAL", "Nätkarta" }, chosen);
                Assert.False(File.Exists(file));
                Assert.True(File.Exists(Path.Combine(GblVal.AppPath, "-C1&EFA002.dwg")));
                Assert.Equal(new[] { "-C1&EFA002.dwg" }, Listed(frm));
            }
        }

        /// <summary>
        /// Choosing the object PERSONSÖKNING in the dialog changes the code in the name to C3. The
        /// nation box is ticked and then cleared again, so no nation part ends up in the name. A
        /// second rename dialog is opened only to read which object it loads, and it is then
        /// cancelled.
        /// </summary>
        [Fact]
        public void DrawingIsRenamedWithTheChoicesMadeInTheDialog()
        {
            using (frmMain frm = Open("Nya val", false))
            {
                CreateDrawing(frm);
                Rename(frm, rename =>
                {
                    Choose(rename.OBJEKT, "PERSONSÖKNING");
                    Find<TextBox>(rename, "txtNation").Text = "SE";
                    Find<CheckBox>(rename, "chkNation").Checked = true;
                    rename.Lopnummer.Text = "002";
                    Find<CheckBox>(rename, "chkNation").Checked = false;
                    Click(rename, "btnOK");
                    if (rename.DialogResult != DialogResult.OK) Click(rename, "btnCancel");
                });
                string reopened = null;

                Rename(frm, rename => { reopened = rename.OBJEKT.Text; Click(rename, "btnCancel"); });

                Assert.Equal(new[] { "-C3&EFA002.dwg" }, Listed(frm));
                Assert.Equal("PERSONSÖKNING", reopened);
            }
        }

        /// <summary>
        /// A file with the target name already exists, so the rename must leave the drawing under
        /// its old file name and keep the list unchanged.
        /// </summary>
        [Fact]
        public void RenameToATakenNameKeepsTheDrawingAndItsListedName()
        {
            using (frmMain frm = Open("Byt namn", false))
            {
                string file = CreateDrawing(frm);
                File.WriteAllText(Path.Combine(GblVal.AppPath, "-C1&EFA002.dwg"), "X=1");

                Rename(frm, rename =>
                {
                    rename.Lopnummer.Text = "002";
                    Click(rename, "btnOK");
                    if (rename.DialogResult != DialogResult.OK) Click(rename, "btnCancel");
                });

                Assert.True(File.Exists(file));
                Assert.Equal(new[] { "-C1&EFA001.dwg" }, Listed(frm));
            }
        }

        /// <summary>
        /// A form type ending in " - xls" makes an .xlsm workbook instead of a drawing. The
        /// Startsida sheet must hold the form type without that suffix in C17 and the designation
        /// in C22.
        /// </summary>
        [Fact]
        public void WorkbookIsCreatedFromItsTemplateAndListed()
        {
            using (frmMain frm = Open("Arbetsbok", false))
            {
                Designate(frm, "Produktorienterad –", "C1  - ENTRÉSIGNAL", "&EPB - Stycklista", "STYCKLISTA Klass B - xls", "002", null);
                // The answer is registered before the handler runs, because frmskapafiler is shown
                // modally inside btnCreateDWG_Click.
                WhenShown<frmskapafiler>(f => f.btnOK.PerformClick());

                Call(frm, "btnCreateDWG_Click", frm, EventArgs.Empty);

                ExcelDocument workbook = new ExcelDocument(Path.Combine(GblVal.AppPath, "-C1&EPB002.xlsm"));
                Assert.Equal("STYCKLISTA Klass B", workbook.ReadCell("Startsida", "C17").Text);
                Assert.Equal("-C1&EPB002", workbook.ReadCell("Startsida", "C22").Text);
                Assert.Contains("-C1&EPB002.xlsm", Listed(frm));
            }
        }

        /// <summary>
        /// The same check runs for a standard drawing form type and for an own earlier-standard xls
        /// form type. Both must be named "E64&amp;EFA-001" with no object part and get the
        /// extension that fits their type.
        /// </summary>
        [Theory]
        [InlineData("NÄTSCHEMA", ".dwg")]
        [InlineData("Egen lista - xls", ".xlsm")]
        public void FileIsCreatedUnderTheEarlierStandardWithNoObjectChosen(string blankett, string extension)
        {
            TestHost.NewAppPath();
            SeedOwnFormType("Egen lista - xls", "BLANKETT15", true);
            // "Nästa" is created before "Första", so the own object X1 added after that goes only
            // into "Första", the project connected last.
            string next = NewProject("Nästa", true);
            string first = NewProject("Första", true);
            DataAccess.AddObjekt(new OBJEKT { ValueMember = "X1", DisplayMember = "EGET OBJEKT" });
            using (frmMain frm = OpenMain(first))
            {
                // The own object of the first project is no item of the next project's list.
                Designate(frm, null, "X1  - EGET OBJEKT", "&EFA - Nätkarta", blankett, "001", null);
                // Opening the other project reloads the object list without X1, and the second
                // Designate passes a null object, so no object is chosen.
                ChooseFile(next);
                Call(frm, "btnOpen_Click", frm, EventArgs.Empty);
                Designate(frm, null, null, "&EFA - Nätkarta", blankett, "001", null);
                WhenShown<frmskapafiler>(f => f.btnOK.PerformClick());

                Call(frm, "btnCreateDWG_Click", frm, EventArgs.Empty);

                Assert.Equal(new[] { "E64&EFA-001" + extension }, Listed(frm));
            }
        }

        /// <summary>
        /// The file chooser gives the name for the copy. The copy must have the same BLANKETTYP
        /// line, both files must be listed, and the current drawing's record must carry BLANKETTYP
        /// NÄTKARTA.
        /// </summary>
        [Fact]
        public void CurrentFileIsCopiedUnderANewName()
        {
            using (frmMain frm = Open("Kopiera", false))
            {
                CreateDrawing(frm);
                string copy = Path.Combine(GblVal.AppPath, "Kopia.dwg");
                ChooseFile(copy);

                Call(frm, "btnCreateDWDAs_Click", frm, EventArgs.Empty);

                Assert.Contains("BLANKETTYP=NÄTKARTA", File.ReadAllLines(copy));
                // The listed names are sorted ordinally so the check does not depend on the order
                // the list shows them in.
                Assert.Equal(new[] { "-C1&EFA001.dwg", "Kopia.dwg" }, Listed(frm).OrderBy(n => n, StringComparer.Ordinal).ToArray());
                Assert.Equal("NÄTKARTA", DataAccess.getDrawingData(DataAccess.getDrawinglkey(GblVal.CurrentDWGPath)).GetStrParam("BLANKETTYP"));
            }
        }

        /// <summary>
        /// Choosing the special GblVal.AddOBJEKT item is expected to open AddOBJEKT. The new object
        /// must be stored in the project and listed as "X1  - EGET OBJEKT".
        /// </summary>
        [Fact]
        public void OwnObjectIsAddedToTheProject()
        {
            using (frmMain frm = Open("Objekt", false))
            {
                // Registered before Choose, because setting SelectedIndex raises the selection
                // change that opens the dialog.
                WhenShown<AddOBJEKT>(f =>
                {
                    f.txtKod.Text = "X1";
                    f.txtBenamning.Text = "EGET OBJEKT";
                    f.btnOK.PerformClick();
                });

                Choose(frm.OBJEKT, GblVal.AddOBJEKT);

                Assert.Contains(DataAccess.GetObjekt(), o => o.ValueMember == "X1" && o.DisplayMember == "EGET OBJEKT");
                Assert.True(frm.OBJEKT.FindStringExact("X1  - EGET OBJEKT") >= 0);
            }
        }

        /// <summary>
        /// Choosing the AddOBJEKT item inside the rename dialog must store the object in the
        /// project even though the rename itself is cancelled.
        /// </summary>
        [Fact]
        public void OwnObjectIsAddedFromTheRenameDialog()
        {
            using (frmMain frm = Open("Objekt vid namnbyte", false))
            {
                CreateDrawing(frm);
                WhenShown<AddOBJEKT>(f =>
                {
                    f.txtKod.Text = "X1";
                    f.txtBenamning.Text = "EGET OBJEKT";
                    f.btnOK.PerformClick();
                });

                Rename(frm, rename =>
                {
                    Choose(rename.OBJEKT, GblVal.AddOBJEKT);
                    Click(rename, "btnCancel");
                });

                Assert.Contains(DataAccess.GetObjekt(), o => o.ValueMember == "X1" && o.DisplayMember == "EGET OBJEKT");
            }
        }

        /// <summary>
        /// MIN.dwg is placed in AppPath first as the drawing for the value name MIN. Choosing
        /// "Skapa / Lägg till egen Blankett" is expected to open frmAddBlanket. The resulting own
        /// form type must come from NÄTKARTA, belong to the current standard of this project, and
        /// appear in the main window's list.
        /// </summary>
        [Fact]
        public void OwnFormTypeIsAddedFromTheMainWindow()
        {
            using (frmMain frm = Open("Blanketter", false))
            {
                File.WriteAllText(Path.Combine(GblVal.AppPath, "MIN.dwg"), string.Empty);
                frm.TabControl1.SelectedIndex = 1;
                WhenShown<frmAddBlanket>(f =>
                {
                    Find<TextBox>(f, "BlanketTypeDisplayName").Text = "Min blankett";
                    Find<TextBox>(f, "ValueName").Text = "MIN";
                    Choose(Find<ComboBox>(f, "BlankettList"), "NÄTKARTA");
                    Click(f, "btnAddBlankett");
                    Click(f, "btnOK");
                });

                Choose(frm.BLANKETTYPList, "Skapa / Lägg till egen Blankett");

                BLANKETTYP own = Assert.Single(OwnFormTypes());
                Assert.Equal("MIN", own.ValueMember);
                Assert.Equal("NÄTKARTA", own.ParentBlankett);
                Assert.False(own.IsTidigare);
                Assert.True(frm.BLANKETTYPList.FindStringExact("Min blankett") >= 0);
                Assert.True(TestHost.MessageShown("Egen blankett är nu inlagd i listan"));
            }
        }

        /// <summary>
        /// The form-type list file is cut to its first 200 characters. Adding a form type must then
        /// leave the file exactly as cut and show no success message. Substring throws if the file
        /// is shorter than 200 characters.
        /// </summary>
        [Fact]
        public void OwnFormTypeIsNotSavedOverAListThatCannotBeRead()
        {
            TestHost.NewAppPath();
            string list = Path.Combine(GblVal.AppPath, GblVal.IxdeRoTELE_BlankettList);
            string cut = File.ReadAllText(list).Substring(0, 200);
            File.WriteAllText(list, cut);
            File.WriteAllText(Path.Combine(GblVal.AppPath, "MIN.dwg"), string.Empty);
            using (frmAddBlanket frm = ShowAddBlanket())
            {
                Find<TextBox>(frm, "BlanketTypeDisplayName").Text = "Min blankett";
                Find<TextBox>(frm, "ValueName").Text = "MIN";
                Choose(Find<ComboBox>(frm, "BlankettList"), "NÄTKARTA");

                Click(frm, "btnAddBlankett");

                Assert.Equal(cut, File.ReadAllText(list));
                Assert.False(TestHost.MessageShown("Egen blankett är nu inlagd i listan"));
            }
        }

        /// <summary>
        /// The seeded own form type is edited to use a drawing that lies outside AppPath. It must
        /// keep its Id and parent NÄTKARTA, take the new display name, and take "NY" from the file
        /// name without its extension. The drawing must also be copied into AppPath with its
        /// content.
        /// </summary>
        [Fact]
        public void OwnFormTypeIsEditedWithADrawingFromAnotherFolder()
        {
            TestHost.NewAppPath();
            BLANKETTYP seeded = SeedOwnFormType("Min blankett", "MIN");
            string drawing = Path.Combine(NewFolder(), "NY.dwg");
            File.WriteAllText(drawing, "X=1");
            using (frmAddBlanket frm = ShowAddBlanket())
            {
                WhenShown<frmEditBlankett>(f =>
                {
                    Choose(Find<ComboBox>(f, "BlankettList"), "Min blankett");
                    Find<TextBox>(f, "BlanketTypeDisplayName").Text = "Min nya blankett";
                    ChooseFile(drawing);
                    Click(f, "BrowseFileName");
                    Click(f, "btnAddBlankett");
                    Click(f, "btnClose");
                });

                Click(frm, "btnEditBlankett");

                BLANKETTYP own = Assert.Single(OwnFormTypes());
                Assert.Equal(seeded.Id, own.Id);
                Assert.Equal("Min nya blankett", own.DisplayMember);
                Assert.Equal("NY", own.ValueMember);
                Assert.Equal("NÄTKARTA", own.ParentBlankett);
                Assert.Equal("X=1", File.ReadAllText(Path.Combine(GblVal.AppPath, "NY.dwg")));
            }
        }

        /// <summary>
        /// The export dialog, found by its title, must offer only own form types. Exporting all of
        /// them to "export.config" must produce "export.zip" beside it and remove the config file.
        /// The zip bytes are read as text only to find the stored entry names.
        /// </summary>
        [Fact]
        public void OwnFormTypesAreExportedToAZip()
        {
            TestHost.NewAppPath();
            SeedOwnFormType("Min blankett", "MIN");
            string folder = NewFolder();
            string[] offered = null;
            using (frmAddBlanket frm = ShowAddBlanket())
            {
                WhenShown(f => f.Text == "Exportera blankett", f =>
                {
                    CheckedListBox list = Find<CheckedListBox>(f, "SettingName");
                    offered = list.Items.Cast<string>().ToArray();
                    for (int i = 0; i < list.Items.Count; i++)
                        list.SetItemChecked(i, true);
                    Click(f, "okButton");
                });
                ChooseFile(Path.Combine(folder, "export.config"));

                Click(frm, "btnExport");

                Assert.Equal(new[] { "Min blankett" }, offered);
                string zip = Encoding.UTF8.GetString(File.ReadAllBytes(Path.Combine(folder, "export.zip")));
                Assert.Contains("export.config", zip);
                Assert.Contains("MIN.dwg", zip);
                Assert.False(File.Exists(Path.Combine(folder, "export.config")));
                Assert.True(TestHost.MessageShown("Export av Egna Blanketter är utförd"));
            }
        }

        /// <summary>
        /// A list holding one own form type is written to a config file and imported. The form type
        /// must arrive with its Id and display name unchanged.
        /// </summary>
        [Fact]
        public void OwnFormTypeIsImportedFromAList()
        {
            TestHost.NewAppPath();
            File.WriteAllText(Path.Combine(GblVal.AppPath, "MIN.dwg"), string.Empty);
            string config = Path.Combine(NewFolder(), "import.config");
            // The import takes MIN as its value name, and MIN.dwg is written into AppPath
            // beforehand.
            BLANKETTYP imported = new BLANKETTYP { DisplayMember = "Importerad", ValueMember = "MIN", IsCustom = true, ParentBlankett = "KABELLISTA", Id = Guid.NewGuid() };
            GblVal.SerialiseObject(new BLANKETTYPS { BLANKETTYPList = new[] { imported } }, config);
            using (frmAddBlanket frm = ShowAddBlanket())
            {
                ChooseFile(config);
                Click(frm, "BrowseConfigFileName");

                Click(frm, "btnImportBlankett");

                BLANKETTYP own = Assert.Single(OwnFormTypes());
                Assert.Equal(imported.Id, own.Id);
                Assert.Equal("Importerad", own.DisplayMember);
                Assert.True(TestHost.MessageShown("Egen blankett importerad till listan"));
            }
        }

        /// <summary>
        /// Deleting must remove the only own form type and leave the count of standard entries in
        /// the list file as it was.
        /// </summary>
        [Fact]
        public void OwnFormTypeIsDeleted()
        {
            TestHost.NewAppPath();
            SeedOwnFormType("Min blankett", "MIN");
            int standard = ListFile().BLANKETTYPList.Count(b => !b.IsCustom);
            string[] offered = null;
            using (frmAddBlanket frm = ShowAddBlanket())
            {
                WhenShown(f => f.Text == "Radera egen blankett", f =>
                {
                    CheckedListBox list = Find<CheckedListBox>(f, "SettingName");
                    offered = list.Items.Cast<string>().ToArray();
                    // Only the first item is ticked, and it is the single own form type offered.
                    list.SetItemChecked(0, true);
                    Click(f, "okButton");
                });

                Click(frm, "DeleteBlankett");

                Assert.Equal(new[] { "Min blankett" }, offered);
                Assert.Empty(OwnFormTypes());
                Assert.Equal(standard, ListFile().BLANKETTYPList.Count(b => !b.IsCustom));
                Assert.True(TestHost.MessageShown("Min blankett Blankett tagits bort"));
            }
        }

        #region Helpers
        /// <summary>
        /// A new main window behind the licence check. With a project name, a new AppPath holds
        /// that project (of the chosen standard, project number P-1) as the user's last project,
        /// which the window opens; without one, the window opens with no project in the AppPath
        /// set up before.
        /// </summary>
        private static frmMain Open(string project, bool tidigare)
        {
            // Stays null when no project name is given, and OpenMain then gets no last project.
            string last = null;
            if (project != null)
            {
                TestHost.NewAppPath();
                last = NewProject(project, tidigare);
            }
            return OpenMain(last);
        }

        private static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call makes a distinct
            // folder name inside the current AppPath.
            string folder = Path.Combine(GblVal.AppPath, "mapp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Fills the create tab; a null aspect, object or page is left as it is.
        /// </summary>
        private static void Designate(frmMain frm, string aspekt, string objekt, string kod, string blankett, string lopnummer, string sida)
        {
            // The create tab is selected before any combo is changed.
            frm.TabControl1.SelectedIndex = 1;
            if (aspekt != null) Choose(frm.ASPEKT, aspekt);
            if (objekt != null) Choose(frm.OBJEKT, objekt);
            Choose(frm.Dokumentklassifiseringskod, kod);
            Choose(frm.BLANKETTYPList, blankett);
            frm.Lopnummer.Text = lopnummer;
            if (sida != null) frm.txtSida.Text = sida;
        }

        /// <summary>
        /// Creates the drawing -C1&amp;EFA001.dwg (NÄTKARTA) and returns its file.
        /// </summary>
        private static string CreateDrawing(frmMain frm)
        {
            // The "Produktorienterad –" aspect with C1, &EFA and 001 produces the "-C1&EFA001"
            // name returned below.
            Designate(frm, "Produktorienterad –", "C1  - ENTRÉSIGNAL", "&EFA - Nätkarta", "NÄTKARTA", "001", null);
            WhenShown<frmskapafiler>(f => f.btnOK.PerformClick());
            Call(frm, "btnCreateDWG_Click", frm, EventArgs.Empty);
            return Path.Combine(GblVal.AppPath, "-C1&EFA001.dwg");
        }

        /// <summary>
        /// Opens the rename dialog on the first row of the drawing list and answers it.
        /// </summary>
        private static void Rename(frmMain frm, Action<frmRename> answer)
        {
            // Index 2 is the tab with DrawingList, and the rename works on the selected row, so a
            // drawing must already exist.
            frm.TabControl1.SelectedIndex = 2;
            frm.DrawingList.Rows[0].Selected = true;
            // The answer is registered before the menu handler, which shows frmRename modally.
            WhenShown(answer);
            Call(frm, "renameSelectedDrawingToolStripMenuItem_Click", frm, EventArgs.Empty);
        }

        private static frmAddBlanket ShowAddBlanket()
        {
            frmAddBlanket frm = new frmAddBlanket();
            // Shown modelessly. DoEvents processes pending messages so the form has loaded before
            // its controls are used.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private static BLANKETTYPS ListFile()
        {
            // Reads the whole form-type list file, holding both standard and own entries, from
            // AppPath.
            return GblVal.DeserialiseObject<BLANKETTYPS>(Path.Combine(GblVal.AppPath, GblVal.IxdeRoTELE_BlankettList));
        }

        private static BLANKETTYP[] OwnFormTypes()
        {
            return ListFile().BLANKETTYPList.Where(b => b.IsCustom).ToArray();
        }

        /// <summary>
        /// An own form type of the current (or the earlier) standard made from NÄTKARTA, with its
        /// drawing in AppPath.
        /// </summary>
        private static BLANKETTYP SeedOwnFormType(string text, string file, bool tidigare = false)
        {
            File.WriteAllText(Path.Combine(GblVal.AppPath, file + ".dwg"), string.Empty);
            BLANKETTYP own = new BLANKETTYP { DisplayMember = text, ValueMember = file, IsCustom = true, IsTidigare = tidigare, ParentBlankett = "NÄTKARTA", Id = Guid.NewGuid() };
            BLANKETTYPS list = ListFile();
            // The new entry is appended to the existing list so the standard form types are kept
            // when the file is written back.
            list.BLANKETTYPList = list.BLANKETTYPList.Concat(new[] { own }).ToArray();
            GblVal.SerialiseObject(list, Path.Combine(GblVal.AppPath, GblVal.IxdeRoTELE_BlankettList));
            return own;
        }

        private static void Choose(ComboBox combo, string text)
        {
            // FindStringExact ignores case and returns -1 when no item matches. The text is passed
            // as the assertion message so a failure names the missing item.
            int index = combo.FindStringExact(text);
            Assert.True(index >= 0, text);
            // Setting SelectedIndex raises the combo's change handlers, which some tests rely on
            // to open dialogs or rebuild designations.
            combo.SelectedIndex = index;
        }
        #endregion
    }
}
