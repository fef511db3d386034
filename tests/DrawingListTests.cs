/*
 * The drawing list of the main window and its tools, run through the window's own handlers: the
 * list, its filter and columns, column views, the workbook export, deleting and removing rows,
 * editing and renaming drawings, the two sync directions, the missing-files wizard and the test
 * protocol made from a parts list. The window is created as RunUI creates it after the licence
 * check; modal dialogs are answered as a user would answer them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using iutility;
using Xunit;
using static ValbeVik.Tests.TestHost;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace ValbeVik.Tests
{
    /// <summary>
    /// Shares the "ui" collection with the data layer tests, so xUnit never runs those alongside
    /// these window tests.
    /// </summary>
    [Collection("ui")]
    public class DrawingListTests
    {
        [Fact]
        public void ListShowsTheProjectDrawingsAndIsRefreshed()
        {
            // Open builds a project of three drawings and a main window for it; disposing the
            // window ends each test.
            using (frmMain frm = Open())
            {
                // Filled while "Projekt" showed; the grid binds again when its tab is first shown.
                Assert.True(Field<Button>(frm, "btnsynkdatafromdrawing").Enabled);
                Assert.True(Field<Button>(frm, "btnSynkdatafromdatabase").Enabled);
                // Index 2 is the drawing list tab.
                frm.TabControl1.SelectedIndex = 2;

                // The rows keep the order in which Open registers the drawings, although "E-101"
                // would sort before "E1&EPB01" by character code.
                Assert.Equal(new[] { "E1&EPB01.dwg", "E-101.dwg", "E-102.dwg" }, Listed(frm));
                Assert.Equal("Ritningsnamn", frm.DrawingList.Columns["DrawingName"].HeaderText);
                // The row key is kept in a hidden column; tests further down read it through
                // Cells["dwg_lkey"].
                Assert.False(frm.DrawingList.Columns["dwg_lkey"].Visible);

                // A drawing added straight to the database shows only after UpdateDrawingList.
                Register("E-103", "RITNING Sektion", "BLANKETT1", "Sektion", "2024-05-01", false, true);
                frm.UpdateDrawingList();

                Assert.Contains("E-103.dwg", Listed(frm));
            }
        }

        [Fact]
        public void FilterByTextShowsMatchingRows()
        {
            using (frmMain frm = Open())
            {
                // INNH1 holds "Stycklista", "Fasad" and "Planlösning", and lower-case "plan"
                // matches only the last, so the text filter matches part of a value and ignores
                // case.
                Filter(frm, "INNH1", "plan", false);

                Assert.Equal(new[] { "E-102.dwg" }, Listed(frm));
            }
        }

        [Fact]
        public void FilterByRegularExpressionShowsMatchingRows()
        {
            using (frmMain frm = Open())
            {
                // The pattern is anchored at both ends and still matches, so the drawing name
                // column holds "E-101" without its extension; "E1&EPB01" fails at its second
                // character.
                Filter(frm, "Ritningsnamn", "^E-10[12]$", true);

                Assert.Equal(new[] { "E-101.dwg", "E-102.dwg" }, Listed(frm));
            }
        }

        [Fact]
        public void FilterByDateShowsRowsOfThatDay()
        {
            using (frmMain frm = Open())
            {
                // 2024-04-11 is the DATUM of E-102; E-101 has 2024-04-10 and the parts list has
                // 2024-03-01.
                Field<DateTimePicker>(frm, "dateTimePicker1").Value = new DateTime(2024, 4, 11);
                Call(frm, "dateTimePicker1_ValueChanged", frm, EventArgs.Empty);
                // No value is given, so the text box is left alone and the date comes from the
                // picker.
                Filter(frm, "Datum", null, false);

                Assert.Equal(new[] { "E-102.dwg" }, Listed(frm));

                // Turning the filter off brings back all three rows.
                Field<CheckBox>(frm, "chkFilter").Checked = false;
                Call(frm, "chkFilter_CheckedChanged", frm, EventArgs.Empty);
                Assert.Equal(3, Listed(frm).Length);
            }
        }

        [Fact]
        public void ChosenColumnsAndWidthsStayAfterARefresh()
        {
            using (frmMain frm = Open())
            {
                frm.DrawingList.Columns["INNH2"].Visible = false;
                frm.DrawingList.Columns["INNH1"].Width = 177;
                // The grid's Leave handler runs before the refresh, so the hidden INNH2 and the
                // width of 177 are stored and can be applied to the new grid.
                Call(frm, "DrawingList_Leave", frm.DrawingList, EventArgs.Empty);

                frm.UpdateDrawingList();
                frm.TabControl1.SelectedIndex = 2;

                Assert.False(frm.DrawingList.Columns["INNH2"].Visible);
                Assert.Equal(177, frm.DrawingList.Columns["INNH1"].Width);
            }
        }

        [Fact]
        public void ColumnViewIsSavedRestoredAndDeleted()
        {
            using (frmMain frm = Open())
            {
                frm.DrawingList.Columns["INNH1"].Visible = false;
                // The answer is registered before the handler runs because the dialog is modal,
                // and the handler would not return until it closes. The current layout, with INNH1
                // hidden, is saved as Vy1.
                WhenShown(f => f.Text == "Ange namn för kolumninställning", f => { Find<Control>(f, "SettingName").Text = "Vy1"; Click(f, "okButton"); });
                Call(frm, "saveColumnDisplayToolStripMenuItem_Click", frm, EventArgs.Empty);

                // Restoring STANDARD shows INNH1 again, so STANDARD is not the layout just saved.
                WhenShown(f => f.Text == "Välj namn för att aktivera kolumninställning", f => { Find<Control>(f, "SettingName").Text = "STANDARD"; Click(f, "okButton"); });
                Call(frm, "restoreColumnDisplayToolStripMenuItem_Click", frm, EventArgs.Empty);
                Assert.True(frm.DrawingList.Columns["INNH1"].Visible);

                // Restoring Vy1 hides INNH1 again, which shows that a saved view holds the
                // visibility of each column.
                WhenShown(f => f.Text == "Välj namn för att aktivera kolumninställning", f => { Find<Control>(f, "SettingName").Text = "Vy1"; Click(f, "okButton"); });
                Call(frm, "restoreColumnDisplayToolStripMenuItem_Click", frm, EventArgs.Empty);
                Assert.False(frm.DrawingList.Columns["INNH1"].Visible);

                // The delete dialog lists the saved views as a checked list, and only Vy1 is
                // ticked.
                WhenShown(f => f.Text == "Radera namn för kolumninställning", f => { CheckedListBox list = Find<CheckedListBox>(f, "SettingName"); list.SetItemChecked(list.Items.IndexOf("Vy1"), true); Click(f, "okButton"); });
                Call(frm, "raderaVisningslageToolStripMenuItem_Click", frm, EventArgs.Empty);

                // Vy1 must be gone from the views stored under "Ritningar", the name Open gives
                // the project, and the grid is back to a layout where INNH1 shows.
                Assert.DoesNotContain("Vy1", IxdeRoTELESettingsBL.ReadColumnSaveNames("Ritningar", new FileInfo(GblVal.ixderotelesettingsfilename), "tcolumndisplay"));
                Assert.True(frm.DrawingList.Columns["INNH1"].Visible);
            }
        }

        [Fact]
        public void ActiveColumnsAreExportedToAWorkbook()
        {
            using (frmMain frm = Open())
            {
                frm.DrawingList.Columns["INNH2"].Visible = false;
                string workbook = Path.Combine(GblVal.AppPath, "Ritningslista.xlsx");
                // With all three rows selected, the workbook should get a header row and three
                // drawing rows, four in all.
                Call(frm, "selectAllToolStripMenuItem_Click", frm, EventArgs.Empty);

                // CallOverload picks the ExportToExcel that takes two arguments.
                CallOverload(frm, "ExportToExcel", 2, true, workbook);

                using (SpreadsheetDocument doc = SpreadsheetDocument.Open(workbook, false))
                {
                    List<string[]> rows = doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<X.Row>()
                        .Select(r => r.Elements<X.Cell>().Select(c => c.InnerText).ToArray()).ToList();
                    // The first row must hold the headers of the visible columns in the order they
                    // are shown, without INNH2.
                    string[] visible = frm.DrawingList.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();
                    Assert.Equal(visible, rows[0]);
                    Assert.DoesNotContain("INNH2", rows[0]);
                    Assert.Equal(4, rows.Count);
                    // Row 2 is the second drawing, E-101, so the exported rows follow the grid
                    // order.
                    Assert.Contains("E-101", rows[2]);
                }
            }
        }

        [Fact]
        public void DeletedDrawingLeavesDiskAndList()
        {
            using (frmMain frm = Open())
            {
                string file = Select(frm, "E-102.dwg")[0];

                // Delete removes the file from disk as well as its row.
                Call(frm, "deleteToolStripMenuItem_Click", frm, EventArgs.Empty);

                Assert.False(File.Exists(file));
                Assert.DoesNotContain("E-102.dwg", Listed(frm));
            }
        }

        [Fact]
        public void RemovedRowLeavesOnlyTheList()
        {
            using (frmMain frm = Open())
            {
                string file = Select(frm, "E-102.dwg")[0];

                // Remove takes the row away and leaves the file on disk.
                Call(frm, "removeFromListToolStripMenuItem_Click", frm, EventArgs.Empty);

                Assert.True(File.Exists(file));
                Assert.DoesNotContain("E-102.dwg", Listed(frm));
            }
        }

        [Fact]
        public void SelectAllSelectsEveryRow()
        {
            using (frmMain frm = Open())
            {
                Call(frm, "selectAllToolStripMenuItem_Click", frm, EventArgs.Empty);

                // Every one of the three rows is selected.
                Assert.Equal(3, frm.DrawingList.SelectedRows.Count);
            }
        }

        [Fact]
        public void AttributesOfOneDrawingAreEdited()
        {
            using (frmMain frm = Open())
            {
                string file = Select(frm, "E-101.dwg")[0];
                // The single-drawing dialog is answered by changing INNH3 and pressing OK.
                WhenShown(f => f is ritningdata, f => { Find<Control>(f, "INNH3").Text = "Ny rad 3"; Click(f, "btnOK"); });

                // The event names row 0, the parts list, while E-101 is selected; the value lands
                // in E-101, so the edit follows the selection and not the row of the event.
                Call(frm, "DrawingList_CellDoubleClick", frm.DrawingList, new DataGridViewCellEventArgs(1, 0));

                Assert.Equal("Ny rad 3", StoredValue(file, "INNH3"));
                // The header text and the selected file must be as they were before the edit.
                Assert.Equal("Ritningsnamn", frm.DrawingList.Columns["DrawingName"].HeaderText);
                Assert.Equal(file, Convert.ToString(frm.DrawingList.SelectedRows[0].Cells["dwg_sfilename"].Value));
            }
        }

        [Fact]
        public void AttributesOfSeveralRegisterDrawingsAreEdited()
        {
            // Open(true) marks every drawing DWG_FROM_TELEREG=YES.
            using (frmMain frm = Open(true))
            {
                string[] files = Select(frm, "E-101.dwg", "E-102.dwg");
                object shown = null;
                WhenShown(f => f is frmEditAttribute, f =>
                {
                    DataGridView grid = Find<DataGridView>(f, "attributes");
                    // INNH1 differs between the two drawings, Fasad and Planlösning, so the grid
                    // shows GblVal.VARIES instead of a value.
                    shown = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "INNH1").Cells[1].Value;
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "ANM1").Cells[1].Value = "Gemensam";
                    Click(f, "btnOK");
                });

                Call(frm, "editSelectedDrawingsDataToolStripMenuItem_Click", frm, EventArgs.Empty);

                Assert.Equal(GblVal.VARIES, shown);
                // ANM1 was set, so both drawings get it; INNH1 was left at VARIES, so each drawing
                // keeps its own value.
                Assert.All(files, f => Assert.Equal("Gemensam", StoredValue(f, "ANM1")));
                Assert.Equal("Fasad", StoredValue(files[0], "INNH1"));
                Assert.Equal("Planlösning", StoredValue(files[1], "INNH1"));
            }
        }

        [Fact]
        public void RenameWithoutChoicesKeepsTheDialogOpenAndTheFile()
        {
            using (frmMain frm = Open())
            {
                string file = Select(frm, "E-101.dwg")[0];
                bool stayedOpen = false;
                WhenShown(f => f is frmRename, f =>
                {
                    Click(f, "btnOK");
                    // Pressing OK with nothing chosen must leave the dialog visible with no
                    // result, and Cancel then closes it.
                    stayedOpen = f.Visible && !f.IsDisposed && f.DialogResult == DialogResult.None;
                    Click(f, "btnCancel");
                });

                Call(frm, "renameSelectedDrawingToolStripMenuItem_Click", frm, EventArgs.Empty);

                Assert.True(stayedOpen);
                // The refusal is a message, and the file keeps its name.
                Assert.True(TestHost.MessageShown("Cannot rename drawing set values for"));
                Assert.True(File.Exists(file));
            }
        }

        [Fact]
        public void RenameWithNoRowSelectedIsRefused()
        {
            using (frmMain frm = Open())
            {
                frm.DrawingList.ClearSelection();

                // With no row selected the rename is refused, and all three files starting with E
                // are still in the folder.
                Call(frm, "renameSelectedDrawingToolStripMenuItem_Click", frm, EventArgs.Empty);

                Assert.True(TestHost.MessageShown("Please select Drawing to rename"));
                Assert.Equal(3, Directory.GetFiles(GblVal.AppPath, "*.dwg").Count(f => Path.GetFileName(f).StartsWith("E")));
            }
        }

        [Fact]
        public void DoubleClickOnTheHeaderEditsNothing()
        {
            using (frmMain frm = Open())
            {
                frm.DrawingList.ClearSelection();

                // Row index -1 is the column header, so the double click opens no edit dialog.
                Call(frm, "DrawingList_CellDoubleClick", frm.DrawingList, new DataGridViewCellEventArgs(1, -1));

                Assert.False(Application.OpenForms.Cast<Form>().Any(f => f is ritningdata));
            }
        }

        [Fact]
        public void ValuesOfAllDrawingsAreReadIntoTheDatabase()
        {
            using (frmMain frm = Open())
            {
                string file = FileOf(frm, "E-101.dwg");
                // Only the file changes; the database still holds Fasad.
                Rewrite(file, "INNH1", "Ändrad fasad");

                // Syncing all drawings reads the file value into the database.
                Call(frm, "btnsynkdatafromdrawing_Click", frm, EventArgs.Empty);

                Assert.Equal("Ändrad fasad", StoredValue(file, "INNH1"));
            }
        }

        [Fact]
        public void ValuesOfSelectedDrawingsAreReadIntoTheDatabase()
        {
            using (frmMain frm = Open())
            {
                string other = FileOf(frm, "E-102.dwg");
                // Both files change, but only E-101 is selected, so E-102 keeps its stored
                // Planlösning.
                Rewrite(other, "INNH1", "Inte vald");
                string file = Select(frm, "E-101.dwg")[0];
                Rewrite(file, "INNH1", "Vald");

                Call(frm, "syncDbFromDwgtoolStripMenuItem1_Click", frm, EventArgs.Empty);

                Assert.Equal("Vald", StoredValue(file, "INNH1"));
                Assert.Equal("Planlösning", StoredValue(other, "INNH1"));
            }
        }

        [Fact]
        public void DatabaseValuesAreWrittenIntoAllDrawings()
        {
            using (frmMain frm = Open())
            {
                string file = FileOf(frm, "E-102.dwg");
                // The value is stored and the file's lines are kept, then the file is removed so
                // the first sync meets a missing drawing.
                Store(file, "INNH1", "Från databasen");
                string[] lines = File.ReadAllLines(file);
                File.Delete(file);

                Call(frm, "btnSynkdatafromdatabase_Click", frm, EventArgs.Empty);

                // A missing file is reported as missing and not as open.
                Assert.True(TestHost.MessageShown("Fil E-102.dwg finns hittas inte"));
                Assert.False(TestHost.MessageShown("Filen är öppen"));
                File.WriteAllLines(file, lines);

                // With the file back, the second sync writes the stored value into it.
                Call(frm, "btnSynkdatafromdatabase_Click", frm, EventArgs.Empty);

                Assert.Contains("INNH1=Från databasen", File.ReadAllLines(file));
            }
        }

        [Fact]
        public void DatabaseValuesAreWrittenIntoSelectedDrawings()
        {
            using (frmMain frm = Open())
            {
                string other = FileOf(frm, "E-102.dwg");
                Store(other, "INNH1", "Inte vald");
                string file = Select(frm, "E-101.dwg")[0];
                Store(file, "INNH1", "Vald");

                // Only the selected E-101 is written; the value stored for E-102 stays out of its
                // file.
                Call(frm, "syncFromDatabaseToolStripMenuItem_Click", frm, EventArgs.Empty);

                Assert.Contains("INNH1=Vald", File.ReadAllLines(file));
                Assert.DoesNotContain("INNH1=Inte vald", File.ReadAllLines(other));
            }
        }

        [Fact]
        public void SelectedDrawingsAreWrittenPastARowGoneFromTheDatabaseAndAFailingFile()
        {
            using (frmMain frm = Open())
            {
                // E-109.xlsx is an empty file with a workbook extension, listed in the project, so
                // reading it fails.
                Unreadable(frm, "E-109");
                string[] files = Select(frm, "E-101.dwg", "E-109.xlsx", "E-102.dwg");
                Store(files[2], "INNH1", "Vald");
                // E-101 stays selected in the grid but its row is taken from the database, so the
                // sync meets a row it cannot find before it reaches E-102.
                DataAccess.deleteDrawingFromList(DataAccess.getDrawinglkey(files[0]), files[0]);

                Call(frm, "syncFromDatabaseToolStripMenuItem_Click", frm, EventArgs.Empty);

                // The sync goes on past both problems to write E-102, and the wait cursor is off
                // again afterwards.
                Assert.Contains("INNH1=Vald", File.ReadAllLines(files[2]));
                Assert.False(Application.UseWaitCursor);
            }
        }

        [Fact]
        public void SelectedDrawingsAreReadPastARowGoneFromTheDatabase()
        {
            using (frmMain frm = Open())
            {
                string[] files = Select(frm, "E-101.dwg", "E-102.dwg");
                Rewrite(files[1], "INNH1", "Vald");
                // E-101's database row is deleted while it stays selected, and E-102's new value
                // must still be read.
                DataAccess.deleteDrawingFromList(DataAccess.getDrawinglkey(files[0]), files[0]);

                Call(frm, "syncDbFromDwgtoolStripMenuItem1_Click", frm, EventArgs.Empty);

                Assert.Equal("Vald", StoredValue(files[1], "INNH1"));
                Assert.False(Application.UseWaitCursor);
            }
        }

        [Fact]
        public void FailingFileEndsTheSyncsOfAllDrawingsWithoutWaitCursor()
        {
            using (frmMain frm = Open())
            {
                Unreadable(frm, "E-109");

                // Both syncs over all drawings meet the unreadable E-109, and each must end with
                // the wait cursor off.
                Call(frm, "btnSynkdatafromdatabase_Click", frm, EventArgs.Empty);
                Assert.False(Application.UseWaitCursor);

                Call(frm, "btnsynkdatafromdrawing_Click", frm, EventArgs.Empty);
                Assert.False(Application.UseWaitCursor);
            }
        }

        [Fact]
        public void MovedDrawingsGetTheirNewSearchPath()
        {
            using (frmMain frm = Open())
            {
                string moved = Path.Combine(GblVal.AppPath, "Flyttad");
                Directory.CreateDirectory(moved);
                string first = FileOf(frm, "E-101.dwg"), second = FileOf(frm, "E-102.dwg");
                File.Move(first, Path.Combine(moved, "E-101.dwg"));
                File.Move(second, Path.Combine(moved, "E-102.dwg"));
                // Page 4 of the wizard is closed as soon as it shows.
                WhenShown(f => f is frmSearchPathPage4, f => f.Close());
                WhenShown(f => f is frmSearchPathPage, f =>
                {
                    // Page 2 lists the missing files; at first only E-101 is selected, and its
                    // path is updated in the database alone.
                    Click(f, "btnNext");
                    ListView list = Find<ListView>(f, "page2lstviewMissingFiles");
                    foreach (ListViewItem item in list.Items) item.Selected = item.Text == "E-101.dwg";
                    // Each update button asks for a folder, so the folder is chosen again before
                    // each click.
                    ChooseFolder(moved);
                    Click(f, "btnUpdatePathinDB");
                    // Then both are selected and updated in database and drawing, while E-101's
                    // database path is already the new one.
                    foreach (ListViewItem item in list.Items) item.Selected = true;
                    ChooseFolder(moved);
                    Click(f, "btnUpdatePathinDBanddwg");
                });

                Call(frm, "missingFilesToolStripMenuItem_Click", frm, EventArgs.Empty);

                string firstMoved = Path.Combine(moved, "E-101.dwg"), secondMoved = Path.Combine(moved, "E-102.dwg");
                Assert.Contains(firstMoved, frm.DrawingList.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["dwg_sfilename"].Value)));
                Assert.NotEqual(0, DataAccess.getDrawinglkey(secondMoved));
                // E-101 was updated in the database only, so its file has no FilNamn line with the
                // new path.
                Assert.DoesNotContain(File.ReadAllLines(firstMoved), l => l.StartsWith("FilNamn=" + firstMoved));
                // E-102 was updated in its drawing too. REVD=2024-04-12 is not among the lines
                // Register wrote (it wrote RevDate), so it comes from the write into the file.
                Assert.Contains("FilNamn=" + secondMoved, File.ReadAllLines(secondMoved));
                Assert.Contains("REVD=2024-04-12", File.ReadAllLines(secondMoved));
            }
        }

        [Fact]
        public void TwoRowsOfOneMovedDrawingBothGetItsNewSearchPath()
        {
            using (frmMain frm = Open())
            {
                string moved = Path.Combine(GblVal.AppPath, "Flyttad");
                Directory.CreateDirectory(moved);
                string first = FileOf(frm, "E-101.dwg");
                // E-102's row is pointed at E-101's file, so two rows share one file before it is
                // moved.
                DataAccess.UpdateDrawingPath(new FileInfo(first), Convert.ToInt32(Row(frm, "E-102.dwg").Cells["dwg_lkey"].Value));
                File.Move(first, Path.Combine(moved, "E-101.dwg"));
                WhenShown(f => f is frmSearchPathPage4, f => f.Close());
                WhenShown(f => f is frmSearchPathPage, f =>
                {
                    Click(f, "btnNext");
                    foreach (ListViewItem item in Find<ListView>(f, "page2lstviewMissingFiles").Items) item.Selected = true;
                    ChooseFolder(moved);
                    // A failed update leaves the wizard open, so the test closes it.
                    try { Click(f, "btnUpdatePathinDB"); }
                    catch (InvalidOperationException) { f.Close(); }
                });

                Call(frm, "missingFilesToolStripMenuItem_Click", frm, EventArgs.Empty);

                string[] paths = frm.DrawingList.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["dwg_sfilename"].Value)).ToArray();
                // Both rows of the shared file must end with the new path.
                Assert.Equal(2, paths.Count(p => p == Path.Combine(moved, "E-101.dwg")));
            }
        }

        [Fact]
        public void MissingDrawingIsRemovedFromTheList()
        {
            using (frmMain frm = Open())
            {
                File.Delete(FileOf(frm, "E-102.dwg"));
                WhenShown(f => f is frmSearchPathPage4, f => f.Close());
                WhenShown(f => f is frmSearchPathPage, f =>
                {
                    Click(f, "btnNext");
                    // Page 2 is passed without updating any path; page 3 lists the missing files
                    // for removal.
                    Click(f, "page2btnNext");
                    foreach (ListViewItem item in Find<ListView>(f, "page3lstviewMissingFiles").Items) item.Selected = true;
                    Click(f, "btnDelete");
                });

                Call(frm, "missingFilesToolStripMenuItem_Click", frm, EventArgs.Empty);

                // Only E-102's row goes, and the other two keep their order.
                Assert.Equal(new[] { "E1&EPB01.dwg", "E-101.dwg" }, Listed(frm));
            }
        }

        [Fact]
        public void TestProtocolIsMadeFromAPartsList()
        {
            using (frmMain frm = Open())
            {
                // The protocol is made from the BLANKETT25 template in the application folder;
                // when none is there, a minimal one with empty BLANKETTYP and DOKBET1 lines is
                // written.
                if (!File.Exists(GblVal.AppPath + "\\BLANKETT25.dwg"))
                    File.WriteAllLines(GblVal.AppPath + "\\BLANKETT25.dwg", new[] { "BLANKETTYP=", "DOKBET1=" });
                Select(frm, "E1&EPB01.dwg");

                Call(frm, "skapaProvningsprotoollToolStripMenuItem_Click", frm, EventArgs.Empty);

                // The code PB in E1&EPB01 becomes QA, giving E1&EQA01.
                string protocol = new FileInfo(GblVal.AppPath + "\\E1&EQA01.dwg").FullName;
                Assert.Contains("BLANKETTYP=PROVNINGSPROTOKOLL", File.ReadAllLines(protocol));
                Assert.Contains("E1&EQA01.dwg", Listed(frm));
                // The protocol is registered too: it is listed, and it is stored with
                // BLANKETTYPList PROVNINGSPROTOKOLL.
                Assert.Equal("PROVNINGSPROTOKOLL", StoredValue(protocol, "BLANKETTYPList"));
            }
        }

        /// <summary>
        /// A name without the PB code gets -ProvP added, and an upper-case .DWG gives a lower-case
        /// .dwg; both cases run with and without DWG_FROM_TELEREG.
        /// </summary>
        [Theory]
        [InlineData(false, "E1-PL01.dwg", "E1-PL01-ProvP.dwg")]
        [InlineData(true, "E1&EPB01.DWG", "E1&EPB01-ProvP.dwg")]
        public void TestProtocolLeavesItsPartsListAsItWas(bool tidigare, string source, string protocol)
        {
            using (frmMain frm = Open(tidigare))
            {
                // The parts list is given a name without a document code, or an upper-case extension.
                string parts = FileOf(frm, "E1&EPB01.dwg"), file = Path.Combine(Path.GetDirectoryName(parts), source);
                File.Move(parts, file);
                // The database row follows the new file name, so the list shows the renamed parts
                // list.
                DataAccess.RenameDrawing(new FileInfo(file), DataAccess.getDrawinglkey(parts));
                frm.UpdateDrawingList();
                Select(frm, source);

                Call(frm, "skapaProvningsprotoollToolStripMenuItem_Click", frm, EventArgs.Empty);

                // The parts list must keep its own BLANKETTYP after the protocol is made.
                Assert.Contains("BLANKETTYP=STYCKLISTA KLASS B", File.ReadAllLines(file));
                Assert.Contains("BLANKETTYP=PROVNINGSPROTOKOLL", File.ReadAllLines(Path.Combine(GblVal.AppPath, protocol)));
            }
        }

        [Fact]
        public void TestProtocolFromAnotherDocumentTypeIsRefused()
        {
            using (frmMain frm = Open())
            {
                Select(frm, "E-101.dwg");

                // E-101 is a RITNING, not a parts list, so the protocol is refused and no row is
                // added.
                Call(frm, "skapaProvningsprotoollToolStripMenuItem_Click", frm, EventArgs.Empty);

                Assert.True(TestHost.MessageShown("Otillåten dokumenttyp"));
                Assert.Equal(3, Listed(frm).Length);
            }
        }

        #region Helpers
        /// <summary>
        /// A project of three drawings (one parts list) behind the licence check, opened in a new
        /// main window as the user's last project.
        /// </summary>
        private static frmMain Open(bool telereg = false)
        {
            TestHost.NewAppPath();
            string project = TestHost.NewProject("Ritningar");
            // The parts list comes first, and E-101 is the only drawing without a
            // BLANKETTYPListParent key.
            Register("E1&EPB01", "STYCKLISTA KLASS B", "BLANKETT15", "Stycklista", "2024-03-01", telereg, true);
            Register("E-101", "RITNING Fasad", "BLANKETT1", "Fasad", "2024-04-10", telereg, false);
            Register("E-102", "RITNING Plan", "BLANKETT1", "Planlösning", "2024-04-11", telereg, true);
            return OpenMain(project);
        }

        /// <summary>
        /// A drawing file of TAG=VALUE lines, recorded in the project with the same values.
        /// </summary>
        private static void Register(string name, string blankettyp, string template, string innh1, string datum, bool telereg, bool withParent)
        {
            DataMap dm = new DataMap();
            dm.SetParam("BLANKETTYP", blankettyp);
            dm.SetParam("BLANKETTYPList", blankettyp);
            dm.SetParam("BLANKETTYPListSelectedValue", template);
            // withParent adds the key with an empty value; otherwise the key is absent.
            if (withParent) dm.SetParam("BLANKETTYPListParent", string.Empty);
            dm.SetParam("INNH1", innh1);
            dm.SetParam("INNH2", "Tele");
            dm.SetParam("INNH3", string.Empty);
            dm.SetParam("DOKBET1", name);
            dm.SetParam("DATUM", datum);
            dm.SetParam("REV", "A");
            dm.SetParam("RevDate", "2024-04-12");
            dm.SetParam("ANM1", string.Empty);
            if (telereg) dm.SetParam("DWG_FROM_TELEREG", "YES");
            // The file is written from the map before FilNamn is added, so the drawing has no
            // FilNamn line while the database has one.
            string file = new FileInfo(TestHost.NewDrawing(name, dm.Keys.Select(k => k + "=" + dm.GetStrParam(k)).ToArray())).FullName;
            dm.SetParam("FilNamn", file);
            DataAccess.updateDrawingData(dm, file);
        }

        /// <summary>
        /// A workbook listed in the project whose file cannot be read as a workbook.
        /// </summary>
        private static void Unreadable(frmMain frm, string name)
        {
            // An empty file with the .xlsx extension has a name the list takes but no workbook
            // content.
            string file = new FileInfo(GblVal.AppPath + "\\" + name + ".xlsx").FullName;
            File.WriteAllText(file, string.Empty);
            // The row is stored with no attributes, and the list is refreshed so it can be
            // selected.
            DataAccess.updateDrawingData(new DataMap(), file);
            frm.UpdateDrawingList();
        }

        private static DataGridViewRow Row(frmMain frm, string fileName)
        {
            // Rows are matched on the FileName column, the name with its extension; First throws
            // when no row has it, which fails the test.
            return frm.DrawingList.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["FileName"].Value) == fileName);
        }

        private static string FileOf(frmMain frm, string fileName)
        {
            return Convert.ToString(Row(frm, fileName).Cells["dwg_sfilename"].Value);
        }

        /// <summary>
        /// Selects exactly these rows and returns their files.
        /// </summary>
        private static string[] Select(frmMain frm, params string[] fileNames)
        {
            // Clearing first makes the selection exactly these rows.
            frm.DrawingList.ClearSelection();
            foreach (string fileName in fileNames)
                Row(frm, fileName).Selected = true;
            // Full paths come back in the order the names were given, so files[i] matches the i-th
            // name.
            return fileNames.Select(n => FileOf(frm, n)).ToArray();
        }

        private static void Filter(frmMain frm, string header, string value, bool regex)
        {
            Field<CheckBox>(frm, "chkFilter").Checked = true;
            Call(frm, "chkFilter_CheckedChanged", frm, EventArgs.Empty);
            ComboBox columns = Field<ComboBox>(frm, "filtercolumnlist");
            // The column is found by the header text shown in the list, not by the data column
            // name.
            columns.SelectedItem = columns.Items.Cast<FilterColumn>().First(c => c.DisplayMember == header);
            // A null value leaves the text box as it is, which the date filter needs.
            if (value != null) Field<TextBox>(frm, "filtervalue").Text = value;
            Field<CheckBox>(frm, "chkRegex").Checked = regex;
            Call(frm, "btnSearch_Click", frm, EventArgs.Empty);
        }

        private static string StoredValue(string file, string key)
        {
            return DataAccess.getDrawingData(DataAccess.getDrawinglkey(file)).GetStrParam(key);
        }

        private static void Store(string file, string key, string value)
        {
            DataMap dm = new DataMap();
            dm.SetParam(key, value);
            // Updates the row found by the file's key rather than by its path.
            DataAccess.updateDrawingData(dm, DataAccess.getDrawinglkey(file));
        }

        private static void Rewrite(string file, string key, string value)
        {
            // Only a line starting with KEY= is replaced; a key that is not in the file is not
            // added.
            File.WriteAllLines(file, File.ReadAllLines(file).Select(l => l.StartsWith(key + "=") ? key + "=" + value : l).ToArray());
        }
        #endregion
    }
}
