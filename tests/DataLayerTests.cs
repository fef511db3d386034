/*
 * The data layer through the add-in's own classes: project databases, the drawing register, the
 * settings database and its push to the host, workbooks and the sync of drawing attributes.
 */
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using iutility;
using Xunit;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace ValbeVik.Tests
{
    /// <summary>
    /// xUnit runs the test classes of one collection one after another, so these tests never touch
    /// the shared static state, such as GblVal and the current project, while another "ui" test is
    /// running.
    /// </summary>
    [Collection("ui")]
    public class DataLayerTests
    {
        [Fact]
        public void ProjectDatabaseIsCreatedAndItsPropertiesReadBack()
        {
            TestHost.NewAppPath();
            TestHost.NewProject("Projekt1");
            // Controls are stored under their Name, so the text box gives PROJNR its Text.
            GroupBox projectdata = new GroupBox();
            projectdata.Controls.Add(new TextBox { Name = "PROJNR", Text = "P-100" });
            GroupBox standards = new GroupBox();
            // A radio button is stored by its checked state and reads back as the bool text
            // "True", not "true".
            standards.Controls.Add(new RadioButton { Name = "radioGallande", Checked = true });

            // The last two group boxes hold no controls, so they add nothing to what is read back.
            DataAccess.updateProjectProperties(projectdata, standards, new GroupBox(), new GroupBox());

            DataMap read = DataAccess.getProjectData();
            Assert.Equal("P-100", read.GetStrParam("PROJNR"));
            Assert.Equal("True", read.GetStrParam("radioGallande"));
        }

        [Fact]
        public void DrawingAddedIsListedWithItsAttributes()
        {
            TestHost.NewAppPath();
            TestHost.NewProject("Projekt2");
            string file = TestHost.NewDrawing("T-001");
            DataMap dm = new DataMap();
            // BLANKETTYP holds a type word and a description, and the list keeps only the first
            // word: "RITNING Planritning" is expected as "RITNING" below.
            dm.SetParam("BLANKETTYP", "RITNING Planritning");
            dm.SetParam("INNH1", "Plan 1");
            dm.SetParam("ANM1", "Anmärkning");

            DataAccess.updateDrawingData(dm, file);

            DataTable list = DataAccess.GetDrawingList();
            // Assert.Single fails if the one update produced more than one row.
            DataRow row = Assert.Single(list.Rows.Cast<DataRow>());
            Assert.Equal(file, row["dwg_sfilename"]);
            Assert.Equal("RITNING", row["BLANKETTYP"]);
            Assert.Equal("Plan 1", row["INNH1"]);
            Assert.Equal("Anmärkning", row["ANM1"]);
        }

        [Fact]
        public void SettingsDatabaseIsSeededSavedAndReadBack()
        {
            TestHost.NewAppPath();
            // A new settings database is seeded: TSysName6411 takes the TDsystem default and
            // chkkontrolleradb starts as "true".
            Assert.Equal(TDsystem.getTDsystem().GetStrParam("TSysName6411"), GblVal.CurrentProperties.GetStrParam("TSysName6411"));
            Assert.Equal("true", GblVal.CurrentProperties.GetStrParam("chkkontrolleradb"));

            // Settings are kept as text, so "false" is saved as a string, like the "true" seed
            // above.
            IxdeRoTELESettingsBL.saveChkMenuitemSettings("chkkontrolleradb", "false");

            Assert.Equal("false", IxdeRoTELESettingsBL.getCurrentSettings().GetStrParam("chkkontrolleradb"));
        }

        [Fact]
        public void SettingsSavedArePushedToTheHost()
        {
            TestHost.NewAppPath();
            DataMap settings = IxdeRoTELESettingsBL.getCurrentSettings();
            settings.SetParam("TSysName6411", "Telefoni");

            IxdeRoTELESettingsBL.saveCurrentSettings(settings);

            // The host fills this buffer with the value of TSysName6411.
            StringBuilder host = new StringBuilder(256);
            DLLWraper.InvokeacedGetEnv("TSysName6411", host);
            Assert.Equal("Telefoni", host.ToString());
            // The save reaches both the host and GblVal.CurrentProperties, and ThreadCompleted
            // shows its work had ended by the time saveCurrentSettings returned.
            Assert.Equal("Telefoni", GblVal.CurrentProperties.GetStrParam("TSysName6411"));
            Assert.True(GblVal.ThreadCompleted);
        }

        [Fact]
        public void WorkbookValueIsWrittenAndReadBack()
        {
            string appPath = TestHost.NewAppPath();
            // The application folder holds a macro workbook template, and the test writes into a
            // copy so the template stays as it is.
            string template = Directory.GetFiles(appPath, "*.xlsm").First();
            string workbook = Path.Combine(appPath, "Arbetsbok.xlsm");
            File.Copy(template, workbook);
            DataMap dm = new DataMap();
            dm.SetParam("INNH1", "Kabelförteckning");
            // The ampersand checks that a value needing XML escaping reads back unchanged.
            dm.SetParam("PROJNR", "P&7");

            ExcelDataBL.UpdateExcelData(workbook, dm);

            DataMap read = ExcelDataBL.ReadExcelData(workbook, new DataMap());
            Assert.Equal("Kabelförteckning", read.GetStrParam("INNH1"));
            Assert.Equal("P&7", read.GetStrParam("PROJNR"));
        }

        [Fact]
        public void WorkbookRowMissingIsWrittenInRowOrder()
        {
            string appPath = TestHost.NewAppPath();
            string workbook = Path.Combine(appPath, "Arbetsbok.xlsm");
            File.Copy(Directory.GetFiles(appPath, "*.xlsm").First(), workbook);
            // A spreadsheet application leaves out a row that holds no cell, here row 17.
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(workbook, true))
                doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<X.Row>().First().Remove();

            // Spreadsheet readers expect rows in ascending RowIndex order, so even an empty map
            // must make the update put row 17 back ahead of the rows after it rather than append
            // it.
            ExcelDataBL.UpdateExcelData(workbook, new DataMap());

            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(workbook, false))
            {
                uint[] rows = doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<X.Row>().Select(r => r.RowIndex.Value).ToArray();
                Assert.Equal(17u, rows[0]);
                // Comparing with the sorted copy checks the ascending order through the whole
                // sheet, not only the first row.
                Assert.Equal(rows.OrderBy(r => r), rows);
            }
        }

        [Fact]
        public void DrawingAttributesAreReadIntoTheDatabase()
        {
            TestHost.NewAppPath();
            TestHost.NewProject("Projekt3");
            // Test drawings are text files of TAG=VALUE lines, so they can be rewritten below
            // without a CAD host.
            string file = TestHost.NewDrawing("T-002", "INNH1=Gammal");
            DataMap dm = new DataMap();
            dm.SetParam("INNH1", "Gammal");
            DataAccess.updateDrawingData(dm, file);
            // Database and file now differ, "Gammal" against "Ny text", so the assert shows which
            // way the sync copies.
            File.WriteAllLines(file, new[] { "INNH1=Ny text", "REV=B" });

            // Rows[0] is the only drawing in this project.
            DatabaseDrawingSyncBL.Synkdatabasefromdwg(DataAccess.GetDrawingList().Rows[0]);

            DataMap read = DataAccess.getDrawingData(DataAccess.getDrawinglkey(file));
            Assert.Equal("Ny text", read.GetStrParam("INNH1"));
        }

        [Fact]
        public void FileWithoutProjectTablesIsNoProjectDatabase()
        {
            string appPath = TestHost.NewAppPath();
            string other = Path.Combine(appPath, "Annan.sqlite");
            // An empty SQLite database has no tables, so it has no tdrawinglist either.
            SQLiteConnection.CreateFile(other);

            Assert.False(IxdeRoTELESettingsBL.TableExists("tdrawinglist", new FileInfo(other)));
            // A missing file is refused, and a message with this text is shown.
            Assert.False(DataAccess.validateDBFileExists(Path.Combine(appPath, "Saknas.sqlite")));
            Assert.True(TestHost.MessageShown("Databasen kan inte laddas"));
        }
    }
}
