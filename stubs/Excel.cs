// Stand-in for Microsoft.Office.Interop.Excel, which drives an installed Excel through COM; Mono
// has no COM and there is no Excel here. It holds only the members that torrorel.ExcelHelper
// calls. Each sheet keeps its cell values, and saving writes them to the file as tab-separated
// lines, one a row; fonts and column widths are not written, as such a file has none.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }

    public interface _Application
    {
        void Quit();
    }

    public class Application : _Application
    {
        public Workbooks Workbooks { get; private set; }
        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }

        public Application()
        {
            Workbooks = new Workbooks();
        }

        // The cells of the active sheet: that of the workbook added last.
        public Range Cells
        {
            get { return Workbooks.Active.ActiveSheet.Cells; }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            return Workbooks.Active.ActiveSheet.get_Range(Cell1, Cell2);
        }

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        readonly List<Workbook> books = new List<Workbook>();

        internal Workbook Active
        {
            get { return books.Last(); }
        }

        public Workbook Add(object Template)
        {
            books.Add(new Workbook());
            return Active;
        }

        public void Close()
        {
            books.Clear();
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; private set; }

        public Workbook()
        {
            Worksheets = new Sheets();
            Worksheets.Add(null, null, null, null);
        }

        internal Worksheet ActiveSheet
        {
            get { return Worksheets.Active; }
        }

        public void SaveCopyAs(object Filename)
        {
            ActiveSheet.SaveAs(Filename, null, null, null, null, null, XlSaveAsAccessMode.xlNoChange, null, null, null);
        }
    }

    public class Sheets
    {
        internal Worksheet Active;

        // As in Excel, the new sheet becomes the active one.
        public object Add(object Before, object After, object Count, object Type)
        {
            Active = new Worksheet();
            return Active;
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<int, Dictionary<int, object>> Values = new Dictionary<int, Dictionary<int, object>>();

        public string Name { get; set; }

        public Range Cells
        {
            get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); }
        }

        // Each corner is a cell Range.
        public Range get_Range(object Cell1, object Cell2)
        {
            Range first = (Range)Cell1, last = (Range)Cell2;
            return new Range(this, first.Row, first.Column, last.Row, last.Column);
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object Local)
        {
            int columns = Values.Count == 0 ? 0 : Values.Values.Max(row => row.Keys.Max());
            int rows = Values.Count == 0 ? 0 : Values.Keys.Max();
            File.WriteAllLines((string)Filename, Enumerable.Range(1, rows).Select(r => string.Join("\t",
                Enumerable.Range(1, columns).Select(c => Values.ContainsKey(r) && Values[r].ContainsKey(c) ? Values[r][c] : ""))));
        }

        internal void Set(int row, int column, object value)
        {
            // As in Excel, a leading apostrophe marks the value as text and is not part of it.
            string text = value as string;
            if (text != null && text.StartsWith("'")) value = text.Substring(1);
            if (!Values.ContainsKey(row)) Values[row] = new Dictionary<int, object>();
            Values[row][column] = value;
        }
    }

    public class Range
    {
        readonly Worksheet sheet;
        internal readonly int Row, Column, LastRow, LastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
            Font = new Font();
        }

        public Font Font { get; private set; }

        public Range EntireColumn
        {
            get { return new Range(sheet, 1, Column, int.MaxValue, LastColumn); }
        }

        // Counted from the range's first cell, from 1, as in Excel.
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row + (int)RowIndex - 1, column = Column + (int)ColumnIndex - 1;
                return new Range(sheet, row, column, row, column);
            }
            set { sheet.Set(Row + (int)RowIndex - 1, Column + (int)ColumnIndex - 1, value); }
        }

        // An array larger than the range fills only the range, as in Excel.
        public object Value2
        {
            set
            {
                object[,] values = (object[,])value;
                for (int r = Row; r <= LastRow; r++)
                    for (int c = Column; c <= LastColumn; c++)
                        sheet.Set(r, c, values[r - Row, c - Column]);
            }
        }

        public object AutoFit()
        {
            return true;
        }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Name { get; set; }
        public object Size { get; set; }
    }
}

// Stand-in for the COM side of the Excel interop: ExcelHelper hands each range it is done with to
// Marshal.ReleaseComObject to free Excel's reference. The objects above hold no COM reference, and
// Mono's Marshal throws for anything that is not a COM object, so here there is nothing to release.
namespace System.Runtime.InteropServices
{
    internal static class Marshal
    {
        // Returns the count of references left, none.
        public static int ReleaseComObject(object o)
        {
            return 0;
        }
    }
}
