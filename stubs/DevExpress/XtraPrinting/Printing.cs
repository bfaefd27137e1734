// Stand-in for DevExpress.XtraPrinting (DevExpress WinForms is not served here): a link makes a document of the rows its component shows,
// the printing system writes that document as a real .xlsx (NPOI) or .rtf file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraPrinting
{
    /// <summary>A control that can be printed: the rows it shows, the first one its captions.</summary>
    internal interface IRowsSource
    {
        List<string[]> GetRows();
    }

    public class PrintingSystem : IDisposable
    {
        internal List<string[]> Rows { get; set; } = new List<string[]>();

        public void ExportToXlsx(string path)
        {
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            for (int r = 0; r < Rows.Count; r++)
            {
                var row = sheet.CreateRow(r);
                for (int c = 0; c < Rows[r].Length; c++) row.CreateCell(c).SetCellValue(Rows[r][c]);
            }
            using (var stream = File.Create(path)) book.Write(stream);
        }

        public void ExportToRtf(string path)
        {
            var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}");
            foreach (var row in Rows)
            {
                foreach (char ch in string.Join("\t", row))
                {
                    if (ch == '\t') rtf.Append(@"\tab ");
                    else if (ch == '\\' || ch == '{' || ch == '}') rtf.Append('\\').Append(ch);
                    else if (ch > 127) rtf.Append(@"\u").Append((short)ch).Append('?');
                    else rtf.Append(ch);
                }
                rtf.Append(@"\par").Append("\r\n");
            }
            File.WriteAllText(path, rtf.Append('}').ToString(), Encoding.ASCII);
        }

        public void Dispose() { }
    }

    public class PrintableComponentLink : IDisposable
    {
        public PrintableComponentLink(PrintingSystem printingSystem) { PrintingSystem = printingSystem; }

        public PrintingSystem PrintingSystem { get; }
        public object Component { get; set; }

        /// <summary>The document: the rows the component shows.</summary>
        public void CreateDocument()
        {
            var source = Component as IRowsSource;
            PrintingSystem.Rows = source != null ? source.GetRows() : new List<string[]>();
        }

        public void Dispose() { }
    }

    public class CreateAreaEventArgs : EventArgs
    {
    }
}
