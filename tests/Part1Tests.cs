/*
 * Drives the advance-return, deposit and payment-account screens end to end against a freshly
 * reset database. Each test seeds rows through Db, opens a form inside Ui.Run and sets its
 * controls. It then calls click handlers by name and fills any modal dialog through the second
 * lambda. Values read on the UI thread are copied into locals and asserted after Run returns, and
 * database effects are read back through Db once the form is closed.
 */
using System;
using System.Windows.Forms;
using wr_GFMISM01;
using wr_Lib1.ThaiFunction;
using Xunit;

namespace Tests
{
    public class Part1Tests
    {
        static string cToday = new ThaiDate(DateTime.Now).getThaiDate();

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a reset schema;
        /// Reset must come first because it recreates schema mis.
        /// </summary>
        public Part1Tests()
        {
            Db.Reset();
            // LogonDatas.cUserId is static and read by the forms when they stamp User_Add and
            // User_Ret; setting it here also undoes a test that changed it.
            LogonDatas.cUserId = "0001";
            // Both heads start with Ret1_Amount 0 and an active Chk, so each add, edit or cancel
            // of a return can be measured from zero.
            Db.Exec("insert into mis.VCAdvance1_Head (Refer_No,Advance_No,Advance_Name,Paid_Amount,Ret1_Amount,Chk) values ('R1','A1','นายหนึ่ง',5000,0,' '),('R2','A2','นายสอง',3000,0,' ')");
        }

        static DataGridView Grid(Form f)
        {
            return Ui.Control<DataGridView>(f, "dataGridView1");
        }

        // the cancelled row is not the last one: Mono's grid refuses to size the headers of an empty grid
        static void SelectA2(Form f)
        {
            // Selects by the value in column 1 rather than by index so the test does not depend on
            // row order; every other row is deselected.
            foreach (DataGridViewRow row in Grid(f).Rows)
            {
                row.Selected = row.Cells[1].Value.ToString() == "A2";
            }
        }

        static string SqlDate(int nDaysAgo)
        {
            // Example: with nDaysAgo 40 the row is dated 40 days back, and SqlDate(0) is today's
            // date as the return screen is expected to store it.
            return DateTime.Now.AddDays(-nDaysAgo).ToString("yyyy-MM-dd");
        }

        [Fact]
        public void AdvanceReturnList_ShowsRecentReturns_AndSearchFindsByAdvanceNo()
        {
            // B1 is recent and active, B2 is 40 days old and B3 is cancelled ('x'), so a listed
            // count of 1 means the list drops both old and cancelled returns.
            Db.Exec("insert into mis.VCAdvance1_Return values ('R1','A1',@p0,'B1',100,' '),('R1','A1',@p1,'B2',200,' '),('R2','A2',@p0,'B3',300,'x')", SqlDate(2), SqlDate(40));
            int nListed = 0, nFound = 0;
            string cAmount = "";
            Ui.Run(() =>
            {
                FormVCAdvanceReturn1 f = Ui.Show(new FormVCAdvanceReturn1());
                nListed = Grid(f).Rows.Count;
                cAmount = Grid(f).Rows[0].Cells[3].Value.ToString();
                Ui.Control<TextBox>(f, "txt_serach").Text = "A2";
                Ui.Click(f, "btn_serach_Click");
                nFound = Grid(f).Rows.Count;
                Ui.Control<TextBox>(f, "txt_serach").Text = "A1";
                Ui.Click(f, "btn_serach_Click");
                // Packs both search counts into one number: A2 finds 0 because its only return is
                // cancelled, and A1 finds 2 because the search includes the old B2 row, giving
                // 0*10+2 = 2.
                nFound = nFound * 10 + Grid(f).Rows.Count;
                f.Close();
            });
            Assert.Equal(1, nListed);
            Assert.Equal("100.00", cAmount);
            Assert.Equal(2, nFound);
        }

