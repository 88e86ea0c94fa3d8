/*
 * xUnit tests of the advance screens. Each test seeds advance, repayment and voucher rows, opens
 * forms by name through Program.CreateForm, fills their controls and names handlers such as
 * bt_save_Click to Ui.Click, then checks saved rows, Ui.aMessage and report text. Screen work goes
 * in the first lambda given to Ui.Run; a second lambda, where given, answers the Form it receives,
 * here through Answer. Screen dates are in the Thai era, 543 years ahead, so 10/10/2567 and
 * '2024-10-10' are the same day.
 */
using System;
using System.Windows.Forms;
using JaltaLin;
using wr_GFMISM01;
using wr_Lib1.ThaiFunction;
using Xunit;

namespace Tests
{
    public class AdvanceTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from Db.Reset and this
        /// logon. User id 0001 and the user name set here are what the receipt test expects in
        /// User_Id and after "ลงชื่อ" in the letter.
        /// </summary>
        public AdvanceTests()
        {
            Db.Reset();
            LogonDatas.cUserId = "0001";
            LogonDatas.cUserName = "ผู้ทดสอบ";
            // The budget year is read from mis.RunNo rather than fixed, so it follows the seeded
            // row.
            LogonDatas.cBudgetYear = Db.Value("select BudGet_Year from mis.RunNo").ToString();
        }

        /// <summary>
        /// Both helpers count back from DateTime.Now, so an advance due 10 days ago is 10 days past
        /// due on any run day; SqlDate gives yyyy-MM-dd for columns the tests fill that way.
        /// </summary>
        static string ThaiDay(int nDaysAgo)
        {
            return new ThaiDate(DateTime.Now.AddDays(-nDaysAgo)).getThaiDate();
        }

        static string SqlDate(int nDaysAgo)
        {
            return DateTime.Now.AddDays(-nDaysAgo).ToString("yyyy-MM-dd");
        }

        static void AddAdvance(string cRefer, string cNo, string cName, string cDate, string cDue, decimal nPaid)
        {
            // @p3 fills both Refer_Date and Advance_Date. Advance_Amount is 5000 for every
            // advance, and nPaid goes to Paid_Amount, which is what the outstanding report
            // measures: ย.2, paid 3000 and repaid 3000, drops out although its amount is 5000.
            Db.Exec("insert into mis.VCAdvance1_Head (Refer_No,Refer_Date,Advance_No,Advance_Type,Advance_Name,Advance_Pos,Advance_Date,Advance_DueDate,Advance_Amount,Paid_Amount,Chk) "
                + "values (@p0,@p3,@p1,'1',@p2,'นักวิชาการเงิน',@p3,@p4,5000,@p5,' ')", cRefer, cNo, cName, cDate, cDue, nPaid);
        }

        // a withdrawal request with its voucher, paying back an advance
        static void AddVoucher(string cRefer, string cVcNo, string cVcDate, string cAdvance, decimal nAmount)
        {
            // Two statements joined by ';': the voucher head, then its item 1, which points at an
            // advance by the advance number, not by the reference number.
            Db.Exec("insert into mis.VCPay2_Head (Refer_No,VC_No,VC_Date,VC_Name1,VC_Pos1,Chk) values (@p0,@p1,@p2,'นายผู้ขอ','เจ้าหน้าที่',' ');"
                + "insert into mis.VCPay2_Item (Refer_No,Refer_Count,VC_Item,Advance_No,Advance_Amount,Chk) values (@p0,1,'ล้างเงินยืม',@p3,@p4,' ')",
                cRefer, cVcNo, cVcDate, cAdvance, nAmount);
        }

        // picks item nPick in FormFind1, confirms FormComfirmBox
        static void Answer(Form d, int nPick)
        {
            // Only a FormFind1 gets an item chosen; any other form, such as the confirm box, just
            // gets the OK click.
            if (d is FormFind1)
            {
                Ui.Control<ListBox>(d, "lst_item").SelectedIndex = nPick;
            }
            Ui.Click(d, "bt_ok_Click");
        }

