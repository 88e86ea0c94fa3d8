// Stands in for the maker's WS_WRS1 web service: answers the SOAP Port10 calls of DB_ORACLE from PostgreSQL.
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Npgsql;
using wr_Library1;

namespace WS_WRS1
{
    public class Program
    {
        private const string cSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string cTempuri = "http://tempuri.org/";
        private static string cConnect = ConfigurationManager.AppSettings["Connection"];

        // A string literal (kept as it is), T-SQL convert(type, expr) (made a cast), or like (made ilike:
        // SQL Server compares text without regard to case).
        private static Regex oCompat = new Regex(
            @"'(?:[^']|'')*'|\bconvert\s*\(\s*(?<type>\w+(?:\s*\([\d\s,]+\))?)\s*,(?<expr>(?>'(?:[^']|'')*'|[^(),']+|\((?<d>)|\)(?<-d>)|(?(d),|(?!)))*)(?(d)(?!))\)|\blike\b",
            RegexOptions.IgnoreCase);

        public static void Main(string[] args)
        {
            HttpListener oListener = new HttpListener();
            oListener.Prefixes.Add(ConfigurationManager.AppSettings["Url"]);
            oListener.Start();
            Console.WriteLine("WS_WRS1 " + ConfigurationManager.AppSettings["Url"]);
            while (true)
            {
                HttpListenerContext oContext = oListener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { Answer(oContext); });
            }
        }

        public static string Compat(string cSQL)
        {
            return oCompat.Replace(cSQL, m => m.Groups["type"].Success
                ? "cast(" + Compat(m.Groups["expr"].Value) + " as " + m.Groups["type"].Value + ")"
                : m.Value[0] == '\'' ? m.Value : "ilike");
        }

