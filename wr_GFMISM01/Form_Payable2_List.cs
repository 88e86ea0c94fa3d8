/*
 * Lists the contract deposits in mis.Payable2 and opens the add, edit and refund dialogs.
 * SelectDatas is the single loader: it runs on Load, on search, and after each dialog closes.
 * After a dialog it always reloads with an empty key, so any search filter is dropped. Edit and
 * refund hand the first eight cells of the selected row to the dialog as text, read through cCell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace wr_GFMISM01
{
    /// <summary>
    /// รายการเงินประกันสัญญา: lists mis.Payable2 and opens Form_Payable2 (add, edit) and
    /// Form_Payable2_Return (refund) for the chosen row.
    /// </summary>
    public class Form_Payable2_List : Form
    {
        private TextBox txt_serach;
        private Label label1;
        private Button btn_serach;
        private Button btn_add;
        private Button btn_edit;
        private Button btn_return;
        private Button btn_cancel;
        private DataGridView dataGridView1;
        /// <summary>
        /// These field names fill the grid columns in this order. Positions are used by index
        /// elsewhere: 4 is hidden, 6 and 9 are amounts, and 0 to 7 go to the dialogs. aHeader holds
        /// the captions at the same positions.
        /// </summary>
        private string[] aColumn = { "Refer_No", "Refer_Date", "Supp_Id", "Supp_Name", "Supp_Address", "Item", "Amount", "Due_Date", "Ret_Date", "Ret_Amount" };
        private string[] aHeader = { "เลขที่อ้างอิง", "วันที่ทำสัญญา", "เลขผู้เสียภาษี", "ชื่อเจ้าหนี้", "เลขที่ใบเสร็จ/เลขที่สัญญา/ที่อยู่", "รายการ", "จำนวนเงิน", "วันที่ครบสัญญา", "วันที่คืนเงิน", "จำนวนเงินที่คืน" };

        public Form_Payable2_List()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the grid with the deposits whose Refer_No, Supp_Id, Supp_Name or Item holds cKey,
        /// or with all of them when cKey is empty.
        /// </summary>
        public void SelectDatas(string cKey)
        {
            this.dataGridView1.Rows.Clear();
            // Rows marked x or X in Chk are never shown.
            string cSQL = "select  *  from  mis.Payable2  where  Chk  not in ('x','X')";
            if (cKey.Length > 0)
            {
                // Quotes are doubled before the key goes into the four LIKE patterns.
                cKey = cKey.Replace("'", "''");
                cSQL = cSQL + "  and  (Refer_No  like '%" + cKey + "%'  or  Supp_Id  like '%" + cKey + "%'  or  Supp_Name  like '%" + cKey + "%'  or  Item  like '%" + cKey + "%')";
            }
            DataSet ds = new DB_MIS1().DataSetSelect(cSQL + "  order by  Refer_No");
            if (ds.Tables.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    object[] aRow = new object[this.aColumn.Length];
                    for (int j = 0; j < this.aColumn.Length; j++)
                    {
                        // Each value is stored as trimmed text, so the grid holds only strings.
                        aRow[j] = ds.Tables[0].Rows[i][this.aColumn[j]].ToString().Trim();
                    }
                    // Amounts are shown with group separators and two decimals, so 12500 becomes
                    // "12,500.00". The dialogs later receive this formatted text.
                    aRow[6] = double.Parse(aRow[6].ToString()).ToString("#,##0.00");
                    aRow[9] = double.Parse(aRow[9].ToString()).ToString("#,##0.00");
                    this.dataGridView1.Rows.Add(aRow);
                }
            }
        }

        /// <summary>
        /// This reads a cell of the first selected row. Callers check SelectedRows.Count before
        /// using it.
        /// </summary>
        private string cCell(int nColumn)
        {
            return this.dataGridView1.SelectedRows[0].Cells[nColumn].Value.ToString();
        }

        private void btn_serach_Click(object sender, EventArgs e)
        {
            this.SelectDatas(this.txt_serach.Text.Trim());
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            Form_Payable2 frmPayable2 = new Form_Payable2();
            // A new entry starts with blank fields, an amount of "0" and mode 0.
            frmPayable2.SetDatas("", "", "", "", "", "", "0", "", 0);
            frmPayable2.ShowDialog(this);
            this.SelectDatas("");
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                Form_Payable2 frmPayable2 = new Form_Payable2();
                // This passes mode 1 and cells 0 to 7, including the hidden column 4. The refund
                // columns 8 and 9 are not passed.
                frmPayable2.SetDatas(cCell(0), cCell(1), cCell(2), cCell(3), cCell(4), cCell(5), cCell(6), cCell(7), 1);
                frmPayable2.ShowDialog(this);
                this.SelectDatas("");
            }
        }

        private void btn_return_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                Form_Payable2_Return frmPayable2_Return = new Form_Payable2_Return();
                frmPayable2_Return.SetDatas(cCell(0), cCell(1), cCell(2), cCell(3), cCell(4), cCell(5), cCell(6), cCell(7));
                frmPayable2_Return.ShowDialog(this);
                this.SelectDatas("");
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Form_Payable2_List_Load(object sender, EventArgs e)
        {
            this.SelectDatas("");
        }

        /// <summary>
        /// Each button sits on the top strip at y 4 with a standard size, gets its click handler
        /// wired, and is added to the form.
        /// </summary>
        private Button NewButton(string cText, int nLeft, EventHandler oClick)
        {
            Button btn = new Button();
            btn.Location = new Point(nLeft, 4);
            btn.Size = new Size(84, 37);
            btn.Text = cText;
            btn.Click += oClick;
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// Column 4 holds the bill, contract or address text. It is hidden here but still read by
        /// cCell(4). The search button is narrowed after NewButton gives it the standard width.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(8F, 29F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 255);
            this.ClientSize = new Size(792, 566);
            this.txt_serach = new TextBox();
            this.txt_serach.Location = new Point(80, 5);
            this.txt_serach.Size = new Size(168, 37);
            this.label1 = new Label();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(23, 9);
            this.label1.Text = "คำค้น";
            this.btn_serach = NewButton("?", 254, new EventHandler(this.btn_serach_Click));
            this.btn_serach.Size = new Size(27, 37);
            this.btn_add = NewButton("เพิ่ม", 334, new EventHandler(this.btn_add_Click));
            this.btn_edit = NewButton("แก้ไข", 424, new EventHandler(this.btn_edit_Click));
            this.btn_return = NewButton("คืนเงิน", 514, new EventHandler(this.btn_return_Click));
            this.btn_cancel = NewButton("ปิด", 694, new EventHandler(this.btn_cancel_Click));
            this.dataGridView1 = new DataGridView();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Location = new Point(12, 47);
            this.dataGridView1.Size = new Size(768, 507);
            for (int i = 0; i < this.aColumn.Length; i++)
            {
                this.dataGridView1.Columns.Add(this.aColumn[i], this.aHeader[i]);
            }
            this.dataGridView1.Columns[4].Visible = false;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_serach);
            this.Font = new Font("CordiaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Name = "Form_Payable2_List";
            this.Text = "รายการเงินประกันสัญญา";
            this.Load += new EventHandler(this.Form_Payable2_List_Load);
            this.ResumeLayout(false);
        }
    }
}
