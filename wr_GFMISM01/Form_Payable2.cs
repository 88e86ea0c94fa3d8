/*
 * Edits one row of mis.Payable2 through a dialog. A caller first fills the form with SetDatas,
 * which stores the mode in SET. btn_Save_Click checks both Thai-format dates and asks the user to
 * confirm. It then inserts a new row, drawing a running number from mis.RunNo to build Refer_No,
 * or updates the row keyed by txt_Refer_No. Two hidden month calendars act as pickers that write
 * Thai dates into the masked boxes. After a successful save ChkOK is true and, for inserts,
 * refer_no holds the new number, so the caller reads them once the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using wr_Lib1;
using wr_Lib1.ThaiFunction;
using wr_Library1;

namespace wr_GFMISM01
{
    public partial class Form_Payable2 : Form
    {
        /// <summary>
        /// Mode chosen by SetDatas: 0 (also the default when SetDatas is never called) inserts a
        /// new row and 1 updates an existing one. With any other value, Save does nothing after the
        /// confirmation.
        /// </summary>
        int SET;
        /// <summary>
        /// Set true only after a save whose result count was above zero, so the caller can tell a
        /// save from a cancel.
        /// </summary>
        public bool ChkOK = false;
        /// <summary>
        /// Receives the generated reference number on a successful insert; it stays empty after an
        /// update or a cancel.
        /// </summary>
        public string refer_no = "";
        public Form_Payable2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the mode and, only when set is 1, copies the record into the controls. Text
        /// fields are trimmed, but the dates go straight into the masks. Amount must parse as a
        /// double, e.g. "1500" shows as "1,500.00". For other modes the arguments are ignored.
        /// </summary>
        public void SetDatas(string Refer_No,string Refer_Date,string Supp_Id,string Supp_Name,string Supp_Address,string Item,string Amount,string Due_Date,int set)
        {
            SET=set;
            if(set==1)
            {
                txt_Refer_No.Text=Refer_No.Trim();
                mtb_Refer_Date.Text=Refer_Date;
                txt_Supp_Id.Text=Supp_Id.Trim();
                txt_Supp_Name.Text=Supp_Name.Trim();
                rtb_Supp_Address.Text=Supp_Address.Trim();
                txt_Item.Text=Item.Trim();
                txt_Amount.Text=double.Parse(Amount).ToString("#,##0.00");
                mtb_Due_Date.Text=Due_Date;
            }
        }
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Both dates are checked with ThaiDate before any database work; either failure shows
            // a message and returns without saving.
            if(new ThaiDate().CheckThaiDate(mtb_Refer_Date.Text)==false)
            {
                MessageBox.Show(this,"กรุณาใส่วันที่ทำสัญญาไม่ถูกต้องครับ","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
            if(new ThaiDate().CheckThaiDate(mtb_Due_Date.Text)==false)
            {
                MessageBox.Show(this,"กรุณาใส่วันที่ครบสัญญาไม่ถูกต้องครับ","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
            // A tax id shorter than 10 characters after trimming is replaced by thirteen zeros,
            // the box's MaxLength; e.g. "12345" is stored as "0000000000000".
            if(txt_Supp_Id.Text.Trim().Length<10)
            {
                txt_Supp_Id.Text="0000000000000";
            }
            DB_MIS1 db=new DB_MIS1();
            wr_GenSQLStatement SQL=new wr_GenSQLStatement();
            if(MessageBox.Show(this,"คุณตรวจสอบความถูกต้องแล้วหรือที่จะบันทึกข้อมูลนี้","แจ้งเตือน",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.Yes)
            {
                if(SET==0) //เพิ่มใหม่
                {
                    // Takes characters 3-4 of BudGet_Year from the first row of mis.RunNo and
                    // appends "I" to form the prefix of the new reference number.
                    DataSet ds=db.DataSetSelect("select  substring(BudGet_Year,3,2)  as  BudGet_Year  from  mis.RunNo");
                    string year=ds.Tables[0].Rows[0][0].ToString()+"I";
                    // setRunning gets the template year+"$0", a query reading PY2_No and an update
                    // incrementing PY2_No. Refer_No is given '$0' rather than a value, and the
                    // number actually stored comes back in aResult[1].
                    SQL.setRunning(year+"$0","select  BudGet_Year,PY2_No   from  mis.RunNo"
                    ,"update  mis.RunNo   set   PY2_No = PY2_No+1",1,5,1);
                    SQL.AddField("Refer_No","'$0'");
                    SQL.AddField("Refer_Date",mtb_Refer_Date.Text);
                    SQL.AddField("AP_Id","201000");
                    SQL.AddField("Supp_Id",txt_Supp_Id.Text.Trim());
                    SQL.AddField("Supp_Name",txt_Supp_Name.Text.Trim());
                    SQL.AddField("Supp_Address",rtb_Supp_Address.Text.Trim());
                    SQL.AddField("Item",txt_Item.Text.Trim());
                    // Amount is parsed back from the formatted text that the Leave handler
                    // produces, e.g. "1,500.00"; double.Parse accepts the thousands separators.
                    SQL.AddField("Amount",double.Parse(txt_Amount.Text));
                    SQL.AddField("Due_Date",mtb_Due_Date.Text);
                    SQL.AddField("User_Add",LogonDatas.cUserId);
                    // Return-side columns start as single spaces, and Ret_Amount starts at zero.
                    SQL.AddField("Ret_Date"," ");
                    SQL.AddField("VC_No"," ");
                    SQL.AddField("Ret_Amount",0d);
                    SQL.AddField("User_Ret"," ");
                    SQL.AddField("Remark"," ");
                    SQL.AddField("Chk"," ");
                    SQL.createInsert("mis.Payable2");
                    // The first item of the result is read as the affected count and the second as
                    // the stored reference number.
                    object[]aResult=db.SQLExecuteRun2(SQL.Serialization());
                    if(int.Parse(aResult[0].ToString())>0)
                    {
                        txt_Refer_No.Text=aResult[1].ToString().Trim();
                        MessageBox.Show(this,"บันทึกเรียบร้อยแล้วครับ","การทำงาน",MessageBoxButtons.OK,MessageBoxIcon.Information);
                        ChkOK=true;
                        this.refer_no=aResult[1].ToString().Trim();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(this,"ไม่สามารถบันทึกข้อมูลได้","การทำงาน",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                }
                // The update writes only the editable columns plus Chk, leaving User_Add and the
                // return fields as they are. The key comes from the read-only reference box, with
                // quotes doubled.
                if(SET==1)//แก้ไข
                {
                    SQL.AddField("Refer_Date",mtb_Refer_Date.Text);
                    SQL.AddField("AP_Id","201000");
                    SQL.AddField("Supp_Id",txt_Supp_Id.Text.Trim());
                    SQL.AddField("Supp_Name",txt_Supp_Name.Text.Trim());
                    SQL.AddField("Supp_Address",rtb_Supp_Address.Text.Trim());
                    SQL.AddField("Item",txt_Item.Text.Trim());
                    SQL.AddField("Amount",double.Parse(txt_Amount.Text));
                    SQL.AddField("Due_Date",mtb_Due_Date.Text);
                    SQL.AddField("Chk"," ");
                    SQL.createUpdate("mis.Payable2","Refer_No ='"+txt_Refer_No.Text.Replace("'","''")+"'");
                    if(db.SQLExecuteRun(SQL.Serialization())>0)
                    {
                        MessageBox.Show(this,"บันทึกเรียบร้อยแล้วครับ","การทำงาน",MessageBoxButtons.OK,MessageBoxIcon.Information);
                        ChkOK=true;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(this,"ไม่สามารถบันทึกข้อมูลได้","การทำงาน",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Both calendars start hidden and appear only when their buttons are pressed.
        /// </summary>
        private void Form_Payable2_Load(object sender, EventArgs e)
        {
            monthCalendar1.Hide();
            monthCalendar2.Hide();
        }
        /// <summary>
        /// Converts SelectionEnd through ThaiDate into the reference date mask, then hides the
        /// picker.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            ThaiDate m_ThaiDate=new ThaiDate();
            m_ThaiDate.setDate(monthCalendar1.SelectionEnd.Date.Day,monthCalendar1.SelectionEnd.Date.Month,monthCalendar1.SelectionEnd.Date.Year);
            mtb_Refer_Date.Text=m_ThaiDate.getThaiDate();
            monthCalendar1.Hide();
        }
        /// <summary>
        /// Same as the first picker, but fills the due date.
        /// </summary>
        private void monthCalendar2_DateSelected(object sender, DateRangeEventArgs e)
        {
            ThaiDate m_ThaiDate=new ThaiDate();
            m_ThaiDate.setDate(monthCalendar2.SelectionEnd.Date.Day,monthCalendar2.SelectionEnd.Date.Month,monthCalendar2.SelectionEnd.Date.Year);
            mtb_Due_Date.Text=m_ThaiDate.getThaiDate();
            monthCalendar2.Hide();
        }
        private void btn_Refer_Date_Click_1(object sender, EventArgs e)
        {
            monthCalendar1.Show();
        }
        private void btn_Due_Date_Click_1(object sender, EventArgs e)
        {
            monthCalendar2.Show();
        }
        /// <summary>
        /// Reformats the amount when focus leaves the box, e.g. "1500.5" becomes "1,500.50".
        /// Unparsable text shows an error, returns focus and resets the box to "0.00", so the parse
        /// in Save succeeds.
        /// </summary>
        private void txt_Amount_Leave(object sender, EventArgs e)
        {
            try
            {
                txt_Amount.Text=double.Parse(txt_Amount.Text).ToString("#,##0.00");
            }
            catch
            {
                MessageBox.Show(this,"กรุณากรอกข้อมูลเป็นตัวเลขด้วยครับ","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
                txt_Amount.Focus();
                txt_Amount.Text="0.00";
            }
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