        /// <summary>
        /// Looks up cRefer first, then fills the codes, the voucher and paid numbers and a fixed
        /// paid date before saving; every form passed to the second lambda is answered with item 0.
        /// </summary>
        static void Pay(string cRefer, string cAmount)
        {
            Ui.Run(() =>
            {
                Form f = Ui.Show(Program.CreateForm("FormVCAdvance4"));
                Ui.Control<TextBox>(f, "txt_refer_no").Text = cRefer;
                Ui.Click(f, "bt_find_pid_Click");
                Ui.Control<TextBox>(f, "txt_budget_id").Text = "2000612001000000";
                Ui.Control<TextBox>(f, "txt_func_id").Text = "20006120010001";
                Ui.Control<TextBox>(f, "txt_fund_id").Text = "6711000";
                Ui.Control<TextBox>(f, "txt_vc_no").Text = "6700000123";
                Ui.Control<TextBox>(f, "txt_paid_no").Text = "P-01";
                Ui.Control<TextBox>(f, "txt_paid_date").Text = "15/10/2567";
                Ui.Control<TextBox>(f, "txt_paid_amount").Text = cAmount;
                Ui.Click(f, "bt_save_Click");
                // Close on a disposed form would throw, so it is called only while the form is
                // still alive.
                if (!f.IsDisposed) f.Close();
            }, d => Answer(d, 0));
        }

        /// <summary>
        /// "6700000" is a prefix of both references; with item 0 picked the saved row must carry
        /// 67000001. "4,500.00", typed with a thousands comma, must be saved as 4500.00, read
        /// through numeric(14,2) to keep two decimals.
        /// </summary>
        [Fact]
        public void AdvancePayment_PicksTheRequest_InsertsThePayment_ThenUpdatesIt()
        {
            AddAdvance("67000001", "ย.1", "นายหนึ่ง", "01/10/2567", "31/10/2567", 0);
            AddAdvance("67000002", "ย.2", "นายสอง", "01/10/2567", "31/10/2567", 0);
            Pay("6700000", "4,500.00");
            Assert.Contains("ทำการบันทึกข้อมูลเรียบร้อย", Ui.aMessage);
            Assert.Equal("67000001|2000612001000000|20006120010001|6711000|6700000123|P-01|15/10/2567|4500.00",
                Db.Value("select Refer_No||'|'||Budget_Id||'|'||Func_Id||'|'||Fund_Id||'|'||VC_No||'|'||Paid_No||'|'||Paid_Date||'|'||Paid_Amount::numeric(14,2) from mis.VCAdvance1_PaidB1"));

            string cShown = "";
            Ui.Run(() =>
            {
                Form f = Ui.Show(Program.CreateForm("FormVCAdvance4"));
                // The reference box also takes a name, here the Advance_Name of 67000001; the form
                // must then show the numbers saved above and the position AddAdvance wrote.
                Ui.Control<TextBox>(f, "txt_refer_no").Text = "นายหนึ่ง";
                Ui.Click(f, "bt_find_pid_Click");
                cShown = Ui.Control<TextBox>(f, "txt_vc_no").Text + "|" + Ui.Control<TextBox>(f, "txt_paid_no").Text.Trim() + "|" + Ui.Control<TextBox>(f, "txt_advance_pos").Text.Trim();
                f.Close();
            }, d => Answer(d, 0));
            Assert.Equal("6700000123|P-01|นักวิชาการเงิน", cShown);

            // an earlier payment marked cancelled stays as it was
            Db.Exec("insert into mis.VCAdvance1_PaidB1 (Refer_No,Paid_No,Paid_Amount,Chk) values ('67000001','P-00',300,'X')");
            // A second payment of 67000001 must turn its 4500 row into 5000 rather than add a row:
            // one row without 'X' remains.
            Pay("67000001", "5000");
            Assert.Equal(1L, Db.Value("select count(*) from mis.VCAdvance1_PaidB1 where Chk<>'X'"));
            Assert.Equal(5000m, Db.Value("select Paid_Amount from mis.VCAdvance1_PaidB1 where Refer_No='67000001' and Chk<>'X'"));
            Assert.Equal("P-00|300", Db.Value("select Paid_No||'|'||Paid_Amount from mis.VCAdvance1_PaidB1 where Chk='X'"));
        }

