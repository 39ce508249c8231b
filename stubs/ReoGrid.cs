// Stand-in for the ReoGrid spreadsheet grid control (unvell.ReoGrid and its Graphics, Drawing,
// DataFormat and Print namespaces): only the members this program calls. The worksheet holds its
// cells, styles, merges and column widths in memory, the control paints it, a PrintSession prints
// it through a PrintDocument, and .xlsx writing is handed to ClosedXML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Drawing;
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid.Print;
using Gdi = System.Drawing.Graphics;

namespace unvell.ReoGrid.Graphics
{
    public struct SolidColor
    {
        private readonly int argb;

        private SolidColor(int argb) { this.argb = argb; }

        public static SolidColor FromArgb(int argb) { return new SolidColor(argb); }
        public static implicit operator Color(SolidColor c) { return Color.FromArgb(c.argb); }
    }
}

namespace unvell.ReoGrid.Drawing
{
    public sealed class RichText
    {
        internal sealed class Run
        {
            public string Text;
            public bool Bold;
            public Color? Color;
        }

        internal readonly List<Run> Runs = new List<Run>();

        public RichText Bold(string text)
        {
            Runs.Add(new Run { Text = text, Bold = true });
            return this;
        }

        // A span keeps its text, boldness and colour; font name, size and back colour are accepted only.
        public RichText Span(string text, string fontName, float? fontSize, FontStyle? styles, SolidColor? textColor, SolidColor? backColor)
        {
            Runs.Add(new Run { Text = text, Bold = (styles & FontStyle.Bold) == FontStyle.Bold, Color = textColor.HasValue ? (Color?)textColor.Value : null });
            return this;
        }

        public override string ToString() { return string.Concat(Runs.Select(r => r.Text)); }
    }
}

namespace unvell.ReoGrid.DataFormat
{
    public enum CellDataFormatFlag { General, Text }
}

namespace unvell.ReoGrid.Print
{
    // Page margins in inches.
    public sealed class PageMargins
    {
        public PageMargins(float all) : this(all, all, all, all) { }
        public PageMargins(float top, float bottom, float left, float right) { Top = top; Bottom = bottom; Left = left; Right = right; }

        public float Top { get; }
        public float Bottom { get; }
        public float Left { get; }
        public float Right { get; }
    }

    public sealed class PrintSettings
    {
        private PaperSize paper; // null: the printer's paper (Letter when laying out column pages)

        public bool Landscape { get; set; }
        public float PageScaling { get; set; } = 1f;
        public PageMargins Margins { get; set; } = new PageMargins(1f);
        public bool ShowMargins { get; set; }
        public bool ShowGridLines { get; set; }

        // Printable width in inches.
        internal float PrintableWidth
        {
            get { return (paper == null ? (Landscape ? 11f : 8.5f) : (Landscape ? paper.Height : paper.Width) / 100f) - Margins.Left - Margins.Right; }
        }

        public PageSettings CreateSystemPageSettings()
        {
            var ps = new PageSettings();
            ApplyTo(ps);
            return ps;
        }

        public void ApplySystemPageSettings(PageSettings ps)
        {
            Landscape = ps.Landscape;
            Margins = new PageMargins(ps.Margins.Top / 100f, ps.Margins.Bottom / 100f, ps.Margins.Left / 100f, ps.Margins.Right / 100f);
            paper = ps.PaperSize;
        }

        internal void ApplyTo(PageSettings ps)
        {
            Func<float, int> hundredths = inches => (int)Math.Round(inches * 100f);
            if (paper != null) ps.PaperSize = paper;
            ps.Landscape = Landscape;
            ps.Margins = new Margins(hundredths(Margins.Left), hundredths(Margins.Right), hundredths(Margins.Top), hundredths(Margins.Bottom));
        }
    }

    public sealed class PrintSession : IDisposable
    {
        private struct Page { public int Row, EndRow, Col, EndCol; public float Scale; }

        private readonly Worksheet sheet;
        private List<Page> pages;
        private int next;

