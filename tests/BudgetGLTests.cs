/*
 * xUnit tests of budget and ledger work: raising an activity's budget, the posting check sheet,
 * the roll-up of wr_GLClass1, the account search list, the ledger line dialog and loading one
 * day's payments. Most tests seed tables with SQL, work a form inside Ui.Run by setting controls
 * and naming handlers to Ui.Click, then compare Db.Value results, Ui.aMessage or Ui.Report text
 * with expected strings. The wr_GLClass1 test calls the class directly, with no form or table.
 */
using System.Collections;
using System.Windows.Forms;
using JaltaLin;
using wr_GFMISM01;
using wr_Lib1;
using Xunit;

namespace Tests
{
    public class BudgetGLTests
    {
        /// <summary>
        /// The budget year is fixed at "2568"; the expected numbers and Budget_Year filters below
        /// rest on it.
        /// </summary>
        public BudgetGLTests()
        {
            Db.Reset();
            LogonDatas.cUserId = "0001";
            LogonDatas.cBudgetYear = "2568";
        }

        [Fact]
        public void BudgetIncrease_SavesNumberedRow_AndRaisesBudget()
        {
            // Add_No 41 makes 42 next: the expected 68000042 is the last two digits of 2568 with
            // 42 in six digits, and RunNo must hold 42 after the save.
            Db.Exec("update mis.RunNo set Add_No=41");
            // The activity exists in 2568 with 10000 and in 2567 with 700; only the logon year
            // grows, 10000 + 1500 = 11500.
            Db.Exec("insert into mis.Activity values ('2568','110100000001','อบรม',10000,0,' '),('2567','110100000001','อบรม',700,0,' ')");
            Ui.Run(() =>
            {
                Form f = Ui.Show(Program.CreateForm("Form_ActivityBAdd"));
                Ui.Control<TextBox>(f, "txt_Act_Id").Text = "110100000001";
                Ui.Click(f, "btn_Act_Id_Click");
                // 15/01/2568 is a Thai-era date and must be saved as 2025-01-15; "1,500.00" as
                // 1500.00.
                Ui.Control<MaskedTextBox>(f, "mtb_Add_Date").Text = "15/01/2568";
                Ui.Control<TextBox>(f, "txt_Item").Text = "โอนเพิ่ม";
                Ui.Control<TextBox>(f, "txt_Add_Amt").Text = "1,500.00";
                Ui.Click(f, "bt_Save_Click");
            });
            Assert.Equal("68000042|2025-01-15|110100000001|โอนเพิ่ม|1500.00|0001",
                Db.Value("select Add_No||'|'||Add_Date||'|'||Act_Id||'|'||Item||'|'||Add_Amt::numeric(14,2)||'|'||User_ID from mis.ActivityBAdd where Budget_Year='2568'"));
            Assert.Equal(11500m, Db.Value("select Budget_Amt from mis.Activity where Budget_Year='2568'"));
            Assert.Equal(700m, Db.Value("select Budget_Amt from mis.Activity where Budget_Year='2567'"));
            Assert.Equal(42, Db.Value("select Add_No from mis.RunNo"));
        }

        [Fact]
        public void BudgetIncrease_UnknownActivity_SavesNothing()
        {
            Ui.Run(() =>
            {
                Form f = Ui.Show(Program.CreateForm("Form_ActivityBAdd"));
                Ui.Control<TextBox>(f, "txt_Act_Id").Text = "999999999999";
                Ui.Click(f, "btn_Act_Id_Click");
                Ui.Control<TextBox>(f, "txt_Add_Amt").Text = "100";
                Ui.Click(f, "bt_Save_Click");
                f.Close();
            });
            // The not-found message must be the first shown, and the save that follows must write
            // no row.
            Assert.Equal("ไม่พบรหัสกิจกรรมที่ค้นหา", Ui.aMessage[0]);
            Assert.Equal(0L, Db.Value("select count(*) from mis.ActivityBAdd"));
        }

