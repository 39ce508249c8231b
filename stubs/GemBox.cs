// Stand-in for GemBox.Spreadsheet, which needs a paid licence and is not used here. Only the
// members the program calls: Load reads an .xlsx through ClosedXML, CreateDataTable gives one
// column per sheet column, named by its letter, and one row per sheet row from row 1.
// SetLicense refuses every key.
using System;
using System.Collections.Generic;
using System.Data;
using ClosedXML.Excel;

namespace GemBox.Spreadsheet
{
    public static class SpreadsheetInfo
    {
        public static void SetLicense(string licenseKey)
        {
            throw new InvalidOperationException("Spreadsheet licence key refused: " + licenseKey);
        }
    }

    public class CreateDataTableOptions
    {
    }

    public class ExcelFile
    {
        public ExcelWorksheetCollection Worksheets { get; } = new ExcelWorksheetCollection();

        public static ExcelFile Load(string path)
        {
            ExcelFile file = new ExcelFile();
            using (XLWorkbook book = new XLWorkbook(path))
            {
                foreach (IXLWorksheet ws in book.Worksheets)
                {
                    ExcelWorksheet sheet = file.Worksheets.Add(ws.Name);
                    IXLCell last = ws.LastCellUsed();
                    if (last == null) continue;
                    int rows = last.Address.RowNumber, cols = ws.LastColumnUsed().ColumnNumber();
                    sheet.Cells = new object[rows, cols];
                    for (int r = 0; r < rows; r++)
                        for (int c = 0; c < cols; c++)
                        {
                            IXLCell cell = ws.Cell(r + 1, c + 1);
                            sheet.Cells[r, c] = cell.IsEmpty() ? DBNull.Value : cell.Value;
                        }
                }
            }
            return file;
        }
    }

    public class ExcelWorksheetCollection : List<ExcelWorksheet>
    {
        public ExcelWorksheet Add(string name)
        {
            ExcelWorksheet sheet = new ExcelWorksheet { Name = name };
            Add(sheet);
            return sheet;
        }
    }

    public class ExcelWorksheet
    {
        internal object[,] Cells = new object[0, 0];

        public string Name { get; set; }

        public DataTable CreateDataTable(CreateDataTableOptions options)
        {
            DataTable table = new DataTable();
            for (int c = 0; c < Cells.GetLength(1); c++)
                table.Columns.Add(XLHelper.GetColumnLetterFromNumber(c + 1), typeof(object));
            for (int r = 0; r < Cells.GetLength(0); r++)
            {
                DataRow row = table.NewRow();
                for (int c = 0; c < Cells.GetLength(1); c++)
                    row[c] = Cells[r, c];
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