        internal PrintSession(Worksheet sheet)
        {
            this.sheet = sheet;
            PrintDocument = new PrintDocument { DocumentName = "Worksheet" };
            sheet.PrintSettings.ApplyTo(PrintDocument.DefaultPageSettings);
            PrintDocument.BeginPrint += (s, e) => { pages = null; next = 0; };
            PrintDocument.PrintPage += PrintPage;
        }

        public PrintDocument PrintDocument { get; }

        public void Dispose() { PrintDocument.Dispose(); }

        // Pages run down each group of columns between two column page breaks, then on to the next
        // group; a group wider than the page at the page scaling is scaled down to fit its width.
        private List<Page> Layout(RectangleF area)
        {
            var list = new List<Page>();
            List<int> breaks = sheet.pageBreakCols;
            int rows = sheet.UsedRange.Rows;
            for (int i = 0; i + 1 < breaks.Count; i++)
            {
                float width = (sheet.ColumnLeft(breaks[i + 1]) - sheet.ColumnLeft(breaks[i])) * Worksheet.PrintUnit;
                float scale = Math.Min(sheet.PrintSettings.PageScaling, area.Width / Math.Max(1f, width));
                int perPage = Math.Max(1, (int)(area.Height / (Worksheet.RowHeight * Worksheet.PrintUnit * scale)));
                for (int r = 0; r < rows; r += perPage)
                    list.Add(new Page { Row = r, EndRow = Math.Min(rows, r + perPage), Col = breaks[i], EndCol = breaks[i + 1], Scale = scale });
            }
            if (list.Count == 0) list.Add(new Page { Scale = 1f });
            return list;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            if (pages == null) pages = Layout(e.MarginBounds);
            Page p = pages[next++];
            float unit = Worksheet.PrintUnit * p.Scale;
            Gdi g = e.Graphics;
            var state = g.Save();
            RectangleF surface = g.VisibleClipBounds;
            if (surface.IsEmpty)
            {
                // Mono's printer surface places text in points whatever the page unit: draw in points.
                g.PageUnit = GraphicsUnit.Point;
                g.ScaleTransform(0.72f, 0.72f);
            }
            else if (e.PageSettings.Landscape && surface.Width < surface.Height)
            {
                // Mono's preview hands a portrait surface for a landscape page: turn the page onto it.
                g.TranslateTransform(surface.Width, 0);
                g.RotateTransform(90);
            }
            g.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
            g.ScaleTransform(unit, unit);
            g.IntersectClip(new RectangleF(0, 0, e.MarginBounds.Width / unit, e.MarginBounds.Height / unit));
            sheet.Draw(g, p.Row, p.EndRow, p.Col, p.EndCol, sheet.PrintSettings.ShowGridLines, sheet.HasSettings(WorksheetSettings.Print_WarpPrintString), Color.White);
            g.Restore(state);
            e.HasMorePages = next < pages.Count;
        }
    }
}

namespace unvell.ReoGrid
{
    public struct CellPosition
    {
        public CellPosition(int row, int col) { Row = row; Col = col; }

        public int Row { get; }
        public int Col { get; }
    }

    public struct RangePosition
    {
        public RangePosition(CellPosition pos) : this(pos.Row, pos.Col, 1, 1) { }
        public RangePosition(int row, int col, int rows, int cols) { Row = row; Col = col; Rows = rows; Cols = cols; }

        public int Row { get; }
        public int Col { get; }
        public int Rows { get; }
        public int Cols { get; }
        internal int EndRow { get { return Row + Rows; } }
        internal int EndCol { get { return Col + Cols; } }

        internal bool Intersects(int row, int endRow, int col, int endCol) { return Row < endRow && EndRow > row && Col < endCol && EndCol > col; }
        internal bool Contains(int row, int col) { return Intersects(row, row + 1, col, col + 1); }
    }

    public enum ReoGridHorAlign { General, Left, Center, Right }

    public struct RangeBorderStyle
    {
        public RangeBorderStyle(Color color) { Color = color; }

        public Color Color { get; }
        public static RangeBorderStyle BlackSolid { get { return new RangeBorderStyle(Color.Black); } }
    }

    [Flags]
    public enum WorksheetSettings { None = 0, View_EnableGraphics = 1, Edit_Readonly = 2, Print_WarpPrintString = 4 }

