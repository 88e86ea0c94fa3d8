/*
 * Keeps the mis.Payment1 accounts in one window: a read-only grid, eight text boxes, a cheque
 * check box and a pay-type list. Loading fills the grid, and clicking a row copies it into the
 * fields. Add or edit builds SQL from the fields with wr_GenSQLStatement, runs it and reloads the
 * grid on success.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wr_Library1;

namespace wr_GFMISM01
{
    /// <summary>
    /// บัญชีจ่ายเงิน: the paying accounts in mis.Payment1 that the cheque and cash screens read.
    /// A row picked in the list fills the fields; "เพิ่ม" saves them as a new account, "แก้ไข"
    /// over the picked one.
    /// </summary>
    public class FormPayMent1 : Form
    {
        private DataGridView dataGridView1;
        private TextBox[] aText;
        private CheckBox chk_Cheque_Pay;
        private ComboBox cbb_Pay_Type;
        private Button btn_add;
        private Button btn_edit;
        private Button btn_cancel;
        /// <summary>
        /// Pay_Id of the row last clicked, which is the key an edit updates; it stays empty until a
        /// row is picked.
        /// </summary>
        private string cPayId = "";
        /// <summary>
        /// The first eight names match aText by index, and the last two map to chk_Cheque_Pay and
        /// cbb_Pay_Type. The grid columns, SelectDatas and SaveDatas all rely on this order.
        /// </summary>
        private string[] aColumn = { "Pay_Id", "Pay_Name", "Acc_Name", "BAccount_No", "Bank_Id", "Account_No", "GFMIS_Code", "Remark", "Cheque_Pay", "Pay_Type" };
        private string[] aHeader = { "รหัส", "ชื่อบัญชีจ่าย", "ชื่อบัญชี", "เลขที่บัญชีธนาคาร", "รหัสธนาคาร", "รหัสบัญชีแยกประเภท", "รหัส GFMIS", "หมายเหตุ", "จ่ายเช็ค", "ประเภทการจ่าย" };

        public FormPayMent1()
        {
            this.InitializeComponent();
        }

        public void SelectDatas()
        {
            this.dataGridView1.Rows.Clear();
            // Values are trimmed before display, so padded text shows without trailing spaces.
            DataSet ds = new DB_MIS1().DataSetSelect("select  " + string.Join(",", this.aColumn) + "  from  mis.Payment1  order by  Pay_Id");
            if (ds.Tables.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    object[] aRow = new object[this.aColumn.Length];
                    for (int j = 0; j < this.aColumn.Length; j++)
                    {
                        aRow[j] = ds.Tables[0].Rows[i][j].ToString().Trim();
                    }
                    this.dataGridView1.Rows.Add(aRow);
                }
            }
        }

        private void dataGridView1_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow row = this.dataGridView1.SelectedRows[0];
                for (int j = 0; j < this.aText.Length; j++)
                {
                    this.aText[j].Text = row.Cells[j].Value.ToString();
                }
                // A cell 9 value of "1" selects "1 เงินสด" (index 0); any other value selects
                // index 1.
                this.chk_Cheque_Pay.Checked = row.Cells[8].Value.ToString().Equals("1");
                this.cbb_Pay_Type.SelectedIndex = row.Cells[9].Value.ToString().Equals("1") ? 0 : 1;
                this.cPayId = row.Cells[0].Value.ToString();
            }
        }

        private void SaveDatas(bool isNew)
        {
            // An edit needs a picked row as well as a Pay_Id in the first box.
            if (this.aText[0].Text.Trim().Length == 0 || (!isNew && this.cPayId.Length == 0))
            {
                MessageBox.Show(this, "กรุณาใส่รหัสบัญชีจ่ายด้วยครับ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(this, "คุณตรวจสอบความถูกต้องแล้วหรือที่จะบันทึกข้อมูลนี้", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                wr_GenSQLStatement SQL = new wr_GenSQLStatement();
                for (int j = 0; j < this.aText.Length; j++)
                {
                    SQL.AddField(this.aColumn[j], this.aText[j].Text.Trim());
                }
                SQL.AddField("Cheque_Pay", this.chk_Cheque_Pay.Checked ? "1" : "0");
                // Stores the code before the space, e.g. "2 ธนาคาร" gives "2".
                SQL.AddField("Pay_Type", this.cbb_Pay_Type.Text.Substring(0, 1));
                if (isNew)
                {
                    SQL.createInsert("mis.Payment1");
                }
                else
                {
                    // The WHERE uses the picked Pay_Id while the fields write the box's Pay_Id, so
                    // changing the code box renames the account. Quotes are doubled inside the
                    // literal.
                    SQL.createUpdate("mis.Payment1", "Pay_Id ='" + this.cPayId.Replace("'", "''") + "'");
                }
                // A row count above zero counts as saved and reloads the grid; zero shows the
                // error and leaves the grid as it was.
                if (new DB_MIS1().SQLExecuteRun(SQL.Serialization()) > 0)
                {
                    MessageBox.Show(this, "บันทึกเรียบร้อยแล้วครับ", "การทำงาน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.SelectDatas();
                }
                else
                {
                    MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้", "การทำงาน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            this.SaveDatas(true);
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            this.SaveDatas(false);
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void FormPayMent1_Load(object sender, EventArgs e)
        {
            this.SelectDatas();
        }

        /// <summary>
        /// Every button sits on one row at y 516; the nLeft values place them 90 px apart.
        /// </summary>
        private Button NewButton(string cText, int nLeft, EventHandler oClick)
        {
            Button btn = new Button();
            btn.Location = new Point(nLeft, 516);
            btn.Size = new Size(84, 37);
            btn.Text = cText;
            btn.Click += oClick;
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// Labels go two per row, 390 px apart and 44 px lower for each row. The ninth and tenth
        /// labels get no text box; the check box and the list sit on their row at 282 + 4 × 44 =
        /// 458.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(8F, 29F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 255);
            this.ClientSize = new Size(792, 566);
            this.dataGridView1 = new DataGridView();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Location = new Point(12, 12);
            this.dataGridView1.Size = new Size(768, 260);
            for (int i = 0; i < this.aColumn.Length; i++)
            {
                this.dataGridView1.Columns.Add(this.aColumn[i], this.aHeader[i]);
            }
            this.dataGridView1.Click += new EventHandler(this.dataGridView1_Click);
            this.Controls.Add(this.dataGridView1);
            this.aText = new TextBox[8];
            for (int i = 0; i < 10; i++)
            {
                Label label = new Label();
                label.Location = new Point(12 + (i % 2) * 390, 282 + (i / 2) * 44);
                label.Size = new Size(150, 37);
                label.Text = this.aHeader[i];
                this.Controls.Add(label);
                if (i < 8)
                {
                    this.aText[i] = new TextBox();
                    this.aText[i].Location = new Point(label.Right, label.Top);
                    this.aText[i].Size = new Size(220, 37);
                    this.Controls.Add(this.aText[i]);
                }
            }
            this.chk_Cheque_Pay = new CheckBox();
            this.chk_Cheque_Pay.Location = new Point(162, 458);
            this.Controls.Add(this.chk_Cheque_Pay);
            this.cbb_Pay_Type = new ComboBox();
            this.cbb_Pay_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbb_Pay_Type.Items.AddRange(new object[] { "1 เงินสด", "2 ธนาคาร" });
            this.cbb_Pay_Type.SelectedIndex = 1;
            this.cbb_Pay_Type.Location = new Point(552, 458);
            this.cbb_Pay_Type.Size = new Size(220, 37);
            this.Controls.Add(this.cbb_Pay_Type);
            this.btn_add = NewButton("เพิ่ม", 514, new EventHandler(this.btn_add_Click));
            this.btn_edit = NewButton("แก้ไข", 604, new EventHandler(this.btn_edit_Click));
            this.btn_cancel = NewButton("ปิด", 694, new EventHandler(this.btn_cancel_Click));
            this.Font = new Font("CordiaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Name = "FormPayMent1";
            this.Text = "บัญชีจ่ายเงิน";
            this.Load += new EventHandler(this.FormPayMent1_Load);
            this.ResumeLayout(false);
        }
    }
}
