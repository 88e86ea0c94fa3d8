/*
 * Starts one screen chosen on the command line. Main checks the marker, copies the logon fields
 * into LogonDatas, asks CreateForm for the named form and runs it as the main window. CreateForm
 * reads its values from LogonDatas, so they must be set before it is called. It hands each form
 * what that form takes: user data, the budget year, or nothing.
 */
using System;
using System.Windows.Forms;
using wr_GFMISM01;

namespace JaltaLin
{
	public static class Program
	{
		/// <summary>
		/// RESIKLO &lt;FormName&gt; &lt;unused&gt; &lt;UserId~UserName~Department~Right~BudgetYear&gt;
		/// </summary>
		[STAThread]
		static void Main(string[] aPara)
		{
			// Without the marker and at least four arguments, the program ends without showing any
			// screen. aPara[2] is never read.
			if(aPara.Length>=4 && aPara[0]=="RESIKLO")
			{
				// "A~B~C~D~E" gives user id A, name B, department C, right D and budget year E.
				// With fewer than five parts, the indexing below throws before any form is
				// created.
				string[]aLogon=aPara[3].Split('~');
				LogonDatas.cUserId=aLogon[0];
				LogonDatas.cUserName=aLogon[1];
				LogonDatas.cUserDepartment=aLogon[2];
				LogonDatas.cUserRight=aLogon[3];
				LogonDatas.cBudgetYear=aLogon[4];
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				// An unknown form name returns null, and the program then exits without a window.
				Form frm=CreateForm(aPara[1]);
				if(frm!=null)
				{
					Application.Run(frm);
				}
			}
		}

		/// <summary>
		/// The screen named, handed what its opener would hand it.
		/// </summary>
		public static Form CreateForm(string cForm)
		{
			// Read from LogonDatas at call time; the budget year is read separately by the cases
			// that need it.
			string uid=LogonDatas.cUserId,uname=LogonDatas.cUserName,uright=LogonDatas.cUserRight,udep=LogonDatas.cUserDepartment;
			switch(cForm)
			{
				case "FormVCPay1_List":
					FormVCPay1_List fVCPay1=new FormVCPay1_List();
					// Every screen opened here gets an empty fifth argument to setUserData.
					fVCPay1.setUserData(uid,uname,uright,udep,"");
					return fVCPay1;
				case "FormVCPay2_Req":
					FormVCPay2_Req fVCReq=new FormVCPay2_Req();
					fVCReq.setUserData(uid,uname,uright,udep,"");
					return fVCReq;
				case "FormVCPaid1_List":
					FormVCPaid1_List fVCPaid1=new FormVCPaid1_List();
					fVCPaid1.setUserData(uid,uname,uright,udep,"");
					return fVCPaid1;
				case "FormVCAdvance4":
					FormVCAdvance4 fVCAdvance4=new FormVCAdvance4();
					fVCAdvance4.setUserData(uid,uname,uright,udep,"");
					return fVCAdvance4;
				case "FormReportAdvance4":
					// Report, tax, load and lookup screens are created without any logon values.
					return new FormReportAdvance4();
				case "FormReportAdvance31":
					return new FormReportAdvance31();
				case "FormVCPaid1_Advance_Item":
					FormVCPaid1_Advance_Item fAdvanceItem=new FormVCPaid1_Advance_Item();
					fAdvanceItem.LoadDatas("");
					return fAdvanceItem;
				case "FormChequeList1":
					FormChequeList1 fChequeList1=new FormChequeList1();
					fChequeList1.setUserData(uid,uname,uright,udep,"");
					return fChequeList1;
				case "FormChequeOut2":
					FormChequeOut2 fChequeOut2=new FormChequeOut2();
					fChequeOut2.setUserData(uid,uname,uright,udep,"");
					return fChequeOut2;
				case "FormVCPaid1_Tax":
					return new FormVCPaid1_Tax();
				case "Form_VCTax":
					return new Form_VCTax();
				case "Form_Report_VCTax_R3A":
					return new Form_Report_VCTax_R3A();
				case "Form_ActivityBAdd":
					Form_ActivityBAdd fAdd=new Form_ActivityBAdd();
					// These two screens take only the logon budget year, through a setter and a
					// public field respectively.
					fAdd.SetBYear(LogonDatas.cBudgetYear);
					return fAdd;
				case "Form_GLPost1_Check":
					Form_GLPost1_Check fCheck=new Form_GLPost1_Check();
					fCheck.cBudgetYear=LogonDatas.cBudgetYear;
					return fCheck;
				case "Form_GLBook_Load2":
					return new Form_GLBook_Load2();
				case "FormAccountFind1":
					return new FormAccountFind1();
			}
			// Names not listed fall through to null.
			return null;
		}
	}
}
