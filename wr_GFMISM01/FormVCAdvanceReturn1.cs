/*
 * Lists cash returns of advances in a grid and lets the user search, add, edit and soft-delete
 * them. On load the form sets a 30-day window ending today. SelectDatas then fills the grid with
 * undeleted returns whose date falls in that window. Dates are converted with ChkDate and rows
 * numbered afterwards. Search replaces the window with a text match on several columns. Add and
 * edit open FormVCAdvanceReturn2 modally and reload through SelectDatas, so the grid returns to
 * the date window afterwards. Delete queues two updates in aSQL and runs them in one SQLExecute
 * call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace wr_GFMISM01
{
    public class FormVCAdvanceReturn1 : Form
    {
        Container components = null;
        private TextBox txt_serach;
        private Label label1;
        private Button btn_serach;
        private Button btn_add;
        private Button btn_edit;
        private Button btn_delete;
        private Button btn_print;
        private Button btn_cancel;
        private GroupBox groupBox1;
        /// <summary>
        /// Today's date as returned by getThaiDate, set on load and handed to the add dialog
        /// through cGetDate.
        /// </summary>
        public string cDateNow = "";
        /// <summary>
        /// Holds the statements for a single delete so they reach SQLExecute as one list; emptied
        /// after each attempt, so the next delete starts from zero entries.
        /// </summary>
        private ArrayList aSQL;
        /// <summary>
        /// Window bounds set on load in getThaiDate form; SelectDatas passes them through ChkDate,
        /// which yields an empty string for any value not exactly 10 characters long.
        /// </summary>
        private string DateStart = "";
        private string DateStop = "";
        private DataGridView dataGridView1;
        /// <summary>
        /// Grid columns in index order 0 to 5: Refer_No, Advance_No, FName, Return_Amount, Bill_No,
        /// Return_Date. Every handler reads and writes cells by these indexes, so reordering the
        /// columns shifts every field.
        /// </summary>
        private DataGridViewTextBoxColumn Refer_No;
        private DataGridViewTextBoxColumn Advance_No;
        private DataGridViewTextBoxColumn FName;
        private DataGridViewTextBoxColumn Return_Amount;
        private DataGridViewTextBoxColumn Bill_No;
        private DataGridViewTextBoxColumn Return_Date;

        public FormVCAdvanceReturn1()
        {
            this.InitializeComponent();
            this.aSQL = new ArrayList();
        }

        /// <summary>
        /// Writes 1-based numbers into the row headers. string.Format gets the number as its format
        /// string, so it returns just the digits, e.g. index 2 gives "3". The resize afterwards
        /// always targets dataGridView1, whatever grid is passed in.
        /// </summary>
        public void AutoNumberRowsForGridView(DataGridView dataGridView)
        {
            if (dataGridView != null)
            {
                for (int i = 0; i <= (dataGridView.Rows.Count - 1); i++)
                {
                    dataGridView.Rows[i].HeaderCell.Value = string.Format((i + 1).ToString(), "0");
                }
                this.dataGridView1.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
            }
        }

        /// <summary>
        /// Converts between the display form "dd/mm/yyyy" and the stored form "yyyy-mm-dd",
        /// shifting the year by 543 each way. Example: "25/12/2566" becomes "2023-12-25",
        /// and "2023-12-25" becomes "25/12/2566". Any input whose trimmed length is not 10 yields
        /// "".
        /// </summary>
        public string ChkDate(string cDate)
        {
            string chkDate = "";
            if (cDate.Trim().Length == 10)
            {
                string[] cDP = cDate.Split(new char[] { '/' });
                // The slash test picks the direction. "2023-12-25" splits on '/' into one part and
                // falls through to the '-' branch, which expects three parts too.
                if (cDP.Length > 1)
                {
                    chkDate = (int.Parse(cDP[2]) - 543) + "-" + cDP[1] + "-" + cDP[0];
                    return chkDate;
                }
                string[] cDPI = cDate.Split(new char[] { '-' });
                chkDate = cDPI[2] + "/" + cDPI[1] + "/" + (int.Parse(cDPI[0]) + 543);
            }
            return chkDate;
        }

        private void btn_serach_Click(object sender, EventArgs e)
        {
            // Runs only for two or more characters; empty or one-character text leaves the grid as
            // it was.
            if (this.txt_serach.Text.Length > 1)
            {
                // Cleared before the query, so a search with no matches leaves the grid empty.
                this.dataGridView1.Rows.Clear();
                DB_MIS1 db = new DB_MIS1();
                string cSQL = "";
                cSQL = "select  a.Refer_No,a.Advance_No,a.Return_Date,a.Bill_No,a.Return_Amount,b.Advance_Name  from  mis.VCAdvance1_Return  a   left  join  mis.VCAdvance1_Head  b  on  a.Refer_No = b.Refer_No  and  a.Advance_No = b.Advance_No";
                // The text is trimmed and single quotes doubled before each LIKE. Each alternative
                // carries its own Chk filter because AND binds tighter than OR, keeping rows
                // marked 'x' or 'X' out of every branch.
                cSQL = cSQL + " where   a.Refer_No  like '%" + this.txt_serach.Text.Trim().Replace("'", "''") + "%'   and  a.Chk  not in ('x','X')   or ";
                cSQL = cSQL + "a.Advance_No  like '%" + this.txt_serach.Text.Trim().Replace("'", "''") + "%'   and  a.Chk  not in ('x','X')   or ";
                cSQL = cSQL + "a.Return_Date  like '%" + this.txt_serach.Text.Trim().Replace("'", "''") + "%'   and  a.Chk  not in ('x','X')    or ";
                cSQL = cSQL + "a.Bill_No  like '%" + this.txt_serach.Text.Trim().Replace("'", "''") + "%'   and  a.Chk  not in ('x','X')    or ";
                cSQL = cSQL + "b.Advance_Name  like '%" + this.txt_serach.Text.Trim().Replace("'", "''") + "%'   and  a.Chk  not in ('x','X')  ";
                DataSet ds = db.DataSetSelect(cSQL);
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The columns are set read-only only when at least one row comes back.
                        this.dataGridView1.Columns[0].ReadOnly = true;
                        this.dataGridView1.Columns[1].ReadOnly = true;
                        this.dataGridView1.Columns[2].ReadOnly = true;
                        this.dataGridView1.Columns[3].ReadOnly = true;
                        this.dataGridView1.Columns[4].ReadOnly = true;
                        this.dataGridView1.Columns[5].ReadOnly = true;
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            this.dataGridView1.Rows.Add();
                            this.dataGridView1.Rows[i].Cells[0].Value = ds.Tables[0].Rows[i]["Refer_No"].ToString();
                            this.dataGridView1.Rows[i].Cells[1].Value = ds.Tables[0].Rows[i]["Advance_No"].ToString();
                            this.dataGridView1.Rows[i].Cells[2].Value = ds.Tables[0].Rows[i]["Advance_Name"].ToString();
                            // The amount is shown as text in "#,###.00" form, e.g. 1234.5 becomes
                            // "1,234.50" and 0 becomes ".00". Delete and edit later read this
                            // text, not the stored number.
                            this.dataGridView1.Rows[i].Cells[3].Value = double.Parse(ds.Tables[0].Rows[i]["Return_Amount"].ToString()).ToString("#,###.00");
                            this.dataGridView1.Rows[i].Cells[4].Value = ds.Tables[0].Rows[i]["Bill_No"].ToString();
                            // Stored yyyy-mm-dd dates are shown as dd/mm with the year plus 543.
                            this.dataGridView1.Rows[i].Cells[5].Value = this.ChkDate(ds.Tables[0].Rows[i]["Return_Date"].ToString());
                        }
                        this.AutoNumberRowsForGridView(this.dataGridView1);
                    }
                }
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            FormVCAdvanceReturn2 frmVCAdvanceReturn2 = new FormVCAdvanceReturn2();
            // Empty fields, amount "0.00" and a final 0. Edit calls the same method with the row's
            // values and 1.
            frmVCAdvanceReturn2.cSetDatas("", "", "", "0.00", "", "", 0);
            frmVCAdvanceReturn2.cGetDate(this.cDateNow);
            frmVCAdvanceReturn2.ShowDialog(this);
            // Reloads the date window however the dialog closed, discarding any search results on
            // screen.
            this.SelectDatas();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            // FullRowSelect and no new-row line mean SelectedRows[0] is always a loaded data row.
            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("คุณแน่ใจแล้วหรือที่จะลบข้อมูลนี้", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DB_MIS1 db = new DB_MIS1();
                    string cSQL = "";
                    // The return row is matched on Refer_No (cell 0) and Bill_No (cell 4). Setting
                    // Chk to 'x' hides it from both queries in this form instead of removing it.
                    cSQL = "update   mis.VCAdvance1_Return  set  Chk = 'x'    where  Refer_No ='" + this.dataGridView1.SelectedRows[0].Cells[0].Value.ToString().Trim().Replace("'", "''") + "'  and  Bill_No ='" + this.dataGridView1.SelectedRows[0].Cells[4].Value.ToString().Trim().Replace("'", "''") + "'";
                    this.aSQL.Add(cSQL);
                    if (this.aSQL.Count > 0)
                    {
                        // Cell 3's display text is parsed back to a number and subtracted from the
                        // head's Ret1_Amount, e.g. "1,234.50" subtracts 1234.5. The head is
                        // matched on Refer_No alone.
                        cSQL = "update   mis.VCAdvance1_Head  set  Ret1_Amount  = Ret1_Amount -" + double.Parse(this.dataGridView1.SelectedRows[0].Cells[3].Value.ToString().Trim()) + " where  Refer_No ='" + this.dataGridView1.SelectedRows[0].Cells[0].Value.ToString().Trim().Replace("'", "''") + "'";
                        this.aSQL.Add(cSQL);
                        if (this.aSQL.Count > 1)
                        {
                            // Both updates go to SQLExecute together. The list is cleared either way,
                            // and the grid row removed only when the call reports more than zero.
                            if (db.SQLExecute(this.aSQL) > 0)
                            {
                                MessageBox.Show(this, "ลบข้อมูลเรียบร้อยแล้ว", "การทำงาน", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.aSQL.Clear();
                                // Only the selected row leaves the grid; no reload, so the other
                                // rows keep their values and are just renumbered.
                                this.dataGridView1.Rows.Remove(this.dataGridView1.SelectedRows[0]);
                                this.AutoNumberRowsForGridView(this.dataGridView1);
                            }
                            else
                            {
                                MessageBox.Show(this, "ไม่สามารถลบข้อมูลได้", "การทำงาน", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.aSQL.Clear();
                            }
                        }
                    }
                }
            }
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                FormVCAdvanceReturn2 frmVCAdvanceReturn2 = new FormVCAdvanceReturn2();
                // The six cells are passed trimmed in column order, with the amount as formatted
                // text and the date in dd/mm form, plus 1.
                frmVCAdvanceReturn2.cSetDatas(this.dataGridView1.SelectedRows[0].Cells[0].Value.ToString().Trim(), this.dataGridView1.SelectedRows[0].Cells[1].Value.ToString().Trim(), this.dataGridView1.SelectedRows[0].Cells[2].Value.ToString().Trim(), this.dataGridView1.SelectedRows[0].Cells[3].Value.ToString().Trim(), this.dataGridView1.SelectedRows[0].Cells[4].Value.ToString().Trim(), this.dataGridView1.SelectedRows[0].Cells[5].Value.ToString().Trim(), 1);
                frmVCAdvanceReturn2.ShowDialog(this);
                this.SelectDatas();
            }
        }

        public void SelectDatas()
        {
            this.dataGridView1.Rows.Clear();
            DB_MIS1 db = new DB_MIS1();
            string cSQL = "";
            cSQL = "select  a.Refer_No,a.Advance_No,a.Return_Date,a.Bill_No,a.Return_Amount,b.Advance_Name  from  mis.VCAdvance1_Return  a   left  join  mis.VCAdvance1_Head  b  on  a.Refer_No = b.Refer_No  and  a.Advance_No = b.Advance_No";
            // String comparison against yyyy-mm-dd values; both bounds are inclusive, so returns
            // dated on the start or stop day are listed.
            cSQL = cSQL + " where   a.Return_Date  >= '" + this.ChkDate(this.DateStart) + "'   and  a.Return_Date  <= '" + this.ChkDate(this.DateStop) + "'  and  a.Chk  not in ('x','X')  ";
            DataSet ds = db.DataSetSelect(cSQL);
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.dataGridView1.Columns[0].ReadOnly = true;
                    this.dataGridView1.Columns[1].ReadOnly = true;
                    this.dataGridView1.Columns[2].ReadOnly = true;
                    this.dataGridView1.Columns[3].ReadOnly = true;
                    this.dataGridView1.Columns[4].ReadOnly = true;
                    this.dataGridView1.Columns[5].ReadOnly = true;
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        this.dataGridView1.Rows.Add();
                        this.dataGridView1.Rows[i].Cells[0].Value = ds.Tables[0].Rows[i]["Refer_No"].ToString();
                        this.dataGridView1.Rows[i].Cells[1].Value = ds.Tables[0].Rows[i]["Advance_No"].ToString();
                        this.dataGridView1.Rows[i].Cells[2].Value = ds.Tables[0].Rows[i]["Advance_Name"].ToString();
                        this.dataGridView1.Rows[i].Cells[3].Value = double.Parse(ds.Tables[0].Rows[i]["Return_Amount"].ToString()).ToString("#,###.00");
                        this.dataGridView1.Rows[i].Cells[4].Value = ds.Tables[0].Rows[i]["Bill_No"].ToString();
                        this.dataGridView1.Rows[i].Cells[5].Value = this.ChkDate(ds.Tables[0].Rows[i]["Return_Date"].ToString());
                    }
                    this.AutoNumberRowsForGridView(this.dataGridView1);
                }
            }
        }

        private void FormVCAdvanceReturn1_Load(object sender, EventArgs e)
        {
            // Thirty days, used to set the start of the initial window.
            TimeSpan d = new TimeSpan(30, 0, 0, 0, 0);
            wr_Lib1.ThaiFunction.ThaiDate dDate = new wr_Lib1.ThaiFunction.ThaiDate(DateTime.Now);
            wr_Lib1.ThaiFunction.ThaiDate dDate2 = new wr_Lib1.ThaiFunction.ThaiDate(DateTime.Now - d);
            this.DateStart = dDate2.getThaiDate();
            // Both cDateNow and DateStop hold today, so the first load covers the last 30 days
            // through today.
            this.DateStop = dDate.getThaiDate();
            this.cDateNow = dDate.getThaiDate();
            
            // Needs DateStart and DateStop set above; otherwise ChkDate would return empty bounds.
            this.SelectDatas();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, grid columns and layout, and attaches the Load handler and the
        /// button click handlers. The grid columns are added in the order the handlers index them.
        /// The Return_Amount column is right-aligned with an N2 format.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.txt_serach = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_serach = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_edit = new System.Windows.Forms.Button();
            this.btn_delete = new System.Windows.Forms.Button();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Refer_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Advance_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Return_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bill_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Return_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_serach
            // 
            this.txt_serach.Location = new System.Drawing.Point(80, 5);
            this.txt_serach.Name = "txt_serach";
            this.txt_serach.Size = new System.Drawing.Size(168, 37);
            this.txt_serach.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 29);
            this.label1.TabIndex = 10;
            this.label1.Text = "คำค้น";
            // 
            // btn_serach
            // 
            this.btn_serach.BackColor = System.Drawing.SystemColors.Control;
            this.btn_serach.Location = new System.Drawing.Point(254, 5);
            this.btn_serach.Name = "btn_serach";
            this.btn_serach.Size = new System.Drawing.Size(27, 37);
            this.btn_serach.TabIndex = 1;
            this.btn_serach.Text = "?";
            this.btn_serach.UseVisualStyleBackColor = false;
            this.btn_serach.Click += new System.EventHandler(this.btn_serach_Click);
            // 
            // btn_add
            // 
            this.btn_add.BackColor = System.Drawing.SystemColors.Control;
            this.btn_add.Location = new System.Drawing.Point(334, 4);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(84, 37);
            this.btn_add.TabIndex = 11;
            this.btn_add.Text = "เพิ่ม";
            this.btn_add.UseVisualStyleBackColor = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.BackColor = System.Drawing.SystemColors.Control;
            this.btn_edit.Location = new System.Drawing.Point(424, 4);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(84, 37);
            this.btn_edit.TabIndex = 12;
            this.btn_edit.Text = "แก้ไข";
            this.btn_edit.UseVisualStyleBackColor = false;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.BackColor = System.Drawing.SystemColors.Control;
            this.btn_delete.Location = new System.Drawing.Point(514, 4);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(84, 37);
            this.btn_delete.TabIndex = 13;
            this.btn_delete.Text = "ลบ";
            this.btn_delete.UseVisualStyleBackColor = false;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // btn_print
            // 
            this.btn_print.BackColor = System.Drawing.SystemColors.Control;
            this.btn_print.Location = new System.Drawing.Point(604, 4);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(84, 37);
            this.btn_print.TabIndex = 14;
            this.btn_print.Text = "พิมพ์";
            this.btn_print.UseVisualStyleBackColor = false;
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_cancel.Location = new System.Drawing.Point(694, 4);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(84, 37);
            this.btn_cancel.TabIndex = 15;
            this.btn_cancel.Text = "ปิด";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Location = new System.Drawing.Point(12, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 507);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "รายการคืนเงินยืม(เป็นเงินสด)";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Refer_No, this.Advance_No, this.FName, this.Return_Amount, this.Bill_No, this.Return_Date });
            this.dataGridView1.Location = new System.Drawing.Point(6, 26);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(756, 475);
            this.dataGridView1.TabIndex = 0;
            // 
            // Refer_No
            // 
            this.Refer_No.HeaderText = "เลขที่อ้างอิง";
            this.Refer_No.Name = "Refer_No";
            this.Refer_No.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Refer_No.Width = 86;
            // 
            // Advance_No
            // 
            this.Advance_No.HeaderText = "เลขที่ใบยืม";
            this.Advance_No.Name = "Advance_No";
            this.Advance_No.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Advance_No.Width = 81;
            // 
            // FName
            // 
            this.FName.HeaderText = "ชื่อผู้ยืม";
            this.FName.Name = "FName";
            this.FName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.FName.Width = 200;
            // 
            // Return_Amount
            // 
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle.Format = "N2";
            dataGridViewCellStyle.NullValue = null;
            this.Return_Amount.DefaultCellStyle = dataGridViewCellStyle;
            this.Return_Amount.HeaderText = "จำนวนเงินที่คืน";
            this.Return_Amount.Name = "Return_Amount";
            this.Return_Amount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Return_Amount.Width = 106;
            // 
            // Bill_No
            // 
            this.Bill_No.HeaderText = "เลขที่ใบเสร็จ";
            this.Bill_No.Name = "Bill_No";
            this.Bill_No.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Bill_No.Width = 91;
            // 
            // Return_Date
            // 
            this.Return_Date.HeaderText = "วันที่คืน";
            this.Return_Date.Name = "Return_Date";
            this.Return_Date.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Return_Date.Width = 110;
            // 
            // FormVCAdvanceReturn1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.btn_edit);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.btn_serach);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_serach);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.Name = "FormVCAdvanceReturn1";
            this.Text = "รายการคืนเงินยืม(เป็นเงินสด)";
            this.Load += new System.EventHandler(this.FormVCAdvanceReturn1_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
