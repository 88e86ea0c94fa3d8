/*
 * Lists payments still waiting to be collected, drawn from two sources: payment-voucher lines
 * joined to their voucher heads, and advance heads joined to cash-out records. The user can filter
 * them by a key, print them into an Excel template, or open FormCashOut1 for a row not yet
 * received. LoadDatas is the only path that fills the list: it runs on load, after each search and
 * after the cash-out dialog closes, and appends voucher rows before advance rows. Every row holds
 * eight subitems in a fixed order, and the print and cash-out handlers read them by index. The
 * user fields set by setUserData are passed unchanged to FormCashOut1.
 */
namespace JaltaLin
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms; 
	using wr_GFMISM01;
	using Excel = Microsoft.Office.Interop.Excel;

	/// <summary>
	/// List of pending cash, direct and transfer payments.
	/// </summary>
	public class FormCashList1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.TextBox txt_key;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bt_find;
		private System.Windows.Forms.Button bt_print;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		/// <summary>
		/// Columns are, by subitem index: 0 payment code with label, 1 date, 2 payee, 3 amount, 4
		/// remark or cause, 5 voucher or advance number, 6 reference key (zero-width column), 7
		/// status note.
		/// </summary>
		private System.Windows.Forms.ListView listView1;

		/// <summary>
		/// These fields are only stored here and forwarded to FormCashOut1 when a cash-out dialog
		/// opens.
		/// </summary>
		public string cUserId;
		public string cUserName;
		public string cUserRight;
		public string cUserDep;
		public string cUserType;
		private System.Windows.Forms.Button bt_Cash_Out;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Collections.ArrayList aMemData;
		private System.ComponentModel.Container components = null;

		public FormCashList1()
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
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.bt_Cash_Out = new System.Windows.Forms.Button();
			this.txt_key = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.bt_find = new System.Windows.Forms.Button();
			this.bt_print = new System.Windows.Forms.Button();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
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
			// bt_Cash_Out
			// 
			this.bt_Cash_Out.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_Cash_Out.Location = new System.Drawing.Point(656, 8);
			this.bt_Cash_Out.Name = "bt_Cash_Out";
			this.bt_Cash_Out.Size = new System.Drawing.Size(88, 40);
			this.bt_Cash_Out.TabIndex = 2;
			this.bt_Cash_Out.Text = "รับเงิน";
			this.bt_Cash_Out.Click += new System.EventHandler(this.bt_Cash_Out_Click);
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
			this.label2.TabIndex = 29;
			this.label2.Text = "คำค้น";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(296, 224);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 0);
			this.label1.TabIndex = 28;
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
			// bt_print
			// 
			this.bt_print.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_print.Location = new System.Drawing.Point(752, 8);
			this.bt_print.Name = "bt_print";
			this.bt_print.Size = new System.Drawing.Size(96, 40);
			this.bt_print.TabIndex = 3;
			this.bt_print.Text = "พิมพ์รายการ";
			this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "ฎีกา หรือ เลขที่อ้างอิง";
			this.columnHeader4.Width = 150;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "รหัสการจ่าย";
			this.columnHeader1.Width = 160;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "จำนวนเงิน";
			this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader7.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "จ่ายให้";
			this.columnHeader2.Width = 200;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "วันที่สั่งจ่าย";
			this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader6.Width = 100;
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
																					   this.columnHeader8});
			this.listView1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(8, 56);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(840, 456);
			this.listView1.TabIndex = 4;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "หมายเหตุ";
			this.columnHeader8.Width = 100;
			// 
			// FormCashList1
			// 
			this.AcceptButton = this.bt_find;
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(856, 518);
			this.Controls.Add(this.bt_Cash_Out);
			this.Controls.Add(this.txt_key);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bt_find);
			this.Controls.Add(this.bt_print);
			this.Controls.Add(this.listView1);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormCashList1";
			this.Text = "รายการจ่ายเงินสด โอนเข้าบัญชี  จ่ายตรง";
			this.Load += new System.EventHandler(this.FormCashList1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public void setUserData(string uid,string uname,string uright,string udep,string utype) {

				cUserId = uid;
				cUserName = uname;
				cUserRight = uright;
				cUserDep = udep;
				cUserType = utype;

		}


		private void FormCashList1_Load(object sender, System.EventArgs e)
		{
			// An empty key shows every pending row from both sources.
			LoadDatas("");
		}

		private void bt_find_Click(object sender, System.EventArgs e)
		{
			// A trimmed key shorter than two characters falls back to the unfiltered list, so "a"
			// loads everything.
			if (txt_key.Text.Trim().Length >= 2) {
				LoadDatas(txt_key.Text.Trim());
			}
			else {
				LoadDatas("");
			}

			// Clearing the box means pressing Find again with no text reloads the full list.
			txt_key.Text = "";

		}

		/// <summary>
		/// Clears the list and then runs two queries, voucher lines first and advances second. The
		/// WHERE clauses differ depending on whether cKey is empty. Rows from both queries are
		/// appended in the same eight-subitem layout.
		/// </summary>
		private void LoadDatas(string cKey)
		{
			
			// ตัวแปร
			listView1.Items.Clear();

			// This is set when either query returns rows, and it decides whether the not-found
			// message is shown.
			bool isFound = false;

			DB_MIS1 aConn = new DB_MIS1();
			DataSet theDSet = new DataSet();
			double dVal = 0;
			Val theVal = new Val();
			// Single quotes are doubled so the key stays inside the quoted SQL literals, e.g.
			// O'Neil becomes O''Neil.
			string cSafeKey = cKey.Replace("'", "''");

			// วนลูปหารายการ
			if (cKey.Trim().Length <= 0) {

				// A line qualifies when its code is 000000 or 000001, or when its code does not
				// start with 000 and its cheque number is empty. Line chk values x, X and 2 are
				// excluded here, so collected lines never appear in the unfiltered list.
				theDSet = aConn.DataSetSelect("select a.*,b.*,a.Chk as aChk from mis.VCPaid_Payment a "+
											  "left join mis.VCPaid_Head b on a.PaidVC_No=b.PaidVC_No "+
											  "where  (a.Pay_Id in ('000000','000001') or (left(a.Pay_Id,3)<>'000' and a.Cheque_No='')) and "+
											  "b.chk in (' ','0') and a.chk not in ('x','X','2') order by a.PaidVC_No,a.PaidVC_Count");
			}
			else {
				// The search form keeps chk 2 lines, so collected lines can show up and get marked
				// below. The key is matched as a substring on payee, remark and VC_No, and exactly
				// on Paid_Date.
				theDSet = aConn.DataSetSelect("select a.*,b.*,a.Chk as aChk from mis.VCPaid_Payment a "+
											  "left join mis.VCPaid_Head b on a.PaidVC_No=b.PaidVC_No "+
											  "where (a.Pay_Id in ('000000','000001') or (left(a.Pay_Id,3)<>'000' and a.Cheque_No='')) and "+
											  "b.chk in (' ','0') and a.chk not in ('x','X') and (a.Paid_to_Name like '%"+cSafeKey+"%' "+
											  "or a.Remark like '%"+cSafeKey+"%' or b.Paid_Date='"+cSafeKey+"' or VC_No like '%"+cSafeKey+"%') order by "+
											  "a.PaidVC_No,a.PaidVC_Count");

			}

			if (theDSet.Tables.Count > 0) {
				if (theDSet.Tables[0].Rows.Count > 0) {

					ListViewItem aItem;
					for (int i = 0; i < theDSet.Tables[0].Rows.Count; i++) {
						aItem = new ListViewItem(theDSet.Tables[0].Rows[i]["Pay_Id"].ToString().Trim());
						// Code 000000 gets the cash label, 000001 the direct-payment label, and
						// any other code the transfer label, e.g. "000000, เงินสด".
						if (aItem.SubItems[0].Text == "000000") {
							aItem.SubItems[0].Text = aItem.SubItems[0].Text +", เงินสด";
						}
						else if (aItem.SubItems[0].Text == "000001") {
							aItem.SubItems[0].Text = aItem.SubItems[0].Text +", จ่ายตรง";
						}
						else {
							aItem.SubItems[0].Text = aItem.SubItems[0].Text +", โอนเข้าบัญชี";
						}

						aItem.SubItems.Add(theDSet.Tables[0].Rows[i]["Paid_Date"].ToString());
						aItem.SubItems.Add(theDSet.Tables[0].Rows[i]["Paid_to_Name"].ToString());
						// The amount is re-formatted with grouping and two decimals, so 1234.5
						// becomes "1,234.50" where the culture groups with commas.
						dVal = theVal.getDouble(theDSet.Tables[0].Rows[i]["Paid_Amount"].ToString());
						aItem.SubItems.Add(dVal.ToString("#,##0.00"));
						aItem.SubItems.Add(theDSet.Tables[0].Rows[i]["Remark"].ToString());
						aItem.SubItems.Add(theDSet.Tables[0].Rows[i]["VC_No"].ToString());
						// The key "PaidVC_No,PaidVC_Count" goes into the hidden column and is the
						// first value handed to FormCashOut1.
						aItem.SubItems.Add(theDSet.Tables[0].Rows[i]["PaidVC_No"].ToString() + ","+theDSet.Tables[0].Rows[i]["PaidVC_Count"].ToString().Trim());
						// The alias aChk carries the line's own Chk, because b.* also supplies a
						// chk column. A value of "2" marks the row as already received and colours
						// it yellow.
						if (theDSet.Tables[0].Rows[i]["aChk"].ToString() == "2") {
							aItem.SubItems.Add("รับไปแล้ว");
							aItem.BackColor = Color.Yellow;
						}
						else {
							aItem.SubItems.Add("");
						}
						listView1.Items.Add(aItem);
					}

					isFound = true;
				}
			}

			if (cKey.Trim().Length <= 0) {
			// For advances, the transfer branch also requires a non-empty Pay_Id. Unfiltered, only
			// advances with no Cash_Out post_time are listed.
			theDSet = aConn.DataSetSelect("select a.*,b.post_time from mis.VCAdvance1_Head a left join mis.Cash_Out b on a.Refer_No=b.Refer_No where "+
											"(a.Pay_Id in ('000000','000001') or (left(a.Pay_Id,3)<>'000' and a.Cheque_No='' and a.Pay_Id<>'')) "+
											"and a.chk in (' ','0') and b.post_time is null order by a.Advance_No");
			}
			else {
				// The search form drops the post_time filter, so posted advances can appear and be
				// marked.
				theDSet = aConn.DataSetSelect("select a.*,b.post_time from mis.VCAdvance1_Head a left join mis.Cash_Out b on a.Refer_No=b.Refer_No where "+
					"(a.Pay_Id in ('000000','000001') or (left(a.Pay_Id,3)<>'000' and a.Cheque_No='' and a.Pay_Id<>'')) "+
					"and a.chk in (' ','0') and (a.Advance_Name like '%"+cSafeKey+"%' or a.Advance_Cause like '%"+cSafeKey+"%' "+
					"or a.Advance_No like '%"+cSafeKey+"%' or a.Advance_Date='"+cSafeKey+"') order by a.Advance_No");
			}

			if (theDSet.Tables.Count > 0) {
				if (theDSet.Tables[0].Rows.Count > 0) {

					ListViewItem aItem;
					for (int i = 0; i < theDSet.Tables[0].Rows.Count; i++) {
						aItem = new ListViewItem(theDSet.Tables[0].Rows[i]["Pay_Id"].ToString().Trim());
						if (aItem.SubItems[0].Text == "000000") {
							aItem.SubItems[0].Text = aItem.SubItems[0].Text +", เงินสด";
						}
						else if (aItem.SubItems[0].Text == "000001") {
							aItem.SubItems[0].Text = aItem.SubItems[0].Text +", จ่ายตรง";
						}
						else {
							aItem.SubItems[0].Text = aItem.SubItems[0].Text +", โอนเข้าบัญชี";
						}

						aItem.SubItems.Add(theDSet.Tables[0].Rows[i]["Advance_Date"].ToString());
						aItem.SubItems.Add(theDSet.Tables[0].Rows[i]["Advance_Name"].ToString());
						dVal = theVal.getDouble(theDSet.Tables[0].Rows[i]["Paid_Amount"].ToString());
						aItem.SubItems.Add(dVal.ToString("#,##0.00"));
						aItem.SubItems.Add(theDSet.Tables[0].Rows[i]["Advance_Cause"].ToString());
						aItem.SubItems.Add(theDSet.Tables[0].Rows[i]["Advance_No"].ToString());
						// For advances, Refer_No fills the hidden reference column.
						aItem.SubItems.Add(theDSet.Tables[0].Rows[i]["Refer_No"].ToString());
						// A non-empty post_time means a Cash_Out record exists, so the row counts
						// as received.
						if (theDSet.Tables[0].Rows[i]["post_time"].ToString().Trim().Length > 0) {
							aItem.SubItems.Add("รับไปแล้ว");
							aItem.BackColor = Color.Yellow;
						}
						else {
							aItem.SubItems.Add("");
						}
						
						listView1.Items.Add(aItem);
					}

					isFound = true;
				}
			}

			

			// The message appears only when a key was given and neither source returned rows.
			if (cKey.Trim().Length > 0 && isFound == false) {
				MessageBox.Show(this, "ไม่พบข้อมูล!") ;
			}

		
		}

		private void bt_print_Click(object sender, System.EventArgs e)
		{
			// With an empty list, nothing is printed.
			if (listView1.Items.Count > 0) {

				object oMissing = System.Reflection.Missing.Value;
				string fileNameCopy;
				string fileNameSource;

				this.Cursor = Cursors.WaitCursor;
				// The th-TH culture is set on the UI thread and never restored, so later
				// formatting and parsing on this thread use it.
				System.Threading.Thread.CurrentThread.CurrentCulture
					= new System.Globalization.CultureInfo("th-TH");

				Excel.Application oXL = new Excel.ApplicationClass();
				oXL.DisplayAlerts = false;
				oXL.Visible = false;

				// The template is copied to a working file and the copy is filled, leaving the
				// template itself unchanged.
				fileNameCopy = @"C:\GrowAccount\Reports\CAList1_p.xls";
				fileNameSource = @"C:\GrowAccount\Reports\CAList1.xls";
				

				Naga_OfficeLib1.Naga_File nFile = new Naga_OfficeLib1.Naga_File();

				try {
					nFile.CopyFile(fileNameSource, fileNameCopy, true);

					Excel.Workbook oWB = oXL.Workbooks.Open(fileNameCopy, 
						oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, 
						oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
					Excel.Worksheet oSheet = (Excel.Worksheet)oWB.Sheets["Sheet1"];
					
					try {

						oSheet.Cells[2,1] = "รายการจ่ายเงินสด โอนเข้าบัญชี  จ่ายตรง ค้างรับ ณ วันที่ " 
							+ new wr_Lib1.ThaiFunction.ThaiDate().getThaiDate();

						oSheet.Cells[2,8] = "วัน/เวลา ที่พิมพ์ "+new wr_Lib1.ThaiFunction.ThaiDate().getThaiDate()+","
							+ System.DateTime.Now.ToString("HH:mm");

						int iNo = 1;
						double dRunBalance = 0;

						// Data starts at row 4, and iNo is a 1-based sequence number written in
						// column 1.
						for (int i = 0; i < listView1.Items.Count; i++) {
							
							oSheet.Cells[i+4,1] = iNo.ToString();
							oSheet.Cells[i+4,2] = listView1.Items[i].SubItems[1].Text;

							// Dropping the first eight characters removes a six-digit code plus ",
							// ", so "000001, จ่ายตรง" prints as just the label.
							if (listView1.Items[i].SubItems[0].Text.Trim().Length > 8) {
								oSheet.Cells[i+4,3] = listView1.Items[i].SubItems[0].Text.Trim().Substring(8).Trim();
							}
							else {
								oSheet.Cells[i+4,3] = listView1.Items[i].SubItems[0].Text.Trim();
							}

							oSheet.Cells[i+4,4] = listView1.Items[i].SubItems[2].Text;
							oSheet.Cells[i+4,5] = listView1.Items[i].SubItems[4].Text;
							oSheet.Cells[i+4,6] = listView1.Items[i].SubItems[5].Text.Trim();
							oSheet.Cells[i+4,7] = listView1.Items[i].SubItems[3].Text;

							// The total is rebuilt by parsing each formatted amount back with
							// Val.getDouble.
							dRunBalance += new Val().getDouble(listView1.Items[i].SubItems[3].Text);

							iNo++;
						}


					
						// After n rows, iNo is n+1, so the total lands on row n+4, directly below
						// the last item. For example, two items fill rows 4 and 5, and the total
						// goes on row 6.
						oSheet.Cells[iNo+3,5] = " *** รวมเป็นเงินทั้งสิ้น ***";
						oSheet.Cells[iNo+3,7] = dRunBalance;
					
					}
					catch (Exception ex) {
						MessageBox.Show(this, ex.Message);
					}

					// Excel is only made visible when the workbook opened; if copying or opening
					// fails, the error is shown and the hidden Excel instance is closed.
					oXL.Visible = true;

				}
				catch (Exception ex) {
					MessageBox.Show(this, ex.Message);
					// Quit runs only when copying or opening fails. After a successful open, the
					// workbook is left open for the user.
					oXL.Quit();
				}

				// The wait cursor is reset on both the success and the failure path.
				this.Cursor = Cursors.Default;

			}
		}

		private void bt_Cash_Out_Click(object sender, System.EventArgs e)
		{
			// Only the first selected row is used.
			if (listView1.SelectedItems.Count > 0) {

				// An empty status note means the row has not been received, so yellow rows do
				// nothing.
				if (listView1.SelectedItems[0].SubItems[7].Text.Trim().Length <= 0) {
				
					// FormCashOut1 receives the values in this order: reference key, code with
					// label, date, amount, remark, payee.
					ArrayList aMemData = new System.Collections.ArrayList();
					aMemData.Add(listView1.SelectedItems[0].SubItems[6].Text);
					aMemData.Add(listView1.SelectedItems[0].SubItems[0].Text);
					aMemData.Add(listView1.SelectedItems[0].SubItems[1].Text);
					aMemData.Add(listView1.SelectedItems[0].SubItems[3].Text);
					aMemData.Add(listView1.SelectedItems[0].SubItems[4].Text);
					aMemData.Add(listView1.SelectedItems[0].SubItems[2].Text);

					FormCashOut1 theForm = new FormCashOut1();
					theForm.setUserData(cUserId,cUserName,cUserRight,cUserDep,cUserType);
					theForm.SetDatas(aMemData);
					theForm.ShowDialog(this);

					// Reloading with an empty key drops any search filter that was showing before
					// the dialog opened.
					LoadDatas("");
				}
			}
		
		}

	}
}
