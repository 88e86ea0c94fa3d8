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

        public void setClass(string cNamespaceName, string cClassName)
        {
            cNamespace = cNamespaceName;
            cClass = cClassName;
        }

        public string SQLSelect(string cSmt)
        {
            wr_WS1 wr_WS = new wr_WS1();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(cSmt);
            return wr_WS.Port10(cNamespace + "." + cClass, "", "SQLSelect", arrayList);
        }

        public DataSet DataSetSelect(string cSmt)
        {
            DataSet dataSet = new DataSet();
            wr_WS1 wr_WS = new wr_WS1();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(cSmt);
            string xml = wr_WS.Port10(cNamespace + "." + cClass, "", "SQLSelectSchema", arrayList);
            DataSet result;
            if (wr_WS.CheckError(xml))
            {
                result = dataSet;
            }
            else
            {
                if (!xml.Trim().Equals("0"))
                {
                    try
                    {
                        wr_ArrayParameter wr_ArrayParameter = new wr_ArrayParameter();
                        wr_ArrayParameter = wr_ArrayParameter.Deserialization(xml);
                        arrayList = wr_ArrayParameter.getObject();
                        dataSet.ReadXmlSchema(new StringReader(arrayList[0].ToString()));
                        if (arrayList.Count > 1)
                        {
                            dataSet.ReadXml(new StringReader(arrayList[1].ToString()));
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                result = dataSet;
            }
            return result;
        }

        public DataSet DataSetSelect(System.Collections.ArrayList aStmt)
        {
            DataSet dataSet = new DataSet();
            wr_WS1 wr_WS = new wr_WS1();
            wr_ArrayParameter wr_ArrayParameter = new wr_ArrayParameter(aStmt);
            string xml = wr_ArrayParameter.Serialization();
            wr_ArrayParameter = null;
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(xml);
            string xml2 = wr_WS.Port10(cNamespace + "." + cClass, "", "SQLSelectSchemaSet", arrayList);
            DataSet result;
            if (wr_WS.CheckError(xml2))
            {
                result = dataSet;
            }
            else
            {
                if (!xml2.Trim().Equals("0"))
                {
                    try
                    {
                        wr_ArrayParameter wr_ArrayParameter2 = new wr_ArrayParameter();
                        wr_ArrayParameter2 = wr_ArrayParameter2.Deserialization(xml2);
                        arrayList = wr_ArrayParameter2.getObject();
                        dataSet.ReadXmlSchema(new StringReader(arrayList[0].ToString()));
                        if (arrayList.Count > 1)
                        {
                            dataSet.ReadXml(new StringReader(arrayList[1].ToString()));
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                result = dataSet;
            }
            return result;
        }

        public string SQLSelectRow(string cSmt)
        {
            wr_WS1 wr_WS = new wr_WS1();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(cSmt);
            return wr_WS.Port10(cNamespace + "." + cClass, "", "SQLSelectRow", arrayList);
        }

        public string SQLSelectRow2(string cSmt, string cField)
        {
            wr_WS1 wr_WS = new wr_WS1();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(cSmt);
            arrayList.Add(cField);
            return wr_WS.Port10(cNamespace + "." + cClass, "", "SQLSelectRow2", arrayList);
        }

        public string SQLSelectRowSet(string cSmt)
        {
            wr_WS1 wr_WS = new wr_WS1();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(cSmt);
            return wr_WS.Port10(cNamespace + "." + cClass, "", "SQLSelectRowSet", arrayList);
        }

        public string SQLSelectRowSet2(string cSmt, string cField)
        {
            wr_WS1 wr_WS = new wr_WS1();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(cSmt);
            arrayList.Add(cField);
            return wr_WS.Port10(cNamespace + "." + cClass, "", "SQLSelectRowSet2", arrayList);
        }

        public int SQLExecute(string cSmt)
        {
            wr_WS1 wr_WS = new wr_WS1();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(cSmt);
            string str = wr_WS.Port10(cNamespace + "." + cClass, "", "SQLExecute", arrayList);
            int result = 0;
            try
            {
                result = int.Parse(str);
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        public int SQLExecute(System.Collections.ArrayList aStmt)
        {
            wr_WS1 wr_WS = new wr_WS1();
            wr_ArrayParameter wr_ArrayParameter = new wr_ArrayParameter(aStmt);
            string xml = wr_ArrayParameter.Serialization();
            wr_ArrayParameter = null;
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(xml);
            string str = wr_WS.Port10(cNamespace + "." + cClass, "", "SQLExecuteSet", arrayList);
            int result = 0;
            try
            {
                result = int.Parse(str);
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        public int SQLExecuteRun(string xStmt)
        {
            wr_WS1 wr_WS = new wr_WS1();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(xStmt);
            string str = wr_WS.Port10(cNamespace + "." + cClass, "", "SQLExecuteRun", arrayList);
            int result = 0;
            try
            {
                result = int.Parse(str);
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        public object[] SQLExecuteRun2(string xStmt)
        {
            wr_WS1 wr_WS = new wr_WS1();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(xStmt);
            string str = wr_WS.Port10(cNamespace + "." + cClass, "", "SQLExecuteRun2", arrayList);
            object[] result = new object[] { 0, "" };
            try
            {
                string[] aResult = str.Split(',');
                result = new object[] { int.Parse(aResult[0]), aResult[1].Trim() };
            }
            catch (Exception ex)
            {
            }
            return result;
        }
    }
}
