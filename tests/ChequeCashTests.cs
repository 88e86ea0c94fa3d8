/*
 * xUnit tests of the cheque and cash pay-out screens: issuing, cancelling, handing over and
 * clearing cheques, paying out cash, and searching and printing the lists. Forms are opened
 * through Open, worked inside Ui.Run, and dialogs answered in a second lambda where given. The Chk
 * codes the tests expect follow a cheque through its life: ' ' when issued, 'X' when cancelled,
 * '2' when handed over, and '3' with a CutPay_Date when cleared; a cheque with '0' stays listed.
 */
using System;
using System.Windows.Forms;
using JaltaLin;
using wr_GFMISM01;
using Xunit;

namespace Tests
{
    public class ChequeCashTests
    {
        /// <summary>
        /// Three pay accounts: two banks with Cheque_Pay '1' and the cash account 000000 with '0'.
        /// </summary>
        public ChequeCashTests()
        {
            Db.Reset();
            LogonDatas.cBudgetYear = Db.Value("select BudGet_Year from mis.RunNo").ToString();
            Db.Exec("insert into mis.Payment1 (Pay_Id,Pay_Name,BAccount_No,Cheque_Pay,Pay_Type) values ('006001','กรุงไทย','111-1-11111-1','1','2'),('065001','ธนชาติ','222-2-22222-2','1','2'),('000000','เงินสด','','0','2')");
        }

        static void AddCheque(string cId, string cNo, string cDate, string cName, decimal nAmount, string cBank, string cChk)
        {
            Db.Exec("insert into mis.Cheque_Pay (ChecqueVC_No,Cheque_BNo,Cheque_No,Pay_Date,Paid_to_Name,Pay_Amount,Item,VC_No,BAccount_No,Bank_Id,CutPay_Date,Chk) "
                + "values (@p0,'B1',@p1,@p2,@p3,@p4,'ค่าวัสดุ '||@p1,'ฎ.'||@p1,(select BAccount_No from mis.Payment1 where Pay_Id=@p5),@p5,'',@p6)",
                cId, cNo, cDate, cName, nAmount, cBank, cChk);
        }

        static ListView List(Form f)
        {
            return Ui.Control<ListView>(f, "listView1");
        }

        static void Select(Form f, int nRow)
        {
            List(f).Items[nRow].Selected = true;
        }

        static T Open<T>(T f) where T : Form
        {
            // GetMethod finds a public setUserData on any form type; a form without one gives null
            // and Invoke then throws NullReferenceException.
            f.GetType().GetMethod("setUserData").Invoke(f, new object[] { "0001", "ผู้ทดสอบ", "1", "01", "" });
            return Ui.Show(f);
        }

        static void Find(Form f, string cKey)
        {
            Ui.Control<TextBox>(f, "txt_key").Text = cKey;
            Ui.Click(f, "bt_find_Click");
        }

        static string Chk(string cId)
        {
            return Db.Value("select Chk from mis.Cheque_Pay where ChecqueVC_No=@p0", cId).ToString();
        }

