/*
 * Each method forwards its arguments as one operation call: it puts the arguments into a new
 * ArrayList in declaration order and passes that list to wr_WS1.Port10, together with the
 * qualified name WS_WRS1.WSGFMIS1, an empty string and the operation name written as a literal.
 * Most methods return Port10's string unchanged. getUpdateFile instead decodes that string as
 * Base64 and returns bytes. Every call builds its own wr_WS1 and parameter list, so calls share
 * only the two private name fields and can be made in any order.
 */
using System.Collections;
using wr_Library1;
using wr_GFMISM01.WS_WRS1;
namespace wr_GFMISM01
{
	/// <summary>
	/// No per-call state is kept. The two string fields are only read, so one instance can serve
	/// any sequence of calls.
	/// </summary>
	public class WSGFMIS1
	{
        /// <summary>
        /// cNamespace and cClass are joined with a dot on every call, giving WS_WRS1.WSGFMIS1 as
        /// the first Port10 argument. Editing either field changes that name for every method at
        /// once.
        /// </summary>
        private string cNamespace = "WS_WRS1";
        private string cClass = "WSGFMIS1";
  		//--
        public WSGFMIS1() { }
   		//--
        public string SQLSelect(string cSmt)
        {
            // A fresh wr_WS1 is created for this call and dropped afterwards. Every method below
            // repeats this pattern.
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            // The statement text goes into the list exactly as the caller built it, with no change
            // made in this method.
            aPara.Add(cSmt);
            // Port10 gets four arguments: the qualified name, an empty string, the operation name,
            // then the list. The operation name is a literal, so renaming this C# method leaves
            // what is sent unchanged, while editing the literal changes it.
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "SQLSelect", aPara);
            return cData;
        }

        /// <summary>
        /// Built the same way as SQLSelect. Only the operation literal SQLSelectRow differs, and
        /// Port10's string is returned as is.
        /// </summary>
        public string SQLSelectRow(string cSmt)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "SQLSelectRow", aPara);
            return cData;
        }

        /// <summary>
        /// Sends two positional values. For SQLSelectRow2("s", "f") the list is ["s", "f"], and
        /// swapping the two Add calls would swap what sits in each position.
        /// </summary>
        public string SQLSelectRow2(string cSmt, string cField)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            aPara.Add(cField);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "SQLSelectRow2", aPara);
            return cData;
        }

        /// <summary>
        /// One-entry list carrying the statement, sent under the name SQLSelectRowSet.
        /// </summary>
        public string SQLSelectRowSet(string cSmt)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "SQLSelectRowSet", aPara);
            return cData;
        }

        /// <summary>
        /// Two-entry counterpart of SQLSelectRowSet, with the statement first and cField second, as
        /// in SQLSelectRow2.
        /// </summary>
        public string SQLSelectRowSet2(string cSmt, string cField)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            aPara.Add(cField);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "SQLSelectRowSet2", aPara);
            return cData;
        }
//------------------------------
        public string ListOperator(string user_id, string passwd)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(user_id);
            aPara.Add(passwd);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListOperator", aPara);
            return cData;
        }
        //--
        public string ListGPSC(string cId, string cName)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cName);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListGPSC", aPara);
            return cData;
        }
//--
        public string ListSupplier(string cId, string cName)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cName);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListSupplier", aPara);
            return cData;
        }
//--
        public string ListUnit(string cId, string cName)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cName);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListUnit", aPara);
            return cData;
        }
//--
        public string ListBank(string cId, string cName)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cName);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBank", aPara);
            return cData;
        }
//--
        public string ListBudget(string cId, string cName)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cName);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBudget", aPara);
            return cData;
        }
//--
        public string ListFunction(string cId, string cName)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cName);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListFunction", aPara);
            return cData;
        }
//--
        public string ListFund(string cId, string cName)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cName);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListFund", aPara);
            return cData;
        }
//--
        public string ListAccount(string cId, string cName)
        {
            // The last of the (cId, cName) group. For ListAccount("A1", "") the list is ["A1",
            // ""], so an empty name still takes up the second position.
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cName);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListAccount", aPara);
            return cData;
        }
//--
        public string ListActivity(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListActivity", aPara);
            return cData;
        }
//--
        public string ListSuppBank(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListSuppBank", aPara);
            return cData;
        }
//------------------------------
        public string ListV_Activity(string cId, string cId2)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cId2);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListV_Activity", aPara);
            return cData;
        }
        //------------------------------
        public string ListPaid_GItem(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListPaid_GItem", aPara);
            return cData;
        }
//--
        public string ListBuy_Head(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy_Head", aPara);
            return cData;
        }
//--
        public string ListBuy_Head_Act(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy_Head_Act", aPara);
            return cData;
        }
//--
        public string ListAllBuy_Head(string cId, string cChk)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cChk);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListAllBuy_Head", aPara);
            return cData;
        }