    internal sealed class Cell
    {
        public const int Top = 1, Bottom = 2, Left = 4, Right = 8, AllBorders = 15;

        public object Data;
        public Color TextColor, BorderColor;
        public bool Bold;
        public float FontSize; // 0: the sheet's default
        public ReoGridHorAlign Align;
        public int Borders;
        public CellDataFormatFlag Format;

        public bool IsEmpty { get { return Data == null || Data as string == ""; } }
        public bool IsNumber { get { TypeCode t = Convert.GetTypeCode(Data); return t >= TypeCode.SByte && t <= TypeCode.Decimal; } }
        public string Text { get { return Convert.ToString(Data, CultureInfo.CurrentCulture); } }
    }

    public sealed class RangeStyle
    {
        private readonly Worksheet sheet;
        private readonly RangePosition range;

        internal RangeStyle(Worksheet sheet, RangePosition range) { this.sheet = sheet; this.range = range; }

        public ReoGridHorAlign HorizontalAlign { set { sheet.Apply(range, c => c.Align = value); } }
        public SolidColor TextColor { set { sheet.Apply(range, c => c.TextColor = value); } }
        public bool Bold { set { sheet.Apply(range, c => c.Bold = value); } }
        public float FontSize { set { sheet.Apply(range, c => c.FontSize = value); } }
    }

    public sealed class WorksheetRange
    {
        private readonly Worksheet sheet;
        private readonly RangePosition range;

        internal WorksheetRange(Worksheet sheet, RangePosition range) { this.sheet = sheet; this.range = range; Style = new RangeStyle(sheet, range); }

        public RangeStyle Style { get; }
        public RangeBorderStyle BorderOutside { set { sheet.SetBorders(range, true, value); } }
        public RangeBorderStyle BorderAll { set { sheet.SetBorders(range, false, value); } }
    }

    public sealed class WorksheetRangeCollection
    {
        private readonly Worksheet sheet;

        internal WorksheetRangeCollection(Worksheet sheet) { this.sheet = sheet; }

        public WorksheetRange this[RangePosition range] { get { return new WorksheetRange(sheet, range); } }
    }

    public sealed class Worksheet
    {
        internal const int RowHeight = 20, DefaultColumnWidth = 70, DefaultColumnCount = 100, DefaultRowCount = 200;
        internal const float DefaultFontSize = 10f, PrintUnit = 100f / 96f; // hundredths of an inch per pixel
        internal const string FontName = "Arial";

        private readonly ReoGridControl owner;
        private readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        private readonly List<ushort> widths = new List<ushort>();
        private readonly List<RangePosition> merges = new List<RangePosition>();
        private List<int> userBreaks; // inner column page breaks once one has been moved
        private WorksheetSettings settings;
        private int lastRow, lastCol;

        internal Worksheet(ReoGridControl owner)
        {
            this.owner = owner;
            Ranges = new WorksheetRangeCollection(this);
            Reset();
        }

        public WorksheetRangeCollection Ranges { get; }
        public PrintSettings PrintSettings { get; private set; }
        public int RowCount { get; private set; }
        internal int ColumnCount { get { return widths.Count; } }
        internal Size ContentSize { get { return new Size(ColumnLeft(widths.Count), RowCount * RowHeight); } }

        public RangePosition UsedRange { get { return new RangePosition(0, 0, lastRow + 1, lastCol + 1); } }

        public object this[int row, int col]
        {
            get { Cell c = FindCell(row, col); return c == null ? null : c.Data; }
            set { SetCellData(row, col, value); }
        }

        // Columns where printed column pages start: 0 first, the end of the used range last.
        public List<int> pageBreakCols
        {
            get
            {
                int end = lastCol + 1;
                var list = new List<int> { 0 };
                if (userBreaks != null) list.AddRange(userBreaks.Where(b => b > 0 && b < end));
                else
                {
                    float room = PrintSettings.PrintableWidth * 96f / PrintSettings.PageScaling, x = 0;
                    for (int c = 0; c < end; x += widths[c], c++)
                        if (x > 0 && x + widths[c] > room) { list.Add(c); x = 0; }
                }
                list.Add(end);
                return list;
            }
        }