        [Fact]
        public void AdvanceReturn_AddEditAndCancel_MoveRet1Amount()
        {
            // This A1 return is never touched below, and R1's Ret1_Amount must still be 0 at the
            // end.
            Db.Exec("insert into mis.VCAdvance1_Return values ('R1','A1',@p0,'B1',100,' ')", SqlDate(5));
            Ui.Run(() =>
            {
                FormVCAdvanceReturn1 f = Ui.Show(new FormVCAdvanceReturn1());
                // The add handler blocks on its modal dialog; Ui.Run posts the dialog lambda onto
                // it and closes the dialog afterwards.
                Ui.Click(f, "btn_add_Click");
                f.Close();
            }, d =>
            {
                ComboBox cbb = Ui.Control<ComboBox>(d, "cbb_Advance");
                // Index 1 is expected to be the R2 advance, since the assertions below read R2.
                cbb.SelectedIndex = 1;
                Ui.Control<TextBox>(d, "txt_Bill_No").Text = "B9";
                // The thousands separator must be accepted: "1,250.50" is stored as 1250.50.
                Ui.Control<TextBox>(d, "txt_Return_Amount").Text = "1,250.50";
                Ui.Click(d, "btn_save_Click");
            });
            Assert.Equal(1250.50m, Db.Value("select Ret1_Amount from mis.VCAdvance1_Head where Refer_No='R2'"));
            Assert.Equal(SqlDate(0) + "|B9|1250.50", Db.Value("select Return_Date||'|'||Bill_No||'|'||Return_Amount::numeric(14,2) from mis.VCAdvance1_Return where Advance_No='A2'"));

            Ui.Run(() =>
            {
                FormVCAdvanceReturn1 f = Ui.Show(new FormVCAdvanceReturn1());
                SelectA2(f);
                // Editing to 1000 must replace the old amount rather than add to it: 1250.50 -
                // 1250.50 + 1000 = 1000, not 2250.50.
                Ui.Click(f, "btn_edit_Click");
                f.Close();
            }, d =>
            {
                Ui.Control<TextBox>(d, "txt_Return_Amount").Text = "1000";
                Ui.Click(d, "btn_save_Click");
            });
            Assert.Equal(1000m, Db.Value("select Ret1_Amount from mis.VCAdvance1_Head where Refer_No='R2'"));
            Assert.Equal(1000m, Db.Value("select Return_Amount from mis.VCAdvance1_Return where Advance_No='A2' and Chk=' '"));

            Ui.Run(() =>
            {
                FormVCAdvanceReturn1 f = Ui.Show(new FormVCAdvanceReturn1());
                SelectA2(f);
                // No dialog lambda is given, so the delete's confirmation box is answered Yes by
                // Ui.Run's default.
                Ui.Click(f, "btn_delete_Click");
                f.Close();
            });
            Assert.Equal(0m, Db.Value("select Ret1_Amount from mis.VCAdvance1_Head where Refer_No='R2'"));
            // Delete only marks the return cancelled and takes its 1000 back off the head,
            // bringing it to 0.
            Assert.Equal("x", Db.Value("select Chk from mis.VCAdvance1_Return where Advance_No='A2'"));
            Assert.Equal(0m, Db.Value("select Ret1_Amount from mis.VCAdvance1_Head where Refer_No='R1'"));

            // a delete that changes nothing (the rows are gone meanwhile) leaves nothing to run again
            int nLeft = -1;
            Ui.Run(() =>
            {
                FormVCAdvanceReturn1 f = Ui.Show(new FormVCAdvanceReturn1());
                // After the A2 cancel, the A1 return B1 is the row left in the grid.
                Grid(f).Rows[0].Selected = true;
                // The rows are removed after the grid has loaded, so the form still shows a row
                // whose statements will match nothing.
                Db.Exec("delete from mis.VCAdvance1_Head where Refer_No='R1'; delete from mis.VCAdvance1_Return where Refer_No='R1'");
                Ui.Click(f, "btn_delete_Click");
                // aSQL is the form's pending statement list read by reflection; 0 means it was
                // emptied after the failed delete.
                nLeft = ((System.Collections.ArrayList)Ui.Field(f, "aSQL")).Count;
                f.Close();
            });
            Assert.Contains("ไม่สามารถลบข้อมูลได้", Ui.aMessage);
            Assert.Equal(0, nLeft);
        }

        static void SaveDeposit(Form_Payable2 f)
        {
            // Dates are dd/MM/yyyy in the Thai year, as ThaiDate produces them.
            Ui.Control<MaskedTextBox>(f, "mtb_Refer_Date").Text = "01/10/2568";
            Ui.Control<MaskedTextBox>(f, "mtb_Due_Date").Text = "30/09/2569";
            Ui.Control<TextBox>(f, "txt_Supp_Name").Text = "บริษัท ทดสอบ จำกัด";
            Ui.Control<TextBox>(f, "txt_Item").Text = "ประกันสัญญาจ้าง";
            Ui.Control<TextBox>(f, "txt_Amount").Text = "15,000.00";
            Ui.Click(f, "btn_Save_Click");
        }