        [Fact]
        public void OutstandingReport_ListsWhatIsStillOwed_WithDaysPastDue_AndPrintsIt()
        {
            // ย.1 has Paid_Amount 5000 and got back 1200; its 3800 repayment has Chk 'x' and does
            // not count, so 3800 is still owed. ย.2's 3000 is cleared by the voucher, so only ย.1
            // is listed.
            AddAdvance("67000001", "ย.1", "นายหนึ่ง", ThaiDay(40), ThaiDay(10), 5000);
            AddAdvance("67000002", "ย.2", "นายสอง", ThaiDay(40), ThaiDay(10), 3000);
            Db.Exec("insert into mis.VCAdvance1_Return values ('67000001','ย.1',@p0,'B1',1200,' '),('67000001','ย.1',@p1,'B2',3800,'x')", SqlDate(5), SqlDate(4));
            AddVoucher("6700000201", "ฎ.1/2568", ThaiDay(3), "ย.2", 3000);
            Ui.Templates();
            string cRow = "";
            Ui.Run(() =>
            {
                Form f = Ui.Show(Program.CreateForm("FormReportAdvance4"));
                ListView lv = Ui.Control<ListView>(f, "listView1");
                foreach (ListViewItem item in lv.Items)
                {
                    // SubItems 1, 4 and 7 hold the advance number, days past due and amount owed,
                    // as "ย.1|10|3,800.00;" shows.
                    cRow += item.SubItems[1].Text.Trim() + "|" + item.SubItems[4].Text + "|" + item.SubItems[7].Text + ";";
                }
                Ui.Click(f, "bt_print_Click");
                f.Close();
            });
            Assert.Equal("ย.1|10|3,800.00;", cRow);
            // The single row prints on row 6: number in column 3, amount in 9, days in 12; no cell
            // on row 7 means no second row.
            string cReport = Ui.Report(@"C:\GrowAccount\Reports\AdvList5_p.xls");
            Assert.Contains("R3C2\tณ วันที่ " + ThaiDay(0), cReport);
            Assert.Contains("R6C3\tย.1", cReport);
            Assert.Contains("R6C9\t3,800.00", cReport);
            Assert.Contains("R6C12\t10", cReport);
            Assert.DoesNotContain("R7C", cReport);
        }

        [Fact]
        public void RepaymentReport_HoldsTheRepaymentsOfTheRange_Only()
        {
            // The range is October 2024: 2024-10-05 falls in it, 2024-11-05 after it, and the
            // 2024-10-06 repayment has Chk 'x'; so only B1 and the voucher of 10/10/2567 may
            // print.
            AddAdvance("67000001", "ย.1", "นายหนึ่ง", "01/09/2567", "30/09/2567", 5000);
            Db.Exec("insert into mis.VCAdvance1_Return values ('67000001','ย.1','2024-10-05','B1',1200,' '),('67000001','ย.1','2024-11-05','B2',300,' '),('67000001','ย.1','2024-10-06','B3',700,'x')");
            AddVoucher("6700000201", "ฎ.1/2568", "10/10/2567", "ย.1", 2000);
            Ui.Templates();
            Ui.Run(() =>
            {
                Form f = Ui.Show(Program.CreateForm("FormReportAdvance31"));
                Ui.Control<TextBox>(f, "txt_date1").Text = "01/10/2567";
                Ui.Control<TextBox>(f, "txt_date2").Text = "31/10/2567";
                Ui.Click(f, "bt_print_Click");
                f.Close();
            });
            string cReport = Ui.Report(@"C:\GrowAccount\Reports\AdvRep31_p.xls");
            Assert.Contains("R3C1\tประจำวันที่ 01/10/2567 ถึงวันที่ 31/10/2567", cReport);
            // Dates print with a leading apostrophe; a repayment shows its bill number after
            // "บร.", a voucher its VC_No and item text.
            Assert.Contains("R6C1\t'2024-10-05\nR6C2\tย.1\nR6C3\tบร.B1\nR6C4\tคืนเงินสด", cReport);
            Assert.Contains("R7C1\t'2024-10-10\nR7C2\tย.1\nR7C3\tฎ.1/2568\nR7C4\tล้างเงินยืม", cReport);
            Assert.DoesNotContain("R8C", cReport);

            // a missing template is told, and the screen stays usable
            System.IO.File.Delete(@"C:\GrowAccount\Reports\AdvRep31.xls");
            // Deleting AdvRep31.xls, the name without _p, removes the template; the cursor is
            // checked before Close, and a message must name that file.
            Ui.Run(() =>
            {
                Form f = Ui.Show(Program.CreateForm("FormReportAdvance31"));
                Ui.Control<TextBox>(f, "txt_date1").Text = "01/10/2567";
                Ui.Control<TextBox>(f, "txt_date2").Text = "31/10/2567";
                Ui.Click(f, "bt_print_Click");
                Assert.Equal(Cursors.Default, f.Cursor);
                f.Close();
            });
            Assert.Contains(Ui.aMessage, m => m.Contains("AdvRep31.xls"));
        }

