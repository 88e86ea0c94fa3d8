/*
 * Drives the voucher screens end to end against the test database. Each test seeds mis tables with
 * SQL, opens a form through Open and clicks its handlers by name inside Ui.Run. The second
 * delegate given to Ui.Run receives the forms opened during the run and answers each by its type.
 * Each test then checks the stored rows with Db.Value. The request test covers set-up, edit and
 * cancel of a payment request and the advance amounts they move; the desk tests cover receiving,
 * returning and printing requests; the paid test covers a two-part payment and its void.
 */
using System;
using System.Windows.Forms;
using JaltaLin;
using wr_GFMISM01;
using wr_Lib1.ThaiFunction;
using Xunit;

namespace Tests
{
    public class VouchersTests
    {
        /// <summary>
        /// Today's date in the Thai form used to build the expected values; it is computed once,
        /// when the class is loaded.
        /// </summary>
        static string cToday = new ThaiDate(DateTime.Now).getThaiDate();
        /// <summary>
        /// Budget year read from mis.RunNo after the reset, e.g. "2568"; the paid test takes its
        /// last two digits as the number prefix.
        /// </summary>
        string cYear;

        /// <summary>
        /// xUnit builds a new instance for every test, so this reset and logon run before each test
        /// and every test starts with user "0001" and the year from RunNo.
        /// </summary>
        public VouchersTests()
        {
            Db.Reset();
            cYear = Db.Value("select BudGet_Year from mis.RunNo").ToString().Trim();
            LogonDatas.cUserId = "0001";
            LogonDatas.cUserName = "ผู้ทดสอบ";
            LogonDatas.cBudgetYear = cYear;
        }

        /// <summary>
        /// Calls the form's public setUserData by reflection with the test user before showing it;
        /// a form without that method makes GetMethod return null and Invoke throw.
        /// </summary>
        static T Open<T>(T f) where T : Form
        {
            f.GetType().GetMethod("setUserData").Invoke(f, new object[] { "0001", "ผู้ทดสอบ", "1", "01", "" });
            return Ui.Show(f);
        }

        static ListView List(Form f)
        {
            return Ui.Control<ListView>(f, "listView1");
        }

        /// <summary>
        /// Answers a FormFind1 picker by selecting the list line at nIndex and running its OK
        /// handler.
        /// </summary>
        static void Pick(Form d, int nIndex)
        {
            Ui.Control<ListBox>(d, "lst_item").SelectedIndex = nIndex;
            Ui.Click(d, "bt_ok_Click");
        }