        [Fact]
        public void PostingCheck_WritesRoundBalances_RolledIntoMainAccounts()
        {
            Db.Exec("insert into mis.BudgetType values ('1','งบประมาณ','1'),('2','เงินนอกงบประมาณ','2')");
            Db.Exec("insert into mis.Department values ('01001','กองคลัง')");
            Db.Exec("insert into mis.FundCenter values ('F0001','สำนักงาน')");
            Db.Exec("insert into mis.RoundAccount values ('2568','01','01/10/2567','31/10/2567'),('2568','02','01/11/2567','30/11/2567')");
            Db.Exec("insert into mis.AccountChart values ('1100000000','สินทรัพย์หมุนเวียน','','0','1'),('1101010101','เงินสด','1100000000','1','1'),('5101010101','ค่าใช้จ่าย','','1','1')");
            // G4 has Chk 'x' and is left out; were its 9999 counted, 1101010101 would not show
            // 1200.
            Db.Exec("insert into mis.GL_Book1_Head values ('G1','05/10/2567','V1','','1','2568','01','0001',' '),('G2','01/11/2567','V2','','0','2568','02','0001',' ')," +
                "('G3','10/11/2567','V3','','1','2568','02','0001',' '),('G4','11/11/2567','V4','','1','2568','02','0001','x')");
            // 1101010101 takes 1000 from G1 and 200 from G2, 1200 in column 3, and G3's 300 in
            // column 6, leaving 900 in column 7; G3's third line, of budget type '2', is left out
            // by cBudgetType_Id "1". 5101010101 shows G3's 300 in columns 5 and 7.
            Db.Exec("insert into mis.GL_Book1_Item values ('G1','1101010101','',1000,0,'1','01001','F0001'),('G2','1101010101','',200,0,'1','01001','F0001')," +
                "('G3','1101010101','',0,300,'1','01001','F0001'),('G3','5101010101','',300,0,'1','01001','F0001'),('G3','1101010101','',5000,0,'2','01001','F0001')," +
                "('G4','1101010101','',9999,0,'1','01001','F0001')");
            Ui.Templates();
            Ui.Run(() =>
            {
                wr_FormTemplate1 f = (wr_FormTemplate1)Program.CreateForm("Form_GLPost1_Check");
                f.cBudgetType_Id = "1";
                Ui.Show(f);
                Ui.Control<ComboBox>(f, "accRound").SelectedIndex = 1;
                Ui.Click(f, "RepGen1_Click");
                f.Close();
            });
            // Trim and dropping "\r" let the sheet text match lines joined by "\n". Header
            // 1100000000 repeats its child's figures, and column 10 follows the fourth
            // AccountChart column: 0 for the header, 1 for the others. Columns 11 to 18 list the
            // two posting accounts again from row 5.
            Assert.Equal(string.Join("\n", "[PostAccount]",
                "R5C1\t1100000000", "R5C2\tสินทรัพย์หมุนเวียน", "R5C3\t1200", "R5C4\t0", "R5C5\t0", "R5C6\t300", "R5C7\t900", "R5C8\t0", "R5C10\t0",
                "R5C11\t1101010101", "R5C12\tเงินสด", "R5C13\t1200", "R5C14\t0", "R5C15\t0", "R5C16\t300", "R5C17\t900", "R5C18\t0",
                "R6C1\t1101010101", "R6C2\tเงินสด", "R6C3\t1200", "R6C4\t0", "R6C5\t0", "R6C6\t300", "R6C7\t900", "R6C8\t0", "R6C10\t1",
                "R6C11\t5101010101", "R6C12\tค่าใช้จ่าย", "R6C13\t0", "R6C14\t0", "R6C15\t300", "R6C16\t0", "R6C17\t300", "R6C18\t0",
                "R7C1\t5101010101", "R7C2\tค่าใช้จ่าย", "R7C3\t0", "R7C4\t0", "R7C5\t300", "R7C6\t0", "R7C7\t300", "R7C8\t0", "R7C10\t1"),
                Ui.Report(@"C:\GrowAccount\Reports\CheckPost_p.xls").Trim().Replace("\r", ""));
        }

        [Fact]
        public void GLClass_RollsUpEveryLevel_SkipsUnknownAccounts_BalancesOnTheLargerSide()
        {
            // The index given to getBalanceAmount follows the order of AddAccount: the 10 given to
            // 2111020100, added fourth, comes back at index 3.
            wr_GLClass1 gl = new wr_GLClass1();
            gl.AddAccount("2000000000", "2000000000", 0, 0, 0, 0, new string[] { "หนี้สิน" });
            gl.AddAccount("2100000000", "2000000000", 0, 0, 0, 0, new string[] { "หนี้สินหมุนเวียน" });
            // The parent "2100000000 " and the income key "2111020199 " carry a trailing space yet
            // still match, as the roll-up shows.
            gl.AddAccount("2111020199", "2100000000 ", 0, 0, 0, 0, new string[] { "เงินรับฝากอื่น" });
            gl.AddAccount("2111020100", "2100000000", 10, 0, 0, 0, new string[] { "เงินรับฝาก" });
            gl.AddIncome("2111020199 ", 0, 500);
            gl.AddPost("2111020199", 100, 50);
            // 9999999999 was never added, and no array holds its 1000.
            gl.AddPost("9999999999", 1000, 0);
            gl.CalculateAccount();
            // A second call gives the same figures, so amounts are not added twice.
            gl.CalculateAccount();
            // Slots 0 and 2 make one side, 1 and 3 the other, and the balance goes to slot 4 or 5
            // on the larger side. For 2111020199, 550 against 100 leaves 450 in slot 5; its
            // parents add 2111020100's 10, so 550 against 110 leaves 440; 2111020100 alone shows
            // 10 in slot 4.
            Assert.Equal(new double[] { 0, 500, 100, 50, 0, 450 }, gl.getBalanceAmount(2));
            Assert.Equal(new double[] { 10, 500, 100, 50, 0, 440 }, gl.getBalanceAmount(1));
            Assert.Equal(new double[] { 10, 500, 100, 50, 0, 440 }, gl.getBalanceAmount(0));
            Assert.Equal(new double[] { 10, 0, 0, 0, 10, 0 }, gl.getBalanceAmount(3));
        }

