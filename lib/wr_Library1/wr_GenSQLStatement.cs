/*
 * Builds SQL text by collecting parallel field and value lists, then turning them into one INSERT
 * or UPDATE appended to aStatement. Each create call clears the pairs, so the next statement
 * starts fresh. The running-number settings are only stored here. The public fields, statements
 * and settings, can be carried as XML.
 */
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace wr_Library1
{
    /// <summary>
    /// Collects INSERT/UPDATE statements and the running number "$0" that the server puts into them.
    /// </summary>
    public class wr_GenSQLStatement
    {
        public string cHeadRun = "";
        public string cRunSelect = "";
        public string cRunUpdate = "";
        public int nFieldRun = 0;
        public int nPadRun = 0;
        public int nStepRun = 1;
        public ArrayList aStatement = new ArrayList();
        private ArrayList aField = new ArrayList();
        private ArrayList aValue = new ArrayList();

        public void setRunning(string cHead, string cSelect, string cUpdate, int nField, int nPad, int nStep)
        {
            cHeadRun = cHead;
            cRunSelect = cSelect;
            cRunUpdate = cUpdate;
            nFieldRun = nField;
            nPadRun = nPad;
            nStepRun = nStep;
        }

        public void AddField(string cField, string cValue)
        {
            aField.Add(cField);
            // Text is quoted with inner quotes doubled, so O'Brien becomes 'O''Brien'.
            aValue.Add(isQuoted(cValue) ? cValue : "'" + cValue.Replace("'", "''") + "'");
        }

        public void AddField(string cField, double nValue)
        {
            aField.Add(cField);
            // The invariant culture keeps a dot as the decimal mark, so 1234.5 gives "1234.5" on
            // any machine.
            aValue.Add(nValue.ToString(CultureInfo.InvariantCulture));
        }

        public void AddStatement(string cStmt)
        {
            aStatement.Add(cStmt);
        }

        public void createInsert(string cTable)
        {
            // Field i pairs with value i in order; empty lists give "insert into T () values ()".
            aStatement.Add("insert into " + cTable + " (" + string.Join(",", (string[])aField.ToArray(typeof(string)))
                + ") values (" + string.Join(",", (string[])aValue.ToArray(typeof(string))) + ")");
            clearFields();
        }

        public void createUpdate(string cTable, string cWhere)
        {
            string[] aSet = new string[aField.Count];
            for (int i = 0; i < aField.Count; i++)
            {
                aSet[i] = aField[i] + "=" + aValue[i];
            }
            // cWhere is appended as given; two pairs give e.g. "update T set a='x',b=2 where
            // id=1".
            aStatement.Add("update " + cTable + " set " + string.Join(",", aSet) + " where " + cWhere);
            clearFields();
        }

        public ArrayList getStatement()
        {
            return aStatement;
        }

        public string Serialization()
        {
            StringWriter oWriter = new StringWriter();
            // XmlSerializer writes only public fields, so pending pairs in aField and aValue are
            // not carried.
            new XmlSerializer(typeof(wr_GenSQLStatement), new[] { typeof(string) }).Serialize(oWriter, this);
            return oWriter.ToString();
        }

        public wr_GenSQLStatement Deserialization(string cXml)
        {
            return (wr_GenSQLStatement)new XmlSerializer(typeof(wr_GenSQLStatement), new[] { typeof(string) }).Deserialize(new StringReader(cXml));
        }

        private void clearFields()
        {
            aField.Clear();
            aValue.Clear();
        }

        // a literal the caller already quoted, such as "'$0'"
        private static bool isQuoted(string cValue)
        {
            // "'a''b'" has inner text "a''b", which holds no lone quote, so it is kept. "'a'b'"
            // fails the test and is escaped again to "'''a''b'''".
            return cValue.Length >= 2 && cValue[0] == '\'' && cValue[cValue.Length - 1] == '\''
                && cValue.Substring(1, cValue.Length - 2).Replace("''", "").IndexOf('\'') < 0;
        }
    }
}