        [Fact]
        public void Request_SetUpEditAndCancel_MoveRet2AndRet3AndBack()
        {
            // Request R1 totals 1700: an item of 1500 cleared against advance A1 and an item of
            // 200 with no advance. The advance starts with 0 in Ret2 and 1500 in Ret3.
            Db.Exec("insert into mis.VCPay2_Head (Refer_No,VC_Name1,Total_Amount,Chk) values ('R1','นายหนึ่ง',1700,' ')");
            Db.Exec("insert into mis.VCPay2_Item (Refer_No,Refer_Count,VC_Item,Net_Amount,Advance_No,Advance_Amount,Chk) values ('R1',1,'ค่าเดินทาง',1500,'A1',1500,' '),('R1',2,'ค่าวัสดุ',200,' ',0,' ')");
            Db.Exec("insert into mis.VCAdvance1_Head (Refer_No,Advance_No,Ret2_Amount,Ret3_Amount,Chk) values ('AR1','A1',0,1500,' ')");
            int nListed = 0;
            // Set-up: the add handler raises a picker (first line taken), a confirmation box and
            // the entry form, which is answered by finding, typing the voucher number and saving.
            Ui.Run(() =>
            {
                FormVCPay1_List f = Open(new FormVCPay1_List());
                Ui.Click(f, "add_item_Click");
                nListed = List(f).Items.Count;
                f.Close();
            }, d =>
            {
                if (d is FormFind1) Pick(d, 0);
                else if (d is FormComfirmBox) Ui.Click(d, "bt_ok_Click");
                else
                {
                    Ui.Click(d, "bt_find_Click");
                    Ui.Control<TextBox>(d, "txt_VC_No").Text = "ฎ.1/2568";
                    Ui.Click(d, "bt_save_Click");
                }
            });
            Assert.Equal(1, nListed);
            Assert.Equal("ฎ.1/2568|" + cToday + "|0001|1", Db.Value("select VC_No||'|'||VC_Date||'|'||FUser_Id||'|'||Chk from mis.VCPay2_Head"));
            // Both items are marked Chk '1', not only the one that carries the advance.
            Assert.Equal(2L, Db.Value("select count(*) from mis.VCPay2_Item where Chk='1'"));
            // The 1500 of the advance moves from Ret3 to Ret2, so 0|1500 becomes 1500|0.
            Assert.Equal("1500.00|0.00", Db.Value("select Ret2_Amount::numeric(14,2)||'|'||Ret3_Amount::numeric(14,2) from mis.VCAdvance1_Head"));

            // Edit reopens the listed request and changes only the voucher number. Ret2 must stay
            // 1500, so saving an edit does not add the advance a second time.
            Ui.Run(() =>
            {
                FormVCPay1_List f = Open(new FormVCPay1_List());
                List(f).Items[0].Selected = true;
                Ui.Click(f, "button1_Click");
                f.Close();
            }, d =>
            {
                if (d is FormComfirmBox) Ui.Click(d, "bt_ok_Click");
                else
                {
                    Ui.Control<TextBox>(d, "txt_VC_No").Text = "ฎ.2/2568";
                    Ui.Click(d, "bt_save_Click");
                }
            });
            Assert.Equal("ฎ.2/2568|1", Db.Value("select VC_No||'|'||Chk from mis.VCPay2_Head"));
            Assert.Equal(1500m, Db.Value("select Ret2_Amount from mis.VCAdvance1_Head"));

            // Cancel confirms every dialog. The request leaves the list, its VC_No and Chk are
            // blanked, and the advance returns to 0|1500.
            Ui.Run(() =>
            {
                FormVCPay1_List f = Open(new FormVCPay1_List());
                List(f).Items[0].Selected = true;
                Ui.Click(f, "del_item_Click");
                nListed = List(f).Items.Count;
                f.Close();
            }, d => Ui.Click(d, "bt_ok_Click"));
            Assert.Equal(0, nListed);
            Assert.Equal("|", Db.Value("select trim(VC_No)||'|'||trim(Chk) from mis.VCPay2_Head"));
            Assert.Equal("0.00|1500.00", Db.Value("select Ret2_Amount::numeric(14,2)||'|'||Ret3_Amount::numeric(14,2) from mis.VCAdvance1_Head"));
        }