        [Fact]
        public void Issue_SavesANumberedChequeOfTheAccount_AndTheListShowsIt()
        {
            // "2569" gives "69", the prefix of the 69C numbers used in the other tests.
            string cYear = LogonDatas.cBudgetYear.Substring(2, 2);
            int nListed = 0;
            Ui.Run(() =>
            {
                FormChequeList1 f = Open(new FormChequeList1());
                Ui.Click(f, "bt_add_Click");
                Ui.Click(f, "bt_add_Click");
                nListed = List(f).Items.Count;
                f.Close();
            }, d =>
            {
                // The dialog takes the last bank and cheque number "1000" plus the bank count; the
                // expected 10002 with 065001 shows the combo holds two entries, 065001 last. Both
                // bt_add clicks get the same answers, so both saved cheques carry 10002.
                ComboBox cbb = Ui.Control<ComboBox>(d, "cbb_BankId");
                cbb.SelectedIndex = cbb.Items.Count - 1;
                Ui.Control<TextBox>(d, "txt_cheque_bno").Text = "B7";
                Ui.Control<TextBox>(d, "txt_cheque_no").Text = "1000" + cbb.Items.Count;
                Ui.Control<TextBox>(d, "txt_pay_date").Text = "05/01/2569";
                Ui.Control<TextBox>(d, "txt_pay_amount").Text = "1,250.50";
                Ui.Control<TextBox>(d, "txt_paid_to_name").Text = "บริษัท ก จำกัด";
                Ui.Control<TextBox>(d, "txt_item").Text = "ค่าวัสดุ";
                Ui.Control<TextBox>(d, "txt_vc_no").Text = "ฎ.5/2569";
                Ui.Click(d, "bt_ok_Click");
            });
            Assert.Equal(2, nListed);
            Assert.Equal(2L, Db.Value("select count(*) from mis.Cheque_Pay where Chk=' '"));
            // RunNo.ChecqueVC_No must count the two issues; ordering by ChecqueVC_No puts the
            // C00001 cheque first.
            Assert.Equal(2, Db.Value("select ChecqueVC_No from mis.RunNo"));
            Assert.Equal(cYear + "C00001|B7|10002|05/01/2569|บริษัท ก จำกัด|1250.50|ค่าวัสดุ|ฎ.5/2569|065001|222-2-22222-2",
                Db.Value("select ChecqueVC_No||'|'||Cheque_BNo||'|'||Cheque_No||'|'||Pay_Date||'|'||Paid_to_Name||'|'||Pay_Amount::numeric(14,2)||'|'||Item||'|'||VC_No||'|'||Bank_Id||'|'||BAccount_No from mis.Cheque_Pay order by ChecqueVC_No"));
        }

        [Fact]
        public void Issue_WithoutAChequeNo_IsRefused()
        {
            Ui.Run(() =>
            {
                FormCheque1 f = Open(new FormCheque1());
                Ui.Control<TextBox>(f, "txt_pay_amount").Text = "100";
                Ui.Control<TextBox>(f, "txt_paid_to_name").Text = "นาย ข";
                Ui.Click(f, "bt_ok_Click");
                f.Close();
            });
            // The missing-number warning must be the one and only message, and no cheque is saved.
            Assert.Equal(new[] { "ไม่ได้ใส่เลขที่เช็ค!" }, Ui.aMessage.ToArray());
            Assert.Equal(0L, Db.Value("select count(*) from mis.Cheque_Pay"));
        }

        [Fact]
        public void Cancel_AsksFirst_ThenMarksTheChequeX()
        {
            AddCheque("69C00001", "10001", "05/01/2569", "นาย ก", 100, "006001", " ");
            AddCheque("69C00002", "10002", "06/01/2569", "นาย ข", 200, "006001", "0");
            bool bConfirm = false;
            int nListed = 0;
            // The lambda reads bConfirm when called, so the first bt_edit click is answered with
            // Cancel and the second, after bConfirm turns true, with OK.
            Action<Form> answer = d => Ui.Click(d, bConfirm ? "bt_ok_Click" : "bt_cancel_Click");
            Ui.Run(() =>
            {
                FormChequeList1 f = Open(new FormChequeList1());
                Select(f, 0);
                Ui.Click(f, "bt_edit_Click");
                bConfirm = true;
                Select(f, 0);
                Ui.Click(f, "bt_edit_Click");
                nListed = List(f).Items.Count;
                f.Close();
            }, answer);
            // Declining changes nothing; confirming marks 69C00001 'X' and drops it from the list,
            // while 69C00002 with Chk '0' stays listed and untouched.
            Assert.Equal("X", Chk("69C00001"));
            Assert.Equal("0", Chk("69C00002"));
            Assert.Equal(1, nListed);
        }

        [Fact]
        public void HandOver_ShowsTheCheque_MarksIt2_AndMovesItToTheHandedOutList()
        {
            AddCheque("69C00001", "10001", "05/01/2569", "นาย ก", 100, "006001", " ");
            string cShown = "";
            int nListed = -1, nOut = 0;
            Ui.Run(() =>
            {
                FormChequeList1 f = Open(new FormChequeList1());
                Select(f, 0);
                Ui.Click(f, "bt_Cheque_Out_Click");
                nListed = List(f).Items.Count;
                f.Close();
                nOut = List(Open(new FormChequeOut2())).Items.Count;
            }, d =>
            {
                // The dialog must show book/number, the amount with two decimals and the payee;
                // after OK the cheque has Chk '2', leaves this list and is the one row of
                // FormChequeOut2.
                cShown = Ui.Control<TextBox>(d, "txt_cheque_bno").Text + "/" + Ui.Control<TextBox>(d, "txt_cheque_no").Text + "|" + Ui.Control<TextBox>(d, "txt_pay_amount").Text + "|" + Ui.Control<TextBox>(d, "txt_paid_to_name").Text;
                Ui.Click(d, "bt_ok_Click");
            });
            Assert.Equal("B1/10001|100.00|นาย ก", cShown);
            Assert.Equal("2", Chk("69C00001"));
            Assert.Equal(0, nListed);
            Assert.Equal(1, nOut);
        }

