/*
 * Starts one of three forms chosen by the second command-line argument, after copying logon
 * details from the fourth argument into LogonDatas; any other invocation ends without showing a
 * window.
 */
using System;
using System.Windows.Forms;

namespace wr_GFMISM01
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] aPara)
        {
            // Requires at least four arguments with a fixed marker as the first; the third
            // argument is not read.
            if(aPara.Length>=4 && aPara[0]=="RESIKLO")
            {
                // The fourth argument must hold at least five '~'-separated parts, read in order
                // as user id, name, department, right and budget year.
                string[]aLogon=aPara[3].Split('~');
                LogonDatas.cUserId=aLogon[0];
                LogonDatas.cUserName=aLogon[1];
                LogonDatas.cUserDepartment=aLogon[2];
                LogonDatas.cUserRight=aLogon[3];
                LogonDatas.cBudgetYear=aLogon[4];
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // An unmatched form name falls through the switch, so Main returns without running
                // a form. "Form_Payable2" opens the list form, not the edit dialog.
                switch(aPara[1])
                {
                    case "FormVCAdvanceReturn1" :
                        Application.Run(new FormVCAdvanceReturn1());
                        break;
                    case "FormPayMent1":
                        Application.Run(new FormPayMent1());
                        break;
                    case "Form_Payable2":
                        Application.Run(new Form_Payable2_List());
                        break;
                }
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Exit();
            }
        }
    }
}
