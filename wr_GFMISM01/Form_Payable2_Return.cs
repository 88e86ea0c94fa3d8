/*
 * Records a refund against one mis.Payable2 row chosen by Refer_No. SetDatas must run first: it
 * fills the read-only summary, stores refer_no and amount, and preloads any refund already saved
 * for that row. A calendar pick is written into the masked box as a Thai date. Save checks that
 * date, requires the refund to equal amount exactly, asks for confirmation, then updates the row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using wr_Lib1;
using wr_Library1;
using ThaiFunction = wr_Lib1.ThaiFunction;

namespace wr_GFMISM01
{
    public partial class Form_Payable2_Return : Form
    {
        /// <summary>
        /// Set only by SetDatas; it keys both the preload query and the WHERE clause of the update.
        /// </summary>
        private string refer_no = "";
        /// <summary>
        /// Contract amount taken from SetDatas; Save accepts only a refund equal to it.
        /// </summary>
        private double amount = 0.00;

        public Form_Payable2_Return()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Amount must parse as a double, or this throws before any field is set or any query runs.
        /// </summary>
        public void SetDatas(string Refer_No, string Refer_Date, string Supp_Id, string Supp_Name,
            string Supp_Address, string Item, string Amount, string Due_Date)
        {
            // Appends rather than replaces, so a second call adds a second block under the first.
            rtb_Detail.Text = rtb_Detail.Text +
                "เลขที่อ้างอิง : " + Refer_No.Trim() + "        วันที่ทำสัญญา : " + Refer_Date +
                "\nเลขผู้เสียภาษี :" + Supp_Id.Trim() + "    ชื่อเจ้าหนี้ : " + Supp_Name.Trim() +
                "\nรายการ : " + Item.Trim() +
                "\nจำนวนเงิน : " + double.Parse(Amount).ToString("#,##0.00") +
                "\nวันที่ครบสัญญา : " + Due_Date +
                "\nเลขที่ใบเสร็จ/เลขที่สัญญา/ที่อยู่ : " + Supp_Address.Trim();

               refer_no = Refer_No.Trim();
               amount = double.Parse(Amount);

            DB_MIS1 db_mis1 = new DB_MIS1();
            // Single quotes are doubled so that a reference such as A'1 becomes the single literal
            // 'A''1'.
            DataSet ds = db_mis1.DataSetSelect("select  *  from  mis.Payable2   where Refer_No ='" + refer_no.Replace("'", "''") + "' ");

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Reformats the stored refund with thousands separators, e.g. 12500 becomes
                    // "12,500.00"; no refund stored yet shows "0.00".
                    double ret_amount;
                    double.TryParse(ds.Tables[0].Rows[0]["Ret_Amount"].ToString(), out ret_amount);
                    txt_Ret_Amount.Text = ret_amount.ToString("#,##0.00");
                    txt_VC_No.Text = ds.Tables[0].Rows[0]["VC_No"].ToString();
                    mtb_Ret_Date.Text = ds.Tables[0].Rows[0]["Ret_Date"].ToString();
                    rtb_Remark.Text = ds.Tables[0].Rows[0]["Remark"].ToString();
                }
            }

        }

        private void Form_Payable2_Return_Load(object sender, EventArgs e)
        {
            // The calendar starts hidden and appears only when the date button is clicked.
            monthCalendar1.Hide();
        }

        private void btn_Ret_Date_Click(object sender, EventArgs e)
        {
            monthCalendar1.Show();
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            ThaiFunction.ThaiDate thaidate = new ThaiFunction.ThaiDate();
            // SelectionEnd is used, so a dragged range takes its last day; ThaiDate turns that
            // day, month and year into the text Save later checks with CheckThaiDate.
            thaidate.setDate(monthCalendar1.SelectionEnd.Date.Day, monthCalendar1.SelectionEnd.Date.Month, 
                monthCalendar1.SelectionEnd.Date.Year);
            mtb_Ret_Date.Text = thaidate.getThaiDate();
            monthCalendar1.Hide();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            ThaiFunction.ThaiDate thaidate = new ThaiFunction.ThaiDate();
            // An invalid date stops the save before the amount check or any database work.
            if (thaidate.CheckThaiDate(mtb_Ret_Date.Text) == false)
            {
                MessageBox.Show(this, "กรุณาใส่วันที่คืนเงินไม่ถูกต้องครับ","แจ้งเตือน",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Exact double comparison: the box holds text like "12,500.00", which double.Parse
            // reads as 12500 and which must match amount to the last digit.
            if(double.Parse(txt_Ret_Amount.Text)!=amount)
            {
                MessageBox.Show(this, "จำนวนเงินไม่ถูกต้องครับ", "แจ้งเตือน",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DB_MIS1 db_mis1 = new DB_MIS1();
            wr_GenSQLStatement sql = new wr_GenSQLStatement();

            if(MessageBox.Show(this, "คุณตรวจสอบความถูกต้องแล้วหรือที่จะบันทึกข้อมูลนี้", "แจ้งเตือน",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                sql.AddField("Ret_Date", mtb_Ret_Date.Text);
                sql.AddField("VC_No", txt_VC_No.Text.Trim());
                // Stored as a number, not as the formatted text shown in the box.
                sql.AddField("Ret_Amount", double.Parse(txt_Ret_Amount.Text));
                sql.AddField("Remark", rtb_Remark.Text.Trim());
                sql.AddField("User_Ret", LogonDatas.cUserId);

                sql.createUpdate("mis.Payable2", "Refer_No ='" + refer_no.Replace("'", "''") + "'");

                // A result above zero counts as saved and closes the form; otherwise the error is
                // shown and the form stays open.
                if (db_mis1.SQLExecuteRun(sql.Serialization()) > 0)
                {
                    MessageBox.Show(this,"บันทึกเรียบร้อยแล้วครับ","การทำงาน",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                    MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้", "การทำงาน",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txt_Ret_Amount_Leave(object sender, EventArgs e)
        {
            try
            {
                TextBox txt = sender as TextBox;
                // Reformats on leaving the box, so 1500 becomes "1,500.00" and Save parses the
                // same value that is displayed.
                txt.Text = double.Parse(txt.Text).ToString("#,##0.00");
            }
            catch
            {
                // Non-numeric input is reported, then the box regains focus and resets to 0.00 so
                // that parsing in Save succeeds.
                MessageBox.Show(this, "กรุณากรอกข้อมูลเป็นตัวเลขด้วยครับ", "แจ้งเตือน",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_Ret_Amount.Focus();
                txt_Ret_Amount.Text = "0.00";
            }
        }
    }
}
