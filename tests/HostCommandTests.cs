/*
 * The host's commands that hand the add-in's own code to the maker's modules: the import wizard's
 * delegates import drawings into a new project database, the batch plot delegates save, read back
 * and delete plot settings, and the stored settings are pushed to the host through frmProgress;
 * the manual asks for a PDF reader when none is installed.
 * The commands read AppPath from configPath in the add-in's .dll.config, which each test points at
 * its own folder for the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iutility;
using Microsoft.Win32;
using Xunit;
using static ValbeVik.Tests.TestHost;

namespace ValbeVik.Tests
{
    [Collection("ui")]
    public class HostCommandTests
    {
        [Fact]
        public void ImportWizard_ImportsDrawingsIntoANewProjectDatabase()
        {
            string appPath = TestHost.NewAppPath();
            string first = TestHost.NewDrawing("E10-001", "RAD1=Kontor plan 1", "RAD2=Elritning", "RIT=AB");
            string second = TestHost.NewDrawing("E10-002", "RAD1=Kontor plan 2");
            string database = appPath + "\\Import.sqlite";
            using (PointConfigAt(appPath))
                VVSUIClass.Command3();
            TSWizardDemo.DemoWizard wizard = Application.OpenForms.OfType<TSWizardDemo.DemoWizard>().Single();
            string result;
            try
            {
                result = wizard.Import(database, new List<string> { first, second });
            }
            finally
            {
                wizard.Close();
            }

            Assert.Equal("true", result);
            DataTable list = DataAccess.GetDrawingList();
            Assert.Equal(new[] { first, second }, list.Rows.Cast<DataRow>().Select(r => (string)r["dwg_sfilename"]).OrderBy(f => f));
            DataMap read = DataAccess.getDrawingData(DataAccess.getDrawinglkey(first));
            Assert.Equal("Kontor plan 1", read.GetStrParam("INNH1"));
            Assert.Equal("AB", read.GetStrParam("RIT"));
            Assert.True(IxdeRoTELESettingsBL.IS_DWG_FROM_TELEREG(database));
        }

        [Fact]
        public void BatchPlotSettingsAreSavedReadBackAndDeleted()
        {
            string appPath = TestHost.NewAppPath();
            bool shown = false;
            WhenShown<IxdeRoBatchPlot.frmBatchPlot>(f => { shown = true; f.Close(); });
            using (PointConfigAt(appPath))
                VVSUIClass.Command4();
            Assert.True(shown);
            DataMap settings = new DataMap();
            settings.SetParam("PlotDevice", "DWG To PDF.pc3");
            settings.SetParam("PaperSize", "ISO A3 (420.00 x 297.00 mm)");

            IxdeRoBatchPlot.GblVal.PointerSavePlotSettings(settings, "A3 PDF");

            Assert.Equal(new[] { "A3 PDF" }, IxdeRoBatchPlot.GblVal.PointerReadColumnSaveNames("tplotsettings"));
            DataMap read = IxdeRoBatchPlot.GblVal.PointerOpenPlotSettings("A3 PDF");
            Assert.Equal("DWG To PDF.pc3", read.GetStrParam("PlotDevice"));
            Assert.Equal("ISO A3 (420.00 x 297.00 mm)", read.GetStrParam("PaperSize"));

            IxdeRoBatchPlot.GblVal.PointerDeletePlotSettings("tplotsettings", "A3 PDF");

            Assert.Null(IxdeRoBatchPlot.GblVal.PointerOpenPlotSettings("A3 PDF"));
            Assert.Empty(IxdeRoBatchPlot.GblVal.PointerReadColumnSaveNames("tplotsettings"));
        }

        [Fact]
        public void StoredSettingsArePushedToTheHost()
        {
            string appPath = TestHost.NewAppPath();
            string value = "Tele " + Guid.NewGuid().ToString("N").Substring(0, 6);
            IxdeRoTELESettingsBL.saveChkMenuitemSettings("TSysName6412", value);
            // SetDefaults reads the settings database only when nothing is loaded yet.
            GblVal.CurrentProperties = null;

            using (PointConfigAt(appPath))
                new ManagedClasses.MessageBoxShower("").SetDefaults();

            StringBuilder host = new StringBuilder(256);
            DLLWraper.InvokeacedGetEnv("TSysName6412", host);
            Assert.Equal(value, host.ToString());
            Assert.Equal(1, GblVal.SetDefualt);
        }

        [Fact]
        public void ManualWithoutAPdfReaderAsksForOne()
        {
            TestHost.NewAppPath();
            // The uninstall lists of a Windows machine, with no PDF reader in them.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall").Close();
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall").Close();

            Assert.Equal(0, VVSUIClass.Command5());
            Assert.True(TestHost.MessageShown("behöver datorn en PDF läsare"));
        }
    }
}