        private static void Answer(HttpListenerContext oContext)
        {
            string cPort = "Port10";
            string cResult;
            try
            {
                XmlDocument oDoc = new XmlDocument();
                oDoc.PreserveWhitespace = true;
                oDoc.Load(oContext.Request.InputStream);
                XmlElement oCall = (XmlElement)oDoc.SelectSingleNode("/*[local-name()='Envelope']/*[local-name()='Body']/*");
                cPort = oCall.LocalName;
                ArrayList aPara = new ArrayList();
                foreach (XmlNode oNode in oCall["aPara", cTempuri].ChildNodes)
                {
                    if (oNode is XmlElement) aPara.Add(oNode.InnerText);
                }
                cResult = Port10(cPort, oCall["cClass", cTempuri].InnerText, oCall["cMethod", cTempuri].InnerText, aPara);
            }
            catch (Exception ex)
            {
                cResult = "ERROR: " + ex.Message;
            }
            try
            {
                MemoryStream oStream = new MemoryStream();
                using (XmlWriter oWriter = XmlWriter.Create(oStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), NewLineHandling = NewLineHandling.Entitize }))
                {
                    oWriter.WriteStartElement("soap", "Envelope", cSoap);
                    oWriter.WriteStartElement("soap", "Body", cSoap);
                    oWriter.WriteStartElement(cPort + "Response", cTempuri);
                    oWriter.WriteElementString(cPort + "Result", cTempuri, cResult);
                    oWriter.WriteEndDocument();
                }
                oContext.Response.ContentType = "text/xml; charset=utf-8";
                oContext.Response.ContentLength64 = oStream.Length;
                oContext.Response.OutputStream.Write(oStream.GetBuffer(), 0, (int)oStream.Length);
                oContext.Response.Close();
            }
            catch (Exception ex)
            {
                Log("(answer)", ex);
            }
        }

        private static string Port10(string cPort, string cClass, string cMethod, ArrayList aPara)
        {
            if (cPort != "Port10" || !cClass.StartsWith("WS_WRS1.DB_"))
            {
                return "ERROR: " + cPort + " " + cClass + " is not served";
            }
            string cHead;
            switch (cMethod)
            {
                case "SQLSelectSchema":
                    return Select(aPara, false);
                case "SQLSelectSchemaSet":
                    return Select(new wr_ArrayParameter().Deserialization(aPara[0].ToString()).getObject(), true);
                case "SQLExecute":
                    return Execute(aPara[0].ToString()).ToString();
                case "SQLExecuteSet":
                    return Run(new wr_ArrayParameter().Deserialization(aPara[0].ToString()).getObject(), null, out cHead).ToString();
                case "SQLExecuteRun":
                case "SQLExecuteRun2":
                    wr_GenSQLStatement oRun = new wr_GenSQLStatement().Deserialization(aPara[0].ToString());
                    int nResult = Run(oRun.getStatement(), oRun, out cHead);
                    return cMethod == "SQLExecuteRun" ? nResult.ToString() : nResult + "," + cHead;
            }
            return "ERROR: " + cMethod + " is not served";
        }

        // Each statement fills one table: "Table" as SqlDataAdapter.Fill names it, or "Table0", "Table1"... for a set.
        private static string Select(ArrayList aStmt, bool lSet)
        {
            DataSet oDS = new DataSet();
            string cSQL = "";
            try
            {
                using (NpgsqlConnection oConn = new NpgsqlConnection(cConnect))
                {
                    for (int i = 0; i < aStmt.Count; i++)
                    {
                        cSQL = aStmt[i].ToString();
                        new NpgsqlDataAdapter(Compat(cSQL), oConn).Fill(oDS, lSet ? "Table" + i : "Table");
                    }
                }
            }
            catch (Exception ex)
            {
                Log(cSQL, ex);
                return "ERROR: " + ex.Message;
            }
            StringWriter oSchema = new StringWriter();
            StringWriter oData = new StringWriter();
            oDS.WriteXmlSchema(oSchema);
            oDS.WriteXml(oData);
            return new wr_ArrayParameter(new ArrayList { oSchema.ToString(), oData.ToString() }).Serialization();
        }

        private static int Execute(string cSQL)
        {
            try
            {
                using (NpgsqlConnection oConn = new NpgsqlConnection(cConnect))
                {
                    oConn.Open();
                    return new NpgsqlCommand(Compat(cSQL), oConn).ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Log(cSQL, ex);
                return 0;
            }
        }

        // The statements in one transaction: -1 counts 1, any failure rolls all back and gives 0.
        // With oRun the running number comes first, in the same transaction: the counter row is read
        // with FOR UPDATE, so a second save waits and reads the counter this one wrote.
        private static int Run(ArrayList aStmt, wr_GenSQLStatement oRun, out string cHead)
        {
            cHead = "";
            int nResult = 0;
            string cSQL = "";
            NpgsqlConnection oConn = new NpgsqlConnection(cConnect);
            try
            {
                oConn.Open();
                NpgsqlTransaction oTrans = oConn.BeginTransaction();
                if (oRun != null && oRun.cRunSelect.Length > 0)
                {
                    int nNew = 0;
                    cSQL = oRun.cRunSelect + " for update";
                    using (NpgsqlDataReader oReader = new NpgsqlCommand(Compat(cSQL), oConn, oTrans).ExecuteReader())
                    {
                        if (oReader.Read()) nNew = int.Parse(oReader.GetValue(oRun.nFieldRun).ToString().Trim());
                    }
                    cHead = oRun.cHeadRun.Replace("$0", (nNew + oRun.nStepRun).ToString().PadLeft(oRun.nPadRun, '0'));
                    cSQL = oRun.cRunUpdate;
                    nResult += new NpgsqlCommand(Compat(cSQL), oConn, oTrans).ExecuteNonQuery();
                }
                foreach (object oStmt in aStmt)
                {
                    cSQL = oRun == null ? oStmt.ToString() : oStmt.ToString().Replace("$0", cHead);
                    int nCount = new NpgsqlCommand(Compat(cSQL), oConn, oTrans).ExecuteNonQuery();
                    nResult += nCount == -1 ? 1 : nCount;
                }
                oTrans.Commit();
            }
            catch (Exception ex)
            {
                Log(cSQL, ex);
                nResult = 0;
                cHead = "";
            }
            oConn.Close();
            return nResult;
        }

        private static void Log(string cSQL, Exception ex)
        {
            Console.Error.WriteLine("WS_WRS1 failed: " + Regex.Replace(ex.Message + " -- " + cSQL, @"\s+", " "));
        }
    }
}
