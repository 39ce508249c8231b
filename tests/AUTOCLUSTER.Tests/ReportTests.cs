/*
 * Builds one loaded report per test class and checks its layout, ticket placement, ordering and
 * colouring. ReportFixture adds nodes, one lineman per cluster and two colour ranges, then writes
 * six tickets. It loads them through the form's handler, waiting until countBreak has grown by
 * four and the status panel is hidden. It then snapshots the first 13 columns of every used row as
 * pipe-joined strings. ReportTests reads that snapshot, where field 2 holds a ticket and the
 * nearest row above it containing DATE: names its block in field 3.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using unvell.ReoGrid;
using Xunit;

namespace AUTOCLUSTER.Tests
{
    /// <summary>
    /// Settings for three clusters and an APMS workbook of tickets, loaded once through LOAD APMS ONLY.
    /// </summary>
    public class ReportFixture
    {
        /// <summary>
        /// Dates 10 and 200 days back, in the dd-MMM-yy form written into BU. T5's recent date
        /// sends it to NEW INSTALLED, while T3 and T6 carry Old and stay with their cluster.
        /// </summary>
        public static readonly string Recent = DateTime.Now.AddDays(-10).ToString("dd-MMM-yy", CultureInfo.InvariantCulture);
        public static readonly string Old = DateTime.Now.AddDays(-200).ToString("dd-MMM-yy", CultureInfo.InvariantCulture);
        /// <summary>
        /// One string per used row with cells 0 to 12 joined by '|'. Convert.ToString turns empty
        /// cells into empty strings, so field positions stay fixed.
        /// </summary>
        public readonly List<string> Rows;
        public readonly Worksheet Sheet;

        public ReportFixture()
        {
            Form1 f = Ui.Form1;
            Ui.Run(() =>
            {
                Ui.ClearSettings();
                sqliteClass.dbAddCluster("NORTH", "North");
                sqliteClass.dbAddCluster("SOUTH", "South");
                // A cluster with no nodes yet.
                sqliteClass.dbAddCluster("EAST", "East");
                sqliteClass.dbAddNode("NORTH", "ABC");
                sqliteClass.dbAddNode("NORTH", "XY*");
                sqliteClass.dbAddNode("SOUTH", "XY12");
                sqliteClass.dbAddNode("SOUTH", "DEF");
                sqliteClass.dbAddLineman("JUAN CRUZ", "NORTH", "L1");
                sqliteClass.dbAddLineman("PEDRO REYES", "SOUTH", "L2");
                sqliteClass.dbAddLineman("ANA SANTOS", "EAST", "L3");
                // OLD covers ageing 20 to 100 in red and bold, and FRESH covers 0 to 9 in blue
                // without bold. The colour is passed as its ARGB integer in text.
                sqliteClass.dbAddColorRange("OLD", "20", "100", "", Color.Red.ToArgb().ToString(), "True");
                sqliteClass.dbAddColorRange("FRESH", "0", "9", "", Color.Blue.ToArgb().ToString(), "False");
            });
            string file = WriteApms(Path.Combine(Ui.Folder, "apms.xlsx"),
                // ticket, ageing, sec cable pair (AR), AT, AX, BU
                new object[] { "T1", 5.7, "[ABCLP1NP2 0]FRONT", "", "", "" },
                new object[] { "T2", 12, "", "DEF-01", "ABC-9", "" },
                new object[] { "T3", 30, "", "", "XY55", Old },
                new object[] { "T4", 8, "", "", "XY12-A", "" },
                new object[] { "T5", 40, "", "", "ABC7", Recent },
                new object[] { "T6", 2, "", "", "ABC8", Old });

            // The target is read before the load, four above the current count, matching the four
            // block headings the layout test expects.
            int blocks = Ui.Run(() => Ui.Get<int>(f, "countBreak")) + 4;
            Ui.Post(() => Ui.Call(f, "lOADAPMSONLYToolStripMenuItem_Click", null, EventArgs.Empty));
            Ui.PickFile(Ui.Get<OpenFileDialog>(f, "openF"), file);
            Sheet = Ui.Run(() => Ui.Get<ReoGridControl>(f, "reoGridView").CurrentWorksheet);
            // Rows are snapshotted only after both conditions hold, so they reflect the finished
            // layout.
            Ui.WaitFor(() => Ui.Get<int>(f, "countBreak") == blocks && !Ui.Get<Control>(f, "statusPanel").Visible);
            Rows = Ui.Run(() => Enumerable.Range(0, Sheet.UsedRange.Rows)
                .Select(r => string.Join("|", Enumerable.Range(0, 13).Select(c => Convert.ToString(Sheet[r, c])))).ToList());
        }

        /// <summary>An APMS export: three header rows, columns A to BU, then one row per ticket.</summary>
        public static string WriteApms(string path, params object[][] tickets)
        {
            using (XLWorkbook book = new XLWorkbook())
            {
                IXLWorksheet ws = book.AddWorksheet("APMS");
                // Rows 1 to 3 of columns 1 to 73 (A to BU) each hold their own column letter as
                // text.
                for (int c = 1; c <= 73; c++)
                    for (int r = 1; r <= 3; r++) ws.Cell(r, c).SetValue(XLHelper.GetColumnLetterFromNumber(c));
                // Ticket i lands in sheet row i + 4, for example T1 at index 0 goes to row 4 with
                // H set to "03200000".
                for (int i = 0; i < tickets.Length; i++)
                {
                    object[] t = tickets[i];
                    IXLRow row = ws.Row(i + 4);
                    row.Cell("B").SetValue((string)t[0]);
                    row.Cell("AP").SetValue(Convert.ToDouble(t[1]));
                    row.Cell("U").SetValue("CUSTOMER " + t[0]);
                    row.Cell("H").SetValue("0320000" + i);
                    // An empty string in the last four slots leaves that cell unset instead of
                    // writing an empty value.
                    foreach (var v in new[] { Tuple.Create("AR", t[2]), Tuple.Create("AT", t[3]), Tuple.Create("AX", t[4]), Tuple.Create("BU", t[5]) })
                        if ((string)v.Item2 != "") row.Cell(v.Item1).SetValue((string)v.Item2);
                }
                book.SaveAs(path);
            }
            return path;
        }
    }

    public class ReportTests : IClassFixture<ReportFixture>
    {
        private readonly ReportFixture report;

        public ReportTests(ReportFixture report) { this.report = report; }

        /// <summary>
        /// Index of the first snapshot row whose field 2 equals the ticket, or -1 when there is
        /// none.
        /// </summary>
        private int RowOf(string ticket) { return report.Rows.FindIndex(r => r.Split('|')[2] == ticket); }

        private string BlockOf(string ticket)
        {
            int row = RowOf(ticket);
            Assert.True(row >= 0, ticket + " is not in the report");
            // Of the rows above the ticket, the last one containing DATE: is its block heading,
            // and field 3 of that heading is the name returned. Last throws if no heading comes
            // before the ticket.
            return report.Rows.Take(row).Last(r => r.Contains("DATE:")).Split('|')[3];
        }

        [Fact]
        public void LoadApmsOnlyLaysOutOneBlockPerClusterThenNewInstalled()
        {
            // Headings follow the order in which the clusters were added, EAST included although
            // it has no nodes, with NEW INSTALLED last.
            string[] heads = report.Rows.Where(r => r.Contains("DATE:")).Select(r => r.Split('|')[3]).ToArray();
            Assert.Equal(new[] { "JUAN CRUZ", "PEDRO REYES", "ANA SANTOS", "NEW INSTALLED" }, heads);
            string head = report.Rows.First(r => r.Contains("DATE:"));
            Assert.Equal("NGN", head.Split('|')[2]);
            Assert.Contains("DATE:   " + DateTime.Now.ToString("MMMM dd, yyyy", new CultureInfo("en-US")).ToUpper(), head);
            // The row right above a ticket is its block's column header row.
            Assert.StartsWith("|AGEING|FAULT TICKET #|CUSTOMER NAME", report.Rows[RowOf("T3") - 1]);
            Assert.Equal("|30|T3|CUSTOMER T3", string.Join("|", report.Rows[RowOf("T3")].Split('|').Take(4)));
            // Field 12 of a ticket row carries the code of the cluster it was placed in.
            Assert.Equal("NORTH", report.Rows[RowOf("T3")].Split('|')[12]);
        }

        [Fact]
        public void TicketsGoToTheClusterOfTheirNode()
        {
            // LP..NP in the sec cable pair gives the node key "ABCLP1".
            Assert.Equal("JUAN CRUZ", BlockOf("T1"));
            // Field 9 keeps the sec cable pair text exactly as written.
            Assert.Equal("[ABCLP1NP2 0]FRONT", report.Rows[RowOf("T1")].Split('|')[9]);
            // AT is matched before AX.
            Assert.Equal("PEDRO REYES", BlockOf("T2"));
            // XY* takes XY55 by prefix, but not XY12-A, which the node XY12 claims.
            Assert.Equal("JUAN CRUZ", BlockOf("T3"));
            Assert.Equal("PEDRO REYES", BlockOf("T4"));
            // T4 appears once, so it was not listed a second time under NORTH through XY*.
            Assert.Single(report.Rows, r => r.Split('|')[2] == "T4");
        }

        [Fact]
        public void RecentInstallsGoToNewInstalledOnly()
        {
            // T5's AX value ABC7 would match NORTH's node ABC, yet it appears only under NEW
            // INSTALLED. T6, with the 200-day date, stays with NORTH.
            Assert.Equal("NEW INSTALLED", BlockOf("T5"));
            Assert.Single(report.Rows, r => r.Split('|')[2] == "T5");
            Assert.Equal("JUAN CRUZ", BlockOf("T6"));
        }

        [Fact]
        public void RowsRunByAgeingDescending()
        {
            // Within NORTH, T3 (30) precedes T1 (5.7), which precedes T6 (2). Within SOUTH, T2
            // (12) precedes T4 (8).
            Assert.True(RowOf("T3") < RowOf("T1") && RowOf("T1") < RowOf("T6"));
            Assert.True(RowOf("T2") < RowOf("T4"));
        }

        [Fact]
        public void ColourRangesColourAndBoldTheirRows()
        {
            // Fetches a ticket's column 3 cell by calling the sheet's CellAt through Ui.Call. Its
            // TextColor and Bold are then read by name.
            Func<string, object> cell = t => Ui.Run(() => Ui.Call(report.Sheet, "CellAt", RowOf(t), 3));
            Assert.Equal(Color.Red.ToArgb(), Ui.Get<Color>(cell("T3"), "TextColor").ToArgb());
            Assert.True(Ui.Get<bool>(cell("T3"), "Bold"));
            // T1's ageing 5.7 falls in FRESH (0 to 9), so it is blue and not bold.
            Assert.Equal(Color.Blue.ToArgb(), Ui.Get<Color>(cell("T1"), "TextColor").ToArgb());
            Assert.False(Ui.Get<bool>(cell("T1"), "Bold"));
            // 12 lies in neither range.
            Assert.Equal(0, Ui.Get<Color>(cell("T2"), "TextColor").ToArgb());
        }
    }
}
