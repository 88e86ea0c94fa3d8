/*
 * Shows unvoided cheque payments from mis.Cheque_Pay in a list and lets the user search them, void
 * one, record one as received, print the list to Excel, or open forms for new cheques and cash
 * payments. LoadDatas is the only method that fills listView1. Each action that opens a dialog or
 * changes data calls it again with an empty key, so the list goes back to its unfiltered view. The
 * other handlers read cells by sub-item index, so the order in which LoadDatas adds sub-items is a
 * contract they depend on. The user fields are passed through to each child form.
 */
using System;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using wr_Library1;
using wr_GFMISM01;
using wr_Lib1.ThaiFunction;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Naga_OfficeLib1;
using System.Drawing.Printing;

namespace JaltaLin
{
	/// <summary>
	/// Each row's sub-items are: 0 book/number, 1 pay date, 2 payee, 3 formatted amount, 4 item, 5
	/// VC_No, 6 ChecqueVC_No, 7 cheque book, 8 account, 9 bank id, 10 status text.
	/// </summary>
	public class FormChequeList1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txt_key;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bt_find;
		private System.Windows.Forms.Button bt_edit;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button bt_print;
		private System.Windows.Forms.Button bt_add;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button bt_Cheque_Out;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private Button bt_PayCash;


        /// <summary>
        /// These user fields are set only by setUserData and are passed unchanged to FormCheque1,
        /// FormChequeOut1 and FormCashList1. Until setUserData is called they are null.
        /// </summary>
        public string cUserId;
        public string cUserName;
        public string cUserRight;
        public string cUserDep;
        public string cUserType;
        private ColumnHeader columnHeader11;
        private System.ComponentModel.Container components = null;
		
		ArrayList aMemData;

