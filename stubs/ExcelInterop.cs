// Stand-in for Microsoft Excel driven over COM (Microsoft.Office.Interop.Excel), a host program
// that is not on this machine. Plain: Open remembers the file, SaveAs writes it under the new
// name, Close and Quit end it. It is a managed object, so Marshal.FinalReleaseComObject refuses it.
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlCorruptLoad { xlNormalLoad = 0, xlRepairFile = 1, xlExtractData = 2 }
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class ApplicationClass
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
            Workbooks.Clear();
        }
    }

    public class Workbooks : System.Collections.Generic.List<Workbook>
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Workbook book = new Workbook(this, Filename);
            Add(book);
            return book;
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;
        private readonly string fileName;

        internal Workbook(Workbooks owner, string fileName)
        {
            this.owner = owner;
            this.fileName = fileName;
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            File.Copy(fileName, (string)Filename, true);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            owner.Remove(this);
        }
    }
}
