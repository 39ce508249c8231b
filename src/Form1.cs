/*
 * Loads an APMS workbook and, optionally, a BillCare workbook, groups their rows by cluster and
 * lineman, and lays them out in a printable ReoGrid sheet. Loading runs on short-lived threads,
 * but every read and grid write is marshalled back to the UI thread through Invoke. preloadAPMS
 * and preloadBillCare build one 15-column table (selected) plus an A-WRTY side table. fillValues
 * then splits the rows per cluster from the SQLite settings and hands each group through
 * sortingQueue, the sorting thread and fillQueue to the display thread. The display thread appends
 * blocks at the shared row cursor. Each queue has one consumer, so blocks keep their queued order
 * and the A-WRTY block, queued last, triggers the final page layout.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using unvell.ReoGrid;
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid.Print;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace AUTOCLUSTER
{
    public partial class Form1 : DevComponents.DotNetBar.Office2007Form
    {

        /// <summary>
        /// Whole first sheet of the last APMS workbook. The print-preview and page-setup handlers
        /// use it being non-null as the sign that data has been loaded.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// Working table: the 15 picked APMS columns, in the order given in preloadAPMS, so index 0
        /// is AP, 8 is AR, 11 is AT, 12 is AX, 13 is AY and 14 is BU. BillCare rows are appended to
        /// it and its schema is cloned for billcareAWRTY and billcareFINAL.
        /// </summary>
        private DataTable selected;
        /// <summary>
        /// Worksheet of the grid control. loadExcelFiles binds it, and createLinemanHeader and
        /// displayValues write into it.
        /// </summary>
        Worksheet wx = null;
        private ExcelFile ef;
        private ExcelWorksheet sheet;
        private string apmsFname = "";
        private string billcareFname = "";
        /// <summary>
        /// Column-14 text of the last row getRowByString checked, shown with the error message in
        /// fillValues so a bad date can be traced to its row.
        /// </summary>
        private string lastval = "";
        CultureInfo ci = new CultureInfo("en-US");
        /// <summary>
        /// Sorted cluster blocks waiting to be drawn; processDisplay is the only reader.
        /// </summary>
        private ConcurrentQueue<fillValuesClass> fillQueue = new ConcurrentQueue<fillValuesClass>();
        /// <summary>
        /// Unsorted cluster blocks from fillValues; processSorting is the only reader.
        /// </summary>
        private ConcurrentQueue<fillValuesClass> sortingQueue = new ConcurrentQueue<fillValuesClass>();
        public static bool isProcess;
        public class subCharClass
        {
            public int startIndex;
            public int length;
            public int colorARGB;
        }
        /// <summary>
        /// One queued unit of work: the rows of one cluster and the code shown in its CLUSTER
        /// column ("A-WRTY" marks the final block).
        /// </summary>
        private class fillValuesClass
        {
            public DataTable masterDt;
            public bool isLast;
            public string clusterCode = "";
        }
        /// <summary>
        /// Replaced on every load. preloadAPMS sets it when the APMS table is ready, and the load
        /// thread waits on it before the next step.
        /// </summary>
        private static AutoResetEvent are;

        private DataTable billcareSelected;
        private DataTable billcareDataTable;
        /// <summary>
        /// Rows set aside from cluster grouping: BillCare rows whose column E contains "A-WRTY",
        /// plus any matched row dated less than 90 days ago. preloadAPMS recreates it empty with
        /// selected's schema on each load.
        /// </summary>
        private DataTable billcareAWRTY;
        /// <summary>
        /// BillCare rows mapped into selected's column layout. They are appended to selected before
        /// grouping.
        /// </summary>
        private DataTable billcareFINAL;
        private DataTable unAssigned;
        /// <summary>
        /// Next free grid row. It is reset to 0 in loadExcelFiles and only advanced by
        /// displayValues, so blocks stack one after another.
        /// </summary>
        private int row;
        /// <summary>
        /// Last cluster from the database. fillValues queues the A-WRTY block right after reaching
        /// it.
        /// </summary>
        private clusterClass lastCc;
        private ExcelWorksheet ewss;
        private ExcelFile excf;
        private int countBreak = 1;
        private Bitmap bmp;
        private bool isUsed;
        DataTable storageDT = new DataTable();

        public Form1()
        {
            InitializeComponent();

            // The SQLite connection is opened first, because fillValues, createLinemanHeader and
            // displayValues all read cluster, node, lineman and colour-range settings through
            // sqliteClass.
            sqliteClass.dbConnect();

            this.Shown += Form1_Shown;

            // GemBox needs its license set before preloadAPMS or preloadBillCare call
            // ExcelFile.Load.
            SpreadsheetInfo.SetLicense("YOUR-GEMBOX-LICENSE-KEY");

            this.FormClosing += Form1_FormClosing;

            this.Resize += Form1_Resize;


            // The Aspose.Cells license is read from a base64 string into a memory stream. The
            // stream is rewound to the start before License.SetLicense reads it.
            var base64Data = @"YOUR_ASPOSE_LICENSE_BASE64";
            var memoryStream = new System.IO.MemoryStream(Convert.FromBase64String(base64Data));
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            var license = new Aspose.Cells.License();
            license.SetLicense(memoryStream);

            loadBtn.MouseHover += LoadBtn_MouseHover;
            exportBtn.MouseHover += ExportBtn_MouseHover;

        }

        /// <summary>
        /// Opens the export menu in screen coordinates. It is aligned with the button's left edge
        /// and placed below it by the button height plus 50 pixels, measured from the form window's
        /// position.
        /// </summary>
        private void ExportBtn_MouseHover(object sender, EventArgs e)
        {
            contextMenuStrip2.Show(this.Location.X + exportBtn.Location.X, this.Location.Y + exportBtn.Location.Y + exportBtn.Height + 50);
        }

        /// <summary>
        /// Opens the APMS-only / BillCare-only load menu under the load button, placed the same way
        /// as the export menu.
        /// </summary>
        private void LoadBtn_MouseHover(object sender, EventArgs e)
        {
            contextMenuStrip1.Show(this.Location.X + loadBtn.Location.X, this.Location.Y + loadBtn.Location.Y + loadBtn.Height + 50);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ends the whole process. This also stops the two endless queue threads started in
        /// Form1_Shown; they are foreground threads and would otherwise keep the process alive
        /// after the window closes.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {

            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Runs once the form is first displayed: animates the hidden buttons, logo, grid and label
        /// into view, prepares the sheet and starts the two queue consumers.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            bodyAnimator.Show(reoGridView);
            menuAnimator.ShowSync(exportBtn);
            menuAnimator.ShowSync(manageBtn);
            menuAnimator.ShowSync(loadBtn);
            logoAnimator.ShowSync(pictureBox1);
            creatorAnimator.Show(creatorLabel);
            // Text format makes the grid show values as written rather than converting them, for
            // example keeping leading zeros in pair numbers.
            reoGridView.CurrentWorksheet.SetRangeDataFormat(reoGridView.CurrentWorksheet.UsedRange, CellDataFormatFlag.Text);
            reoGridView.CurrentWorksheet.AppendRows(2000);


            // Display consumer: polls fillQueue without end and draws each dequeued block.
            Thread tx = new Thread(() =>
            {
                processDisplay();
            });
            tx.Start();

            // Sorting consumer: polls sortingQueue without end and passes sorted blocks on to
            // fillQueue.
            Thread tz = new Thread(() =>
            {
                processSorting();
            });
            tz.Start();

            reoGridView.CurrentWorksheet.PrintSettings.Landscape = true;
            reoGridView.CurrentWorksheet.EnableSettings(WorksheetSettings.View_EnableGraphics);
            updaterClass.getNewVersion();
        }


        private void button1_Click(object sender, EventArgs e)
        {
            loadALL();
        }

        /// <summary>
        /// Main load path. After an APMS file is chosen, a Yes answer plus a chosen BillCare file
        /// runs the combined load. A No answer, or cancelling the second dialog, loads APMS alone.
        /// Cancelling the first dialog does nothing.
        /// </summary>
        private void loadALL()
        {
            // Cleared on each load; repairCorruptedExcel sets it when the old repaired copy cannot
            // be deleted.
            isUsed = false;
            if (openF.ShowDialog() == DialogResult.OK)
            {
                // A fresh event per load, so a signal left over from a previous load cannot
                // release the new load thread early.
                are = new AutoResetEvent(false);
                apmsFname = openF.FileName;
                string e = "Do you want to Load BillCare Excel File ? ";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(e, "Confirm Load BillCare Excel File !!", buttons, MessageBoxIcon.Asterisk);

                if (result == DialogResult.Yes)
                {
                    if (openF2.ShowDialog() == DialogResult.OK)
                    {
                        this.Invoke((MethodInvoker)(() =>
                       {
                           statusPanel.Visible = true;
                       }));
                        billcareFname = openF2.FileName;
                        Thread t = new Thread(() =>
                        {
                            processAPMSBillCare();
                        });
                        t.Start();
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)(() =>
                           {
                               statusPanel.Visible = true;
                           }));
                        Thread t = new Thread(() =>
                        {
                            processAPMS();

                        });
                        t.Start();

                    }

                }
                else
                {
                    this.Invoke((MethodInvoker)(() =>
                       {
                           statusPanel.Visible = true;
                       }));
                    Thread t = new Thread(() =>
                    {
                        processAPMS();
                    });
                    t.Start();
                }
            }
        }

        /// <summary>
        /// Same as the APMS-only branch of loadALL, but without asking about BillCare.
        /// </summary>
        private void loadAPMSOnly()
        {
            isUsed = false;
            if (openF.ShowDialog() == DialogResult.OK)
            {
                are = new AutoResetEvent(false);
                apmsFname = openF.FileName;
                this.Invoke((MethodInvoker)(() =>
                   {
                       statusPanel.Visible = true;
                   }));
                Thread t = new Thread(() =>
                {
                    processAPMS();
                });
                t.Start();
            }
        }

        private void loadBillcareOnly()
        {
            isUsed = false;
            are = new AutoResetEvent(false);
            // Uses apms-template.xlsx in the current directory as the APMS input, so the table
            // layout and the three skipped top rows still come from an APMS-shaped sheet.
            apmsFname = Directory.GetCurrentDirectory() + "\\apms-template.xlsx";
            if (openF2.ShowDialog() == DialogResult.OK)
            {
                this.Invoke((MethodInvoker)(() =>
                   {
                       statusPanel.Visible = true;
                   }));
                billcareFname = openF2.FileName;
                Thread t = new Thread(() =>
                {
                    processAPMSBillCare();
                });
                t.Start();
            }
        }

        /// <summary>
        /// Runs on a worker thread. It waits half a second, builds selected on the UI thread, waits
        /// for the signal, then starts grid filling.
        /// </summary>
        private void processAPMS()
        {
            Thread.Sleep(500);
            preloadAPMS(apmsFname);
            are.WaitOne();
            loadExcelFiles();
        }

        /// <summary>
        /// Same as processAPMS, except preloadBillCare merges the BillCare rows and itself calls
        /// loadExcelFiles once it succeeds.
        /// </summary>
        private void processAPMSBillCare()
        {
            Thread.Sleep(500);
            preloadAPMS(apmsFname);
            are.WaitOne();
            preloadBillCare(billcareFname);
        }

        private void testexcel()
        {
        }

        private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                statusPanel.Visible = false;
            }));
        }

        /// <summary>
        /// Runs inside Invoke, so it uses the UI thread and blocks the calling worker thread until
        /// done.
        /// </summary>
        private void preloadAPMS(string fname)
        {
            this.Invoke((MethodInvoker)(() =>
              {
                  ef = ExcelFile.Load(fname);
                  StringBuilder sb = new StringBuilder();
                  sheet = ef.Worksheets[0];
                  // Builds a DataTable from the first worksheet with default options; the column
                  // names used below are the names this produces.
                  dataTable = sheet.CreateDataTable(new CreateDataTableOptions());
                  dataTable.TableName = sheet.Name;
                  dataTable.AcceptChanges();

                  // These columns are kept, in this order. Their positions become the fixed
                  // indexes used everywhere else, for example 0 for ageing sorting and colouring,
                  // 8 for the cable pair, and 14 for the date compared with 90 days.
                  List<string> stringList = new List<string>();
                  stringList.Add("AP");
                  stringList.Add("B");
                  stringList.Add("U");
                  stringList.Add("E");
                  stringList.Add("AL");
                  stringList.Add("BT");
                  stringList.Add("AG");
                  stringList.Add("H");
                  stringList.Add("AR");
                  stringList.Add("AV");
                  stringList.Add("V");
                  stringList.Add("AT");
                  stringList.Add("AX");
                  stringList.Add("AY");
                  stringList.Add("BU");




                  DataView dw = new DataView(dataTable);
                  selected = dw.ToTable("Selected", false, stringList.ToArray());
                  selected.AcceptChanges();
                  // Drops the first three data rows. A sheet with fewer than three rows throws
                  // here.
                  for (int i = 0; i < 3; i++)
                  {
                      selected.Rows[i].Delete();
                  }
                  selected.AcceptChanges();
                  // Recreated empty on every load with the same 15 columns, so earlier A-WRTY rows
                  // do not carry over.
                  billcareAWRTY = selected.Clone();
                  // Released only after selected and billcareAWRTY exist, so the load thread can
                  // go on to loadExcelFiles or preloadBillCare.
                  are.Set();
              }));
        }

        /// <summary>
        /// Inserts count zeros at startIndex, e.g. ("12:34", 3, 3) gives "12:00034"; a count of
        /// zero or less leaves input unchanged.
        /// </summary>
        void appendZero(int startIndex, int count, ref string input)
        {
            for (int i = 0; i < count; i++)
            {
                input = input.Insert(startIndex, "0");
            }
        }
        private bool checkIFValidBillCare(DataTable input)
        {
            bool result = true;
            return result;
        }

        private void preloadBillCare(string fname)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {

                    // Works on a copy repaired and saved by Excel, not on the chosen file. An
                    // empty return means the old copy was locked; isUsed then tells the branch
                    // below to stop.
                    fname = repairCorruptedExcel(fname);
                    if (!isUsed)
                    {
                        ExcelFile ef = ExcelFile.Load(fname);
                        ExcelWorksheet sheet = ef.Worksheets[0];
                        billcareDataTable = sheet.CreateDataTable(new CreateDataTableOptions());
                        billcareDataTable.TableName = sheet.Name;
                        billcareDataTable.AcceptChanges();

                        // BillCare columns in this order become billcareSelected indexes 0–10: 0 B
                        // date, 1 J, 2 K, 3 C, 4 M, 5 R, 6 AQ pair, 7 AR, 8 T, 9 AE, 10 E.
                        List<string> stringList2 = new List<string>();
                        stringList2.Add("B");
                        stringList2.Add("J");
                        stringList2.Add("K");
                        stringList2.Add("C");
                        stringList2.Add("M");
                        stringList2.Add("R");
                        stringList2.Add("AQ");
                        stringList2.Add("AR");
                        stringList2.Add("T");
                        stringList2.Add("AE");
                        stringList2.Add("E");


                        DataView dw2 = new DataView(billcareDataTable);
                        billcareSelected = dw2.ToTable("Selected", false, stringList2.ToArray());
                        billcareSelected.AcceptChanges();
                        Debug.Print("column count: " + selected.Columns.Count);

                        // BillCare rows are rebuilt in selected's 15-column layout so they can
                        // later be merged into it.
                        billcareFINAL = selected.Clone();

                        if (billcareFINAL == null) { Debug.Print("billcareFINAL: NULL"); return; }
                        // Starts at 1, so the sheet's first data row is never imported.
                        for (int i = 1; i < billcareSelected.Rows.Count; i++)
                        {

                            Debug.Print("r6: " + billcareSelected.Rows[i].ItemArray[1].ToString());
                            bool isAdded = false;
                            DataRow dr;
                            // The destination is chosen by column E: rows containing "A-WRTY" go
                            // to billcareAWRTY and skip cluster grouping, and all others go to
                            // billcareFINAL.
                            if (!billcareSelected.Rows[i].ItemArray[10].ToString().Contains("A-WRTY"))
                            {
                                dr = billcareFINAL.NewRow();
                            }
                            else
                            {
                                dr = billcareAWRTY.NewRow();
                            }
                            dr[0] = 0;



                            // Ageing in whole days between the parsed date and now, e.g. a date
                            // ten and a half days ago gives 10. An empty cell gives 0, and
                            // unparsable text throws into the catch below.
                            if (billcareSelected.Rows[i].ItemArray[0].ToString() != "")
                            {
                                DateTime temp = DateTime.Parse(billcareSelected.Rows[i].ItemArray[0].ToString().Trim(), CultureInfo.InvariantCulture);

                                TimeSpan age = DateTime.Now.Subtract(temp);
                                dr[0] = age.Days;
                            }
                            else
                            {
                                dr[0] = 0;
                            }

                            dr[1] = "BC";
                            dr[2] = " ";
                            dr[2] = billcareSelected.Rows[i].ItemArray[1].ToString();

                            string _voiceOrData = " ";
                            // Column K starting with "R1" means VOICE; anything else, including
                            // empty, is DATA.
                            if (billcareSelected.Rows[i].ItemArray[2].ToString().StartsWith("R1"))
                            {
                                _voiceOrData = "VOICE";
                            }
                            else { _voiceOrData = "DATA"; }
                            dr[3] = _voiceOrData;
                            dr[4] = " ";
                            dr[5] = " ";
                            dr[5] = billcareSelected.Rows[i].ItemArray[3].ToString();
                            dr[6] = " ";
                            dr[6] = billcareSelected.Rows[i].ItemArray[4].ToString();
                            dr[7] = " ";
                            dr[7] = billcareSelected.Rows[i].ItemArray[5].ToString();
                            string processed = "sec cable pair: ";
                            var secCablePair = billcareSelected.Rows[i].ItemArray[6].ToString();


                            string _lp = "";
                            string _np = "";
                            string _cableTag = "";
                            string _concat = "";

                            // Cable pairs are normalised into "[... 0]FRONT <AR>" so
                            // getRowByString can find the LP part. Text of three characters or
                            // fewer counts as no pair.
                            if (secCablePair.Length > 3)
                            {
                                if (secCablePair[3] == '[')
                                {
                                    // Pads the digits after ':' to five. For "ABC[12:34]" the
                                    // count is 5 - (10 - 2 - 6) = 3, giving "ABC[12:00034]" and,
                                    // after the next steps, "[ABC-12:00034 0]FRONT " plus AR. More
                                    // than five digits are left as they are.
                                    appendZero(secCablePair.IndexOf(':') + 1, 5 - (secCablePair.Length - 2 - secCablePair.IndexOf(':')), ref secCablePair);
                                    secCablePair = secCablePair.Replace('[', '-');
                                    secCablePair = secCablePair.Insert(0, "[");
                                    secCablePair = secCablePair.Replace("]", " 0]FRONT " + billcareSelected.Rows[i].ItemArray[7].ToString());
                                    dr[11] = billcareSelected.Rows[i].ItemArray[9].ToString();
                                }
                                else if (secCablePair.Contains("LP") && secCablePair.Contains("NP"))
                                {
                                    // For "XYZLP007NP012", LP is at 3 and NP at 8, so _lp is "007"
                                    // and _np is "012". int.Parse strips the zeros, giving
                                    // "[XYZLP7NP12 0]FRONT " plus AR, with "XYZLP7" in columns 11
                                    // and 12. Non-numeric parts throw into the catch.
                                    _lp = secCablePair.Substring(secCablePair.IndexOf("LP") + 2, secCablePair.IndexOf("NP") - (secCablePair.IndexOf("LP") + 2));
                                    _np = secCablePair.Substring(secCablePair.IndexOf("NP") + 2, (secCablePair.Length) - (secCablePair.IndexOf("NP") + 2));
                                    _cableTag = secCablePair.Substring(0, 3);
                                    _lp = int.Parse(_lp).ToString();
                                    _np = int.Parse(_np).ToString();
                                    _concat = _cableTag + "LP" + _lp + "NP" + _np;
                                    secCablePair = "[" + _concat + " 0]FRONT " + billcareSelected.Rows[i].ItemArray[7].ToString();

                                    dr[11] = _cableTag + "LP" + _lp;
                                    dr[12] = _cableTag + "LP" + _lp;
                                }
                            }
                            else
                            {

                                // On a freshly created row column 11 is still empty, so short
                                // pairs always become "<AE> - NO PAIR" with AE in column 11.
                                if (dr[11].ToString() == "")
                                {
                                    secCablePair = billcareSelected.Rows[i].ItemArray[9].ToString() + " - NO PAIR";

                                    dr[11] = billcareSelected.Rows[i].ItemArray[9].ToString();
                                }

                            }


                            Debug.Print(processed + " " + secCablePair);
                            dr[8] = " ";
                            dr[8] = secCablePair;
                            dr[9] = " ";
                            dr[10] = " ";
                            dr[10] = billcareSelected.Rows[i].ItemArray[8].ToString();
                            // Column 13 keeps the full pair text; getRowByString blanks column 8
                            // for LP rows, and displayValues falls back to column 13.
                            dr[13] = secCablePair;
                            if (!billcareSelected.Rows[i].ItemArray[10].ToString().Contains("A-WRTY"))
                            {
                                {
                                    Debug.Print("billcareDataTable Added: " + billcareSelected.Rows[i].ItemArray[1].ToString());
                                    billcareFINAL.Rows.Add(dr);
                                    billcareFINAL.AcceptChanges();
                                }
                            }
                            else
                            {
                                {
                                    Debug.Print("billcareAWRTY Added: " + billcareSelected.Rows[i].ItemArray[1].ToString());
                                    billcareAWRTY.Rows.Add(dr);
                                    billcareAWRTY.AcceptChanges();
                                }
                            }

                        }
                    }
                    else
                    {
                        // Reached when repairCorruptedExcel could not delete the previous repaired
                        // copy; the load stops without merging or redrawing.
                        MessageBox.Show(billcareFname + ".Fixed.xlsx is in use. Close it, then load the BillCare file again.", "BillCare File In Use", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Appends the mapped BillCare rows to the APMS rows so that cluster matching
                    // sees both sources.
                    selected.Merge(billcareFINAL);

                    loadExcelFiles();
                }
                catch (Exception eex)
                {
                    // Any parse, index or Excel failure in this load lands here; the grid is not
                    // refilled.
                    MessageBox.Show(eex.ToString() + "\nSummary: BillCare Excel File is Corrupt!");
                }
            }));
        }

        /// <summary>
        /// Clears the grid sheet, rebinds wx and rewinds the row cursor, then builds cluster blocks
        /// on a new thread. Most of that work is marshalled back through Invoke.
        /// </summary>
        private void loadExcelFiles()
        {
            this.Invoke((MethodInvoker)(() =>
            {
                reoGridView.CurrentWorksheet.Reset();
                wx = reoGridView.CurrentWorksheet;
                row = 0;

                Thread t = new Thread(() =>
                {
                    fillValues();
                });
                t.Start();
            }));
        }

        /// <summary>
        /// Returns the rows of src that belong to a node name, using the first of three checks that
        /// applies to the row. A matched row dated less than 90 days ago is copied into
        /// billcareAWRTY instead of the result.
        /// </summary>
        private DataTable getRowByString(DataTable src, string findString)
        {
            DataTable result = src.Clone();


            #region LOOP THRU TABLE ROWS

            for (int i = 0; i < src.Rows.Count; i++)
            {
                DataRow dr;

                // First check: a column-8 value with "LP" was normalised into "[XXXLPnNPm ...]".
                // The copy keeps "XXXLPn" in column 12 and the full text in column 13, and blanks
                // columns 8 and 11.
                if (src.Rows[i].ItemArray[8].ToString().Contains("LP"))
                {
                    string sknm = src.Rows[i].ItemArray[8].ToString();
                    // For "[XYZLP7NP12 0]FRONT X", NP is at 7, so the substring from 1 of length 6
                    // is "XYZLP7". A value with LP but no NP throws here.
                    string _ssknm = sknm.Substring(1, sknm.IndexOf("NP") - 1);
                    DataRow dr2 = result.NewRow();
                    dr2[0] = double.Parse(src.Rows[i].ItemArray[0].ToString());
                    for (int xx = 1; xx < src.Columns.Count; xx++)
                    {
                        if (xx == 8)
                        {
                            dr2[xx] = "";
                        }
                        else if (xx == 11)
                        {
                            dr2[xx] = "";
                        }
                        else if (xx == 12)
                        {
                            dr2[xx] = _ssknm;
                        }
                        else if (xx == 13)
                        {
                            dr2[xx] = sknm;
                        }
                        else
                        {
                            dr2[xx] = src.Rows[i].ItemArray[xx].ToString();
                        }
                    }


                    // A match on the extracted LP key. If column 14 holds a dd-MMM-yy date under
                    // 90 days old, the row goes to billcareAWRTY; otherwise, or with no date, it
                    // goes to the result.
                    if (_ssknm.Contains(findString))
                    {
                        lastval = dr2.ItemArray[14].ToString();
                        if (dr2.ItemArray[14].ToString() != "")
                        {
                            // A non-empty column 14 in any other format throws; fillValues shows
                            // the error together with lastval.
                            DateTime process = DateTime.ParseExact(dr2.ItemArray[14].ToString(), "dd-MMM-yy", CultureInfo.InvariantCulture);
                            if (DateTime.Now.Subtract(process).Days < 90)
                            {
                                dr = billcareAWRTY.NewRow();
                                dr[0] = double.Parse(dr2.ItemArray[0].ToString());
                                for (int xx = 1; xx < billcareAWRTY.Columns.Count; xx++)
                                {
                                    dr[xx] = dr2.ItemArray[xx].ToString();
                                }
                                billcareAWRTY.Rows.Add(dr);
                            }
                            else
                            {
                                result.Rows.Add(dr2);
                            }
                        }
                        else
                        {
                            result.Rows.Add(dr2);
                        }
                    }
                }
                else if (src.Rows[i].ItemArray[11].ToString() != "")
                {
                    // Second check: a non-empty column 11 is matched against findString. A row
                    // with column 11 set that does not match is not tried against column 12.
                    if (src.Rows[i].ItemArray[11].ToString().Contains(findString))
                    {
                        lastval = src.Rows[i].ItemArray[14].ToString();
                        if (src.Rows[i].ItemArray[14].ToString() != "")
                        {
                            DateTime process = DateTime.ParseExact(src.Rows[i].ItemArray[14].ToString(), "dd-MMM-yy", CultureInfo.InvariantCulture);
                            if (DateTime.Now.Subtract(process).Days < 90)
                            {
                                dr = billcareAWRTY.NewRow();
                                dr[0] = double.Parse(src.Rows[i].ItemArray[0].ToString());
                                for (int xx = 1; xx < billcareAWRTY.Columns.Count; xx++)
                                {
                                    dr[xx] = src.Rows[i].ItemArray[xx].ToString();
                                }
                                billcareAWRTY.Rows.Add(dr);
                            }
                            else
                            {
                                result.ImportRow(src.Rows[i]);
                            }
                        }
                        else
                        {
                            result.ImportRow(src.Rows[i]);
                        }
                    }
                }
                else if (src.Rows[i].ItemArray[12].ToString().Contains(findString))

                {
                    // Third check: column 12 only, with the same 90-day split.
                    lastval = src.Rows[i].ItemArray[14].ToString();
                    if (src.Rows[i].ItemArray[14].ToString() != "")
                    {
                        DateTime process = DateTime.ParseExact(src.Rows[i].ItemArray[14].ToString(), "dd-MMM-yy", CultureInfo.InvariantCulture);
                        if (DateTime.Now.Subtract(process).Days < 90)
                        {
                            dr = billcareAWRTY.NewRow();
                            dr[0] = double.Parse(src.Rows[i].ItemArray[0].ToString());
                            for (int xx = 1; xx < billcareAWRTY.Columns.Count; xx++)
                            {
                                dr[xx] = src.Rows[i].ItemArray[xx].ToString();
                            }
                            billcareAWRTY.Rows.Add(dr);
                        }
                        else
                        {
                            result.ImportRow(src.Rows[i]);
                        }

                    }
                    else
                    {
                        result.ImportRow(src.Rows[i]);
                    }

                }
                #endregion

            }
            // Rows added to billcareAWRTY are committed once per call. Repeated calls can add the
            // same row again, which fillValues clears by column H.
            billcareAWRTY.AcceptChanges();
            return result;
        }

        /// <summary>
        /// Keeps the first row for each value of colName and removes every later one from dTable
        /// itself, returning the same table. All-empty (DBNull) values count as one value.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            //Add list of all the unique item value to hashtable, which stores combination of key, value pair.
            //And add duplicate item value in arraylist.
            foreach (DataRow drow in dTable.Rows)
            {
                if (hTable.Contains(drow[colName]))
                    duplicateList.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);

            }
            //Removing a list of duplicate items from datatable.
            foreach (DataRow dRow in duplicateList)
                dTable.Rows.Remove(dRow);

            //Datatable which contains unique records will be return as output.
            return dTable;
        }


        private void copySpecificCols(DataTable src, ref DataTable dst, List<string> cols)
        {
            foreach (string colName in cols)
            {
                DataColumn dc = src.Columns[colName];
                dst.Columns.Add(dc);
            }

            foreach (string colName in cols)
            {
                for (int i = 0; i < src.Rows.Count; i++)
                {
                    dst.Rows[i][colName] = src.Rows[i][colName];
                }
            }
        }

        /// <summary>
        /// Writes a two-row block header at startRow. Row one holds type, lineman, a notice, a
        /// colour legend merged over columns 6–9 and today's date in column 10. Row two holds the
        /// twelve column titles, bordered and bold.
        /// </summary>
        private void createLinemanHeader(string lineman, string type, int startRow)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                int col = 1;
                int rw = startRow;
                wx[rw, col] = type;
                col++;
                wx[rw, col] = lineman;
                col++;
                col++;
                wx[rw, col] = "PALIHOG KO SA NAG AGEING NAH DAYS                                 THANK YOU!!!!!" ;


                // After the notice in column 4, col jumps to 6 for the legend.
                col += 2;
                string tempS = "LEGEND:   ";
                RichText rt = new RichText();
                rt.Bold("LEGEND:   ");
                List<colorRangeClass> crcs = sqliteClass.dbReadColorRange();
                for (int i = 0; i < crcs.Count; i++)
                {


                    rt.Span("█ - " + crcs[i].color_range_name + "    ", null, null, null, SolidColor.FromArgb(crcs[i].color_range_color), default(System.Nullable<SolidColor>));
                    tempS += "█ - " + crcs[i].color_range_name + "    ";
                }
                // The legend cell spans columns 6 to 9. It gets one coloured block and name per
                // colour range, in the order the database returns them.
                wx.MergeRange(rw, col, 1, 4);
                wx[rw, col] = rt;
                col++;

                // en-US culture keeps the month name in English whatever the machine's culture is,
                // e.g. "JUNE 05, 2024" after ToUpper.
                wx[rw, 10] = "DATE:   " + DateTime.Now.ToString("MMMM dd, yyyy", ci).ToUpper();
                wx.Ranges[new RangePosition(rw, 1, 1, 10)].Style.Bold = true;

                // Column titles start at column 0, matching the data columns displayValues writes.
                rw++;
                col = 0;
                wx[rw, col] = "AGEING";
                col++;
                wx[rw, col] = "FAULT TICKET #";
                col++;
                wx[rw, col] = "CUSTOMER NAME";
                col++;
                wx[rw, col] = "COMPLAINT TYPE";
                col++;
                wx[rw, col] = "CBR #";
                wx.Ranges[new unvell.ReoGrid.RangePosition(new CellPosition(rw, col))].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Right;

                col++;
                wx[rw, col] = "SLM-SUB-CATEGORY";
                col++;
                wx[rw, col] = "MARKET SEGMENT";
                col++;
                wx[rw, col] = "TELEPHONE #";
                col++;
                wx[rw, col] = "SEC CABLE PAIR";
                col++;
                wx[rw, col] = "NODE SHELF SLOT PORT";
                col++;
                wx[rw, col] = "CUSTOMER ADDRESS";
                col++;
                wx[rw, col] = "CLUSTER";
                // Column 11 is the last title, so the border and bold cover columns 0 to 11.
                wx.Ranges[new RangePosition(rw, 0, 1, col + 1)].BorderAll = unvell.ReoGrid.RangeBorderStyle.BlackSolid;
                wx.Ranges[new RangePosition(rw, 0, 1, col + 1)].Style.Bold = true;
            }));
        }

        private void createProcessor()
        {
            excf = new ExcelFile();
            ewss = excf.Worksheets.Add("sheet1");
        }



        /// <summary>
        /// Called from a worker thread but runs on the UI thread. For each database cluster it
        /// collects the matching rows of selected and queues them. The A-WRTY table follows the
        /// last cluster. Any exception is shown with lastval.
        /// </summary>
        private void fillValues()
        {

            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    createProcessor();

                    DataTable selectedNodes = null;
                    // The sheet is sized to every row that could be drawn plus 100 spare rows.
                    int _rowCount = selected.Rows.Count;
                    if (billcareAWRTY != null)
                    {
                        _rowCount += billcareAWRTY.Rows.Count;
                    }
                    if (billcareFINAL != null)
                    {
                        _rowCount += billcareFINAL.Rows.Count;
                    }
                    wx.SetRows(_rowCount + 100);


                    DataTable filterLast = null;
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    List<clusterClass> ccs = sqliteClass.dbReadCluster();
                    // Last() throws when no clusters are stored, which ends in the catch below.
                    lastCc = ccs.Last();
                    foreach (var cc in ccs)
                    {
                        // A fresh empty copy per cluster, so rows from one cluster never leak into
                        // the next.
                        selectedNodes = selected.Clone();

                        List<nodeClass> nss = sqliteClass.dbReadNodeByCluster(cc.cluster_code);
                        foreach (var ns in nss)
                        {
                            // A name ending in "*" is a prefix node: rows matching the prefix are
                            // taken, apart from those claimed by the nodes dbReadNodeByStartsWith
                            // returns for it.
                            if (ns.node_name.EndsWith("*"))
                            {
                                string sars = ns.node_name.Substring(0, ns.node_name.Length - 1);
                                var rowFilt = getRowByString(selected, sars);
                                filterLast = rowFilt.Clone();
                                bool isExist = false;
                                #region START OF 

                                for (int j = 0; j < rowFilt.Rows.Count; j++)
                                {
                                    isExist = false;
                                    // A row is dropped when its column 12 contains any of those
                                    // node names. The node list is read again for every candidate
                                    // row.
                                    var strlp = sqliteClass.dbReadNodeByStartsWith(sars);
                                    foreach (var xxf in strlp)
                                    {
                                        if (rowFilt.Rows[j].ItemArray[12].ToString().Contains(xxf.node_name))
                                        {
                                            isExist = true;
                                            break;

                                        }
                                    }
                                    if (!isExist)
                                    { filterLast.ImportRow(rowFilt.Rows[j]); }
                                }


                                #endregion

                                // Merge appends the kept rows to this cluster's table. A row
                                // matching several nodes of one cluster can appear more than once.
                                selectedNodes.Merge(filterLast);
                            }
                            else
                            {
                                var rowFilt = getRowByString(selected, ns.node_name);
                                selectedNodes.Merge(rowFilt);
                            }
                        }
                        fillValuesClass fvc = new fillValuesClass();
                        fvc.clusterCode = cc.cluster_code;
                        fvc.masterDt = selectedNodes;
                        sortingQueue.Enqueue(fvc);
                        // The A-WRTY block is queued right after the last cluster, and both queues
                        // are FIFO with one reader, so it is drawn last and its layout step runs
                        // after every cluster block.
                        if (cc.cluster_code == lastCc.cluster_code)

                        {
                            // Removes repeats by column H, which can appear when several node
                            // lookups copied the same row into billcareAWRTY.
                            RemoveDuplicateRows(billcareAWRTY, "H");
                            fillValuesClass fvc2 = new fillValuesClass();
                            fvc2.clusterCode = "A-WRTY";
                            fvc2.masterDt = billcareAWRTY;
                            sortingQueue.Enqueue(fvc2);
                        }
                    }

                    // Hidden once everything is queued; displayValues hides it again after each
                    // drawn block.
                    statusPanel.Visible = false;
                    sw.Stop();
                    Debug.WriteLine("fillValues time in milliseconds: {0}", sw.ElapsedMilliseconds);
                }
                catch (Exception eq)
                {
                    MessageBox.Show(eq.ToString() + "  lastval: " + lastval);
                }

            }));
        }

        /// <summary>
        /// Runs on its own thread for the life of the process, polling and drawing blocks one at a
        /// time in queue order.
        /// </summary>
        private void processDisplay()
        {
            while (true)
            {
                if (fillQueue.TryDequeue(out fillValuesClass fvc))
                {
                    displayValues(fvc.clusterCode, fvc.masterDt);
                }
            }
        }
        /// <summary>
        /// Runs on its own thread for the life of the process, taking blocks from fillValues in
        /// order and passing them on sorted.
        /// </summary>
        private void processSorting()
        {
            while (true)
            {
                if (sortingQueue.TryDequeue(out fillValuesClass fvc))
                {
                    sortingValues(fvc.clusterCode, fvc.masterDt);
                }
            }
        }
        /// <summary>
        /// Sorts the block by column AP descending and queues the resulting new table for display.
        /// A null table is dropped.
        /// </summary>
        private void sortingValues(string clusterCode, DataTable masterDt)
        {
            if (masterDt != null)
            {
                masterDt.DefaultView.Sort = "AP DESC";
                masterDt = masterDt.DefaultView.ToTable();
                fillValuesClass fvc = new fillValuesClass();
                fvc.clusterCode = clusterCode;
                fvc.masterDt = masterDt;
                fillQueue.Enqueue(fvc);
            }
        }

        /// <summary>
        /// Draws one cluster block at the row cursor on the UI thread: header, one row per data
        /// row, ageing colours, then a four-row gap. The A-WRTY block also applies the final column
        /// widths and print setup.
        /// </summary>
        private void displayValues(string clusterCode, DataTable masterDt)
        {

            this.Invoke((MethodInvoker)(() =>
            {

                int tempR = row;

                try
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    if (clusterCode != "A-WRTY")
                    {
                        createLinemanHeader(sqliteClass.dbReadLinemanByCluster(clusterCode).lineman_fullname, "NGN", tempR);
                    }
                    else
                    {
                        createLinemanHeader("NEW INSTALLED", "NGN / FIBER", tempR);
                    }
                    // Skips the two header rows createLinemanHeader wrote at tempR.
                    row += 2;

                    for (int x = 0; x < masterDt.Rows.Count; x++)
                    {
                        double dblLegend;
                        // With 15 columns this writes columns 0 to 11; columns 12–14 only feed
                        // matching and the column-8 fallback.
                        for (int xx = 0; xx < masterDt.Columns.Count - 3; xx++)
                        {
                            // Ageing is shown floored to an integer, e.g. 12.7 becomes 12. Text
                            // that is not a number throws into the catch.
                            if (xx == 0)
                            {
                                wx[row, xx] = 0;
                                wx[row, xx] = Convert.ToInt32(Math.Floor(double.Parse(masterDt.Rows[x][xx].ToString())));
                            }
                            else if (xx == masterDt.Columns.Count - 4)
                            {
                                // Column 11 (Count − 4) shows the block's cluster code instead of
                                // the row's own value.
                                wx[row, xx] = " ";
                                wx[row, xx] = clusterCode;
                                wx.Ranges[new RangePosition(new CellPosition(row, xx))].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                            }
                            else if (xx == 8)
                            {
                                // LP rows had column 8 blanked in getRowByString, so the full pair
                                // text is taken from column 13.
                                wx[row, xx] = " ";
                                if (masterDt.Rows[x][xx].ToString() != "")
                                {
                                    wx.SetCellData(row, xx, masterDt.Rows[x][xx].ToString());
                                }
                                else
                                {
                                    wx.SetCellData(row, xx, masterDt.Rows[x][13].ToString());
                                }

                            }
                            else if (xx == 4)
                            {

                                wx[row, xx] = " ";
                                wx.Ranges[new RangePosition(new CellPosition(row, xx))].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Right;
                                wx.SetCellData(row, xx, masterDt.Rows[x][xx].ToString());


                            }
                            else
                            {
                                wx[row, xx] = " ";
                                wx[row, xx] = masterDt.Rows[x][xx].ToString();
                            }
                            wx.Ranges[new RangePosition(new CellPosition(row, xx))].BorderOutside = unvell.ReoGrid.RangeBorderStyle.BlackSolid;
                        }
                        dblLegend = 0;
                        // Colour rule: the floored ageing is checked against every stored range,
                        // with bounds included. A row aged 45.9 (45) matches a 31–60 range; if
                        // several ranges match, the last one's colour wins.
                        dblLegend = double.Parse(masterDt.Rows[x][0].ToString());
                        dblLegend = Convert.ToInt32(Math.Floor(dblLegend));
                        List<colorRangeClass> crcs = sqliteClass.dbReadColorRange();
                        for (int crc = 0; crc < crcs.Count; crc++)
                        {
                            double lower = 0;
                            double upper = 0;
                            lower = double.Parse(crcs[crc].color_range_inputA);
                            upper = double.Parse(crcs[crc].color_range_inputB);
                            if (lower <= dblLegend && upper >= dblLegend)
                            {
                                // Colour and bold cover 13 columns of the row starting at column
                                // 0.
                                wx.Ranges[new RangePosition(row, 0, 1, 13)].Style.TextColor = SolidColor.FromArgb(crcs[crc].color_range_color);
                                if (crcs[crc].color_range_bold == "True")
                                {
                                    wx.Ranges[new RangePosition(row, 0, 1, 13)].Style.Bold = true;
                                }
                            }
                        }

                        row++;

                    }

                    Debug.Print(string.Format("clusterCode: " + clusterCode + " : {0} {1} {2} {3}", tempR, 0, row, wx.UsedRange.Cols));

                    // Leaves a gap of four rows before the next block's header.
                    row += 4;
                    countBreak++;

                    sw.Stop();

                }
                catch (Exception eq)
                {
                    MessageBox.Show(eq.ToString());
                }

                // The A-WRTY block is always drawn last, so the column widths and print settings
                // for the whole sheet are applied here, once.
                if ("A-WRTY" == clusterCode)
                {
                    wx.SetColumnsWidth(0, 1, 37);
                    wx.SetColumnsWidth(1, 1, 80);
                    wx.SetColumnsWidth(2, 1, 157);
                    wx.SetColumnsWidth(3, 1, 57);
                    wx.SetColumnsWidth(4, 1, 338);
                    wx.SetColumnsWidth(5, 1, 140);
                    wx.SetColumnsWidth(6, 1, 48);
                    wx.SetColumnsWidth(7, 1, 91);
                    wx.SetColumnsWidth(8, 1, 208);
                    wx.SetColumnsWidth(9, 1, 183);
                    wx.SetColumnsWidth(10, 1, 265);
                    wx.SetColumnsWidth(11, 1, 60);
                    wx.PrintSettings.PageScaling = 0.82f;

                    wx.PrintSettings.Margins = new unvell.ReoGrid.Print.PageMargins(
                    0.31496063f, 0.31496063f
                    , 0.23622048f, 0.23622048f);
                    // Inserts an empty column 0 and shifts all data one column right;
                    // finalizePage's margins later replace the ones set above.
                    wx.InsertColumns(0, 1);
                    wx.Ranges[wx.UsedRange].Style.FontSize = 9;


                    wx.EnableSettings(WorksheetSettings.View_EnableGraphics);
                    finalizePage();
                    // The inserted leading column is narrowed to 15 after finalizePage.
                    wx.SetColumnsWidth(0, 1, 15);
                }
                statusPanel.Visible = false;
            }));
        }
        /// <summary>
        /// Sets print layout for the finished sheet: landscape, 0.1 margins, grid lines, 9-point
        /// text and wrapped print strings.
        /// </summary>
        private void finalizePage()
        {

            wx.SetRangeDataFormat(wx.UsedRange, CellDataFormatFlag.Text);
            wx.SetSettings(WorksheetSettings.Edit_Readonly, false);
            reoGridView.CurrentWorksheet.SetRangeDataFormat(wx.UsedRange, CellDataFormatFlag.Text);
            wx.PrintSettings.Landscape = true;
            wx.EnableSettings(WorksheetSettings.View_EnableGraphics);
            wx.PrintSettings.Margins = new unvell.ReoGrid.Print.PageMargins(0.1f);
            wx.PrintSettings.ShowMargins = true;
            wx.PrintSettings.ShowGridLines = true;

            wx.Ranges[wx.UsedRange].Style.FontSize = 9;
            wx.SetSettings(WorksheetSettings.Print_WarpPrintString, true);

            // Moves the column page break held at pageBreakCols[1] to the used column count, to
            // set how the used columns split across printed pages.
            wx.ChangeColumnPageBreak(wx.pageBreakCols[1], wx.UsedRange.Cols, true);
        }

        private void contentSpacing()
        {

        }

        /// <summary>
        /// Print preview of the grid sheet at half zoom in a 1024×768 window, shown only once an
        /// APMS file has been loaded.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {

            if (dataTable != null)
            {
                using (PrintSession ps = wx.CreatePrintSession())
                {

                    using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                    {
                        ppd.Document = ps.PrintDocument;
                        ppd.SetBounds(200, 200, 1024, 768);
                        ppd.PrintPreviewControl.Zoom = 0.5;
                        ppd.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Seeds the page setup dialog from the sheet's print settings and writes the choices back
        /// only on OK.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (dataTable != null)
            {

                using (PageSetupDialog psd = new PageSetupDialog())
                {
                    psd.PageSettings = wx.PrintSettings.CreateSystemPageSettings();
                    psd.AllowMargins = true;
                    psd.AllowPrinter = true;
                    psd.AllowPaper = true;
                    psd.EnableMetric = true;
                    if (psd.ShowDialog() == DialogResult.OK)
                    {
                        this.wx.PrintSettings.ApplySystemPageSettings(psd.PageSettings);
                    }
                }
            }
        }

        private void manageBtn_Click(object sender, EventArgs e)
        {
            manageSettings ms = new manageSettings();
            ms.ShowDialog();
        }

        /// <summary>
        /// Saves the grid to the chosen .xlsx path, then opens it in Excel. The path is quoted so
        /// names with spaces arrive as one argument.
        /// </summary>
        private void exportBtn_Click(object sender, EventArgs e)
        {
            if (saveF.ShowDialog() == DialogResult.OK)
            {
                reoGridView.Save(saveF.FileName);
                Process.Start("Excel.exe", "\"" + saveF.FileName + "\"");
            }



        }

        /// <summary>
        /// Repeats fillValues' prefix-node check for cluster "AD" against selected, without keeping
        /// any result.
        /// </summary>
        private void testBtn_Click(object sender, EventArgs e)
        {
            foreach (var ns in sqliteClass.dbReadNodeByCluster("AD"))
            {
                if (ns.node_name.EndsWith("*"))
                {
                    string sars = ns.node_name.Substring(0, ns.node_name.Length - 1);
                    var rowFilt = getRowByString(selected, sars);
                    bool isExist = false;
                    #region START OF 

                    for (int j = 0; j < rowFilt.Rows.Count; j++)
                    {
                        isExist = false;
                        var strlp = sqliteClass.dbReadNodeByStartsWith(sars);
                        foreach (var xxf in strlp)
                        {
                            if (rowFilt.Rows[j].ItemArray[12].ToString().Contains(xxf.node_name))
                            {
                                isExist = true;
                                break;

                            }
                        }

                    }


                    #endregion
                }

            }
        }


        /// <summary>
        /// Opens fname in Excel with repair enabled and saves a repaired copy at fname +
        /// ".Fixed.xlsx", returning that path. If an earlier copy cannot be deleted, it sets isUsed
        /// and returns an empty string.
        /// </summary>
        private string repairCorruptedExcel(string fname)
        {
            object Nothing = Missing.Value;
            var xlApp = new Excel.ApplicationClass();
            var xlBook = xlApp.Workbooks.Open(fname, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing,
                Nothing, Nothing, Nothing, Nothing, Nothing, Nothing,
                Excel.XlCorruptLoad.xlRepairFile);

            // A leftover copy is deleted first so SaveAs can write the new one; a delete failure,
            // such as the file being open elsewhere, is treated as "in use".
            try
            {
                if (File.Exists(fname + ".Fixed.xlsx"))
                {
                    File.Delete(fname + ".Fixed.xlsx");
                }

            }
            catch (Exception)
            {
                // Excel is closed without saving before returning, so no Excel instance is left
                // open on this path.
                xlBook.Close(false, Nothing, Nothing);
                xlApp.Quit();
                isUsed = true;
                return "";
            }


            // Saved as an Open XML workbook with exclusive access mode, the .xlsx form GemBox
            // loads next.
            xlBook.SaveAs(fname + ".Fixed.xlsx", Excel.XlFileFormat.xlOpenXMLWorkbook, Nothing, Nothing, Nothing, Nothing,
                Excel.XlSaveAsAccessMode.xlExclusive, Nothing, Nothing, Nothing, Nothing, Nothing);
            xlBook.Close(true, Nothing, Nothing);

            // Collecting garbage and releasing the COM objects before and after Quit lets the
            // Excel process exit instead of staying alive in the background.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Marshal.FinalReleaseComObject(xlBook);
            xlApp.Quit();
            Marshal.FinalReleaseComObject(xlApp);

            return fname + ".Fixed.xlsx";
        }




        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
        }





        private void printPreviewBtn_Click_1(object sender, EventArgs e)
        {
        }

        private void lOADAPMSONLYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadAPMSOnly();
        }

        private void lOADBILLCAREONLYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadBillcareOnly();
        }

        private void eXPORTBYLINEMANToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