        public void SetCellData(int row, int col, object data)
        {
            CellAt(row, col).Data = data;
            if (data != null) { lastRow = Math.Max(lastRow, row); lastCol = Math.Max(lastCol, col); }
            Changed();
        }

        public void SetRangeDataFormat(RangePosition range, CellDataFormatFlag format) { Apply(range, c => c.Format = format); }

        public void AppendRows(int count) { RowCount += count; Changed(); }

        public void SetRows(int count)
        {
            RowCount = count;
            foreach (long key in cells.Keys.Where(k => KeyRow(k) >= count).ToList()) cells.Remove(key);
            merges.RemoveAll(m => m.EndRow > count);
            lastRow = Math.Min(lastRow, count - 1);
            Changed();
        }

        public void MergeRange(int row, int col, int rows, int cols)
        {
            CellAt(row + rows - 1, col + cols - 1);
            merges.RemoveAll(m => m.Intersects(row, row + rows, col, col + cols));
            merges.Add(new RangePosition(row, col, rows, cols));
            Changed();
        }

        public void SetColumnsWidth(int col, int count, ushort width)
        {
            CellAt(0, col + count - 1);
            for (int c = col; c < col + count; c++) widths[c] = width;
            Changed();
        }

        // Cells with their data and styles, merges, widths and page breaks at or right of col move right.
        public void InsertColumns(int col, int count)
        {
            var moved = cells.ToList();
            cells.Clear();
            foreach (var p in moved) cells[KeyCol(p.Key) >= col ? p.Key + count : p.Key] = p.Value;
            widths.InsertRange(Math.Min(col, widths.Count), Enumerable.Repeat((ushort)DefaultColumnWidth, count));
            for (int i = 0; i < merges.Count; i++)
            {
                RangePosition m = merges[i];
                if (m.EndCol > col) merges[i] = new RangePosition(m.Row, m.Col >= col ? m.Col + count : m.Col, m.Rows, m.Col >= col ? m.Cols : m.Cols + count);
            }
            if (userBreaks != null) userBreaks = userBreaks.Select(b => b >= col ? b + count : b).ToList();
            if (lastCol >= col) lastCol += count;
            Changed();
        }

        public void Reset()
        {
            cells.Clear();
            merges.Clear();
            widths.Clear();
            widths.AddRange(Enumerable.Repeat((ushort)DefaultColumnWidth, DefaultColumnCount));
            RowCount = DefaultRowCount;
            lastRow = lastCol = -1;
            userBreaks = null;
            settings = WorksheetSettings.None;
            PrintSettings = new PrintSettings();
            Changed();
        }

        public void EnableSettings(WorksheetSettings flags) { SetSettings(flags, true); }

        public void SetSettings(WorksheetSettings flags, bool enabled) { settings = enabled ? settings | flags : settings & ~flags; }

        // Moves the column page break at oldIndex to newIndex; a break moved to the end of the used
        // range goes away, and the columns it divided print on one page, scaled down to fit.
        public void ChangeColumnPageBreak(int oldIndex, int newIndex, bool refresh)
        {
            List<int> breaks = pageBreakCols;
            int i = breaks.IndexOf(oldIndex);
            if (i < 0) throw new ArgumentException("There is no column page break at " + oldIndex + ".", nameof(oldIndex));
            breaks[i] = newIndex;
            userBreaks = breaks.Where(b => b > 0 && b <= lastCol).Distinct().OrderBy(b => b).ToList();
            if (refresh) Changed();
        }

        public PrintSession CreatePrintSession() { return new PrintSession(this); }

        internal bool HasSettings(WorksheetSettings flags) { return (settings & flags) == flags; }

        private static long Key(int row, int col) { return ((long)row << 20) | (uint)col; }
        private static int KeyRow(long key) { return (int)(key >> 20); }
        private static int KeyCol(long key) { return (int)(key & 0xFFFFF); }

        private void Changed() { owner.SheetChanged(this); }

        private Cell FindCell(int row, int col)
        {
            Cell c;
            return cells.TryGetValue(Key(row, col), out c) ? c : null;
        }

