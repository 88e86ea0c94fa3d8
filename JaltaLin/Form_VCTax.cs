/*
 * Edits a tax voucher row in mis.VCTax_Head. A caller may first call SetData to load an existing
 * row and choose update mode; otherwise the form starts blank and Save inserts a new row under a
 * running number. The supplier lookup fills the supplier fields from mis.gf_Supplier, one shared
 * calendar writes into whichever of the three date boxes nMon selects, and the amount handlers
 * derive VAT, due amount and tax from the paid amount. Saving checks the dates, asks for
 * confirmation, writes the row, fills a copy of a Word template from the same controls, leaves
 * Word open and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using wr_Lib1;
using wr_Lib1.ThaiFunction;
using wr_Lib1.msOffice;
using Naga_OfficeLib1;
using wr_Library1;
using wr_GFMISM01;

namespace JaltaLin
{
    public partial class Form_VCTax : Form
    {
        /// <summary>
        /// Tells monthCalendar1_DateSelected which masked box gets the picked date. Each date
        /// button sets it just before showing the calendar.
        /// </summary>
        int nMon = 0;   // 0 = Paid_Date,1=ReqVC_Date,2=PO_Date
        /// <summary>
        /// Save mode: 0 inserts a new row with a generated TaxVC_No, and any other value updates
        /// the row whose TaxVC_No is shown. Only SetData changes it, so a form opened without
        /// SetData always inserts.
        /// </summary>
        int nSet = 0;

        public Form_VCTax()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, a'b becomes a''b.
        /// </summary>
        private string SqlText(string cValue)
        {
            return (cValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Must be called before the form is shown, because Form_VCTax_Load fills defaults only
        /// where SetData left nothing. The mode is stored even when no row matches, and in that
        /// case every control keeps its designer value.
        /// </summary>
        public void SetData(string cTaxVC_No, int SET)
        {
            nSet = SET;
            DB_MIS1 MIS = new DB_MIS1();
            // The query derives Due_Amount in SQL as Paid_Amount minus Paid_Vat, and it skips rows
            // whose Chk is x or X or whose ReferB_No is not the eight-zero value that Save writes.
            DataSet Ds = MIS.DataSetSelect(
                "select *,(Paid_Amount-Paid_Vat) AS Due_Amount from mis.VCTax_Head where  " +
                "TaxVC_No='" + SqlText(cTaxVC_No) + "' and ReferB_No='00000000' and Chk not in ('x','X')");
            if ((Ds.Tables.Count > 0) && (Ds.Tables[0].Rows.Count > 0))
            {
                txt_TaxVC_No.Text = Ds.Tables[0].Rows[0]["TaxVC_No"].ToString().Trim();
                txt_Tax_No.Text = Ds.Tables[0].Rows[0]["Tax_No"].ToString().Trim();
                // Date columns are copied as text straight into the masked box, so they must
                // already be in the box's dd/dd/dddd shape to fit the mask.
                mtb_Paid_Date.Text = Ds.Tables[0].Rows[0]["Paid_Date"].ToString().Trim();
                txt_Supp_Name.Text = Ds.Tables[0].Rows[0]["Supp_Name"].ToString().Trim();
                // Sets the radio pair from the stored code, where 1 checks rb_ItemType_Id1 and 2
                // checks rb_ItemType_Id2. Any other code leaves both as they were.
                RetChkItemType(Ds.Tables[0].Rows[0]["ItemType_Id"].ToString().Trim());
                txt_Supp_Address.Text = Ds.Tables[0].Rows[0]["Supp_Address"].ToString().Trim();
                txt_Item.Text = Ds.Tables[0].Rows[0]["Item"].ToString().Trim();
                txt_ReqVC_No.Text = Ds.Tables[0].Rows[0]["ReqVC_No"].ToString().Trim();
                mtb_ReqVC_Date.Text = Ds.Tables[0].Rows[0]["ReqVC_Date"].ToString().Trim();
                txt_VC_No.Text = Ds.Tables[0].Rows[0]["VC_No"].ToString().Trim();
                txt_PO_No.Text = Ds.Tables[0].Rows[0]["PO_No"].ToString().Trim();
                mtb_PO_Date.Text = Ds.Tables[0].Rows[0]["PO_Date"].ToString().Trim();
                txt_Paid_Amount.Text = Ds.Tables[0].Rows[0]["Paid_Amount"].ToString().Trim();
                txt_Paid_Vat.Text = Ds.Tables[0].Rows[0]["Paid_Vat"].ToString().Trim();
                txt_Transfer_Name.Text = Ds.Tables[0].Rows[0]["Transfer_Name"].ToString().Trim();
                txt_Paid_Tax.Text = Ds.Tables[0].Rows[0]["Paid_Tax"].ToString().Trim();
                txt_Transfer_Address.Text = Ds.Tables[0].Rows[0]["Transfer_Address"].ToString().Trim();
                txt_Late_Amount.Text = Ds.Tables[0].Rows[0]["Late_Amount"].ToString().Trim();
                // Parsed and reformatted with two fixed decimals, so a derived value of 1000 shows
                // as 1,000.00, while the other amount boxes show the column text as stored.
                txt_Due_Amount.Text = double.Parse(Ds.Tables[0].Rows[0]["Due_Amount"].ToString()).ToString("N2");
            }
        }
        /// <summary>
        /// Runs after SetData on an edited voucher, so each default applies only to a field that is
        /// still empty.
        /// </summary>
        private void Form_VCTax_Load(object sender, EventArgs e)
        {
            // The calendar stays hidden until a date button is pressed.
            monthCalendar1.Hide();
            if ((rb_ItemType_Id1.Checked == false) && (rb_ItemType_Id2.Checked == false))
            { rb_ItemType_Id1.Checked = true; }

            // A date with fewer than ten characters is taken as not filled in, and it is replaced
            // with today's date from ThaiDate.
            if (mtb_Paid_Date.Text.Length < 10) { mtb_Paid_Date.Text = new ThaiDate().getThaiDate(); }
        }

        /// <summary>
        /// Unknown codes, including the empty string, change nothing, so the radio buttons keep
        /// whatever state they already had.
        /// </summary>
        private void RetChkItemType(string cItemType)
        {
            switch (cItemType)
            {
                case "1": rb_ItemType_Id1.Checked = true; break;
                case "2": rb_ItemType_Id2.Checked = true; break;
            }

        }
        /// <summary>
        /// The supplier fields are cleared first. When the search ends with no usable match, they
        /// stay empty and no partial supplier data is left behind.
        /// </summary>
        private void LoadData(string cKey)
        {
            txt_Tax_No.Text = ""; txt_Supp_Name.Text = "";
            txt_Supp_Address.Text = "";
            DB_MIS1 MIS = new DB_MIS1();

            // The key is matched as a substring of either the tax number or the name. An empty key
            // gives '%%', which matches every supplier, so it always leads to the picker dialog
            // when the table has rows.
            DataSet Ds = MIS.DataSetSelect(
                "select * from  mis.gf_Supplier  where  " +
                " tax_no like '%" + SqlText(cKey) + "%'  or  supp_name like '%" + SqlText(cKey) + "%'  ");

            // Exactly one match fills the fields at once, with no dialog.
            if ((Ds.Tables.Count > 0) && (Ds.Tables[0].Rows.Count == 1))
            {
                txt_Tax_No.Text = Ds.Tables[0].Rows[0]["tax_no"].ToString().Trim();
                txt_Supp_Name.Text = Ds.Tables[0].Rows[0]["supp_name"].ToString().Trim();
                txt_Supp_Address.Text = Ds.Tables[0].Rows[0]["supp_address"].ToString().Trim();
                RetChkItemType(Ds.Tables[0].Rows[0]["supp_type"].ToString().Trim());
            }
            else
            {
                if ((Ds.Tables.Count > 0) && (Ds.Tables[0].Rows.Count > 0))
                {
                    // With two or more matches, the user chooses in frm_find_supp. The choice is
                    // read with getValue before the dialog is disposed.
                    frm_find_supp frm2 = new frm_find_supp();
                    frm2.find_supp(cKey);
                    frm2.ShowDialog(this);
                    Array aValue = frm2.getValue();
                    frm2.Dispose();
                    // A null or empty result, such as a closed dialog, leaves the cleared fields
                    // as they are.
                    if ((aValue != null) && (aValue.Length > 0))
                    {
                        // Element 0 of the chosen value is used as an exact tax_no for a second
                        // lookup, which then fills the same fields as the single-match path.
                        DataSet Ds1 = MIS.DataSetSelect(
                            "select * from  mis.gf_Supplier  where  " +
                            " tax_no ='" + SqlText(aValue.GetValue(0).ToString()) + "'");
                        if ((Ds1.Tables.Count > 0) && (Ds1.Tables[0].Rows.Count > 0))
                        {
                            txt_Tax_No.Text = Ds1.Tables[0].Rows[0]["tax_no"].ToString().Trim();
                            txt_Supp_Name.Text = Ds1.Tables[0].Rows[0]["supp_name"].ToString().Trim();
                            txt_Supp_Address.Text = Ds1.Tables[0].Rows[0]["supp_address"].ToString().Trim();
                            RetChkItemType(Ds1.Tables[0].Rows[0]["supp_type"].ToString().Trim());
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "ไม่พบข้อมูลที่ค้นหา", "ผลการค้นหา",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Searches with whatever is typed in the tax number box, so part of a name or part of a
        /// tax number works as well.
        /// </summary>
        private void btn_Tax_No_Click(object sender, EventArgs e)
        {
            LoadData(txt_Tax_No.Text.Trim());
        }

        /// <summary>
        /// Pressing any date button while the calendar is open only hides it and keeps the old
        /// target. The user must press again to open the calendar for this date.
        /// </summary>
        private void btn_Paid_Date_Click(object sender, EventArgs e)
        {
            if (monthCalendar1.Visible == true)
            {
                monthCalendar1.Hide();
            }
            else
            {
                nMon = 0;
                monthCalendar1.Location = new Point(406, 91);
                monthCalendar1.Show();
            }
        }

        private void btn_ReqVC_Date_Click(object sender, EventArgs e)
        {
            if (monthCalendar1.Visible == true)
            {
                monthCalendar1.Hide();
            }
            else
            {
                nMon = 1;
                monthCalendar1.Location = new Point(406, 263);
                monthCalendar1.Show();
            }
        }

        private void btn_PO_Date_Click(object sender, EventArgs e)
        {
            if (monthCalendar1.Visible == true)
            {
                monthCalendar1.Hide();
            }
            else
            {
                nMon = 2;
                monthCalendar1.Location = new Point(406, 95);
                monthCalendar1.Show();
            }
        }

        /// <summary>
        /// SelectionEnd is used, so when a range is dragged, the last day of the range is written.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            // The calendar's day, month and year go through ThaiDate so that the text written
            // matches the format that CheckThaiDate and getLongThaiDate read later.
            ThaiDate tD = new ThaiDate();
            tD.setDate(monthCalendar1.SelectionEnd.Date.Day,
                monthCalendar1.SelectionEnd.Date.Month,
                monthCalendar1.SelectionEnd.Date.Year);

            switch (nMon)
            {
                case 0: mtb_Paid_Date.Text = tD.getThaiDate(); break;
                case 1: mtb_ReqVC_Date.Text = tD.getThaiDate(); break;
                case 2: mtb_PO_Date.Text = tD.getThaiDate(); break;
            }

            // Hiding the calendar after each pick means the next date button press opens it again
            // rather than closing it.
            monthCalendar1.Hide();
        }
        /// <summary>
        /// Treats the paid amount as VAT-inclusive at 7%. For example, 1070 gives VAT 1070 × 7 /
        /// 107 = 70 and a due amount of 1070 − 70 = 1000, shown as 1,000. A negative amount leaves
        /// both boxes unchanged.
        /// </summary>
        private void SumVat()
        {
            if (new Val(txt_Paid_Amount.Text).getDouble() >= 0)
            {
                double vat = (new Val(txt_Paid_Amount.Text).getDouble() * 7) / 107;
                double dAmount = new Val(txt_Paid_Amount.Text).getDouble() - vat;
                // The "#,##0.##" format has no fixed decimals, so 0.5 shows as "0.5", zero as "0"
                // and a whole number shows without decimals.
                txt_Paid_Vat.Text = vat.ToString("#,##0.##");
                txt_Due_Amount.Text = dAmount.ToString("#,##0.##");
            }
        }
        /// <summary>
        /// Subtracts whatever VAT box value is present and does not recompute the VAT. With amount
        /// 500 and the VAT box still at 0, the due amount becomes 500.
        /// </summary>
        private void Sum()
        {
            double dAmount = (new Val(txt_Paid_Amount.Text).getDouble() - new Val(txt_Paid_Vat.Text).getDouble());
            txt_Due_Amount.Text = dAmount.ToString("#,##0.##");
        }

        private void btn_Paid_Vat_Click(object sender, EventArgs e)
        {
            SumVat();
        }

        private void txt_Paid_Vat_Validated(object sender, EventArgs e)
        {
            // Recomputes the due amount after a hand-edited VAT value is accepted, but only when
            // that value reads as zero or more.
            if (new Val(txt_Paid_Vat.Text).getDouble() >= 0) { Sum(); }
        }

        /// <summary>
        /// Runs on every keystroke, so the due amount follows the paid amount while the VAT stays
        /// fixed until the $ button runs SumVat.
        /// </summary>
        private void txt_Paid_Amount_TextChanged(object sender, EventArgs e)
        {
            Sum();
        }


        /// <summary>
        /// Tax is 1% of the due amount box. For example, a due amount of 1,000 gives 10, shown as
        /// 10 because the format drops the zero decimals.
        /// </summary>
        private void PaidTax()
        {
            double dTax = (new Val(txt_Due_Amount.Text).getDouble() * 1) / 100.0;
            txt_Paid_Tax.Text = dTax.ToString("#,##0.##");
        }
        private void btn_Paid_Tax_Click(object sender, EventArgs e)
        {
            PaidTax();
        }

        /// <summary>
        /// The two arrays are matched by index. The value of the first checked button is returned,
        /// and if none is checked the result is an empty string.
        /// </summary>
        private string ChkItemType(RadioButton[] rButton, string[] cResult)
        {
            string cType = "";
            if (rButton.Length > 0)
            {
                for (int n = 0; n < rButton.Length; n++)
                {
                    if (rButton[n].Checked == true)
                    {
                        cType = cResult[n].Trim();
                        break;
                    }
                }
            }

            return cType;

        }

        /// <summary>
        /// Only a fully typed date of ten characters is kept, so 01/02/2566 is stored as it is,
        /// while a partly filled box is stored as an empty string.
        /// </summary>
        private string ChkDate(string cDate)
        {
            string cDateReturn = "";
            if (cDate.Length == 10) { cDateReturn = cDate; }
            return cDateReturn;
        }

        private void Save()
        {
            DB_MIS1 MIS = new DB_MIS1();
            wr_GenSQLStatement sSQL = new wr_GenSQLStatement();
            // In insert mode the voucher number is built from a running counter, and in update
            // mode the row is found by the number already shown.
            if (nSet == 0)
            {
                // The first row of mis.RunNo must exist, since the next line indexes row 0
                // directly. The two characters starting at position 3 of BudGet_Year, followed by
                // T, form the number prefix.
                DataSet Ds1 = MIS.DataSetSelect(
                    "select substring(BudGet_Year,3,2) as Byear  from mis.RunNo");
                string cRunNo = Ds1.Tables[0].Rows[0][0].ToString() + "T";
                // The prefix plus the $0 placeholder are given to setRunning together with the
                // counter's select and increment statements on mis.RunNo. TaxVC_No is then added
                // as '$0' so that the running value takes that place.
                sSQL.setRunning(cRunNo + "$0",
                    "select  BudGet_Year,Tax_No  from mis.RunNo",
                    "update  mis.RunNo   set  Tax_No = Tax_No+1",
                    1, 5, 1);
                sSQL.AddField("TaxVC_No", "'$0'");
                // TaxVC_Date and Paid_Date both come from the same paid date box.
                sSQL.AddField("TaxVC_Date", ChkDate(mtb_Paid_Date.Text));
                sSQL.AddField("ReferB_No", "00000000");
                sSQL.AddField("ReferB_Count", 0);
                sSQL.AddField("Paid_Date", ChkDate(mtb_Paid_Date.Text));
                sSQL.AddField("Tax_No", txt_Tax_No.Text.Trim());
                sSQL.AddField("Supp_Name", txt_Supp_Name.Text.Trim());
                sSQL.AddField("ItemType_Id", ChkItemType(new RadioButton[] { rb_ItemType_Id1, rb_ItemType_Id2 },
                    new string[] { "1", "2" }));
                sSQL.AddField("Supp_Address", txt_Supp_Address.Text.Trim());
                sSQL.AddField("Item", txt_Item.Text.Trim());
                sSQL.AddField("PO_No", txt_PO_No.Text.Trim());
                sSQL.AddField("PO_Date", ChkDate(mtb_PO_Date.Text));
                sSQL.AddField("VC_No", txt_VC_No.Text.Trim());
                sSQL.AddField("ReqVC_No", txt_ReqVC_No.Text.Trim());
                sSQL.AddField("ReqVC_Date", ChkDate(mtb_ReqVC_Date.Text));
                // double.Parse needs each amount box to hold parsable text. An empty box throws a
                // FormatException here, before any SQL is run.
                sSQL.AddField("Paid_Amount", double.Parse(txt_Paid_Amount.Text));
                sSQL.AddField("Paid_Vat", double.Parse(txt_Paid_Vat.Text));
                // Paid_TaxTotal and Paid_Tax receive the same value, and Late_Tax is always
                // written as zero.
                sSQL.AddField("Paid_TaxTotal", double.Parse(txt_Paid_Tax.Text));
                sSQL.AddField("Paid_Tax", double.Parse(txt_Paid_Tax.Text));
                sSQL.AddField("Late_Amount", double.Parse(txt_Late_Amount.Text));
                sSQL.AddField("Late_Tax", 0.00);
                sSQL.AddField("Transfer_Name", txt_Transfer_Name.Text.Trim());
                sSQL.AddField("Transfer_Address", txt_Transfer_Address.Text.Trim());
                sSQL.AddField("User_Id", LogonDatas.cUserId);
                // ReferB_No, ReferB_Count and Chk are written so that the new row passes the
                // filter SetData uses.
                sSQL.AddField("Chk", " ");
                sSQL.createInsert("mis.VCTax_Head");
                // Element 0 of the result is read as a count of affected rows and element 1 as the
                // voucher number that was generated. That number is shown before Print1 reads the
                // form.
                object[] cResult = MIS.SQLExecuteRun2(sSQL.Serialization());
                if (int.Parse(cResult[0].ToString()) > 0)
                {
                    txt_TaxVC_No.Text = cResult[1].ToString().Trim();
                    MessageBox.Show(this, "ทำการบันทึกข้อมูลเรียบร้อยแล้วครับ", "การทำงาน",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Print1();
                    this.Close();
                }
                else
                {
                    MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้", "ผิดพลาด",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                // The update writes the same columns as the insert except TaxVC_No, ReferB_No and
                // Chk, so the key and the status flag of the row stay as they were.
                sSQL.AddField("TaxVC_Date", ChkDate(mtb_Paid_Date.Text));
                sSQL.AddField("ReferB_Count", 0);
                sSQL.AddField("Paid_Date", ChkDate(mtb_Paid_Date.Text));
                sSQL.AddField("Tax_No", txt_Tax_No.Text.Trim());
                sSQL.AddField("Supp_Name", txt_Supp_Name.Text.Trim());
                sSQL.AddField("ItemType_Id", ChkItemType(new RadioButton[] { rb_ItemType_Id1, rb_ItemType_Id2 },
                    new string[] { "1", "2" }));
                sSQL.AddField("Supp_Address", txt_Supp_Address.Text.Trim());
                sSQL.AddField("Item", txt_Item.Text.Trim());
                sSQL.AddField("PO_No", txt_PO_No.Text.Trim());
                sSQL.AddField("PO_Date", ChkDate(mtb_PO_Date.Text));
                sSQL.AddField("VC_No", txt_VC_No.Text.Trim());
                sSQL.AddField("ReqVC_No", txt_ReqVC_No.Text.Trim());
                sSQL.AddField("ReqVC_Date", ChkDate(mtb_ReqVC_Date.Text));
                sSQL.AddField("Paid_Amount", double.Parse(txt_Paid_Amount.Text));
                sSQL.AddField("Paid_Vat", double.Parse(txt_Paid_Vat.Text));
                sSQL.AddField("Paid_TaxTotal", double.Parse(txt_Paid_Tax.Text));
                sSQL.AddField("Paid_Tax", double.Parse(txt_Paid_Tax.Text));
                sSQL.AddField("Late_Amount", double.Parse(txt_Late_Amount.Text));
                sSQL.AddField("Late_Tax", 0.00);
                sSQL.AddField("Transfer_Name", txt_Transfer_Name.Text.Trim());
                sSQL.AddField("Transfer_Address", txt_Transfer_Address.Text.Trim());
                sSQL.AddField("User_Id", LogonDatas.cUserId);
                // The WHERE clause uses the number in the read-only box that SetData filled.
                sSQL.createUpdate("mis.VCTax_Head", " TaxVC_No ='" + SqlText(txt_TaxVC_No.Text.Trim()) + "'");
                if (MIS.SQLExecuteRun(sSQL.Serialization()) > 0)
                {
                    MessageBox.Show(this, "ทำการบันทึกข้อมูลเรียบร้อยแล้วครับ", "การทำงาน",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Printing happens only after a successful write, and the form closes whether
                    // or not the printing worked.
                    Print1();
                    this.Close();
                }
                else
                {
                    MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้", "ผิดพลาด",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Fills a copy of the Tax1.doc template from the current controls, saves it, and leaves
        /// Word visible so the user can print. The template file itself is never changed.
        /// </summary>
        private void Print1()
        {
            string cFileName;
            object cTmpFileName;
            object oMissing = System.Reflection.Missing.Value;
            WordReplace wR = new WordReplace();
            cFileName = @"C:\GrowAccount\Reports\Tax1.doc";
            cTmpFileName = @"C:\GrowAccount\Reports\Tax1_p.doc";
            try
            {
                Naga_File nagaFile = new Naga_File();
                // Overwrites the previous working copy. If the copy fails, for example because
                // that copy is still open in Word, the method shows a message and returns before
                // Word is started.
                nagaFile.CopyFile(cFileName, cTmpFileName.ToString(), true);
            }
            catch
            {
                MessageBox.Show("มีการเปิดหน้าเอกสารนี้อยู่ ไม่สามารถออกเอกสารใหม่ได้!");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            Word._Application oWord;
            Word.Document oDoc;
            oWord = new Word.Application(); 
            // Alerts are turned off so that Word prompts do not block this automated fill.
            oWord.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;
            try
            {
                // The working copy is opened, not the template. All optional parameters are passed
                // as Missing.
                oDoc = oWord.Documents.Open(ref cTmpFileName, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // Any failure while filling or saving is swallowed by the empty catch blocks, so
                // Word is still made visible and the cursor is reset even when the document is
                // only partly filled.
                try
                {
                    ThaiDate tD = new ThaiDate();
                    object oRange1;
                    // The template's shapes are addressed by index, so these numbers must match
                    // the shape order in Tax1.doc.
                    oRange1 = 15;
                    oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = txt_VC_No.Text.Trim();
                    oRange1 = 9;
                    oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = txt_ReqVC_No.Text.Trim();
                    oRange1 = 8;
                    oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = tD.getLongThaiDate(mtb_ReqVC_Date.Text.Trim());
                    oRange1 = 4;
                    oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = txt_PO_No.Text.Trim();
                    oRange1 = 3;
                    oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = tD.getLongThaiDate(mtb_PO_Date.Text.Trim());
                    string cTax = txt_Tax_No.Text.Trim();
                    // A 13-digit number goes into shape 7 and a 10-digit one into shape 6; the
                    // other shape is left blank.
                    if (txt_Tax_No.Text.Trim().Length > 10)
                    {
                        oRange1 = 6;
                        oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = " ";
                        oRange1 = 7;
                        oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = cTax;
                    }
                    else
                    {
                        oRange1 = 7;
                        oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = " ";
                        oRange1 = 6;
                        oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = cTax;
                    }
                    oRange1 = 13;
                    oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = txt_Supp_Name.Text.Trim();
                    oRange1 = 5;
                    oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = txt_Supp_Address.Text.Trim();
                    oRange1 = 2;
                    oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = txt_Transfer_Name.Text.Trim();
                    oRange1 = 1;
                    oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text = txt_Transfer_Address.Text.Trim();
                    char chkX = Convert.ToChar("ü");
                    // The selected item type decides which row of table 1 receives the line: row 2
                    // when rb_ItemType_Id2 is checked, and row 3 otherwise.
                    if (rb_ItemType_Id2.Checked == true)
                    {
                        oDoc.Tables[1].Cell(2, 2).Range.Text = txt_Item.Text.Trim();
                        oDoc.Tables[1].Cell(2, 3).Range.Text = tD.getLongThaiDate(mtb_Paid_Date.Text);
                        oDoc.Tables[1].Cell(2, 4).Range.Text = new Val(txt_Due_Amount.Text).getDoubleString();
                        oDoc.Tables[1].Cell(2, 5).Range.Text = new Val(txt_Paid_Tax.Text).getDoubleString();
                    }
                    else
                    {
                        oDoc.Tables[1].Cell(3, 2).Range.Text = txt_Item.Text.Trim();
                        oDoc.Tables[1].Cell(3, 3).Range.Text = tD.getLongThaiDate(mtb_Paid_Date.Text);
                        oDoc.Tables[1].Cell(3, 4).Range.Text = new Val(txt_Due_Amount.Text).getDoubleString();
                        oDoc.Tables[1].Cell(3, 5).Range.Text = new Val(txt_Paid_Tax.Text).getDoubleString();
                    }
                    // With a late amount above zero, row 4 gets a mark, the paid date and the late
                    // amount, and row 5 gets late amount plus tax. For example, late 50 and tax 10
                    // give 50.00 and 60.00, and 60.00 is also spelled out in shape 14.
                    if (new Val(txt_Late_Amount.Text).getDouble() > 0)
                    {
                        double dLate = new Val(txt_Late_Amount.Text).getDouble();
                        oDoc.Tables[1].Cell(4, 2).Range.Text = chkX.ToString();
                        oDoc.Tables[1].Cell(4, 3).Range.Text = tD.getLongThaiDate(mtb_Paid_Date.Text);
                        oDoc.Tables[1].Cell(4, 5).Range.Text = dLate.ToString("###,###,##0.00");
                        dLate = dLate + new Val(txt_Paid_Tax.Text).getDouble();
                        oDoc.Tables[1].Cell(5, 3).Range.Text = dLate.ToString("###,###,##0.00");
                        oRange1 = 14;
                        oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text
                            = new BahtText().getBahtText(dLate.ToString("0.00"));
                    }
                    else
                    {
                        // With no late amount, row 5 holds the due amount and the tax, and shape
                        // 14 spells out the tax amount.
                        oDoc.Tables[1].Cell(5, 2).Range.Text = new Val(txt_Due_Amount.Text).getDoubleString();
                        oDoc.Tables[1].Cell(5, 3).Range.Text = new Val(txt_Paid_Tax.Text).getDoubleString();
                        oRange1 = 14;
                        oDoc.Shapes.Range(ref oRange1).TextFrame.TextRange.Text
                            = new BahtText().getBahtText(new Val(txt_Paid_Tax.Text).getDoubleString("0.00"));
                    }              
                    // Puts the logged-in user's name wherever the template contains the
                    // [user_name] placeholder.
                    wR.Replace(oDoc,"[user_name]",LogonDatas.cUserName);

                    // Saving keeps the filled copy on disk. The Word instance is not quit, so it
                    // stays open for the user.
                    oDoc.Save();

                }
                catch { }
            }
            catch { }

            oWord.Visible = true;
            this.Cursor = Cursors.Default;
        }

     
        /// <summary>
        /// A date is checked only when all ten characters are typed. A partly filled date passes
        /// this check and is then stored as empty by ChkDate.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            if ((mtb_Paid_Date.Text.Trim().Length == 10))
            {
                if (!(new ThaiDate().CheckThaiDate(mtb_Paid_Date.Text)))
                {
                    MessageBox.Show(this, "คุณใส่วันที่จ่ายไม่ถูกต้องครับ", "แจ้งเตือน",
                    MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
            }

            if ((mtb_ReqVC_Date.Text.Trim().Length == 10))
            {
                if (!(new ThaiDate().CheckThaiDate(mtb_ReqVC_Date.Text)))
                {
                    MessageBox.Show(this, "คุณใส่วันที่เบิกไม่ถูกต้องครับ", "แจ้งเตือน",
                    MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
            }

            if ((mtb_PO_Date.Text.Trim().Length == 10))
            {
                if (!(new ThaiDate().CheckThaiDate(mtb_PO_Date.Text)))
                {
                    MessageBox.Show(this, "คุณใส่วันที่สัญญาไม่ถูกต้องครับ", "แจ้งเตือน",
                    MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
            }

            // Empty document numbers are replaced with a dash before saving, and the same dash
            // then appears in the printed document.
            if (txt_ReqVC_No.Text.Trim().Length == 0) { txt_ReqVC_No.Text = "-"; }
            if (txt_VC_No.Text.Trim().Length == 0) { txt_VC_No.Text = "-"; }
            if (txt_PO_No.Text.Trim().Length == 0) { txt_PO_No.Text = "-"; }

            if (MessageBox.Show(this, "คุณต้องการที่จะบันทึกข้อมูล  ใช่หรือไม่", "ยืนยันการทำงาน",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The button is disabled during Save so a second click cannot start another insert
                // or another Word print. It is enabled again afterwards, including when a failed
                // save leaves the form open.
                bt_Save.Enabled = false;

                Save();

                bt_Save.Enabled = true;

            }


        }

        /// <summary>
        /// Closes without saving anything.
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }



    }
}