//--
        public string ListBuy_Item(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy_Item", aPara);
            return cData;
        }
//--
        public string putDataBuy1(ArrayList aHd, ArrayList aIt)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd); aPara.Add(aIt);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataBuy1", aPara);
            return cData;
        }
//--
        public string ListAllPO_Head(string cDep)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cDep);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListAllPO_Head", aPara);
            return cData;
        }
        //--
        public string ListPO_Head(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListPO_Head", aPara);
            return cData;
        }
//--
        public string putDataPO1(ArrayList aHd, ArrayList aIt, string cStt)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd); aPara.Add(aIt);
            aPara.Add(cStt);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataPO1", aPara);
            return cData;
        }
        //--
        public string putDataGF_PO1(ArrayList aHd)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataGF_PO1", aPara);
            return cData;
        }
//--
        public string ListBuy2_Head(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy2_Head", aPara);
            return cData;
        }
//--
        public string ListBuy2_Head_Act(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy2_Head_Act", aPara);
            return cData;
        }
//--
        public string ListAllBuy2_Head(string cId, string cChk)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cChk);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListAllBuy2_Head", aPara);
            return cData;
        }
//--
        public string ListBuy2_Item(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy2_Item", aPara);
            return cData;
        }
//--
        public string putDataBuy2(ArrayList aHd, ArrayList aIt)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd); aPara.Add(aIt);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataBuy2", aPara);
            return cData;
        }
//--
        public string ListBuy3_Head(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy3_Head", aPara);
            return cData;
        }
//--
        public string ListBuy3_Head_Act(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy3_Head_Act", aPara);
            return cData;
        }
        //--
        public string ListAllBuy3_Head(string cId, string cChk)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cChk);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListAllBuy3_Head", aPara);
            return cData;
        }
        //--
        public string putDataBuy3(ArrayList aHd)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataBuy3", aPara);
            return cData;
        }
//--
        public string ListBuy6_Head(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy6_Head", aPara);
            return cData;
        }
//--
        public string ListBuy6_Head_Act(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy6_Head_Act", aPara);
            return cData;
        }
//--
        public string ListAllBuy6_Head(string cId, string cChk)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            aPara.Add(cChk);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListAllBuy6_Head", aPara);
            return cData;
        }
//--
        public string ListBuy6_Item(string cId)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cId);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "ListBuy6_Item", aPara);
            return cData;
        }
//--
        public string putDataBuy6(ArrayList aHd, ArrayList aIt)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd); aPara.Add(aIt);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataBuy6", aPara);
            return cData;
        }
//--
        public string putDataSupplier(ArrayList aHd)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataSupplier", aPara);
            return cData;
        }
//--
        public string putDataSuppBank(ArrayList aHd)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataSuppBank", aPara);
            return cData;
        }
        //===========================================================
        public string putDataProjectJob(ArrayList aHd, ArrayList aIt1, ArrayList aIt2, string cStt)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd);
            aPara.Add(aIt1);
            aPara.Add(aIt2);
            aPara.Add(cStt);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataProjectJob", aPara);
            return cData;
        }
        /// <summary>
        /// Two entries: the header list, then cStt.
        /// </summary>
        public string putDataProjectAct(ArrayList aHd, string cStt)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd);
            aPara.Add(cStt);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataProjectAct", aPara);
            return cData;
        }

        /// <summary>
        /// Same two-entry layout as putDataProjectAct, with a different operation literal.
        /// </summary>
        public string putDataProjectDocs(ArrayList aHd, string cStt)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd);
            aPara.Add(cStt);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataProjectDocs", aPara);
            return cData;
        }
        /// <summary>
        /// This is the only method that returns bytes rather than Port10's raw string. It sends the
        /// file name as a one-element list and gives the returned string to
        /// wr_Base64.Base64Decoder, whose byte array goes back to the caller.
        /// </summary>
        public byte[] getUpdateFile(string cFileName)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cFileName);
            // A new decoder is created per call, like the wr_WS1 instance.
            wr_Lib1.Security.wr_Base64 wb = new wr_Lib1.Security.wr_Base64();
            string cAttach;
            cAttach = oWS2.Port10(cNamespace + "." + cClass, "", "getUpdateFile", aPara);
            // Whatever Port10 returns is handed to the decoder unchecked. Any handling of
            // non-Base64 or empty text happens inside wr_Base64.
            return wb.Base64Decoder(cAttach);
        }
        /// <summary>
        /// Three entries, aHd, aItem and cStt, the same layout as putDataPO1 but under its own
        /// operation name.
        /// </summary>
        public string putDataProjectAss(ArrayList aHd, ArrayList aItem, string cStt)
        {
            wr_WS1 oWS2 = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(aHd);
            aPara.Add(aItem);
            aPara.Add(cStt);
            string cData = oWS2.Port10(cNamespace + "." + cClass, "", "putDataProjectAss", aPara);
            return cData;
        }
    }
}