        // The cell at row, col, made (and the sheet grown to hold it) when missing.
        internal Cell CellAt(int row, int col)
        {
            if (row < 0 || col < 0) throw new ArgumentOutOfRangeException(row < 0 ? nameof(row) : nameof(col));
            RowCount = Math.Max(RowCount, row + 1);
            while (widths.Count <= col) widths.Add(DefaultColumnWidth);
            Cell c = FindCell(row, col);
            if (c == null) cells[Key(row, col)] = c = new Cell();
            return c;
        }

        internal void Apply(RangePosition range, Action<Cell> set)
        {
            for (int r = range.Row; r < range.EndRow; r++)
                for (int c = range.Col; c < range.EndCol; c++)
                    set(CellAt(r, c));
            Changed();
        }

        internal void SetBorders(RangePosition range, bool outside, RangeBorderStyle style)
        {
            for (int r = range.Row; r < range.EndRow; r++)
                for (int c = range.Col; c < range.EndCol; c++)
                {
                    Cell cell = CellAt(r, c);
                    cell.BorderColor = style.Color;
                    cell.Borders |= !outside ? Cell.AllBorders : (r == range.Row ? Cell.Top : 0) | (r == range.EndRow - 1 ? Cell.Bottom : 0)
                        | (c == range.Col ? Cell.Left : 0) | (c == range.EndCol - 1 ? Cell.Right : 0);
                }
            Changed();
        }

        internal int ColumnLeft(int col)
        {
            int x = 0;
            for (int c = 0; c < col && c < widths.Count; c++) x += widths[c];
            return x;
        }

        internal int ColumnAt(int x)
        {
            int c = 0;
            for (int left = widths[0]; c < widths.Count - 1 && left <= x; left += widths[++c]) { }
            return c;
        }

        // Draws rows [row, endRow) and columns [col, endCol) in sheet pixels with cell row, col at 0,0.
        internal void Draw(Gdi g, int row, int endRow, int col, int endCol, bool gridLines, bool wrap, Color back)
        {
            var left = new int[widths.Count + 1];
            for (int c = 0; c < widths.Count; c++) left[c + 1] = left[c] + widths[c];
            int ox = left[col], oy = row * RowHeight;
            Func<int, int, int, int, RectangleF> rect = (r, c, rows, cols) => new RectangleF(left[c] - ox, r * RowHeight - oy, left[c + cols] - left[c], rows * RowHeight);
            var shown = merges.Where(m => m.Intersects(row, endRow, col, endCol)).ToList();
            Func<int, int, bool> free = (r, c) => (FindCell(r, c) == null || FindCell(r, c).IsEmpty) && !shown.Any(m => m.Contains(r, c));
            var fonts = new Dictionary<int, Font>();
            using (var pen = new Pen(Color.FromArgb(208, 215, 229)))
            using (var brush = new SolidBrush(back))
            {
                for (int r = row; r <= endRow && gridLines; r++) g.DrawLine(pen, 0, r * RowHeight - oy, left[endCol] - ox, r * RowHeight - oy);
                for (int c = col; c <= endCol && gridLines; c++) g.DrawLine(pen, left[c] - ox, 0, left[c] - ox, (endRow - row) * RowHeight);
                foreach (RangePosition m in shown)
                {
                    RectangleF rc = rect(m.Row, m.Col, m.Rows, m.Cols);
                    g.FillRectangle(brush, rc.X + 1, rc.Y + 1, rc.Width - 1, rc.Height - 1);
                    Cell cell = FindCell(m.Row, m.Col);
                    if (cell != null && !cell.IsEmpty) DrawText(g, cell, rc, wrap, fonts);
                }
                for (int r = row; r < endRow; r++)
                    for (int c = col; c < endCol; c++)
                    {
                        Cell cell = FindCell(r, c);
                        if (cell == null || cell.IsEmpty || shown.Any(m => m.Contains(r, c))) continue;
                        int end = c + 1; // left-aligned text runs on over empty cells
                        while (!wrap && !cell.IsNumber && cell.Align <= ReoGridHorAlign.Left && end < endCol && free(r, end)) end++;
                        DrawText(g, cell, rect(r, c, 1, end - c), wrap, fonts);
                    }
                for (int r = row; r < endRow; r++)
                    for (int c = col; c < endCol; c++)
                    {
                        Cell cell = FindCell(r, c);
                        if (cell == null || cell.Borders == 0) continue;
                        RectangleF rc = rect(r, c, 1, 1);
                        pen.Color = cell.BorderColor;
                        if ((cell.Borders & Cell.Top) != 0) g.DrawLine(pen, rc.Left, rc.Top, rc.Right, rc.Top);
                        if ((cell.Borders & Cell.Bottom) != 0) g.DrawLine(pen, rc.Left, rc.Bottom, rc.Right, rc.Bottom);
                        if ((cell.Borders & Cell.Left) != 0) g.DrawLine(pen, rc.Left, rc.Top, rc.Left, rc.Bottom);
                        if ((cell.Borders & Cell.Right) != 0) g.DrawLine(pen, rc.Right, rc.Top, rc.Right, rc.Bottom);
                    }
            }
            foreach (Font f in fonts.Values) f.Dispose();
        }

