/*
 * Runs the LOAD BILLCARE ONLY handler against a workbook written by ReportFixture.WriteApms and
 * dismisses the corruption message it raises. It then checks that the form's selected table ends
 * with fifteen named columns and no rows, and that a .Fixed.xlsx copy sits beside the input.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AUTOCLUSTER.Tests
{
    public class BillCareTests
    {
        [Fact]
        public void LoadBillCareOnlyReadsTheTemplateThenStopsAtTheComRelease()
        {
            Form1 f = Ui.Form1;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "apms-template.xlsx"), Path.Combine(Ui.Folder, "apms-template.xlsx"), true);
            string billcare = ReportFixture.WriteApms(Path.Combine(Ui.Folder, "billcare.xlsx"));

            Ui.Post(() => Ui.Call(f, "lOADBILLCAREONLYToolStripMenuItem_Click", null, EventArgs.Empty));
            Ui.PickFile(Ui.Get<OpenFileDialog>(f, "openF2"), billcare);
            Ui.Click("BillCare Excel File is Corrupt!", "OK");

            DataTable selected = Ui.Run(() => Ui.Get<DataTable>(f, "selected"));
            // Assert.Equal compares the names as an ordered sequence, so a reordered schema fails
            // just as a missing column does.
            Assert.Equal(new[] { "AP", "B", "U", "E", "AL", "BT", "AG", "H", "AR", "AV", "V", "AT", "AX", "AY", "BU" },
                selected.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Empty(selected.Rows);
            // The Excel stand-in wrote the repaired copy before the release refused it.
            Assert.True(File.Exists(billcare + ".Fixed.xlsx"));
        }
    }
}
