// Stands in for Microsoft.Office.Interop.Excel (Excel driven from code); the text it writes is described in Office.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlInsertShiftDirection
    {
        xlShiftDown = -4121
    }

    public class _Application
    {
        private bool bVisible;

        public _Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        public bool DisplayAlerts { get; set; }

        public bool Visible
        {
            get { return bVisible; }
            set
            {
                bVisible = value;
                if (bVisible)
                {
                    foreach (Workbook oBook in Workbooks.aBooks) oBook.Write();
                }
            }
        }

        // Closes the workbooks unseen: nothing of them is written.
        public void Quit()
        {
            Workbooks.aBooks.Clear();
        }
    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        internal readonly _Application oApp;
        internal readonly List<Workbook> aBooks = new List<Workbook>();

        internal Workbooks(_Application oApplication)
        {
            oApp = oApplication;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            if (!File.Exists(Filename)) throw new FileNotFoundException("ไม่พบแฟ้ม " + Filename, Filename);
            // Excel loads the file's sheets and cells and honors the other arguments; here every
            // argument after Filename is ignored and the workbook starts with no sheets or cells.
            Workbook oBook = new Workbook(this, Filename);
            aBooks.Add(oBook);
            oBook.Changed();
            return oBook;
        }
    }

    public class _Workbook
    {
        internal readonly Workbooks oBooks;
        internal readonly List<Worksheet> aSheets = new List<Worksheet>();

        internal _Workbook(Workbooks oWorkbooks, string cFile)
        {
            oBooks = oWorkbooks;
            FullName = cFile;
            Sheets = new Sheets(this);
        }

        public string FullName { get; private set; }

        public Sheets Sheets { get; private set; }

        internal void Changed()
        {
            if (oBooks.oApp.Visible) Write();
        }

        internal void Write()
        {
            StringBuilder oText = new StringBuilder();
            foreach (Worksheet oSheet in aSheets)
            {
                oText.Append("[").Append(oSheet.Name).Append("]\n");
                foreach (KeyValuePair<long, object> oCell in oSheet.aCells)
                {
                    oText.Append("R").Append((oCell.Key >> 20).ToString(CultureInfo.InvariantCulture))
                        .Append("C").Append((oCell.Key & 0xFFFFF).ToString(CultureInfo.InvariantCulture))
                        .Append("\t").Append(OfficeText.OneLine(showValue(oCell.Value))).Append("\n");
                }
            }
            OfficeText.Write(FullName, oText.ToString());
        }

        private static string showValue(object oValue)
        {
            if (oValue is DateTime)
            {
                DateTime dDate = (DateTime)oValue;
                return dDate.ToString(dDate.TimeOfDay.Ticks == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(oValue, CultureInfo.InvariantCulture);
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Workbooks oWorkbooks, string cFile) : base(oWorkbooks, cFile)
        {
        }
    }

    public class Sheets
    {
        private readonly _Workbook oBook;

        internal Sheets(_Workbook oWorkbook)
        {
            oBook = oWorkbook;
        }

        // A sheet the program names is there (the templates are blank placeholders).
        public object this[object Index]
        {
            get
            {
                // A number is turned into a name here, so Sheets[1] gives a sheet named "1", where
                // Excel takes the first sheet by position. An unknown name adds a sheet instead of
                // the error Excel raises.
                string cName = Convert.ToString(Index, CultureInfo.InvariantCulture);
                foreach (Worksheet oSheet in oBook.aSheets)
                {
                    if (oSheet.Name == cName) return oSheet;
                }
                Worksheet oNew = new Worksheet(oBook, cName);
                oBook.aSheets.Add(oNew);
                oBook.Changed();
                return oNew;
            }
        }
    }

    public class _Worksheet
    {
        internal readonly _Workbook oBook;
        // key: row << 20 | column
        internal SortedDictionary<long, object> aCells = new SortedDictionary<long, object>();

        internal _Worksheet(_Workbook oWorkbook, string cName)
        {
            oBook = oWorkbook;
            Name = cName;
        }

        public string Name { get; private set; }

        public Range Cells
        {
            get { return new Range(this, 1, 1, Range.nMaxRow, Range.nMaxCol); }
        }

        // Used as Range["A6", "G6"].
        public Range Range
        {
            get { return Cells; }
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            int[] a1 = Range.Address(Cell1.ToString());
            int[] a2 = OfficeText.IsMissing(Cell2) ? a1 : Range.Address(Cell2.ToString());
            return new Range(this, Math.Min(a1[0], a2[0]), Math.Min(a1[1], a2[1]), Math.Max(a1[0], a2[0]), Math.Max(a1[1], a2[1]));
        }

        internal void SetCell(int nRow, int nCol, object oValue)
        {
            aCells[((long)nRow << 20) | (long)nCol] = oValue;
            oBook.Changed();
        }

        internal void InsertDown(int nRow1, int nCol1, int nRow2, int nCol2)
        {
            int nShift = nRow2 - nRow1 + 1;
            SortedDictionary<long, object> aNew = new SortedDictionary<long, object>();
            foreach (KeyValuePair<long, object> oCell in aCells)
            {
                long nRow = oCell.Key >> 20, nCol = oCell.Key & 0xFFFFF;
                if (nRow >= nRow1 && nCol >= nCol1 && nCol <= nCol2) nRow += nShift;
                aNew[(nRow << 20) | nCol] = oCell.Value;
            }
            aCells = aNew;
            oBook.Changed();
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook oWorkbook, string cName) : base(oWorkbook, cName)
        {
        }
    }

    public class Range
    {
        internal const int nMaxRow = 1048576, nMaxCol = 16384;
        private readonly _Worksheet oSheet;
        private readonly int nRow1, nCol1, nRow2, nCol2;

        internal Range(_Worksheet oWorksheet, int nTop, int nLeft, int nBottom, int nRight)
        {
            oSheet = oWorksheet;
            nRow1 = nTop; nCol1 = nLeft; nRow2 = nBottom; nCol2 = nRight;
        }

        // Cells[row, column] (column as a number or letters, counted from this range's corner),
        // or Range["A6", "G6"] when given two addresses.
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                if (RowIndex is string) return oSheet.get_Range(RowIndex, ColumnIndex);
                int nRow = nRow1 + Convert.ToInt32(RowIndex, CultureInfo.InvariantCulture) - 1;
                int nCol = nCol1 + column(ColumnIndex) - 1;
                // A Range here has no Value or other members, unlike Excel's; data is stored only
                // by writing through this indexer.
                return new Range(oSheet, nRow, nCol, nRow, nCol);
            }
            set
            {
                oSheet.SetCell(nRow1 + Convert.ToInt32(RowIndex, CultureInfo.InvariantCulture) - 1, nCol1 + column(ColumnIndex) - 1, value);
            }
        }

        public Range EntireRow
        {
            get { return new Range(oSheet, nRow1, 1, nRow2, nMaxCol); }
        }

        // Shifts the cells below down (the programs insert whole rows with xlShiftDown).
        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            // Shift and CopyOrigin are ignored: cells always move down, and only those within this
            // range's columns, while Excel also honors a right shift and CopyOrigin.
            oSheet.InsertDown(nRow1, nCol1, nRow2, nCol2);
            return true;
        }

        private static int column(object oColumn)
        {
            string cColumn = oColumn as string;
            if (cColumn == null) return Convert.ToInt32(oColumn, CultureInfo.InvariantCulture);
            int nCol = 0;
            foreach (char c in cColumn.ToUpperInvariant()) nCol = nCol * 26 + (c - 'A' + 1);
            return nCol;
        }

        // "AB12" -> { 12, 28 }
        internal static int[] Address(string cAddress)
        {
            string cText = cAddress.Replace("$", "").ToUpperInvariant();
            int i = 0;
            while (i < cText.Length && cText[i] >= 'A' && cText[i] <= 'Z') i++;
            return new int[] { int.Parse(cText.Substring(i), CultureInfo.InvariantCulture), column(cText.Substring(0, i)) };
        }
    }
}
