using Excel = Microsoft.Office.Interop.Excel;

namespace wr_Lib1.msOffice
{
    /// <summary>
    /// Fills one sheet of a workbook in Excel, shown to the user while it is filled.
    /// </summary>
    public class msExcel
    {
        private Excel.Application oExcel;
        private Excel.Worksheet oSheet;

        public bool Open(string cFile, string cSheet)
        {
            oExcel = new Excel.ApplicationClass();
            oExcel.DisplayAlerts = false;
            oExcel.Visible = true;
            Excel.Workbook oBook = oExcel.Workbooks.Open(cFile);
            oSheet = (Excel.Worksheet)oBook.Sheets[cSheet];
            return true;
        }

        public void Cells(int nRow, int nCol, string cValue)
        {
            oSheet.Cells[nRow, nCol] = cValue;
        }
    }
}