        [Fact]
        public void ChequeListSearch_FindsHandedOutChequesToo_AndSaysWhenNothingIsFound()
        {
            AddCheque("69C00001", "10001", "05/01/2569", "นาย ก", 100, "006001", " ");
            AddCheque("69C00002", "20001", "06/01/2569", "นาย ข", 200, "006001", "2");
            string cFound = "";
            Ui.Run(() =>
            {
                FormChequeList1 f = Open(new FormChequeList1());
                Find(f, "นาย");
                // SubItems 6 and 10 hold the voucher number and the status; only the Chk '2'
                // cheque shows "รับไปแล้ว", so this search also finds handed-out cheques. Only the
                // "ไม่มี" search, which finds nothing, puts up a message.
                foreach (ListViewItem item in List(f).Items) cFound += item.SubItems[6].Text.Trim() + item.SubItems[10].Text + ";";
                Find(f, "20001");
                cFound += List(f).Items.Count;
                Find(f, "ไม่มี");
                f.Close();
            });
            Assert.Equal("69C00001;69C00002รับไปแล้ว;1", cFound);
            Assert.Equal(new[] { "ไม่พบข้อมูล!" }, Ui.aMessage.ToArray());
        }

        [Fact]
        public void HandedOutList_FiltersByAccountAndDate_ClearsOneThenSeveral_SearchFindsTheClearingDate()
        {
            AddCheque("69C00001", "10001", "05/01/2569", "นาย ก", 100, "006001", "2");
            AddCheque("69C00002", "10002", "25/01/2569", "นาย ข", 200, "006001", "2");
            AddCheque("69C00003", "10003", "05/02/2569", "นาย ค", 300, "006001", "2");
            AddCheque("69C00004", "20001", "06/01/2569", "นาย ง", 400, "065001", "2");
            string cListed = "";
            Ui.Run(() =>
            {
                FormChequeOut2 f = Open(new FormChequeOut2());
                // cListed collects counts as digits: 4 unfiltered; 2 once bank 006001 and end date
                // 31/01/2569 drop the 05/02/2569 and 065001 cheques; 1 after 10001 is cleared;
                // then "|" and the 2 cheques found by clearing date, status "ตัดจ่ายแล้ว".
                cListed += List(f).Items.Count;
                new wr_Lib1.Controls.wr_ComboBox().setValue(Ui.Control<ComboBox>(f, "cbb_BankId"), "006001");
                Ui.Control<TextBox>(f, "txt_date2").Text = "31/01/2569";
                Find(f, "");
                cListed += List(f).Items.Count;
                Select(f, 0);
                Ui.Click(f, "bt_Cheque_Out_Click");
                cListed += List(f).Items.Count;
                Ui.Control<TextBox>(f, "txt_date2").Text = "";
                Find(f, "");
                // With the end date cleared, 10002 and 10003 remain; checking both boxes clears
                // them with one click.
                List(f).Items[0].Checked = true;
                List(f).Items[1].Checked = true;
                Ui.Click(f, "bt_Cheque_Out_Click");
                Find(f, "16/02/2569");
                cListed += "|" + List(f).Items.Count + List(f).Items[0].SubItems[10].Text;
                Find(f, "ไม่มี");
                f.Close();
            }, d =>
            {
                // 10001 is cleared on 15/02/2569 and any other cheque on 16/02/2569, so the checks
                // below can tell the single clearing from the batch.
                Ui.Control<TextBox>(d, "txt_post_time").Text = Ui.Control<TextBox>(d, "txt_cheque_no").Text == "10001" ? "15/02/2569" : "16/02/2569";
                Ui.Click(d, "bt_ok_Click");
            });
            Assert.Equal("421|2ตัดจ่ายแล้ว", cListed);
            // Clearing sets Chk '3' and the dialog's date as CutPay_Date; 69C00004, on the other
            // bank, stays '2'.
            Assert.Equal("3|15/02/2569", Db.Value("select Chk||'|'||CutPay_Date from mis.Cheque_Pay where ChecqueVC_No='69C00001'"));
            Assert.Equal("3|16/02/2569;3|16/02/2569", Db.Value("select string_agg(Chk||'|'||CutPay_Date,';' order by ChecqueVC_No) from mis.Cheque_Pay where ChecqueVC_No in ('69C00002','69C00003')"));
            Assert.Equal("2", Chk("69C00004"));
            Assert.Contains("ไม่พบข้อมูล!", Ui.aMessage);
        }

