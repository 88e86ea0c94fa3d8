/*
 * Sends SQL text to a remote web service and turns its string replies into usable results. Each
 * public method creates a new wr_WS1 proxy, packs its arguments into an ArrayList and calls Port10
 * with the target "namespace.class" and an operation name. The target comes from two fields that
 * setClass replaces, so it must be set first; with cClass still empty the target is "WS_WRS1.".
 * Some methods return the reply unchanged. The DataSet methods read an XML schema and optional
 * data from it. The execute methods parse an integer and fall back to 0 when parsing fails.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using wr_GFMISM01.WS_WRS1;
using wr_Library1;

namespace wr_GFMISM01
{
    public class DB_ORACLE
    {
        private string cNamespace = "WS_WRS1";

        private string cClass = "";

        /// <summary>
        /// Sets the target for every later call on this instance. The two parts are not checked, so
        /// null or empty values go into the target string as they are.
        /// </summary>
        public void setClass(string cNamespaceName, string cClassName)
        {
            cNamespace = cNamespaceName;
            cClass = cClassName;
        }

        public string SQLSelect(string cSmt)
        {
            wr_WS1 oWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            // The reply is returned unparsed, including null or "ERROR:"-prefixed text, so callers
            // need their own check, for example wr_WS1.CheckError.
            return oWS.Port10(cNamespace + "." + cClass, "", "SQLSelect", aPara);
        }

        public DataSet DataSetSelect(string cSmt)
        {
            DataSet ds = new DataSet();
            wr_WS1 oWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            string cData = oWS.Port10(cNamespace + "." + cClass, "", "SQLSelectSchema", aPara);
            // CheckError counts a null reply or one starting with "ERROR:" as a failure, and the
            // DataSet stays empty.
            if (!oWS.CheckError(cData))
            {
                // A reply of "0", after trimming spaces, means there is nothing to load, so
                // parsing is skipped.
                if (!cData.Trim().Equals("0"))
                {
                    try
                    {
                        wr_ArrayParameter oResult = new wr_ArrayParameter();
                        oResult = oResult.Deserialization(cData);
                        aPara = oResult.getObject();
                        // Element 0 carries the schema and must be read before ReadXml, so that
                        // the rows in element 1, when present, load into tables that are already
                        // defined.
                        ds.ReadXmlSchema(new StringReader(aPara[0].ToString()));
                        if (aPara.Count > 1)
                        {
                            ds.ReadXml(new StringReader(aPara[1].ToString()));
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // The result is never null. After an error reply, a "0" reply or a failure while
            // reading, it holds whatever was loaded up to that point, which may be nothing.
            return ds;
        }

        public DataSet DataSetSelect(ArrayList aStmt)
        {
            DataSet ds = new DataSet();
            wr_WS1 oWS = new wr_WS1();
            // The statement list is serialized into one XML string so it travels as the single
            // parameter of SQLSelectSchemaSet.
            wr_ArrayParameter oStmt = new wr_ArrayParameter(aStmt);
            string cXml = oStmt.Serialization();
            oStmt = null;
            ArrayList aPara = new ArrayList();
            aPara.Add(cXml);
            string cData = oWS.Port10(cNamespace + "." + cClass, "", "SQLSelectSchemaSet", aPara);
            if (!oWS.CheckError(cData))
            {
                if (!cData.Trim().Equals("0"))
                {
                    try
                    {
                        wr_ArrayParameter oResult = new wr_ArrayParameter();
                        oResult = oResult.Deserialization(cData);
                        aPara = oResult.getObject();
                        ds.ReadXmlSchema(new StringReader(aPara[0].ToString()));
                        if (aPara.Count > 1)
                        {
                            ds.ReadXml(new StringReader(aPara[1].ToString()));
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            return ds;
        }

        public string SQLSelectRow(string cSmt)
        {
            wr_WS1 oWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            return oWS.Port10(cNamespace + "." + cClass, "", "SQLSelectRow", aPara);
        }

        public string SQLSelectRow2(string cSmt, string cField)
        {
            wr_WS1 oWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            // The parameters are sent in order: statement first, then field.
            aPara.Add(cSmt);
            aPara.Add(cField);
            return oWS.Port10(cNamespace + "." + cClass, "", "SQLSelectRow2", aPara);
        }

        public string SQLSelectRowSet(string cSmt)
        {
            wr_WS1 oWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            return oWS.Port10(cNamespace + "." + cClass, "", "SQLSelectRowSet", aPara);
        }

        public string SQLSelectRowSet2(string cSmt, string cField)
        {
            wr_WS1 oWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            aPara.Add(cField);
            return oWS.Port10(cNamespace + "." + cClass, "", "SQLSelectRowSet2", aPara);
        }

        public int SQLExecute(string cSmt)
        {
            wr_WS1 oWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            string cData = oWS.Port10(cNamespace + "." + cClass, "", "SQLExecute", aPara);
            // The result stays 0 when the reply is not an integer, such as an "ERROR:" message or
            // null. A failure therefore looks the same as a real reply of 0.
            int result = 0;
            try
            {
                result = int.Parse(cData);
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        public int SQLExecute(ArrayList aStmt)
        {
            wr_WS1 oWS = new wr_WS1();
            // The whole batch is serialized into one XML parameter for SQLExecuteSet.
            wr_ArrayParameter oStmt = new wr_ArrayParameter(aStmt);
            string cXml = oStmt.Serialization();
            oStmt = null;
            ArrayList aPara = new ArrayList();
            aPara.Add(cXml);
            string cData = oWS.Port10(cNamespace + "." + cClass, "", "SQLExecuteSet", aPara);
            int result = 0;
            try
            {
                result = int.Parse(cData);
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        public int SQLExecuteRun(string xStmt)
        {
            wr_WS1 oWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(xStmt);
            string cData = oWS.Port10(cNamespace + "." + cClass, "", "SQLExecuteRun", aPara);
            int result = 0;
            try
            {
                result = int.Parse(cData);
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        public object[] SQLExecuteRun2(string xStmt)
        {
            wr_WS1 oWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(xStmt);
            string cData = oWS.Port10(cNamespace + "." + cClass, "", "SQLExecuteRun2", aPara);
            // This default pair {0, ""} is returned when the reply cannot be split and parsed.
            object[] result = new object[] { 0, "" };
            try
            {
                // The reply is expected as "count,text": "3, done" gives {3, "done"}. Only the
                // first two parts are used, so the text is cut at any further comma. A reply with
                // no comma keeps the default.
                string[] aResult = cData.Split(',');
                result = new object[] { int.Parse(aResult[0]), aResult[1].Trim() };
            }
            catch (Exception ex)
            {
            }
            return result;
        }
    }
}
