/*
 * Records one cash repayment against an advance and keeps that advance's returned total in step.
 * The caller calls cSetDatas before showing the form, which fixes the mode for the rest of the
 * form's life. In add mode, Load fills the combo from open advances, and picking an entry copies
 * its keys into the read-only boxes. Save checks the inputs, then builds two statements with
 * wr_GenSQLStatement and passes them to DB_MIS1 in one call: an insert or update of the return
 * row, and an update that shifts Ret1_Amount by the change in amount.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wr_Lib1.ThaiFunction;
using wr_Library1;

namespace wr_GFMISM01
{
    /// <summary>
    /// คืนเงินยืม(เป็นเงินสด): one cash repayment of an advance. Mode 0 adds a mis.VCAdvance1_Return
    /// row for the advance picked from mis.VCAdvance1_Head and raises that head's Ret1_Amount by the
    /// amount; mode 1 changes the amount, bill and date of the row it is given and moves Ret1_Amount
    /// by the difference.
    /// </summary>
    public class FormVCAdvanceReturn2 : Form
    {
        private ComboBox cbb_Advance;
        private TextBox txt_Refer_No;
        private TextBox txt_Advance_No;
        private TextBox txt_Name;
        private TextBox txt_Bill_No;
        private MaskedTextBox mtb_Return_Date;
        private TextBox txt_Return_Amount;
        private Button btn_save;
        private Button btn_cancel;
        private DataSet dsAdvance;
        /// <summary>
        /// Mode 0 adds and 1 edits. Load reads it, so cSetDatas must run before the form is shown,
        /// or the form acts as add.
        /// </summary>
        private int nMode = 0;
        /// <summary>
        /// This amount is already counted in Ret1_Amount. It stays zero in add mode, so the head
        /// update adds only nAmount minus this value.
        /// </summary>
        private double nOldAmount = 0;
        /// <summary>
        /// This is the bill number the row had when it was handed in. The edit's WHERE matches on
        /// it, so the row is still found after the bill box is changed.
        /// </summary>
        private string cOldBill = "";

        public FormVCAdvanceReturn2()
        {
            this.InitializeComponent();
        }

        public void cSetDatas(string cReferNo, string cAdvanceNo, string cName, string cAmount, string cBillNo, string cReturnDate, int nSet)
        {
            this.nMode = nSet;
            this.txt_Refer_No.Text = cReferNo;
            this.txt_Advance_No.Text = cAdvanceNo;
            this.txt_Name.Text = cName;
            // cAmount must parse as a number in both modes, but it is kept as the baseline only in
            // edit mode.
            this.nOldAmount = nSet == 1 ? double.Parse(cAmount) : 0;
            this.txt_Return_Amount.Text = double.Parse(cAmount).ToString("#,##0.00");
            this.txt_Bill_No.Text = cBillNo;
            this.cOldBill = cBillNo;
            this.mtb_Return_Date.Text = cReturnDate;
            // The combo works only in add mode. When editing, the advance keys come from the
            // caller and cannot be changed.
            this.cbb_Advance.Enabled = nSet == 0;
        }

        public void cGetDate(string cDate)
        {
            this.mtb_Return_Date.Text = cDate;
        }

        private void FormVCAdvanceReturn2_Load(object sender, EventArgs e)
        {
            if (this.nMode == 0)
            {
                // Rows are left out when Chk holds x, X, h or H, or when nothing has been paid.
                // They are ordered by Refer_No.
                this.dsAdvance = new DB_MIS1().DataSetSelect("select  Refer_No,Advance_No,Advance_Name  from  mis.VCAdvance1_Head  where  Chk  not in ('x','X','h','H')  and  Paid_Amount > 0  order by  Refer_No");
                if (this.dsAdvance.Tables.Count > 0)
                {
                    foreach (DataRow row in this.dsAdvance.Tables[0].Rows)
                    {
                        // Items are added in table order, so combo index i is table row i, which
                        // the selection handler relies on.
                        this.cbb_Advance.Items.Add(row["Refer_No"].ToString().Trim() + ", " + row["Advance_No"].ToString().Trim() + ", " + row["Advance_Name"].ToString().Trim());
                    }
                }
            }
        }

        private void cbb_Advance_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is used as a row index straight away, which depends on the
            // one-to-one order built in Load.
            DataRow row = this.dsAdvance.Tables[0].Rows[this.cbb_Advance.SelectedIndex];
            this.txt_Refer_No.Text = row["Refer_No"].ToString().Trim();
            this.txt_Advance_No.Text = row["Advance_No"].ToString().Trim();
            this.txt_Name.Text = row["Advance_Name"].ToString().Trim();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            double nAmount = 0;
            if (this.txt_Advance_No.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "กรุณาเลือกเงินยืมที่คืนด้วยครับ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (new ThaiDate().CheckThaiDate(this.mtb_Return_Date.Text) == false)
            {
                MessageBox.Show(this, "กรุณาใส่วันที่คืนเงินไม่ถูกต้องครับ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Under a culture that uses commas for groups, TryParse accepts the separated text
            // cSetDatas writes, so "1,250.00" gives 1250. Zero or negative amounts are refused.
            if (double.TryParse(this.txt_Return_Amount.Text, out nAmount) == false || nAmount <= 0)
            {
                MessageBox.Show(this, "จำนวนเงินไม่ถูกต้องครับ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(this, "คุณตรวจสอบความถูกต้องแล้วหรือที่จะบันทึกข้อมูลนี้", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The same key picks both the return row and its head row. Quotes are doubled so
                // they stay inside the SQL literals.
                string cWhere = "Refer_No ='" + this.txt_Refer_No.Text.Trim().Replace("'", "''") + "'  and  Advance_No ='" + this.txt_Advance_No.Text.Trim().Replace("'", "''") + "'";
                wr_GenSQLStatement SQL = new wr_GenSQLStatement();
                SQL.AddField("Bill_No", this.txt_Bill_No.Text.Trim());
                SQL.AddField("Return_Date", new ThaiDate(this.mtb_Return_Date.Text).getSqlDate());
                SQL.AddField("Return_Amount", nAmount);
                if (this.nMode == 0)
                {
                    SQL.AddField("Refer_No", this.txt_Refer_No.Text.Trim());
                    SQL.AddField("Advance_No", this.txt_Advance_No.Text.Trim());
                    SQL.AddField("Chk", " ");
                    SQL.createInsert("mis.VCAdvance1_Return");
                }
                else
                {
                    // The update touches only the row with the original bill that is not cancelled
                    // with x or X.
                    SQL.createUpdate("mis.VCAdvance1_Return", cWhere + "  and  Bill_No ='" + this.cOldBill.Replace("'", "''") + "'  and  Chk  not in ('x','X')");
                }
                // The difference is written with two decimals. For an edit from 500 to 450 the
                // text is "+-50.00", which lowers the total. For an add it is the whole amount.
                SQL.AddStatement("update  mis.VCAdvance1_Head  set  Ret1_Amount = Ret1_Amount +" + (nAmount - this.nOldAmount).ToString("0.00") + "  where  " + cWhere);
                // The form closes only when a positive count comes back. Otherwise it stays open
                // with the inputs for another try.
                if (new DB_MIS1().SQLExecuteRun(SQL.Serialization()) > 0)
                {
                    MessageBox.Show(this, "บันทึกเรียบร้อยแล้วครับ", "การทำงาน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้", "การทำงาน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The seven inputs are placed 44 pixels apart, each beside the aLabel text at the same
        /// index. The combo is wider, and the tab order follows the array order.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(8F, 29F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 255);
            this.ClientSize = new Size(594, 374);
            string[] aLabel = { "เงินยืม", "เลขที่อ้างอิง", "เลขที่ใบยืม", "ชื่อผู้ยืม", "เลขที่ใบเสร็จ", "วันที่คืน", "จำนวนเงินที่คืน" };
            this.cbb_Advance = new ComboBox();
            this.cbb_Advance.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbb_Advance.SelectedIndexChanged += new EventHandler(this.cbb_Advance_SelectedIndexChanged);
            this.txt_Refer_No = new TextBox();
            this.txt_Refer_No.ReadOnly = true;
            this.txt_Advance_No = new TextBox();
            this.txt_Advance_No.ReadOnly = true;
            this.txt_Name = new TextBox();
            this.txt_Name.ReadOnly = true;
            this.txt_Bill_No = new TextBox();
            this.mtb_Return_Date = new MaskedTextBox();
            this.mtb_Return_Date.Mask = "00/00/0000";
            this.txt_Return_Amount = new TextBox();
            this.txt_Return_Amount.TextAlign = HorizontalAlignment.Right;
            Control[] aControl = { this.cbb_Advance, this.txt_Refer_No, this.txt_Advance_No, this.txt_Name, this.txt_Bill_No, this.mtb_Return_Date, this.txt_Return_Amount };
            for (int i = 0; i < aControl.Length; i++)
            {
                Label label = new Label();
                label.Location = new Point(12, 12 + i * 44);
                label.Size = new Size(120, 37);
                label.Text = aLabel[i];
                aControl[i].Location = new Point(140, 12 + i * 44);
                aControl[i].Size = new Size(i == 0 ? 440 : 220, 37);
                aControl[i].TabIndex = i;
                this.Controls.Add(label);
                this.Controls.Add(aControl[i]);
            }
            this.btn_save = new Button();
            this.btn_save.Location = new Point(406, 324);
            this.btn_save.Size = new Size(84, 37);
            this.btn_save.Text = "บันทึก";
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.btn_cancel = new Button();
            this.btn_cancel.Location = new Point(496, 324);
            this.btn_cancel.Size = new Size(84, 37);
            this.btn_cancel.Text = "ยกเลิก";
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_cancel);
            this.Font = new Font("CordiaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVCAdvanceReturn2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "คืนเงินยืม(เป็นเงินสด)";
            this.Load += new EventHandler(this.FormVCAdvanceReturn2_Load);
            this.ResumeLayout(false);
        }
    }
}