        [Fact]
        public void PayOutCash_PaymentAndAdvance_RecordTheReceiverAndPayer_AndLeaveTheList()
        {
            AddCashDatas();
            string cListed = "";
            Ui.Run(() =>
            {
                FormChequeList1 f = Open(new FormChequeList1());
                Ui.Click(f, "bt_PayCash_Click");
                f.Close();
            }, d =>
            {
                if (d is FormCashList1)
                {
                    cListed += List(d).Items.Count;
                    Select(d, 0);
                    Ui.Click(d, "bt_Cash_Out_Click");
                    cListed += List(d).Items.Count;
                    Select(d, List(d).Items.Count - 1);
                    Ui.Click(d, "bt_Cash_Out_Click");
                    cListed += List(d).Items.Count;
                    Find(d, "นางยืม");
                    // A search for the advance's payee still finds it once paid out, with status
                    // "รับไปแล้ว".
                    cListed += "|" + List(d).Items[0].SubItems[7].Text;
                }
                else if (d is FormCashOut1)
                {
                    Ui.Click(d, "bt_find1_Click");
                    // For the advance the test replaces the receiver bt_find1 put in, so Cash_Out
                    // must hold the name typed, not the payee.
                    if (Ui.Control<TextBox>(d, "txt_actor1").Text == "นางยืม") Ui.Control<TextBox>(d, "txt_actor1").Text = "นายรับแทน";
                    Ui.Click(d, "bt_ok_Click");
                }
                else
                {
                    Ui.Control<ListBox>(d, "lst_item").SelectedIndex = 0;
                    Ui.Click(d, "bt_ok_Click");
                }
            });
            Assert.Equal("321|รับไปแล้ว", cListed);
            Assert.Equal("69P00001|1|นายเงินสด|นางการเงิน;69R00001|1|นายรับแทน|นางการเงิน",
                Db.Value("select string_agg(Refer_No||'|'||Refer_Count||'|'||Actor1||'|'||Actor2,';' order by Refer_No) from mis.Cash_Out"));
            Assert.Equal(16, Db.Value("select length(post_time) from mis.Cash_Out limit 1"));
            Assert.Equal("1", Db.Value("select string_agg(PaidVC_Count::text,',') from mis.VCPaid_Payment where Chk='2'"));
        }

        static void AddCashDatas()
        {
            Db.Exec("insert into mis.gf_Operator values ('AD001','ผู้ดูแล'),('FN001','นางการเงิน')");
            Db.Exec("insert into mis.VCPaid_Head (PaidVC_No,Paid_Date,Remark,Chk) values ('69P00001','10/01/2569','หัว',' ')");
            Db.Exec("insert into mis.VCPaid_Payment (PaidVC_No,PaidVC_Count,Pay_Id,Cheque_No,Paid_Amount,Paid_to_Name,VC_No,Remark,Chk) values "
                + "('69P00001',1,'000000','',1500,'นายเงินสด','ฎ.1/2569','ค่าวัสดุ',' '),"
                + "('69P00001',2,'006001','10001',700,'นายเช็ค','ฎ.1/2569','ค่าเช็ค',' '),"
                + "('69P00001',3,'006001','',800,'นายโอน','ฎ.2/2569','ค่าโอน',' ')");
            Db.Exec("insert into mis.VCAdvance1_Head (Refer_No,Advance_No,Advance_Name,Advance_Date,Advance_Cause,Pay_Id,Cheque_No,Paid_Amount,Chk) values "
                + "('69R00001','A1','นางยืม','12/01/2569','ไปราชการ','000001','',2000,' ')");
        }

