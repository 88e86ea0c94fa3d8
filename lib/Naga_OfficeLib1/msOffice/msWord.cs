using System.Reflection;
using Word = Microsoft.Office.Interop.Word;

namespace Naga_OfficeLib1.msOffice
{
    /// <summary>
    /// Fills one Word document: placeholders replaced, table cells (also cells of a table nested in
    /// a cell) written, then printed or shown.
    /// </summary>
    public class msWord
    {
        private Word._Application oWord;
        private Word._Document oDoc;

        public bool Open(string cFile, bool bVisible)
        {
            object oFile = cFile;
            object oMissing = Missing.Value;
            oWord = new Word.Application();
            oWord.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;
            oDoc = oWord.Documents.Open(ref oFile, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing);
            oWord.Visible = bVisible;
            return true;
        }

        // Replaces every cFind in the document text.
        public void Replace(string cFind, string cReplace)
        {
            object oFind = cFind;
            object oReplace = cReplace;
            object oAll = 2;    // wdReplaceAll
            object oMissing = Missing.Value;
            oDoc.Content.Find.Execute(ref oFind, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing, ref oReplace, ref oAll, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing);
        }

        public void SetTableCell(int nTable, int nRow, int nCol, string cText)
        {
            oDoc.Tables[nTable].Cell(nRow, nCol).Range.Text = cText;
        }

        // The cell (nSubRow, nSubCol) of table nSubTable inside cell (nRow, nCol) of table nTable.
        public void SetSubTableCell(int nTable, int nRow, int nCol, int nSubTable, int nSubRow, int nSubCol, string cText)
        {
            oDoc.Tables[nTable].Cell(nRow, nCol).Tables[nSubTable].Cell(nSubRow, nSubCol).Range.Text = cText;
        }

        public void Print(bool bBackground)
        {
            object oBackground = bBackground;
            oDoc.PrintOut(ref oBackground);
        }

        public void SetVisible(bool bVisible)
        {
            oWord.Visible = bVisible;
        }
    }
}