        public FormChequeList1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The column order in AddRange matches the sub-item order from LoadDatas. Columns with
        /// width 0 (reference number, cheque book, bank id) stay hidden but still hold values the
        /// handlers read. bt_find is the AcceptButton, so pressing Enter runs a search.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_key = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_find = new System.Windows.Forms.Button();
            this.bt_edit = new System.Windows.Forms.Button();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.bt_print = new System.Windows.Forms.Button();
            this.bt_add = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.bt_Cheque_Out = new System.Windows.Forms.Button();
            this.bt_PayCash = new System.Windows.Forms.Button();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // txt_key
            // 
            this.txt_key.Location = new System.Drawing.Point(64, 8);
            this.txt_key.MaxLength = 50;
            this.txt_key.Name = "txt_key";
            this.txt_key.Size = new System.Drawing.Size(208, 37);
            this.txt_key.TabIndex = 0;
            this.txt_key.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 32);
            this.label2.TabIndex = 19;
            this.label2.Text = "คำค้น";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "จำนวนเงิน";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 100;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(296, 224);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 0);
            this.label1.TabIndex = 18;
            this.label1.Text = "label1";
            // 
            // bt_find
            // 
            this.bt_find.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.bt_find.Location = new System.Drawing.Point(280, 8);
            this.bt_find.Name = "bt_find";
            this.bt_find.Size = new System.Drawing.Size(56, 40);
            this.bt_find.TabIndex = 1;
            this.bt_find.Text = "ค้นหา";
            this.bt_find.Click += new System.EventHandler(this.bt_find_Click);
            // 
            // bt_edit
            // 
            this.bt_edit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.bt_edit.Location = new System.Drawing.Point(464, 8);
            this.bt_edit.Name = "bt_edit";
            this.bt_edit.Size = new System.Drawing.Size(88, 40);
            this.bt_edit.TabIndex = 3;
            this.bt_edit.Text = "ยกเลิก เช็ค";
            this.bt_edit.Click += new System.EventHandler(this.bt_edit_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "เลขที่เช็ค";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "ฎีกา หรือ เลขที่อ้างอิง";
            this.columnHeader4.Width = 150;
            // 
            // bt_print
            // 
            this.bt_print.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.bt_print.Location = new System.Drawing.Point(752, 8);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(96, 40);
            this.bt_print.TabIndex = 6;
            this.bt_print.Text = "พิมพ์รายการ";
            this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
            // 
            // bt_add
            // 
            this.bt_add.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.bt_add.Location = new System.Drawing.Point(368, 8);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(88, 40);
            this.bt_add.TabIndex = 2;
            this.bt_add.Text = "ออกเช็คใหม่";
            this.bt_add.Click += new System.EventHandler(this.bt_add_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader6,
            this.columnHeader2,
            this.columnHeader7,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.listView1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(8, 56);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(840, 456);
            this.listView1.TabIndex = 7;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "วันที่สั่งจ่าย";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "จ่ายให้";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "รายการ";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "เลขที่อ้างอิง";
            this.columnHeader5.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "เล่มที่เช็ค";
            this.columnHeader8.Width = 0;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "เลขที่บัญชี";
            this.columnHeader9.Width = 100;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Bank ID";
            this.columnHeader10.Width = 0;
            // 
            // bt_Cheque_Out
            // 
            this.bt_Cheque_Out.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.bt_Cheque_Out.Location = new System.Drawing.Point(560, 8);
            this.bt_Cheque_Out.Name = "bt_Cheque_Out";
            this.bt_Cheque_Out.Size = new System.Drawing.Size(88, 40);
            this.bt_Cheque_Out.TabIndex = 4;
            this.bt_Cheque_Out.Text = "รับเช็ค";
            this.bt_Cheque_Out.Click += new System.EventHandler(this.bt_Cheque_Out_Click);
            // 
            // bt_PayCash
            // 
            this.bt_PayCash.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.bt_PayCash.Location = new System.Drawing.Point(656, 8);
            this.bt_PayCash.Name = "bt_PayCash";
            this.bt_PayCash.Size = new System.Drawing.Size(88, 40);
            this.bt_PayCash.TabIndex = 5;
            this.bt_PayCash.Text = "จ่ายเงินสด";
            this.bt_PayCash.Click += new System.EventHandler(this.bt_PayCash_Click);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "หมายเหตุ";
            this.columnHeader11.Width = 100;
            // 
            // FormChequeList1
            // 
            this.AcceptButton = this.bt_find;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(856, 518);
            this.Controls.Add(this.bt_PayCash);
            this.Controls.Add(this.bt_Cheque_Out);
            this.Controls.Add(this.txt_key);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_find);
            this.Controls.Add(this.bt_edit);
            this.Controls.Add(this.bt_print);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.listView1);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.Name = "FormChequeList1";
            this.Text = "รายการออกเช็คจ่าย";
            this.Load += new System.EventHandler(this.FormChequeList1_Load);
            this.ResumeLayout(false);

        }

        #endregion


        public void setUserData(
            string uid,
            string uname,
            string uright,
            string udep,
            string utype)
        {
            cUserId = uid;
            cUserName = uname;
            cUserRight = uright;
            cUserDep = udep;
            cUserType = utype;
        }

		/// <summary>
		/// A trimmed key shorter than two characters is treated as empty, so typing "a" lists all
		/// open cheques instead of searching. The box is cleared after every search.
		/// </summary>
		private void bt_find_Click(object sender, System.EventArgs e)
		{
			if (txt_key.Text.Trim().Length >= 2)
			{
				LoadDatas(txt_key.Text.Trim());
			}
			else
				LoadDatas("");
			txt_key.Text = "";
		}

		private void bt_add_Click(object sender, System.EventArgs e)
		{
			FormCheque1 l_form = new FormCheque1();
			l_form.setUserData(cUserId,cUserName,cUserRight,cUserDep,cUserType);
			l_form.SetCallOld(true);
			l_form.ShowDialog(this);
			// Reloads after the dialog closes so that a newly issued cheque shows up.
			LoadDatas("");
		}

		/// <summary>
		/// Voids the selected cheque, but only when sub-item 10 is empty, which means the row is
		/// not marked as received. Nothing happens if no row is selected.
		/// </summary>
		private void bt_edit_Click(object sender, System.EventArgs e)
		{
			if (listView1.SelectedItems.Count > 0)
			{
                if (listView1.SelectedItems[0].SubItems[10].Text.Trim().Length <= 0)
                {
                    FormComfirmBox f_comf = new FormComfirmBox("ท่านต้องการลบข้อมูล หรือ ไม่?");
                    f_comf.ShowDialog(this);
                    if (!f_comf.getValue())
                    {
                        return;
                    }

                    DB_MIS1 Conn = new DB_MIS1();
                    wr_GenSQLStatement aSQL = new wr_GenSQLStatement();
                    // The value comes from hidden sub-item 6 (ChecqueVC_No). Single quotes are
                    // doubled because the value is placed inside an SQL string literal.
                    string cChqId = listView1.SelectedItems[0].SubItems[6].Text.Trim().Replace("'", "''");
                    aSQL.AddField("chk", "X");
                    // The update sets chk to "X" and matches only rows whose chk is ' ' or '0'. A
                    // received ("2") or already voided row is therefore left unchanged, and zero
                    // rows are reported as a failure.
                    aSQL.createUpdate("mis.Cheque_Pay", " ChecqueVC_No='" + cChqId + "' and chk in (' ','0') ");
                    if (Conn.SQLExecuteRun(aSQL.Serialization()) > 0)
                    {
                        MessageBox.Show(this, "ทำการลบข้อมูลเรียบร้อยแล้ว");
                        LoadDatas("");
                    }
                    else
                    {
                        MessageBox.Show(this, "ไม่สามารถลบข้อมูลได้!");
                    }
                }
			}

            return;

		}

		/// <summary>
		/// An empty key loads rows with chk ' ' or '0'. A non-empty key also includes received rows
		/// (chk '2'). For key "12", the search matches Cheque_No starting with "12", Paid_to_Name,
		/// item or VC_No containing "12", or Pay_Date equal to "12".
		/// </summary>
		private void LoadDatas(string cKey)
		{
            listView1.Items.Clear();
            bool found = false;

			DB_MIS1 Conn = new DB_MIS1();
			DataSet aDS = new DataSet();
			double Amount = 0;
			Val val_f = new Val();

            if (cKey.Trim().Length <= 0)
            {
                aDS = Conn.DataSetSelect(
                    "select * from mis.Cheque_Pay where  chk in (' ','0') order by Cheque_No"
                    );
            }
            else
            {
                string cSafeKey = cKey.Replace("'", "''");
                aDS = Conn.DataSetSelect(
                    "select * from mis.Cheque_Pay where chk in (' ','0','2') " +
                    "and " +
                    "(" +
                    "Cheque_No like '" + cSafeKey + "%'" +
                    " or Paid_to_Name like '%" + cSafeKey + "%' " +
                    " or item like '%" + cSafeKey + "%' " +
                    " or Pay_Date='" + cSafeKey + "' " +
                    " or VC_No like '%" + cSafeKey + "%' " +
                    ")" +
                    " order by Cheque_No"
                    );
            }

			// Both checks keep an empty result from being indexed. In that case found stays false.
			if (aDS.Tables.Count > 0)
			{
                if (aDS.Tables[0].Rows.Count > 0)
                {
                    ListViewItem l_item;

                    for (int i = 0; i < aDS.Tables[0].Rows.Count; i++)
                    {
                        // The first column joins book and number, for example "A1/000123".
                        // bt_Cheque_Out_Click splits this text on '/' to get the number back.
                        l_item = new ListViewItem(aDS.Tables[0].Rows[i]["Cheque_BNo"].ToString().Trim() + "/"
                            + aDS.Tables[0].Rows[i]["Cheque_No"].ToString().Trim());
                        l_item.SubItems.Add(aDS.Tables[0].Rows[i]["Pay_Date"].ToString());
                        l_item.SubItems.Add(aDS.Tables[0].Rows[i]["Paid_to_Name"].ToString());
                        // The amount is parsed with Val.getDouble and formatted with thousands
                        // separators and two decimals, so 1234.5 becomes "1,234.50".
                        // bt_print_Click parses this text again to build its total.
                        Amount = val_f.getDouble(aDS.Tables[0].Rows[i]["Pay_Amount"].ToString());
                        l_item.SubItems.Add(Amount.ToString("#,##0.00"));
                        l_item.SubItems.Add(aDS.Tables[0].Rows[i]["Item"].ToString());
                        l_item.SubItems.Add(aDS.Tables[0].Rows[i]["VC_No"].ToString());
                        l_item.SubItems.Add(aDS.Tables[0].Rows[i]["ChecqueVC_No"].ToString());
                        l_item.SubItems.Add(aDS.Tables[0].Rows[i]["Cheque_BNo"].ToString());
                        l_item.SubItems.Add(aDS.Tables[0].Rows[i]["BAccount_No"].ToString());
                        l_item.SubItems.Add(aDS.Tables[0].Rows[i]["Bank_Id"].ToString());
                        // A chk value of "2" means the cheque was received. The status text
                        // written here is what bt_edit_Click and bt_Cheque_Out_Click check to
                        // refuse that row.
                        if (aDS.Tables[0].Rows[i]["Chk"].ToString() == "2")
                        {
                            l_item.SubItems.Add("รับไปแล้ว");
                            l_item.BackColor = Color.Yellow;
                        }
                        else
                        {
                            // The empty status still adds a sub-item, so every row has an index 10
                            // for the handlers to read.
                            l_item.SubItems.Add("");
                        }

                        listView1.Items.Add(l_item);

                    }

                    found = true;
                }
			}

            // "Not found" appears only for an actual search. An empty list on load or after a
            // refresh shows no message.
            if (cKey.Trim().Length > 0)
            {
                if (!found)
                {
                    MessageBox.Show(this, "ไม่พบข้อมูล!");
                }
            }

		}

        /// <summary>
        /// Prints only the rows currently in the list, so after a search only the matching rows are
        /// printed.
        /// </summary>
        private void bt_print_Click(object sender, System.EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                Object oMissing = System.Reflection.Missing.Value;

                this.Cursor = Cursors.WaitCursor;

                //คำสั่งไม่ให้ตัวเลขบวกลบคูณหารเป็น เลขอราบีย
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");

                Excel.Application app = new Excel.ApplicationClass();
                app.DisplayAlerts = false;
                app.Visible = false;

                string p_FileName;
                string s_FileName;

                p_FileName = @"C:\GrowAccount\Reports\CQList1_p.xls";
                s_FileName = @"C:\GrowAccount\Reports\CQList1.xls";

                Naga_OfficeLib1.Naga_File f_Naga = new Naga_File();
                // The template is copied over the working file (overwrite true) and only the copy
                // is opened, so the template itself is never written to.
                f_Naga.CopyFile(s_FileName, p_FileName, true);

                try
                {
                    Excel.Workbook worBook = app.Workbooks.Open(p_FileName,
                        oMissing, oMissing, oMissing, oMissing, oMissing, oMissing,
                        oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);

                    Excel.Worksheet workSheet = (Excel.Worksheet)worBook.Sheets["Sheet1"];
                    try
                    {
                        workSheet.Cells[2, 1] = "รายการเช็คจ่าย ค้างรับ ณ วันที่ " + new ThaiDate().getThaiDate();
                        workSheet.Cells[2, 8] = "วัน/เวลา ที่พิมพ์ " + new ThaiDate().getThaiDate() + "," + DateTime.Now.ToString("HH:mm");

                        int cNo = 1;
                        double SumVld = 0;

                        // Row 2 holds the headers and item i goes to sheet row i+4. Column 3 gets
                        // the book/number text and column 7 gets the formatted amount.
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            workSheet.Cells[i + 4, 1] = cNo.ToString();
                            workSheet.Cells[i + 4, 2] = listView1.Items[i].SubItems[1].Text;
                            workSheet.Cells[i + 4, 3] = listView1.Items[i].SubItems[0].Text.Trim();
                            workSheet.Cells[i + 4, 4] = listView1.Items[i].SubItems[2].Text;
                            workSheet.Cells[i + 4, 5] = listView1.Items[i].SubItems[4].Text;
                            workSheet.Cells[i + 4, 6] = listView1.Items[i].SubItems[5].Text.Trim();
                            workSheet.Cells[i + 4, 7] = listView1.Items[i].SubItems[3].Text;
                            // The total is summed by parsing the displayed amount text rather than
                            // reading the database values.
                            SumVld += new Val().getDouble(listView1.Items[i].SubItems[3].Text);
                            cNo++;
                        }

                        // After the loop cNo equals the item count plus one, so cNo+3 is the row
                        // just below the last item. For three items, data fills rows 4 to 6 and
                        // the total goes in row 7.
                        workSheet.Cells[cNo + 3, 5] = " *** รวมเป็นเงินทั้งสิ้น ***";
                        workSheet.Cells[cNo + 3, 7] = SumVld;
                    }
                    catch
                    {
                    }

                    // Excel becomes visible only after filling. Exceptions from opening or filling
                    // are caught and ignored, and the cursor is reset in every case.
                    app.Visible = true;

                }
                catch
                {

                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads with an empty key so the form opens showing all open cheques.
        /// </summary>
        private void FormChequeList1_Load(object sender, System.EventArgs e)
        {
            LoadDatas("");
        }

        /// <summary>
        /// Opens the receive form for the selected row, but only when the row is not already marked
        /// as received.
        /// </summary>
        private void bt_Cheque_Out_Click(object sender, System.EventArgs e)
        {
            string cPayID;
            if (listView1.SelectedItems.Count > 0)
            {
                if (listView1.SelectedItems[0].SubItems[10].Text.Trim().Length <= 0)
                {
                    cPayID = listView1.SelectedItems[0].SubItems[0].Text;
                    // If the text has no '/', the whole first-column text is used as the cheque
                    // number.
                    string[] aCh = cPayID.Split('/');
                    if (aCh.Length > 1)
                    {
                        cPayID = aCh[1];
                    }

                    // The list order is ChecqueVC_No, cheque book, cheque number, pay date, amount
                    // text, item, payee. FormChequeOut1.SetDatas receives the values in this
                    // order.
                    ArrayList aP = new ArrayList();
                    aP.Add(listView1.SelectedItems[0].SubItems[6].Text);
                    aP.Add(listView1.SelectedItems[0].SubItems[7].Text);
                    aP.Add(cPayID);
                    aP.Add(listView1.SelectedItems[0].SubItems[1].Text);
                    aP.Add(listView1.SelectedItems[0].SubItems[3].Text);
                    aP.Add(listView1.SelectedItems[0].SubItems[4].Text);
                    aP.Add(listView1.SelectedItems[0].SubItems[2].Text);

                    FormChequeOut1 l_form = new FormChequeOut1();
                    l_form.setUserData(cUserId, cUserName, cUserRight, cUserDep, cUserType);
                    l_form.SetDatas(aP);
                    l_form.ShowDialog(this);
                    LoadDatas("");
                }

            }
        }

        /// <summary>
        /// Unlike the other dialogs, this list is not reloaded after the cash form closes.
        /// </summary>
        private void bt_PayCash_Click(object sender, System.EventArgs e)
        {
            FormCashList1 l_form = new FormCashList1();
            l_form.setUserData(cUserId, cUserName, cUserRight, cUserDep, cUserType);
            l_form.ShowDialog(this);
        }

	}
}