        // Fonts are sized in world units (pixels of the sheet) so they follow the print scaling.
        private static void DrawText(Gdi g, Cell cell, RectangleF rc, bool wrap, Dictionary<int, Font> fonts)
        {
            float size = cell.FontSize > 0 ? cell.FontSize : DefaultFontSize;
            Func<bool, Font> font = bold =>
            {
                Font f;
                int key = (int)(size * 10) * 2 + (bold ? 1 : 0);
                if (!fonts.TryGetValue(key, out f)) fonts[key] = f = new Font(FontName, size * 96f / 72f, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.World);
                return f;
            };
            ReoGridHorAlign align = cell.Align != ReoGridHorAlign.General ? cell.Align : cell.IsNumber ? ReoGridHorAlign.Right : ReoGridHorAlign.Left;
            RectangleF inner = RectangleF.Inflate(rc, -3, 0);
            var rich = cell.Data as RichText;
            var runs = rich != null ? rich.Runs : new List<RichText.Run> { new RichText.Run { Text = cell.Text } };
            var state = g.Save();
            g.IntersectClip(rc);
            using (var sf = new StringFormat(StringFormat.GenericTypographic) { LineAlignment = StringAlignment.Center })
            {
                sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                if (!wrap || rich != null) sf.FormatFlags |= StringFormatFlags.NoWrap;
                var sizes = runs.Select(run => g.MeasureString(run.Text, font(cell.Bold || run.Bold), new SizeF(inner.Width, 1000f), sf)).ToList();
                float x = align == ReoGridHorAlign.Left ? inner.X : inner.Right - sizes.Sum(s => s.Width);
                if (align == ReoGridHorAlign.Center) x = (x + inner.X) / 2;
                for (int i = 0; i < runs.Count; i++)
                    using (var brush = new SolidBrush(runs[i].Color ?? (cell.TextColor.IsEmpty ? Color.Black : cell.TextColor)))
                    {
                        g.DrawString(runs[i].Text, font(cell.Bold || runs[i].Bold), brush, new RectangleF(x, rc.Y, sizes[i].Width + 1, rc.Height), sf);
                        x += sizes[i].Width;
                    }
            }
            g.Restore(state);
        }

