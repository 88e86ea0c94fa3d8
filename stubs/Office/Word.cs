// Stands in for Microsoft.Office.Interop.Word (Word driven from code); the text it writes is described in Office.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdAlertLevel
    {
        wdAlertsAll = -1,
        wdAlertsMessageBox = -2,
        wdAlertsNone = 0
    }

    public class _Application
    {
        private bool bVisible;

        public _Application()
        {
            Documents = new Documents(this);
            Selection = new Selection(this);
        }

        public Documents Documents { get; private set; }

        public Selection Selection { get; private set; }

        public WdAlertLevel DisplayAlerts { get; set; }

        public bool Visible
        {
            get { return bVisible; }
            set
            {
                bVisible = value;
                if (bVisible)
                {
                    foreach (Document oDoc in Documents.aDocs) oDoc.Write();
                }
            }
        }
    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Documents
    {
        internal readonly _Application oApp;
        internal readonly List<Document> aDocs = new List<Document>();

        internal Documents(_Application oApplication)
        {
            oApp = oApplication;
        }

        // A document is its file's text (the templates are plain text holding placeholders).
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string cFile = FileName.ToString();
            // Every argument but FileName is ignored, ReadOnly and Visible included, whereas Word
            // honors them.
            Document oDoc = new Document(this, cFile, File.ReadAllText(cFile));
            aDocs.Add(oDoc);
            oDoc.Changed();
            return oDoc;
        }
    }

    public class _Document
    {
        internal readonly Documents oDocs;
        internal string cText;
        // "T1R2C3" (and "T2R4C2T1R1C3" for a nested table) -> cell text; "S8" -> shape text
        internal readonly SortedDictionary<string, string> aParts = new SortedDictionary<string, string>(new NumberOrder());

        internal _Document(Documents oDocuments, string cFile, string cBody)
        {
            oDocs = oDocuments;
            FullName = cFile;
            cText = cBody;
        }

        public string FullName { get; private set; }

        public Range Content
        {
            get { return new Range(this, null); }
        }

        public Shapes Shapes
        {
            get { return new Shapes(this); }
        }

        public Tables Tables
        {
            get { return new Tables(this, ""); }
        }

        public void Save()
        {
            Write();
        }

        public void PrintOut(ref object Background)
        {
            Write();
        }

        internal void Changed()
        {
            if (oDocs.oApp.Visible) Write();
        }

        internal void Write()
        {
            StringBuilder oText = new StringBuilder(cText);
            if (cText.Length > 0 && !cText.EndsWith("\n")) oText.Append("\n");
            foreach (KeyValuePair<string, string> oPart in aParts)
            {
                if (oPart.Key.StartsWith("T")) oText.Append(oPart.Key).Append("\t").Append(OfficeText.OneLine(oPart.Value)).Append("\n");
            }
            foreach (KeyValuePair<string, string> oPart in aParts)
            {
                if (oPart.Key.StartsWith("S")) oText.Append(oPart.Key).Append("\t").Append(OfficeText.OneLine(oPart.Value)).Append("\n");
            }
            OfficeText.Write(FullName, oText.ToString());
        }
    }

    public class Document : _Document
    {
        internal Document(Documents oDocuments, string cFile, string cBody) : base(oDocuments, cFile, cBody)
        {
        }
    }

    // The document body (key null), a table cell or a shape's text.
    public class Range
    {
        private readonly _Document oDoc;
        private readonly string cKey;

        internal Range(_Document oDocument, string cPartKey)
        {
            oDoc = oDocument;
            cKey = cPartKey;
        }

        public string Text
        {
            get
            {
                // Word gives body text with "\r" as each paragraph mark; here it is the file's
                // text with its own line breaks.
                if (cKey == null) return oDoc.cText;
                string cValue;
                // A cell's text has no end-of-cell mark here, while Word's cell Range.Text ends in
                // "\r\a"; a never-written cell or shape gives "".
                return oDoc.aParts.TryGetValue(cKey, out cValue) ? cValue : "";
            }
            set
            {
                if (cKey == null) oDoc.cText = value ?? "";
                else oDoc.aParts[cKey] = value ?? "";
                oDoc.Changed();
            }
        }

        public Find Find
        {
            get { return new Find(this); }
        }
    }

    public class Shapes
    {
        private readonly _Document oDoc;

        internal Shapes(_Document oDocument)
        {
            oDoc = oDocument;
        }

        public ShapeRange Range(ref object Index)
        {
            return new ShapeRange(new Range(oDoc, "S" + Convert.ToInt32(Index, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)));
        }
    }

    public class ShapeRange
    {
        internal ShapeRange(Range oRange)
        {
            TextFrame = new TextFrame(oRange);
        }

        public TextFrame TextFrame { get; private set; }
    }

    public class TextFrame
    {
        internal TextFrame(Range oRange)
        {
            TextRange = oRange;
        }

        public Range TextRange { get; private set; }
    }

    public class Tables
    {
        private readonly _Document oDoc;
        private readonly string cPrefix;

        internal Tables(_Document oDocument, string cKeyPrefix)
        {
            oDoc = oDocument;
            cPrefix = cKeyPrefix;
        }

        public Table this[int Index]
        {
            // Any index makes a table here, and Cell below makes any cell; Word raises an error
            // for a table or cell that does not exist.
            get { return new Table(oDoc, cPrefix + "T" + Index.ToString(CultureInfo.InvariantCulture)); }
        }
    }

    public class Table
    {
        private readonly _Document oDoc;
        private readonly string cKey;

        internal Table(_Document oDocument, string cTableKey)
        {
            oDoc = oDocument;
            cKey = cTableKey;
        }

        public Cell Cell(int Row, int Column)
        {
            return new Cell(oDoc, cKey + "R" + Row.ToString(CultureInfo.InvariantCulture) + "C" + Column.ToString(CultureInfo.InvariantCulture));
        }
    }

    public class Cell
    {
        internal Cell(_Document oDocument, string cCellKey)
        {
            Range = new Range(oDocument, cCellKey);
            Tables = new Tables(oDocument, cCellKey);
        }

        public Range Range { get; private set; }

        public Tables Tables { get; private set; }
    }

    // The selection is the start of the last opened document, so its Find searches that document.
    public class Selection
    {
        private readonly _Application oApp;

        internal Selection(_Application oApplication)
        {
            oApp = oApplication;
        }

        public Find Find
        {
            get
            {
                List<Document> aDocs = oApp.Documents.aDocs;
                return new Find(aDocs.Count == 0 ? null : aDocs[aDocs.Count - 1].Content);
            }
        }
    }

    public class Find
    {
        private readonly Range oRange;

        internal Find(Range oSearch)
        {
            oRange = oSearch;
        }

        // Finds FindText (MatchCase as given, otherwise any case); with ReplaceWith it replaces the first
        // match, or every match when Replace is 2 (wdReplaceAll), or none when Replace is 0.
        // [Optional] lets a late-bound call pass Type.Missing, as with Word.
        public bool Execute([Optional] ref object FindText, [Optional] ref object MatchCase, [Optional] ref object MatchWholeWord, [Optional] ref object MatchWildcards,
            [Optional] ref object MatchSoundsLike, [Optional] ref object MatchAllWordForms, [Optional] ref object Forward, [Optional] ref object Wrap, [Optional] ref object Format,
            [Optional] ref object ReplaceWith, [Optional] ref object Replace, [Optional] ref object MatchKashida, [Optional] ref object MatchDiacritics,
            [Optional] ref object MatchAlefHamza, [Optional] ref object MatchControl)
        {
            // MatchWholeWord, MatchWildcards, Forward, Wrap, Format and the rest are ignored, so
            // wildcard characters match literally. Unlike Word, a successful find does not narrow
            // the range to the match. ReplaceWith codes such as "^p" and Word's 255-character
            // limit on ReplaceWith are not applied.
            if (oRange == null || OfficeText.IsMissing(FindText)) return false;
            string cFind = FindText.ToString();
            StringComparison eCompare = !OfficeText.IsMissing(MatchCase) && Convert.ToBoolean(MatchCase)
                ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            string cText = oRange.Text;
            int nAt = cFind.Length == 0 ? -1 : cText.IndexOf(cFind, eCompare);
            if (nAt < 0) return false;
            int nReplace = OfficeText.IsMissing(Replace) ? 1 : Convert.ToInt32(Replace, CultureInfo.InvariantCulture);
            if (OfficeText.IsMissing(ReplaceWith) || nReplace == 0) return true;
            string cWith = ReplaceWith.ToString();
            StringBuilder oText = new StringBuilder();
            int nFrom = 0;
            while (nAt >= 0)
            {
                oText.Append(cText, nFrom, nAt - nFrom).Append(cWith);
                nFrom = nAt + cFind.Length;
                nAt = nReplace == 2 ? cText.IndexOf(cFind, nFrom, eCompare) : -1;
            }
            oText.Append(cText, nFrom, cText.Length - nFrom);
            oRange.Text = oText.ToString();
            return true;
        }
    }
}