        [Fact]
        public void DocumentReceipt_OfTwoAdvances_TakesTheNextNumber_AndPrintsThem()
        {
            // Runno1 4 makes 5 the next receipt number: "บส.5/" plus two digits of Budget_Year
            // from position 3, "68" for "2568"; Runno1 must read 5 after the save.
            Db.Exec("update mis.DocRunno1 set Runno1=4 where Doc_Id='10'");
            string cNo = "บส.5/" + Db.Value("select substring(Budget_Year,3,2) from mis.DocRunno1").ToString();
            AddAdvance("67000001", "ย.1", "นายหนึ่ง", "01/10/2567", "31/10/2567", 1000);
            AddAdvance("67000002", "ย.2", "นายสอง", "02/10/2567", "31/10/2567", 500);
            AddVoucher("6700000201", "ฎ.1/2568", "10/10/2567", "ย.1", 1000.00m);
            // Item 2 of the same voucher, so one voucher repays ย.1 with 1000 and ย.2 with 500.
            Db.Exec("insert into mis.VCPay2_Item (Refer_No,Refer_Count,VC_Item,Advance_No,Advance_Amount,Chk) values ('6700000201',2,'ล้างเงินยืม','ย.2',500.00,' ')");
            Ui.Templates();
            string cShownNo = "";
            int nPick = 0;
            Ui.Run(() =>
            {
                Form f = Ui.Show(Program.CreateForm("FormVCPaid1_Advance_Item"));
                cShownNo = Ui.Control<TextBox>(f, "txt_vc_no").Text;
                // nPick++ yields the old value, so FormFind1 gets item 0 on the first click and
                // item 1 on the second; other forms get 0 and leave nPick alone.
                Ui.Click(f, "add_item1_Click");
                Ui.Click(f, "add_item1_Click");
                Ui.Click(f, "bt_save_Click");
                f.Close();
            }, d => Answer(d, d is FormFind1 ? nPick++ : 0));
            Assert.Equal(cNo, cShownNo);
            // Ret_Amount 1500.00 is 1000 + 500; Actor_Name and Actor_Pos come from the first
            // advance, User_Id from the constructor.
            Assert.Equal(cNo + "|นายหนึ่ง|นักวิชาการเงิน|1500.00|0001", Db.Value("select RA_No||'|'||Actor_Name||'|'||Actor_Pos||'|'||Ret_Amount::numeric(14,2)||'|'||User_Id from mis.VCAdvance1_CL_Head"));
            Assert.Equal("1|ย.1|6700000201|ฎ.1/2568|01/10/2567;2|ย.2|6700000201|ฎ.1/2568|02/10/2567",
                Db.Value("select string_agg(RA_ICount||'|'||Advance_No||'|'||ReferB_No||'|'||VC_No||'|'||Advance_Date,';' order by RA_ICount) from mis.VCAdvance1_CL_Item where RA_No=@p0", cNo));
            Assert.Equal(5, Db.Value("select Runno1 from mis.DocRunno1 where Doc_Id='10'"));
            // No row of v_VCPay2_Item2 may keep a null RA_No: both voucher items must be tied to
            // the receipt.
            Assert.Equal(0L, Db.Value("select count(*) from mis.v_VCPay2_Item2 where RA_No is null"));
            string cText = Ui.Report(@"C:\GrowAccount\Reports\AdvRet1_p.doc");
            Assert.Contains("เลขที่ " + cNo + " ", cText);
            Assert.Contains("ย.1(1000.00),ย.2(500.00)", cText);
            Assert.Contains("01/10/2567,02/10/2567", cText);
            Assert.Contains("จำนวน 2 รายการ เป็นเงิน 1,500.00 บาท (หนึ่งพันห้าร้อยบาทถ้วน)", cText);
            Assert.Contains("ลงชื่อ ผู้ทดสอบ", cText);
        }
    }
}