        [Fact]
        public void CashListSearch_FindsPaymentsAndAdvances()
        {
            AddCashDatas();
            string cFound = "";
            Ui.Run(() =>
            {
                FormCashList1 f = Open(new FormCashList1());
                Find(f, "ค่าโอน");
                // A row shows the pay id with its kind, "006001, โอนเข้าบัญชี" for the bank line
                // without a cheque, and the reference with its line number, "69P00001,3"; the
                // advance shows its reference alone.
                cFound += List(f).Items[0].SubItems[0].Text + "|" + List(f).Items[0].SubItems[6].Text + ";";
                Find(f, "ไปราชการ");
                cFound += List(f).Items[0].SubItems[0].Text + "|" + List(f).Items[0].SubItems[6].Text + ";";
                Find(f, "ฎ.1");
                cFound += List(f).Items.Count;
                Find(f, "ไม่มี");
                f.Close();
            });
            Assert.Equal("006001, โอนเข้าบัญชี|69P00001,3;000001, จ่ายตรง|69R00001;1", cFound);
            Assert.Equal(new[] { "ไม่พบข้อมูล!" }, Ui.aMessage.ToArray());
        }

        [Fact]
        public void Prints_WriteTheListedRowsAndTheirTotal()
        {
            AddCheque("69C00001", "10001", "05/01/2569", "นาย ก", 100, "065001", " ");
            AddCheque("69C00002", "10002", "06/01/2569", "นาย ข", 1234.5m, "065001", " ");
            AddCheque("69C00003", "20001", "07/01/2569", "นาย ค", 50, "065001", "2");
            AddCashDatas();
            Ui.Templates();
            Ui.Run(() =>
            {
                FormChequeList1 f = Open(new FormChequeList1());
                Ui.Click(f, "bt_print_Click");
                f.Close();
                FormChequeOut2 f2 = Open(new FormChequeOut2());
                new wr_Lib1.Controls.wr_ComboBox().setValue(Ui.Control<ComboBox>(f2, "cbb_BankId"), "065001");
                Find(f2, "");
                Ui.Click(f2, "bt_print_Click");
                f2.Close();
                FormCashList1 f3 = Open(new FormCashList1());
                Ui.Click(f3, "bt_print_Click");
                f3.Close();
            });
            string cText = Ui.Report(@"C:\GrowAccount\Reports\CQList1_p.xls");
            // Rows 4 and 5 hold the two open cheques; R6C7 1334.5 is 100 + 1234.5, printed without
            // the formatting of 1,234.50, and no row 7 means the handed-out 20001 is left out.
            Assert.Contains("R4C3\tB1/10001\nR4C4\tนาย ก\n", cText);
            Assert.Contains("R5C3\tB1/10002\nR5C4\tนาย ข\nR5C5\tค่าวัสดุ 10002\nR5C6\tฎ.10002\nR5C7\t1,234.50\n", cText);
            Assert.Contains("R6C7\t1334.5\n", cText);
            Assert.DoesNotContain("R7C", cText);
            cText = Ui.Report(@"C:\GrowAccount\Reports\CQOut2_p.xls");
            // The handed-out list, filtered to 065001, heads the sheet with the bank and its
            // account number and holds only 20001, total 50.
            Assert.Contains("R2C1\tธนาคารธนชาติ เลขที่บัญชี : 222-2-22222-2\n", cText);
            Assert.Contains("R5C1\tB1/20001\n", cText);
            Assert.Contains("R6C4\t50\n", cText);
            cText = Ui.Report(@"C:\GrowAccount\Reports\CAList1_p.xls");
            Assert.Contains("R4C3\tเงินสด\nR4C4\tนายเงินสด\n", cText);
            Assert.Contains("R6C3\tจ่ายตรง\nR6C4\tนางยืม\n", cText);
            // 4300 is 1500 + 800 + 2000, the cash line, the transfer line and the advance, without
            // the 700 cheque.
            Assert.Contains("R7C7\t4300\n", cText);
        }
    }
}
