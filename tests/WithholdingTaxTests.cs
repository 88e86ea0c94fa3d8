/*
 * Exercises the withholding-tax certificate screens and their reports: a certificate issued from
 * payment vouchers, a void, a standalone certificate, supplier lookup and the two-page Pnd3a
 * printout. Forms are created by name through JaltaLin.Program.CreateForm or directly, then driven
 * by handler name inside Ui.Run. Answer handles the pickers they raise. Results are read back with
 * Db.Value or from the report text returned by Ui.Report. The constructor resets the database and
 * logs on the test user with the current Buddhist-era year before each test. A last test checks
 * BahtText's Thai amount words on their own.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using JaltaLin;
using wr_GFMISM01;
using wr_Lib1.ThaiFunction;
using Xunit;

namespace Tests
{
    public class WithholdingTaxTests
    {
        /// <summary>
        /// Buddhist-era year, the Gregorian year plus 543, e.g. 2024 gives "2567"; unlike
        /// VouchersTests, it is not read from RunNo.
        /// </summary>
        static string cYear = (DateTime.Now.Year + 543).ToString();
        static string cToday = new ThaiDate(DateTime.Now).getThaiDate();
        /// <summary>
        /// Folder of the report templates whose filled text Ui.Report returns.
        /// </summary>
        const string cReports = @"C:\GrowAccount\Reports\";

        public WithholdingTaxTests()
        {
            Db.Reset();
            LogonDatas.cUserId = "0001";
            LogonDatas.cUserName = "ผู้ทดสอบ";
            LogonDatas.cBudgetYear = cYear;
            Ui.Templates();
            foreach (string cFile in Directory.GetFiles(".", "C:*_p*.txt")) File.Delete(cFile);
        }

        /// <summary>
        /// Adds one supplier with a tax number, name and type. Every supplier gets the same
        /// address, which the report and lookup tests expect.
        /// </summary>
        static void Supplier(string cTaxNo, string cName, string cType)
        {
            Db.Exec("insert into mis.gf_Supplier values (@p0,@p1,'1 ถนนหนึ่ง',@p2)", cTaxNo, cName, cType);
        }

        // answers the program's own pickers: the line chosen in FormFind1, "ตกลง" in FormComfirmBox
        static bool Answer(Form d, int nPick)
        {
            if (d is FormFind1)
            {
                Ui.Control<ListBox>(d, "lst_item").SelectedIndex = nPick;
                Ui.Click(d, "bt_ok_Click");
                return true;
            }
            if (d is FormComfirmBox)
            {
                Ui.Click(d, "bt_ok_Click");
                return true;
            }
            // Any other form returns false, so the caller handles it itself.
            return false;
        }

        [Fact]
        public void CertificateFromVouchers_GetsNextNumber_CoversAddedVoucher_PrintsToExcel()
        {
            // Refer numbers use the year's last two digits, e.g. "6700001" for 2567.
            string cRefer = cYear.Substring(2, 2) + "00001", cRefer2 = cYear.Substring(2, 2) + "00002";
            // VC003 on head X1 is void (Chk 'X') and must stay out of the picker and the totals.
            Db.Exec("insert into mis.VCPay2_Head (Refer_No,VC_No,Chk) values (@p0,'VC001',' '),(@p1,'VC002',' '),('X1','VC003','X')", cRefer, cRefer2);
            Db.Exec("insert into mis.VCPay2_Item (Refer_No,Refer_Count,VC_Item,Supp_Id,Supp_Name,VC_Amount2,VAT_Amount,Tax_Amount,Late_Amount,Chk) values "
                + "(@p0,1,'ค่าวัสดุ','0105512345678','บริษัท ก',1070,0,10,0,' '),(@p1,1,'ค่าจ้าง','0105512345678','บริษัท ก',535,35,5,0,' '),"
                + "('X1',1,'ค่าจ้าง','0105512345678','บริษัท ก',100,0,1,0,' ')", cRefer, cRefer2);
            Supplier("0105512345678", "บริษัท ก จำกัด", "2");
            int nListed = 0;
            string cVat = "", cTax = "";
            // The add handler raises pickers that Answer takes and the certificate form. That form
            // finds the tax line, sets today's date, computes VAT and tax, adds a voucher and
            // saves.
            Ui.Run(() =>
            {
                Form f = Ui.Show(JaltaLin.Program.CreateForm("FormVCPaid1_Tax"));
                Ui.Click(f, "add_item_Click");
                nListed = Ui.Control<ListView>(f, "listView1").Items.Count;
                f.Close();
            }, d =>
            {
                if (Answer(d, 0)) return;
                Ui.Click(d, "bt_Find_Tax_Click");
                Ui.Control<TextBox>(d, "txt_TaxVC_Date").Text = cToday;
                Ui.Click(d, "bt_Cal_VAT_Click");
                cVat = Ui.Control<TextBox>(d, "txt_Paid_VAT").Text;
                Ui.Click(d, "bt_Cal_Tax_Click");
                cTax = Ui.Control<TextBox>(d, "txt_Paid_Tax").Text;
                Ui.Click(d, "bt_Add_Click");
                Ui.Click(d, "bt_save_Click");
            });
            // 70.00 and 10.00 equal 7/107 of 1070 and 1% of the 1,000 left, which is the first
            // voucher alone.
            Assert.Equal("70.00|10.00", cVat + "|" + cTax);
            string cNo = cYear.Substring(2, 2) + "T00001";
            // The saved head sums both vouchers: 1070 + 535 = 1605, VAT 70 + 35 = 105 and tax 10 +
            // 5 = 15. The second voucher is recorded in VCTax_Head_Add.
            Assert.Equal(cNo + "|0105512345678|บริษัท ก จำกัด|2|1605.00|105.00|15.00|" + cRefer + "|1|VC001|0001",
                Db.Value("select TaxVC_No||'|'||Tax_No||'|'||Supp_Name||'|'||ItemType_Id||'|'||Paid_Amount::numeric(14,2)||'|'||Paid_VAT::numeric(14,2)||'|'||Paid_Tax::numeric(14,2)||'|'||ReferB_No||'|'||ReferB_Count||'|'||VC_No||'|'||User_Id from mis.VCTax_Head"));
            Assert.Equal(cNo + "|" + cRefer2 + "|1", Db.Value("select TaxVC_No||'|'||ReferB_No||'|'||ReferB_Count from mis.VCTax_Head_Add"));
            Assert.Equal(1, nListed);

            string cSheet = Ui.Report(cReports + "Tax1_p.xls");
            string[] aDate = new ThaiDate().getLongThaiDate(cToday).Split(' ');
            // The tax number is spread over cells as 0, 105, 512345, 67 and 8. Every other word of
            // the long Thai date fills row 29, and 1,500.00 is 1605 less the 105 VAT.
            foreach (string cCell in new[] { "R2C42\tฎีกา   VC001", "R13C26\t0", "R13C29\t105", "R13C34\t512345", "R13C40\t67", "R13C43\t8",
                "R15C3\tบริษัท ก จำกัด", "R17C4\t1 ถนนหนึ่ง", "R29C13\tü", "R29C17\t" + aDate[0], "R29C20\t" + aDate[2], "R29C26\t" + aDate[4], "R29C32\t1,500.00" })
            {
                // Carriage returns are dropped and each cell is matched with its trailing newline,
                // so a value cannot match a longer one.
                Assert.Contains(cCell + "\n", cSheet.Replace("\r", ""));
            }

            // both vouchers are covered now: a second certificate finds none
            Ui.Run(() =>
            {
                FormVCPaid1_Tax_Item f = Ui.Show(new FormVCPaid1_Tax_Item());
                f.LoadDatas("");
                Ui.Click(f, "bt_Find_Tax_Click");
                f.Close();
            });
            Assert.Contains("ไม่พบรายการข้อมูล!", Ui.aMessage);
        }

        [Fact]
        public void CertificateVoided_LeavesTheList()
        {
            // Two live certificates; deleting the first should mark it 'X' and leave the second
            // listed.
            Db.Exec("insert into mis.VCTax_Head (TaxVC_No,TaxVC_Date,Tax_No,Supp_Name,Paid_Amount,Paid_Tax,VC_No,Chk) values "
                + "('67T00001',@p0,'0105512345678','บริษัท ก',1000,10,'VC001',' '),('67T00002',@p0,'0105512345679','บริษัท ข',2000,20,'VC002',' ')", cToday);
            int nBefore = 0, nAfter = 0;
            Ui.Run(() =>
            {
                Form f = Ui.Show(JaltaLin.Program.CreateForm("FormVCPaid1_Tax"));
                ListView lv = Ui.Control<ListView>(f, "listView1");
                nBefore = lv.Items.Count;
                lv.Items[0].Selected = true;
                Ui.Click(f, "del_item_Click");
                nAfter = lv.Items.Count;
                f.Close();
            }, d => Answer(d, 0));
            Assert.Equal(2, nBefore);
            Assert.Equal(1, nAfter);
            Assert.Equal("X", Db.Value("select Chk from mis.VCTax_Head where TaxVC_No='67T00001'"));
        }

        [Fact]
        public void StandaloneCertificate_SavesWithNextNumber_PrintsThirteenDigitsInShape7()
        {
            Supplier("0105512345678", "บริษัท ก จำกัด", "2");
            // Sets the last tax number to 41, so the saved certificate must get 42.
            Db.Exec("update mis.RunNo set Tax_No=41");
            Ui.Run(() =>
            {
                Form f = Ui.Show(JaltaLin.Program.CreateForm("Form_VCTax"));
                Ui.Control<TextBox>(f, "txt_Tax_No").Text = "0105512345678";
                Ui.Click(f, "btn_Tax_No_Click");
                // The date comes from the month calendar: after SetDate, the private DateSelected
                // handler is invoked by reflection with the new selection range, as a user pick
                // would.
                Ui.Click(f, "btn_Paid_Date_Click");
                Ui.Control<TextBox>(f, "txt_Paid_Amount").Text = "";
                MonthCalendar cal = Ui.Control<MonthCalendar>(f, "monthCalendar1");
                cal.SetDate(new DateTime(2024, 3, 5));
                f.GetType().GetMethod("monthCalendar1_DateSelected", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { cal, new DateRangeEventArgs(cal.SelectionStart, cal.SelectionEnd) });
                Ui.Control<TextBox>(f, "txt_Item").Text = "ค่าวัสดุ";
                Ui.Control<TextBox>(f, "txt_Paid_Amount").Text = "1070";
                Ui.Click(f, "btn_Paid_Vat_Click");
                Ui.Click(f, "btn_Paid_Tax_Click");
                Ui.Click(f, "bt_Save_Click");
            });
            string cNo = Db.Value("select substring(BudGet_Year,3,2) from mis.RunNo") + "T00042";
            // 5 March 2024 is saved as 05/03/2567. With no voucher, ReferB_No is 00000000 and
            // VC_No is '-', and 1070 gives VAT 70 and tax 10.
            Assert.Equal(cNo + "|05/03/2567|00000000|บริษัท ก จำกัด|2|1070.00|70.00|10.00|-",
                Db.Value("select TaxVC_No||'|'||Paid_Date||'|'||ReferB_No||'|'||Supp_Name||'|'||ItemType_Id||'|'||Paid_Amount::numeric(14,2)||'|'||Paid_Vat::numeric(14,2)||'|'||Paid_Tax::numeric(14,2)||'|'||VC_No from mis.VCTax_Head"));
            string cDoc = Ui.Report(cReports + "Tax1_p.doc").Replace("\r", "");
            Assert.Contains("ลงชื่อ ผู้ทดสอบ ผู้จ่ายเงิน", cDoc);
            Assert.DoesNotContain("[user_name]", cDoc);
            // Shape 7 holds all 13 digits of the tax number and shape 6 is blank. The table cell
            // 1,000.00 is 1070 less 70 VAT, and the tax of 10 is written in words as in the
            // BahtText test.
            Assert.Contains("S7\t0105512345678\n", cDoc);
            Assert.Contains("S6\t \n", cDoc);
            Assert.Contains("T1R2C4\t1,000.00\n", cDoc);
            Assert.Contains("S14\tสิบบาทถ้วน\n", cDoc);
        }

        [Fact]
        public void SupplierLookup_OneHitFills_SeveralHitsAskWhichOne()
        {
            Supplier("0105512345678", "บริษัท ก จำกัด", "2");
            Supplier("3100100123456", "นาย ข ใจดี", "1");
            Supplier("3100100999999", "นาย ค ใจดี", "1");
            string cOne = "", cPicked = "";
            bool bChosen = false;
            Ui.Run(() =>
            {
                Form f = Ui.Show(JaltaLin.Program.CreateForm("Form_VCTax"));
                Ui.Control<TextBox>(f, "txt_Tax_No").Text = "บริษัท";
                Ui.Click(f, "btn_Tax_No_Click");
                cOne = Ui.Control<TextBox>(f, "txt_Tax_No").Text + "|" + Ui.Control<TextBox>(f, "txt_Supp_Name").Text + "|" + Ui.Control<RadioButton>(f, "rb_ItemType_Id2").Checked;
                Ui.Control<TextBox>(f, "txt_Tax_No").Text = "ใจดี";
                Ui.Click(f, "btn_Tax_No_Click");
                cPicked = Ui.Control<TextBox>(f, "txt_Tax_No").Text + "|" + Ui.Control<TextBox>(f, "txt_Supp_Address").Text + "|" + Ui.Control<RadioButton>(f, "rb_ItemType_Id1").Checked;
                f.Close();
            }, d =>
            {
                ListBox lb = Ui.Control<ListBox>(d, "lv_result");
                Assert.Equal(2, lb.Items.Count);
                lb.SelectedIndex = lb.FindString("3100100999999");
                Ui.Click(d, "btn_Ok_Click");
                bChosen = ((frm_find_supp)d).getChk();
            });
            Assert.True(bChosen);
            Assert.Equal("0105512345678|บริษัท ก จำกัด|True", cOne);
            Assert.Equal("3100100999999|1 ถนนหนึ่ง|True", cPicked);
        }

        [Fact]
        public void Pnd3a_EightPayees_TwoPagesWithPageTotals()
        {
            // Eight individuals paid from 11 to 18 March 2567, with amount 1000·i and tax 10·i,
            // each tied to a live VCPay2_Head.
            for (int i = 1; i <= 8; i++)
            {
                Db.Exec("insert into mis.VCPay2_Head (Refer_No,PGI_Name,Chk) values (@p0,'ค่าวัสดุ',' ')", "R" + i);
                Db.Exec("insert into mis.VCTax_Head (TaxVC_No,ReferB_No,ReferB_Count,Tax_No,Supp_Name,Supp_Address,ItemType_Id,Paid_Date,Paid_Amount,Paid_VAT,Paid_Tax,User_Id,Chk) "
                    + "values (@p0,@p1,1,@p2,@p3,'ที่อยู่',@p4,@p5,@p6,0,@p7,'0001',' ')",
                    "T" + i, "R" + i, "310010012345" + i, "นาย " + i, "1", "1" + i + "/03/2567", 1000m * i, 10m * i);
            }
            // outside the report: another month, a juristic person, a void, seven payees whose payment is void or missing
            for (int i = 1; i <= 7; i++)
            {
                // Odd i refers to R0, which has no head; even i refers to RX, which is void.
                Db.Exec("insert into mis.VCTax_Head (TaxVC_No,ReferB_No,Tax_No,ItemType_Id,Paid_Date,Paid_Amount,Paid_VAT,Paid_Tax,User_Id,Chk) values (@p0,@p1,@p2,'1','15/03/2567',500,0,5,'0001',' ')",
                    "V" + i, i % 2 == 0 ? "RX" : "R0", "390010012345" + i);
            }
            Db.Exec("insert into mis.VCPay2_Head (Refer_No,Chk) values ('RX','X')");
            // T9 is dated April, T10 has ItemType 2 and T11 is void.
            Db.Exec("insert into mis.VCTax_Head (TaxVC_No,ReferB_No,Tax_No,ItemType_Id,Paid_Date,Paid_Amount,Paid_VAT,Paid_Tax,User_Id,Chk) values "
                + "('T9','R1','3100100123459','1','01/04/2567',500,0,5,'0001',' '),('T10','R1','0105512345678','2','15/03/2567',500,0,5,'0001',' '),('T11','R1','3100100123451','1','15/03/2567',500,0,5,'0001','X')");
            Ui.Run(() =>
            {
                Form f = Ui.Show(JaltaLin.Program.CreateForm("Form_Report_VCTax_R3A"));
                // The first print runs with no dates and must give the date-format message; the
                // second print covers March.
                Ui.Click(f, "bt_print_Click");
                Ui.Control<TextBox>(f, "txt_date1").Text = "01/03/2567";
                Ui.Control<TextBox>(f, "txt_date2").Text = "31/03/2567";
                Ui.Click(f, "bt_print_Click");
                f.Close();
            });
            string cPage1 = Ui.Report(cReports + "VCTax3a_p1.doc").Replace("\r", "");
            string cPage2 = Ui.Report(cReports + "VCTax3a_p2.doc").Replace("\r", "");
            Assert.Equal("รูปแบบวันที่ไม่ถูกต้อง", Ui.aMessage[0]);
            // Eight payees fill two pages, so no third file is written.
            Assert.False(File.Exists(cReports + "VCTax3a_p3.doc.txt"));
            Assert.Contains("แผ่นที่ 1 ในจำนวน 2 แผ่น", cPage1);
            Assert.Contains("แผ่นที่ 2 ในจำนวน 2 แผ่น", cPage2);
            // Payees sit three table rows apart, from row 4 for the first to row 22 for the
            // seventh, and the row after each holds the name.
            Assert.Contains("T2R4C1\t1\n", cPage1);
            Assert.Contains("T2R22C1\t7\n", cPage1);
            Assert.Contains("T2R23C2\tชื่อ  นาย 7\n", cPage1);
            Assert.Contains("T2R4C2T1R1C17\t1\n", cPage1);
            Assert.Contains("T2R4C1\t8\n", cPage2);
            // Page totals split baht and satang. Page 1 sums 1000 to 7000, which is 28,000 with
            // tax 280; page 2 holds only payee 8, with 8,000 and 80.
            Assert.Contains("T2R25C2\t28,000\nT2R25C3\t00\nT2R25C4\t280\nT2R25C5\t00\n", cPage1);
            Assert.Contains("T2R25C2\t8,000\nT2R25C3\t00\nT2R25C4\t80\nT2R25C5\t00\n", cPage2);
        }

        [Fact]
        public void BahtText_WritesAmountsInThaiWords()
        {
            // The expected words show a final one after a higher digit written as เอ็ด (21, 101,
            // 1000001), a zero baht part left out (0.75) and ถ้วน when there are no satang.
            BahtText bt = new BahtText();
            Assert.Equal("หนึ่งพันสองร้อยสามสิบสี่บาทห้าสิบสตางค์", bt.getBahtText("1,234.50"));
            Assert.Equal("ยี่สิบเอ็ดบาทถ้วน", bt.getBahtText("21.00"));
            Assert.Equal("หนึ่งร้อยเอ็ดบาทถ้วน", bt.getBahtText("101"));
            Assert.Equal("สิบบาทถ้วน", bt.getBahtText("10.00"));
            Assert.Equal("เจ็ดสิบห้าสตางค์", bt.getBahtText("0.75"));
            Assert.Equal("หนึ่งล้านเอ็ดบาทถ้วน", bt.getBahtText("1000001"));
            Assert.Equal("สองล้านบาทถ้วน", bt.getBahtText("2000000.00"));
        }
    }
}
