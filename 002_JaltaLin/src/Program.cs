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
			if(aPara.Length>=4 && aPara[0]=="RESIKLO")
			{
				string[]a=aPara[3].Split('~');
				LogonDatas.cUserId=a[0];
				LogonDatas.cUserName=a[1];
				LogonDatas.cUserDepartment=a[2];
				LogonDatas.cUserRight=a[3];
				LogonDatas.cBudgetYear=a[4];
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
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
			string uid=LogonDatas.cUserId,uname=LogonDatas.cUserName,uright=LogonDatas.cUserRight,udep=LogonDatas.cUserDepartment;
			switch(cForm)
			{
				case "Form_ActivityBAdd":
					Form_ActivityBAdd fAdd=new Form_ActivityBAdd();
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
			return null;
		}
	}
}