        static ListBox List(Form f)
        {
            return Ui.Control<ListBox>(f, "listItem");
        }

        [Fact]
        public void AccountSearch_ByNumberAndByName_QuickButtons_OkReturnsChosenLines()
        {
            Db.Exec("insert into mis.AccountChart values ('1101010101','เงินสดในมือ','','1','1'),('1101030101','เงินฝากธนาคาร','','1','1'),('2111020199','เงินรับฝากอื่น','','1','1'),('5101010101','เงินเดือน','','1','0')");
            Db.Exec("insert into mis.SubAccount values ('1101030101','001','ธนาคารกรุงไทย สาขา 1','R1'),('1101030101','002','ธนาคารออมสิน','R2')");
            string cByNo = "", cByName = "", cHot2 = "", cAuto2 = "", cResult = "";
            Ui.Run(() =>
            {
                Form f = Ui.Show(Program.CreateForm("FormAccountFind1"));
                // A search by number gives the account with its three sub-account fields empty,
                // hence ",,,"; a search for "ออมสิน" finds sub-account 002 by its name.
                Ui.Control<TextBox>(f, "txt_key").Text = "1101010101";
                Ui.Click(f, "bt_find_Click");
                cByNo = string.Join("|", new ArrayList(List(f).Items).ToArray());
                Ui.Control<TextBox>(f, "txt_key").Text = "ออมสิน";
                Ui.Click(f, "bt_find_Click");
                cByName = string.Join("|", new ArrayList(List(f).Items).ToArray());
                // The hot2 list holds 1101010101 and one line per sub-account of 1101030101;
                // 2111020199 and 5101010101 are not in it.
                Ui.Click(f, "bt_hot2_Click");
                cHot2 = string.Join("|", new ArrayList(List(f).Items).ToArray());
                ((FormAccountFind1)f).AutoLoad2("2111020199");
                cAuto2 = string.Join("|", new ArrayList(List(f).Items).ToArray());
                ((FormAccountFind1)f).AutoLoad("เงิน");
                List(f).SetSelected(0, true);
                List(f).SetSelected(2, true);
                Ui.Click(f, "bt_ok_Click");
                cResult = string.Join("|", ((FormAccountFind1)f).GetResult().ToArray());
            });
            Assert.Equal("1101010101,เงินสดในมือ,,,", cByNo);
            Assert.Equal("1101030101,เงินฝากธนาคาร,002,ธนาคารออมสิน,R2", cByName);
            Assert.Equal("1101010101,เงินสดในมือ,,,|1101030101,เงินฝากธนาคาร,001,ธนาคารกรุงไทย สาขา 1,R1|1101030101,เงินฝากธนาคาร,002,ธนาคารออมสิน,R2", cHot2);
            Assert.Equal("2111020199,เงินรับฝากอื่น,,,", cAuto2);
            Assert.Equal("1101010101,เงินสดในมือ,,,|1101030101,เงินฝากธนาคาร,002,ธนาคารออมสิน,R2", cResult);
        }