        [Fact]
        public void Desk_ReceivesTwoRequests_AndReturnsOne()
        {
            // Q1 and Q3 have a blank Chk and Q2 has '0'. The test expects Q1 received, Q2 returned
            // and Q3 left as it was.
            Db.Exec("insert into mis.VCPay2_Req (Req_No,Req_Date,ReferB_No,Item,Amount,VC_Name1,Dep_Name,Chk) values ('Q1',@p0,'R1','ค่าเดินทาง',1500,'นายหนึ่ง','กองคลัง',' '),('Q2',@p0,'R2','ค่าวัสดุ',200,'นายสอง','กองช่าง','0'),('Q3',@p0,'R3','ค่าจ้าง',300,'นายสาม','กองช่าง',' ')", cToday);
            int nListed = 0;
            string cName = "";
            // Adding ticks the first two lines of the add dialog. The list then holds two
            // requests, and the second is opened with edit, whose dialog shows the user name and
            // takes a return remark.
            Ui.Run(() =>
            {
                FormVCPay2_Req f = Open(new FormVCPay2_Req());
                Ui.Click(f, "bt_add_Click");
                nListed = List(f).Items.Count;
                List(f).Items[1].Selected = true;
                Ui.Click(f, "bt_edit_Click");
                f.Close();
            }, d =>
            {
                if (d is FormVCPay2_Req_Add)
                {
                    List(d).Items[0].Checked = true;
                    List(d).Items[1].Checked = true;
                }
                else
                {
                    cName = Ui.Control<TextBox>(d, "txt_name").Text;
                    Ui.Control<TextBox>(d, "txt_remark").Text = "เอกสารไม่ครบ";
                }
                Ui.Click(d, "bt_ok_Click");
            });
            Assert.Equal(2, nListed);
            Assert.Equal("ผู้ทดสอบ", cName);
            // Received means Chk '2', today's post date, an HH:MM time, the user as Actor_Name1
            // and no Reject_Date; coalesce turns the missing date into '' so the pattern ends
            // after the last bar.
            Assert.Matches("^Q1\\|2\\|" + cToday + "\\|[0-2][0-9]:[0-5][0-9]\\|ผู้ทดสอบ\\|$", Db.Value("select Req_No||'|'||Chk||'|'||Post_Date||'|'||Post_Time||'|'||Actor_Name1||'|'||coalesce(Reject_Date,'') from mis.VCPay2_Req where Req_No='Q1'").ToString());
            // Returned means Chk '3' with a reject date and time, the typed remark and the user as
            // Actor_Name2.
            Assert.Matches("^3\\|" + cToday + "\\|[0-2][0-9]:[0-5][0-9]\\|เอกสารไม่ครบ\\|ผู้ทดสอบ$", Db.Value("select Chk||'|'||Reject_Date||'|'||Reject_Time||'|'||Reject_Remark||'|'||Actor_Name2 from mis.VCPay2_Req where Req_No='Q2'").ToString());
            // A null Chk would make the whole concatenation null, and then this comparison fails.
            Assert.Equal(" ", Db.Value("select Chk||' ' from mis.VCPay2_Req where Req_No='Q3'").ToString());
        }

        [Fact]
        public void Desk_PrintsTheDaysReceivedList()
        {
            // Only Q1 is both posted today and has Chk '2'. Q2 was posted on another day and Q3 is
            // not received, so the sheet holds one request and its count reads 1.
            Db.Exec("insert into mis.VCPay2_Req (Req_No,Req_Date,ReferB_No,Item,Amount,VC_Name1,Dep_Name,Post_Date,Actor_Name1,Chk) values ('Q1',@p0,'R1','ค่าเดินทาง',1500,'นายหนึ่ง','กองคลัง',@p0,'ผู้รับ','2'),('Q2',@p0,'R2','ค่าวัสดุ',200,'นายสอง','กองช่าง','01/01/2560','ผู้รับ','2'),('Q3',@p0,'R3','ค่าจ้าง',300,'นายสาม','กองช่าง',@p0,' ',' ')", cToday);
            Ui.Templates();
            Ui.Run(() =>
            {
                FormVCPay2_Req f = Open(new FormVCPay2_Req());
                Ui.Click(f, "bt_print_Click");
                f.Close();
            });
            // The report text lists each filled cell as RnCm, a tab and its value. Row 2 holds the
            // date heading, row 4 the single request and row 19 the count.
            Assert.Equal("[Sheet1]\nR2C1\tประจำวันที่ " + cToday + "\nR4C1\tQ1\nR4C2\tR1\nR4C3\tค่าเดินทาง\nR4C4\t1500\nR4C5\tนายหนึ่ง\nR4C6\tกองคลัง\nR4C7\tผู้รับ\nR19C3\t1 รายการ\n",
                Ui.Report(@"C:\GrowAccount\Reports\VCReq1_p.xls").Replace("\r\n", "\n"));
        }

