/*
 * Checks the export, print preview and page setup buttons of the main form against the report that
 * ReportFixture loads once for the class. Export saves the grid to the file picked in saveF and
 * then runs an excel command found through PATH, which the test points first at the repository's
 * stubs folder. Preview must fit the used columns on one page. The Page Setup dialog must write
 * its orientation and margins back into the worksheet's PrintSettings. This leaves the shared
 * sheet in portrait with changed margins.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using unvell.ReoGrid;
using Xunit;

namespace AUTOCLUSTER.Tests
{
    public class PrintExportTests : IClassFixture<ReportFixture>
    {
        private readonly ReportFixture report;

        public PrintExportTests(ReportFixture report) { this.report = report; }

        [Fact]
        public void ExportSavesTheGridAndOpensItInExcel()
        {
            // Five levels above the test output folder is taken as the repository root.
            string repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            // The stubs folder is put first on PATH, joined with ':', so the excel command run by
            // the export resolves there, and EXCEL_STUB_LOG names the log it must write the saved
            // path into.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(repo, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            string log = Path.Combine(Ui.Folder, "excel.log"), file = Path.Combine(Ui.Folder, "report.xlsx");
            Environment.SetEnvironmentVariable("EXCEL_STUB_LOG", log);

            Ui.Post(() => Ui.Get<Button>(Ui.Form1, "exportBtn").PerformClick());
            Ui.PickFile(Ui.Get<SaveFileDialog>(Ui.Form1, "saveF"), file);
            // Seeing the path in the log shows both that the save finished and that the open step
            // ran.
            Ui.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains(file));

            using (XLWorkbook book = new XLWorkbook(file))
            {
                IXLWorksheet ws = book.Worksheet(1);
                // T3 (ageing 30, inside the fixture's red, bold OLD range 20 to 100) is found by
                // its ticket in column 3, and the row above it must be the block's AGEING header.
                IXLRow t3 = ws.RowsUsed().First(r => r.Cell(3).GetString() == "T3");
                Assert.Equal("AGEING", ws.Row(t3.RowNumber() - 1).Cell(2).GetString());
                Assert.Equal(30, t3.Cell(2).GetDouble());
                Assert.Equal(Color.Red.ToArgb(), t3.Cell(3).Style.Font.FontColor.Color.ToArgb());
                Assert.True(t3.Cell(3).Style.Font.Bold);
            }
        }

        [Fact]
        public void PrintPreviewShowsPagesOneWide()
        {
            Worksheet wx = report.Sheet;
            // The column breaks must be only 0 and the used column count, meaning no break falls
            // between columns.
            Assert.Equal(new[] { 0, wx.UsedRange.Cols }, Ui.Run(() => wx.pageBreakCols.ToArray()));

            Ui.Post(() => Ui.Get<Button>(Ui.Form1, "printPreviewBtn").PerformClick());
            PrintPreviewDialog ppd = null;
            Ui.WaitFor(() => (ppd = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault(d => d.Visible)) != null);
            int pages = Ui.Run(() =>
            {
                // A PreviewPrintController renders pages into memory, so the length of
                // GetPreviewPageInfo gives the page count without printing.
                PreviewPrintController preview = new PreviewPrintController();
                ppd.Document.PrintController = preview;
                ppd.Document.Print();
                ppd.Close();
                return preview.GetPreviewPageInfo().Length;
            });
            Assert.Equal(1, pages);
        }

        [Fact]
        public void PageSetupChangesGoBackIntoTheSheet()
        {
            Worksheet wx = report.Sheet;
            // The sheet starts in landscape, and its left margin is kept so the test can prove
            // that the dialog changed it.
            Assert.True(wx.PrintSettings.Landscape);
            float left = wx.PrintSettings.Margins.Left;

            Ui.Post(() => Ui.Get<Button>(Ui.Form1, "pageSetupBtn").PerformClick());
            Form setup = Ui.OpenForm("Page Setup");
            Ui.Run(() =>
            {
                // The Portrait radio is found by its text with mnemonic ampersands removed, and
                // every text box in the dialog, margins included, is set to 20.
                Ui.All(setup).OfType<RadioButton>().First(r => r.Text.Replace("&", "") == "Portrait").Checked = true;
                foreach (TextBox t in Ui.All(setup).OfType<TextBox>()) t.Text = "20";
            });
            Ui.Click("Page Setup", "OK");

            Ui.WaitFor(() => !wx.PrintSettings.Landscape);
            Assert.NotEqual(left, wx.PrintSettings.Margins.Left);
        }
    }
}
