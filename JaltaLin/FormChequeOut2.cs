/*
 * Lists cheques from mis.Cheque_Pay that are waiting to be cut off (Chk '2') and lets the user
 * open FormChequeOut2_1 to record the cutoff. Results can be narrowed by bank account, a latest
 * pay date or a search key. A search key also brings back cheques already cut (Chk '3'). On Load,
 * the account combo is filled from mis.Payment1 and the unfiltered list is loaded. The cutoff and
 * print handlers read list view sub-items by position, so they depend on the column order that
 * LoadDatas builds. The list can also be exported to an Excel sheet made from a template.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

using wr_Lib1;
using wr_Library1;
using wr_GFMISM01;
using Excel = Microsoft.Office.Interop.Excel;

namespace JaltaLin
{
	public class FormChequeOut2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_Cheque_Out;
		private System.Windows.Forms.TextBox txt_key;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bt_find;
		private System.Windows.Forms.Button bt_print;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ComboBox cbb_BankId;
		private System.Windows.Forms.Label label9;

		/// <summary>
		/// User details that are passed on to FormChequeOut2_1. They stay empty unless setUserData
		/// is called before the cutoff button is used.
		/// </summary>
		public string cUserId = "";
		public string cUserName = "";
		public string cUserRight = "";
		public string cUserDep = "";
		public string cUserType = "";
		private System.Windows.Forms.Button findDate2;
		private System.Windows.Forms.TextBox txt_date2;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormChequeOut2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.bt_Cheque_Out = new System.Windows.Forms.Button();
			this.txt_key = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.bt_find = new System.Windows.Forms.Button();
			this.bt_print = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.cbb_BankId = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.findDate2 = new System.Windows.Forms.Button();
			this.txt_date2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bt_Cheque_Out
			// 
			this.bt_Cheque_Out.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.bt_Cheque_Out.Location = new System.Drawing.Point(768, 8);
			this.bt_Cheque_Out.Name = "bt_Cheque_Out";
			this.bt_Cheque_Out.Size = new System.Drawing.Size(88, 40);
			this.bt_Cheque_Out.TabIndex = 5;
			this.bt_Cheque_Out.Text = "ตัดจ่าย";
			this.bt_Cheque_Out.Click += new System.EventHandler(this.bt_Cheque_Out_Click);
			// 
			// txt_key
			// 
			this.txt_key.Location = new System.Drawing.Point(544, 8);
			this.txt_key.MaxLength = 50;
			this.txt_key.Name = "txt_key";
			this.txt_key.Size = new System.Drawing.Size(144, 37);
			this.txt_key.TabIndex = 3;
			this.txt_key.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(488, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 32);
			this.label2.TabIndex = 25;
			this.label2.Text = "คำค้น";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_find
			// 
			this.bt_find.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_find.Location = new System.Drawing.Point(696, 8);
			this.bt_find.Name = "bt_find";
			this.bt_find.Size = new System.Drawing.Size(56, 40);
			this.bt_find.TabIndex = 4;
			this.bt_find.Text = "ค้นหา";
			this.bt_find.Click += new System.EventHandler(this.bt_find_Click);
			// 
			// bt_print
			// 
			this.bt_print.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_print.Location = new System.Drawing.Point(864, 8);
			this.bt_print.Name = "bt_print";
			this.bt_print.Size = new System.Drawing.Size(96, 40);
			this.bt_print.TabIndex = 6;
			this.bt_print.Text = "พิมพ์รายการ";
			this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
			// 
			// listView1
			// 
			this.listView1.CheckBoxes = true;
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
			this.listView1.Size = new System.Drawing.Size(952, 456);
			this.listView1.TabIndex = 7;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "เลขที่เช็ค";
			this.columnHeader1.Width = 100;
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
			// columnHeader7
			// 
			this.columnHeader7.Text = "จำนวนเงิน";
			this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader7.Width = 100;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "รายการ";
			this.columnHeader3.Width = 150;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "ฎีกา หรือ เลขที่อ้างอิง";
			this.columnHeader4.Width = 150;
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
			// columnHeader11
			// 
			this.columnHeader11.Text = "หมายเหตุ";
			this.columnHeader11.Width = 100;
			// 
			// cbb_BankId
			// 
			this.cbb_BankId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_BankId.Items.AddRange(new object[] {
                                                            "000000, ทุกบัญชี"});
			this.cbb_BankId.Location = new System.Drawing.Point(64, 8);
			this.cbb_BankId.Name = "cbb_BankId";
			this.cbb_BankId.Size = new System.Drawing.Size(208, 37);
			this.cbb_BankId.TabIndex = 0;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 32);
			this.label9.TabIndex = 49;
			this.label9.Text = "บัญชี";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// findDate2
			// 
			this.findDate2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.findDate2.Location = new System.Drawing.Point(464, 8);
			this.findDate2.Name = "findDate2";
			this.findDate2.Size = new System.Drawing.Size(24, 40);
			this.findDate2.TabIndex = 2;
			this.findDate2.Text = "?";
			this.findDate2.Click += new System.EventHandler(this.findDate2_Click);
			// 
			// txt_date2
			// 
			this.txt_date2.Location = new System.Drawing.Point(336, 8);
			this.txt_date2.MaxLength = 10;
			this.txt_date2.Name = "txt_date2";
			this.txt_date2.Size = new System.Drawing.Size(128, 37);
			this.txt_date2.TabIndex = 1;
			this.txt_date2.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(272, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 32);
			this.label1.TabIndex = 91;
			this.label1.Text = "ถึงวันที่";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormChequeOut2
			// 
			this.AcceptButton = this.bt_find;
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(968, 518);
			this.Controls.Add(this.findDate2);
			this.Controls.Add(this.txt_date2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbb_BankId);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.bt_Cheque_Out);
			this.Controls.Add(this.txt_key);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.bt_find);
			this.Controls.Add(this.bt_print);
			this.Controls.Add(this.listView1);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormChequeOut2";
			this.Text = "บันทึกรายการตัดจ่ายเช็ค";
			this.Load += new System.EventHandler(this.FormChequeOut2_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public void setUserData(string uid,string uname,string uright,string udep,string utype)
		{
			cUserId = uid;
			cUserName = uname;
			cUserRight = uright;
			cUserDep = udep;
			cUserType = utype;
		}
		/// <summary>
		/// Only Payment1 rows with Cheque_Pay '1' are added, as "Pay_Id, BAccount_No". Later code
		/// takes the first six characters as the bank id and the text from index 8 as the account
		/// number, so "123456, 111-2-3" gives "123456" and "111-2-3".
		/// </summary>
		private void FormChequeOut2_Load(object sender, System.EventArgs e)
		{
			DB_MIS1 dbm = new DB_MIS1();
			//Payment1
			System.Data.DataSet ds2 = dbm.DataSetSelect("select Pay_Id,Pay_Name,Acc_Name,BAccount_No,Bank_Id,Account_No,GFMIS_Code,Remark,Cheque_Pay from mis.Payment1 where Pay_Type='2'  order by Pay_Id");
			if (ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0) 
			{
				for (int j = 0; j < ds2.Tables[0].Rows.Count; j++)
				{
					if (ds2.Tables[0].Rows[j]["Cheque_Pay"].ToString().Equals("1")) 
					{
						cbb_BankId.Items.Add(ds2.Tables[0].Rows[j]["Pay_Id"].ToString()+", "+ds2.Tables[0].Rows[j]["BAccount_No"].ToString());
					}
				}
			}
			// LoadDatas calls Substring(0,6) on the combo text, so an entry must be selected
			// before the first load. The "000000" entry means all accounts.
			new wr_Lib1.Controls.wr_ComboBox().setValue(cbb_BankId,"000000");
			LoadDatas("");
		}

		private void bt_find_Click(object sender, System.EventArgs e)
		{
			// Keys shorter than two characters after trimming load the default list. The box is
			// cleared after every search.
			if (txt_key.Text.Trim().Length >=2)	LoadDatas(txt_key.Text.Trim());
			else LoadDatas("");
			txt_key.Text = "";
		}

		private void LoadDatas(string cKey)
		{
			listView1.Items.Clear();
			bool lFound = false;
			DB_MIS1 dbm = new DB_MIS1();
			System.Data.DataSet ds = new DataSet();
			double nAmount = 0;
			Val zVal = new Val();
			string cBankId = "";
			// Any bank id other than "000000" adds a Bank_Id filter to the query.
			if (cbb_BankId.Text.Substring(0,6)!="000000") 
			{
				cBankId = " and Bank_Id='"+cbb_BankId.Text.Substring(0,6)+"' ";
			}
			string cDate2 = txt_date2.Text.Trim();
			// A dd/mm/yyyy date is turned into yyyymmdd, and Pay_Date is rebuilt the same way in
			// SQL, so a string comparison orders by date. For example, "15/03/2566" becomes
			// "25660315". Text shorter than 10 characters adds no date filter.
			if (cDate2.Length >= 10)
			{
				cDate2 = cDate2.Substring(6,4)+cDate2.Substring(3,2)+cDate2.Substring(0,2);
				cBankId += " and (substring(Pay_Date,7,4)+substring(Pay_Date,4,2)+substring(Pay_Date,1,2))<='"+cDate2.Replace("'","''")+"' ";
			}

			string cSafeKey = cKey.Replace("'","''");
			// With no key, only Chk '2' rows are listed. With a key, Chk '2' and '3' rows match on
			// a cheque number prefix, a substring of name, item or VC_No, or an exact Pay_Date or
			// CutPay_Date.
			if (cKey.Trim().Length <= 0) ds =dbm.DataSetSelect("select * from mis.Cheque_Pay where  chk in ('2')"+cBankId+" order by Cheque_No");
			else ds =dbm.DataSetSelect("select * from mis.Cheque_Pay where chk in ('2','3')"+cBankId+" and (Cheque_No like '"+cSafeKey+"%' or Paid_to_Name like '%"+cSafeKey+"%' or item like '%"+cSafeKey+"%' or Pay_Date='"+cSafeKey+"'  or CutPay_Date='"+cSafeKey+"' or VC_No like '%"+cSafeKey+"%') order by Cheque_No");
			if (ds.Tables.Count > 0)
			{
				if (ds.Tables[0].Rows.Count > 0)
				{
					ListViewItem item1;
					for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
					{
						// Column order is read by index elsewhere: 0 book/cheque, 1 Pay_Date, 2
						// payee, 3 amount, 4 item, 5 VC_No, 6 ChecqueVC_No, 7 Cheque_BNo, 8
						// account, 9 Bank_Id, 10 remark.
						item1 = new ListViewItem(ds.Tables[0].Rows[i]["Cheque_BNo"].ToString().Trim()+"/"+ds.Tables[0].Rows[i]["Cheque_No"].ToString().Trim());
						item1.SubItems.Add(ds.Tables[0].Rows[i]["Pay_Date"].ToString());
						item1.SubItems.Add(ds.Tables[0].Rows[i]["Paid_to_Name"].ToString());
						nAmount = zVal.getDouble(ds.Tables[0].Rows[i]["Pay_Amount"].ToString());
						// The amount is shown with separators, for example 1234.5 as "1,234.50".
						// The print handler parses it back to build the total.
						item1.SubItems.Add(nAmount.ToString("#,##0.00"));
						item1.SubItems.Add(ds.Tables[0].Rows[i]["Item"].ToString());
						item1.SubItems.Add(ds.Tables[0].Rows[i]["VC_No"].ToString());
						item1.SubItems.Add(ds.Tables[0].Rows[i]["ChecqueVC_No"].ToString());
						item1.SubItems.Add(ds.Tables[0].Rows[i]["Cheque_BNo"].ToString());
						item1.SubItems.Add(ds.Tables[0].Rows[i]["BAccount_No"].ToString());
						item1.SubItems.Add(ds.Tables[0].Rows[i]["Bank_Id"].ToString());
						// Cheques already cut get a non-empty remark and a yellow row.
						// bt_Cheque_Out_Click uses this remark to refuse a single selected row.
						if (ds.Tables[0].Rows[i]["Chk"].ToString() == "3") 
						{
							item1.SubItems.Add("ตัดจ่ายแล้ว");
							item1.BackColor = Color.Yellow;
						}
						else
						{
							item1.SubItems.Add("");
						}
						listView1.Items.Add(item1);
					}
					lFound = true;
				}
			}
			// The not-found message appears only for a search key. An empty default list shows
			// nothing.
			if (cKey.Trim().Length > 0 && !lFound) 
			{
				MessageBox.Show(this,"ไม่พบข้อมูล!");
			}
		}

		/// <summary>
		/// Checked rows take priority. Each one becomes a seven-item list (sub-item 6, sub-item 7,
		/// cheque no, pay date, amount, item, payee) passed together through SetDatasList. With
		/// nothing checked, only the first selected row is used, through SetDatas, and only if its
		/// remark is empty.
		/// </summary>
		private void bt_Cheque_Out_Click(object sender, System.EventArgs e)
		{
			ArrayList als = new ArrayList();
			for (int j = 0; j < listView1.Items.Count; j++)
			{
				ArrayList aCheque;
				if (listView1.Items[j].Checked)
				{
					string cChequeNo = listView1.Items[j].SubItems[0].Text;
					// Removes the book number before the '/'. Text with no '/' is used whole.
					string[] aCh = cChequeNo.Split('/');
					if (aCh.Length > 1) 
					{
						cChequeNo = aCh[1];
					}
					aCheque = new ArrayList();
					aCheque.Add(listView1.Items[j].SubItems[6].Text);
					aCheque.Add(listView1.Items[j].SubItems[7].Text);
					aCheque.Add(cChequeNo);//Cheque_No
					aCheque.Add(listView1.Items[j].SubItems[1].Text);// Pay_Date
					aCheque.Add(listView1.Items[j].SubItems[3].Text);// Pay_Amount
					aCheque.Add(listView1.Items[j].SubItems[4].Text);// Item
					aCheque.Add(listView1.Items[j].SubItems[2].Text);// Paid_to
					als.Add(aCheque);
				}
			}
			if (als.Count > 0)
			{
				FormChequeOut2_1 fChequeOut = new FormChequeOut2_1(); 
				fChequeOut.setUserData(cUserId,cUserName,cUserRight,cUserDep,cUserType);
				fChequeOut.SetDatasList(als);
				fChequeOut.ShowDialog(this);
				// The list is reloaded with no key after the dialog closes, so the view returns to
				// pending cheques only.
				LoadDatas("");
			}
			else 
			{
				if (listView1.SelectedItems.Count >0)
				{
					if (listView1.SelectedItems[0].SubItems[10].Text.Trim().Length <= 0)
					{
						string cChequeNo = listView1.SelectedItems[0].SubItems[0].Text;
						string[] aCh = cChequeNo.Split('/');
						if (aCh.Length > 1) 
						{
							cChequeNo = aCh[1];
						}
						als = new ArrayList();
						als.Add(listView1.SelectedItems[0].SubItems[6].Text);
						als.Add(listView1.SelectedItems[0].SubItems[7].Text);
						als.Add(cChequeNo);//Cheque_No
						als.Add(listView1.SelectedItems[0].SubItems[1].Text);// Pay_Date
						als.Add(listView1.SelectedItems[0].SubItems[3].Text);// Pay_Amount
						als.Add(listView1.SelectedItems[0].SubItems[4].Text);// Item
						als.Add(listView1.SelectedItems[0].SubItems[2].Text);// Paid_to
						FormChequeOut2_1 fChequeOut = new FormChequeOut2_1(); 
						fChequeOut.setUserData(cUserId,cUserName,cUserRight,cUserDep,cUserType);
						fChequeOut.SetDatas(als);
						fChequeOut.ShowDialog(this);
						LoadDatas("");
					}
				}
			}
		}

		/// <summary>
		/// Copies the template over the output file and fills it in a hidden Excel instance. Excel
		/// is then shown to the user, and the workbook is not saved here.
		/// </summary>
		private void bt_print_Click(object sender, System.EventArgs e)
		{
			if (listView1.Items.Count > 0) 
			{
				string cOutFile = "C:\\GrowAccount\\Reports\\CQOut2_p.xls";
				string cTempFile = "C:\\GrowAccount\\Reports\\CQOut2.xls";

				this.Cursor = Cursors.WaitCursor;
				// This changes the culture of the UI thread, and the change lasts after the method
				// returns.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
				Excel.Application oXL  = new Excel.ApplicationClass();
				object missValue = System.Reflection.Missing.Value;
				oXL.DisplayAlerts = false;
				oXL.Visible = false;
				wr_Lib1.ThaiFunction.ThaiDate pDate = new wr_Lib1.ThaiFunction.ThaiDate();

				try 
				{
					new Naga_OfficeLib1.Naga_File().CopyFile(cTempFile, cOutFile, true);
					Excel.Workbook oWB = oXL.Workbooks.Open(cOutFile, Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,
						Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing);
					Excel.Worksheet oSheetT = (Excel.Worksheet)oWB.Sheets["Sheet1"];
					try 
					{
						Excel.Range oRng;
						Excel.Range oRes;
						// Rows are inserted at row 6 only when there are more than 29 items. For
						// example, 35 items insert 6 rows, while 10 items give a negative count
						// and insert none.
						int inserRow = listView1.Items.Count-29;
						oRng = (Excel.Range)oSheetT.Range["A6","G6"];
						oRes = oRng.EntireRow;
						for (int i = 0; i < inserRow; i++) 
						{
							oRes.Insert(Excel.XlInsertShiftDirection.xlShiftDown,missValue);
						}
						//set Head
						if (cbb_BankId.Text.Substring(0,6).Equals("000000")) 
						{
							oSheetT.Cells[2,1] ="ทุกบัญชี";
						}
						else 
						{
							string cBank = "ธนาคาร";
							// The first three characters of the combo text pick the bank name. An
							// unlisted code leaves only the word prefix.
							switch (cbb_BankId.Text.Substring(0,3)) 
							{
								case "002":cBank += "กรุงเทพ";break;
								case "006":cBank += "กรุงไทย";break;
								case "011":cBank += "ทหารไทย";break;
								case "014" :cBank += "ไทยพาณิชย์";break;
								case "015" :cBank += "นครหลวงไทย";break;
								case "020" :cBank += "สแตนดาร์ด";break;
								case "022" :cBank += "ไทยธนาคาร";break;
								case "025" :cBank += "กรุงศรีอยุธยา";break;
								case "065" :cBank += "ธนชาติ";break;
								case "069" :cBank += "เกียรตินาคิน";break;
							}
							oSheetT.Cells[2,1] = cBank+" เลขที่บัญชี : "+cbb_BankId.Text.Substring(8).Trim();
						}
						oSheetT.Cells[2,7] ="วัน/เวลา ที่พิมพ์ "+pDate.getThaiDate()+","+DateTime.Now.ToString("HH:mm");
						int rcnt = 1;
						double sumT = 0;
						// Data starts at row 5. The account column is filled only for the
						// all-accounts report, where rows can come from different accounts.
						for (int j = 0; j < listView1.Items.Count; j++) 
						{
							oSheetT.Cells[j+5,1] = listView1.Items[j].SubItems[0].Text;
							oSheetT.Cells[j+5,2] = listView1.Items[j].SubItems[1].Text.Trim();
							oSheetT.Cells[j+5,3] = listView1.Items[j].SubItems[2].Text;
							oSheetT.Cells[j+5,4] = listView1.Items[j].SubItems[3].Text;
							oSheetT.Cells[j+5,5] = listView1.Items[j].SubItems[4].Text.Trim();
							oSheetT.Cells[j+5,6] = listView1.Items[j].SubItems[5].Text;
							if (cbb_BankId.Text.Substring(0,6).Equals("000000")) 
							{
								oSheetT.Cells[j+5,7] = listView1.Items[j].SubItems[8].Text;
							}
							sumT += new Val().getDouble(listView1.Items[j].SubItems[3].Text); 
							rcnt++;
						}
						// rcnt starts at 1 and grows once per item, so the total sits on row
						// count+5, just below the last data row. For example, 3 items fill rows 5
						// to 7 and put the total on row 8.
						oSheetT.Cells[rcnt+4,3] = " *** รวมเป็นเงินทั้งสิ้น ***";
						oSheetT.Cells[rcnt+4,4] = sumT;
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					// Excel is shown even if filling failed in the inner catch. Only a failure in
					// copying or opening the file quits Excel.
					oXL.Visible = true;
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message);
					oXL.Quit();
				}
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The picked date is used only if it has exactly 10 characters, such as dd/mm/yyyy.
		/// Otherwise the box keeps its value.
		/// </summary>
		private void findDate2_Click(object sender, System.EventArgs e)
		{
			wr_Calendar frmCal = new wr_Calendar();
			frmCal.ShowDialog(this);
			string sDate = frmCal.getThaiDate();
			if (sDate.Trim().Length == 10) 
			{
				txt_date2.Text = sDate;
			}
		}

	}
}