        [Fact]
        public void Paid_PaysARequestWithTwoPayments_ThenVoidMakesItPendingAgain()
        {
            // Last two digits of the budget year, e.g. "2568" gives "68", used as the prefix of
            // the cut-paid and paid numbers.
            string yy = cYear.Substring(2, 2);
            Db.Exec("insert into mis.VCPay2_Head (Refer_No,VC_No,VC_Name1,Total_Amount,Chk) values ('R1','ฎ.5/2568','นายหนึ่ง',1000,'1')");
            // Item 1 (600) carries cut-paid number yyC0001 and item 2 (400) carries none. Both
            // start with Chk '1', the state a request has after set-up.
            Db.Exec("insert into mis.VCPay2_Item (Refer_No,Refer_Count,VC_Item,Net_Amount,CutPaid_No,Act_Id,Account_No,Chk) values ('R1',1,'ค่าเดินทาง',600,@p0,'ACT1','5104010104','1'),('R1',2,'ค่าวัสดุ',400,'','ACT2','5104010107','1')", yy + "C0001");
            // An unrelated 50C0002 row sits beside yyC0001, each at 100, so the test can see which
            // row the payment changes.
            Db.Exec("insert into mis.ActivityPaid values ('50C0002',100,' '),(@p0,100,' ')", yy + "C0001");
            Db.Exec("insert into mis.Activity (Budget_Year,Act_Id,ChangeDue_Amt,Chk) values (@p0,'ACT1',100,' '),(@p0,'ACT2',100,' ')", cYear);
            Db.Exec("insert into mis.Payment1 (Pay_Id,Pay_Name,BAccount_No,Account_No,Cheque_Pay,Pay_Type) values ('000000','เงินสด','-','1101010101','0','1')");
            // Two payments of 700 and 300 that together reach the 1000 total; nPay steps through
            // this array each time the pay dialog opens.
            string[] aAmount = { "700.00", "300.00" };
            int nPay = 0, nListed = 0, nShown = 0;
            Ui.Run(() =>
            {
                FormVCPaid1_List f = Open(new FormVCPaid1_List());
                Ui.Click(f, "add_item_Click");
                nListed = List(f).Items.Count;
                f.Close();
            }, d =>
            {
                if (d is FormFind1) Pick(d, 0);
                else if (d is FormComfirmBox) Ui.Click(d, "bt_ok_Click");
                else if (d is FormVCPaid1_Pay)
                {
                    Ui.Control<ComboBox>(d, "cbb_pay_id").SelectedIndex = 0;
                    Ui.Control<TextBox>(d, "txt_pay_amount").Text = aAmount[nPay++];
                    Ui.Click(d, "bt_ok_Click");
                }
                else
                {
                    // After the first pay only 700 is entered, so the save is refused with the
                    // message checked after the run and no VCPaid_Head row is written. The second
                    // pay adds 300, and the next save goes through.
                    Ui.Click(d, "bt_find_Click");
                    Ui.Click(d, "bt_pay_Click");
                    Ui.Click(d, "bt_save_Click");
                    Assert.Equal(0L, Db.Value("select count(*) from mis.VCPaid_Head"));
                    Ui.Click(d, "bt_pay_Click");
                    Ui.Click(d, "bt_save_Click");
                }
            });
            Assert.Contains("ยอดจ่ายไม่เท่ากับยอดขอเบิก!", Ui.aMessage);
            Assert.Equal(2, nListed);
            // First paid number of the year, e.g. "68P00001".
            string cNo = yy + "P00001";
            Assert.Equal(cNo + "|" + cToday + "|1000.00", Db.Value("select PaidVC_No||'|'||Paid_Date||'|'||Total_Amount::numeric(14,2) from mis.VCPaid_Head where Chk=' '"));
            Assert.Equal("1|R1|1|ฎ.5/2568|ค่าเดินทาง|600.00|" + yy + "C0001|ACT1;2|R1|2|ฎ.5/2568|ค่าวัสดุ|400.00||ACT2",
                Db.Value("select string_agg(PaidVC_Count||'|'||ReferB_No||'|'||ReferB_Count||'|'||VC_No||'|'||Item||'|'||Net_Amount::numeric(14,2)||'|'||CutPaid_No||'|'||Act_Id,';' order by PaidVC_Count) from mis.VCPaid_Item where PaidVC_No=@p0 and Chk=' '", cNo));
            Assert.Equal("1|000000|700.00|นายหนึ่ง|ฎ.5/2568|1101010101;2|000000|300.00|นายหนึ่ง|ฎ.5/2568|1101010101",
                Db.Value("select string_agg(PaidVC_Count||'|'||Pay_Id||'|'||Paid_Amount::numeric(14,2)||'|'||Paid_to_Name||'|'||VC_No||'|'||Account_No,';' order by PaidVC_Count) from mis.VCPaid_Payment where PaidVC_No=@p0 and Chk=' ' and Cheque_No=''", cNo));
            Assert.Equal("2|2|2", Db.Value("select (select Chk from mis.VCPay2_Head)||'|'||string_agg(Chk,'|') from mis.VCPay2_Item"));
            // Only yyC0001 changes: 100 plus item 1's 600 gives 700. 50C0002 stays at 100.
            Assert.Equal("50C0002 100.00;" + yy + "C0001 700.00", Db.Value("select string_agg(CutPaid_No||' '||Actual_Amt::numeric(14,2),';' order by CutPaid_No) from mis.ActivityPaid"));
            // ACT1 rises by item 1's 600 to 700. ACT2, whose item has no cut-paid number, stays at
            // 100.
            Assert.Equal("ACT1 700.00;ACT2 100.00", Db.Value("select string_agg(Act_Id||' '||ChangeDue_Amt::numeric(14,2),';' order by Act_Id) from mis.Activity"));
            string cCash = "";
            Ui.Run(() =>
            {
                FormCashList1 f = Open(new FormCashList1());
                // Column 6 of the cash list holds the paid number and the payment count, one line
                // per payment.
                foreach (ListViewItem o in List(f).Items) cCash += o.SubItems[6].Text + ";";
                f.Close();
            });
            Assert.Equal(cNo + ",1;" + cNo + ",2;", cCash);

            // Void: button1 opens the paid document in a dialog that shows both lists.
            // del_item_Click then removes the document after confirmation.
            Ui.Run(() =>
            {
                FormVCPaid1_List f = Open(new FormVCPaid1_List());
                List(f).Items[0].Selected = true;
                Ui.Click(f, "button1_Click");
                List(f).Items[0].Selected = true;
                Ui.Click(f, "del_item_Click");
                nListed = List(f).Items.Count;
                f.Close();
            }, d =>
            {
                if (d is FormComfirmBox) Ui.Click(d, "bt_ok_Click");
                else nShown = Ui.Control<ListView>(d, "listView2").Items.Count * 10 + List(d).Items.Count;
            });
            // nShown packs two list counts as listView2 × 10 + listView1, so 22 means two lines in
            // each list.
            Assert.Equal(22, nShown);
            Assert.Equal(0, nListed);
            // The void returns the request to Chk '1' and both activities to 100, and marks the
            // paid head, items and payments 'X'.
            Assert.Equal("1|1|1", Db.Value("select (select Chk from mis.VCPay2_Head)||'|'||string_agg(Chk,'|') from mis.VCPay2_Item"));
            Assert.Equal("ACT1 100.00;ACT2 100.00", Db.Value("select string_agg(Act_Id||' '||ChangeDue_Amt::numeric(14,2),';' order by Act_Id) from mis.Activity"));
            Assert.Equal("X|X|X", Db.Value("select (select Chk from mis.VCPaid_Head)||'|'||(select min(Chk) from mis.VCPaid_Item)||'|'||(select max(Chk) from mis.VCPaid_Payment)"));
        }
    }
}