        [Fact]
        public void GLBookLine_ListsTheChoices_AndOkHandsBackTheChosenOnes()
        {
            Db.Exec("insert into mis.BudgetType values ('1','งบประมาณ','1'),('2','เงินนอกงบประมาณ','2')");
            Db.Exec("insert into mis.Department values ('01001','กองคลัง'),('01002','กองช่าง')");
            Db.Exec("insert into mis.FundCenter values ('70001','ศูนย์ต้นทุน 1')");
            int nItems = 0;
            ArrayList aLine = null;
            Ui.Run(() =>
            {
                Form_GLBook1_Post f = new Form_GLBook1_Post();
                f.setDatas("1101010101", "เงินสด", "รับเงิน", "100", "0", "1 งบประมาณ", "01001 กองคลัง", "70001 ศูนย์ต้นทุน 1");
                Ui.Show(f);
                ComboBox cbb = Ui.Control<ComboBox>(f, "Department");
                // Three counts packed into one number: budget types ×100, departments ×10, fund
                // centers, so 2, 2 and 1 give 221.
                nItems = Ui.Control<ComboBox>(f, "BudgetType").Items.Count * 100 + cbb.Items.Count * 10 + Ui.Control<ComboBox>(f, "FundCenter").Items.Count;
                // The department passed to setDatas starts at index 0; index 1 must come back as
                // "01002 กองช่าง" in aLine[6], with aLine[5] and aLine[7] as passed.
                Assert.Equal(0, cbb.SelectedIndex);
                cbb.SelectedIndex = 1;
                Ui.Click(f, "cmdOk_Click");
                aLine = f.getDatas();
            });
            Assert.Equal(221, nItems);
            Assert.Equal("1 งบประมาณ|01002 กองช่าง|70001 ศูนย์ต้นทุน 1", aLine[5] + "|" + aLine[6] + "|" + aLine[7]);
        }

        [Fact]
        public void DayLoad_ReturnsThatDaysPaidVouchersAdvancesAndPayments_Only()
        {
            Db.Exec("insert into mis.Payment1 (Pay_Id,Acc_Name) values ('000001','เงินสด'),('100001','กรุงไทย')");
            Db.Exec("insert into mis.VCPaid_Head values ('P1','05/11/2567',1000,'','0001',' '),('P2','06/11/2567',400,'','0001',' ')");
            Db.Exec("insert into mis.VCPaid_Item (PaidVC_No,PaidVC_Count,Account_No,Net_Amount,VC_No,Item,Chk) values ('P1',1,'5101010101',1000,'ฎ.1/2568','ค่าวัสดุ',' '),('P1',2,'5101010102',50,'ฎ.2/2568','ค่าใช้สอย',' ')," +
                "('P1',3,'5101010103',70,'12/2568','ค่าน้ำ',' '),('P2',1,'5101010101',400,'13/2568','ค่าไฟ',' ')");
            Db.Exec("insert into mis.VCPaid_Payment (PaidVC_No,PaidVC_Count,Pay_Id,Paid_Amount,VC_No,Account_No,Chk) values ('P1',1,'100001',600,'12/2568','1101030101',' '),('P1',2,'100001',400,'12/2568','1101030101',' ')," +
                "('P2',1,'100001',400,'13/2568','1101030101',' ')");
            Db.Exec("insert into mis.VCAdvance1_Head (Advance_No,Advance_Type,Advance_Date,Pay_Id,Account_No,Paid_Amount,Chk) values ('A1','2','05/11/2567','000001','1101010101',300,' '),('A2','1','05/11/2567','000001','1101010101',800,' ')," +
                "('A3','2','05/11/2567','000001','1101010101',900,'x'),('A4','2','06/11/2567','000001','1101010101',200,' ')");
            ArrayList aRows = null;
            string cType = "";
            Ui.Run(() =>
            {
                Form_GLBook_Load2 f = (Form_GLBook_Load2)Ui.Show(Program.CreateForm("Form_GLBook_Load2"));
                Ui.Control<TextBox>(f, "v_Date").Text = "05/11/2567";
                Ui.Click(f, "bt_Paid_Click");
                aRows = f.GetDatas();
                cType = f.GetPostType();
            });
            ArrayList aText = new ArrayList();
            foreach (ArrayList aRow in aRows) aText.Add(string.Join("|", aRow.ToArray()));
            Assert.Equal("2", cType);
            // Of the items only P1's third, voucher 12/2568, returns; the two with ฎ. numbers and
            // P2's of 06/11/2567 do not. Of the advances only A1: A2 is type '1', A3 has Chk 'x',
            // A4 is a day later. P1's payments of 600 and 400 from 100001 make one line of 1000,
            // named from Payment1; the item and the advance end in D, the payments in C.
            Assert.Equal(new object[] {
                "5101010103|ค่าน้ำ|70|05/11/2567|12/2568|D",
                "1102010102|ลูกหนี้เงินยืมนอกงบประมาณ|300|05/11/2567|A1|D",
                "1101030101|กรุงไทย|1000|05/11/2567|100001|C",
                "1101010101|เงินสด|300|05/11/2567|000001|C" }, aText.ToArray());
        }
    }
}