        internal void Save(string path)
        {
            using (var book = new XLWorkbook())
            {
                IXLWorksheet ws = book.Worksheets.Add("Sheet1");
                Func<int, double> characters = pixels => Math.Max(0, Math.Round((pixels - 5) / 7.0, 2)); // Excel width units
                ws.Style.Font.FontName = FontName;
                ws.Style.Font.FontSize = DefaultFontSize;
                ws.ColumnWidth = characters(DefaultColumnWidth);
                for (int c = 0; c < widths.Count; c++)
                    if (widths[c] != DefaultColumnWidth) ws.Column(c + 1).Width = characters(widths[c]);
                foreach (var p in cells)
                {
                    Cell cell = p.Value;
                    IXLCell xc = ws.Cell(KeyRow(p.Key) + 1, KeyCol(p.Key) + 1);
                    IXLStyle st = xc.Style;
                    XLColor bc = XLColor.FromColor(cell.BorderColor);
                    if (!cell.TextColor.IsEmpty) st.Font.FontColor = XLColor.FromColor(cell.TextColor);
                    if (cell.Bold) st.Font.Bold = true;
                    if (cell.FontSize > 0) st.Font.FontSize = cell.FontSize;
                    if (cell.Align != ReoGridHorAlign.General)
                        st.Alignment.Horizontal = cell.Align == ReoGridHorAlign.Left ? XLAlignmentHorizontalValues.Left
                            : cell.Align == ReoGridHorAlign.Center ? XLAlignmentHorizontalValues.Center : XLAlignmentHorizontalValues.Right;
                    if ((cell.Borders & Cell.Top) != 0) st.Border.SetTopBorder(XLBorderStyleValues.Thin).Border.SetTopBorderColor(bc);
                    if ((cell.Borders & Cell.Bottom) != 0) st.Border.SetBottomBorder(XLBorderStyleValues.Thin).Border.SetBottomBorderColor(bc);
                    if ((cell.Borders & Cell.Left) != 0) st.Border.SetLeftBorder(XLBorderStyleValues.Thin).Border.SetLeftBorderColor(bc);
                    if ((cell.Borders & Cell.Right) != 0) st.Border.SetRightBorder(XLBorderStyleValues.Thin).Border.SetRightBorderColor(bc);
                    var rich = cell.Data as RichText;
                    if (rich != null)
                        foreach (RichText.Run run in rich.Runs)
                        {
                            IXLRichString s = xc.RichText.AddText(run.Text).SetBold(run.Bold || cell.Bold);
                            if (run.Color.HasValue) s.SetFontColor(XLColor.FromColor(run.Color.Value));
                        }
                    else if (cell.IsNumber) xc.SetValue(Convert.ToDouble(cell.Data, CultureInfo.InvariantCulture));
                    else if (cell.Data != null) xc.SetValue(cell.Text);
                    if (cell.Format == CellDataFormatFlag.Text) st.NumberFormat.Format = "@";
                }
                foreach (RangePosition m in merges) ws.Range(m.Row + 1, m.Col + 1, m.EndRow, m.EndCol).Merge();
                book.SaveAs(path);
            }
        }
    }

    public class ReoGridControl : ScrollableControl
    {
        public ReoGridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            AutoScroll = true;
            BackColor = Color.White;
            CurrentWorksheet = new Worksheet(this);
        }

        public Worksheet CurrentWorksheet { get; }
        public ContextMenuStrip ColumnHeaderContextMenuStrip { get; set; }
        public ContextMenuStrip LeadHeaderContextMenuStrip { get; set; }
        public ContextMenuStrip RowHeaderContextMenuStrip { get; set; }
        public ContextMenuStrip SheetTabContextMenuStrip { get; set; }
        public object Script { get; set; }
        public bool SheetTabNewButtonVisible { get; set; }
        public bool SheetTabVisible { get; set; }
        public int SheetTabWidth { get; set; }
        public bool ShowScrollEndSpacing { get; set; }

        // Writes the current worksheet to an .xlsx file.
        public void Save(string path) { CurrentWorksheet.Save(path); }

        internal void SheetChanged(Worksheet sheet)
        {
            if (AutoScrollMinSize != sheet.ContentSize) AutoScrollMinSize = sheet.ContentSize;
            Invalidate();
        }

        // Paints the rows and columns in view.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Worksheet sheet = CurrentWorksheet;
            int sx = -AutoScrollPosition.X, sy = -AutoScrollPosition.Y;
            int row = Math.Min(sheet.RowCount, sy / Worksheet.RowHeight), endRow = Math.Min(sheet.RowCount, row + ClientSize.Height / Worksheet.RowHeight + 2);
            int col = sheet.ColumnAt(sx), endCol = Math.Min(sheet.ColumnCount, sheet.ColumnAt(sx + ClientSize.Width) + 1);
            e.Graphics.TranslateTransform(sheet.ColumnLeft(col) - sx, row * Worksheet.RowHeight - sy);
            sheet.Draw(e.Graphics, row, endRow, col, endCol, true, false, BackColor);
        }
    }
}