        [Fact]
        public void Deposit_NewGetsNextNumber_EditKeepsIt_RefundOfOtherAmountRefused()
        {
            // Takes characters 3 and 4 of BudGet_Year; the expected Refer_No is those two digits,
            // "I" and a five-digit counter.
            string cYear = Db.Value("select substring(BudGet_Year,3,2) from mis.RunNo").ToString();
            Ui.Run(() =>
            {
                Form_Payable2_List f = Ui.Show(new Form_Payable2_List());
                Ui.Click(f, "btn_add_Click");
                f.Close();
            }, d => SaveDeposit((Form_Payable2)d));
            // With no supplier chosen Supp_Id is stored as thirteen zeros; User_Add comes from
            // cUserId "0001".
            Assert.Equal(cYear + "I00001|0000000000000|15000.00|0001", Db.Value("select Refer_No||'|'||Supp_Id||'|'||Amount::numeric(14,2)||'|'||User_Add from mis.Payable2"));
            // The column comes back as a boxed int, so the expected value is an int 1 here, while
            // count(*) below is bigint and needs 1L.
            Assert.Equal(1, Db.Value("select PY2_No from mis.RunNo"));

            Ui.Run(() =>
            {
                Form_Payable2_List f = Ui.Show(new Form_Payable2_List());
                Ui.Click(f, "btn_edit_Click");
                f.Close();
            }, d =>
            {
                Ui.Control<TextBox>(d, "txt_Item").Text = "ประกันสัญญาซื้อ";
                Ui.Click(d, "btn_Save_Click");
            });
            Assert.Equal(cYear + "I00001|ประกันสัญญาซื้อ", Db.Value("select Refer_No||'|'||Item from mis.Payable2"));

            Ui.Run(() =>
            {
                Form_Payable2_List f = Ui.Show(new Form_Payable2_List());
                Ui.Click(f, "btn_return_Click");
                f.Close();
            }, d =>
            {
                // The first save with 14,000.00 must be refused with the message asserted below,
                // because it differs from the 15,000.00 deposit; only the second save is stored.
                Ui.Control<MaskedTextBox>(d, "mtb_Ret_Date").Text = "01/10/2569";
                Ui.Control<TextBox>(d, "txt_Ret_Amount").Text = "14,000.00";
                Ui.Click(d, "btn_Save_Click");
                Ui.Control<TextBox>(d, "txt_Ret_Amount").Text = "15,000.00";
                Ui.Click(d, "btn_Save_Click");
            });
            Assert.Contains("จำนวนเงินไม่ถูกต้องครับ", Ui.aMessage);
            Assert.Equal("01/10/2569|15000.00", Db.Value("select Ret_Date||'|'||Ret_Amount::numeric(14,2) from mis.Payable2"));

            // an edit by another user keeps the refund and who added the deposit
            LogonDatas.cUserId = "0002";
            Ui.Run(() =>
            {
                Form_Payable2_List f = Ui.Show(new Form_Payable2_List());
                Ui.Click(f, "btn_edit_Click");
                f.Close();
            }, d => Ui.Click(d, "btn_Save_Click"));
            // User_Ret also stays "0001" although the saving user is "0002".
            Assert.Equal("0001|01/10/2569|15000.00|0001", Db.Value("select User_Add||'|'||Ret_Date||'|'||Ret_Amount::numeric(14,2)||'|'||User_Ret from mis.Payable2"));
            // Restored before the rest of this test.
            LogonDatas.cUserId = "0001";

            // a deposit with no refund amount stored opens for its refund
            Db.Exec("insert into mis.Payable2 (Refer_No,Refer_Date,Amount,Due_Date,Chk) values ('X1','01/10/2568',500,'30/09/2569',' ')");
            string cShown = "";
            Ui.Run(() =>
            {
                Form_Payable2_Return f = Ui.Show(new Form_Payable2_Return());
                // Passing the refund fields as empty strings is what must show "0.00".
                f.SetDatas("X1", "01/10/2568", "", "", "", "", "500", "30/09/2569");
                cShown = Ui.Control<TextBox>(f, "txt_Ret_Amount").Text;
                f.Close();
            });
            Assert.Equal("0.00", cShown);
        }

        [Fact]
        public void PayMent1_AddsAndEditsAnAccount()
        {
            Ui.Run(() =>
            {
                FormPayMent1 f = Ui.Show(new FormPayMent1());
                // aText is the form's array of input boxes; index 0 takes Pay_Id, 1 Pay_Name and 3
                // BAccount_No.
                TextBox[] aText = Ui.Control<TextBox[]>(f, "aText");
                aText[0].Text = "000001";
                aText[1].Text = "เงินฝากธนาคาร";
                aText[3].Text = "123-4-56789-0";
                Ui.Control<CheckBox>(f, "chk_Cheque_Pay").Checked = true;
                Ui.Click(f, "btn_add_Click");
                Grid(f).Rows[0].Selected = true;
                // Clicking the row loads it back into the inputs, so the edit updates Pay_Id
                // 000001 instead of adding a second row, which the count of 1 checks.
                Ui.Click(f, "dataGridView1_Click");
                aText[1].Text = "เงินฝากกรุงไทย";
                Ui.Click(f, "btn_edit_Click");
                f.Close();
            });
            Assert.Equal("000001|เงินฝากกรุงไทย|123-4-56789-0|1|2", Db.Value("select Pay_Id||'|'||Pay_Name||'|'||BAccount_No||'|'||Cheque_Pay||'|'||Pay_Type from mis.Payment1"));
            Assert.Equal(1L, Db.Value("select count(*) from mis.Payment1"));
        }
    }
}
