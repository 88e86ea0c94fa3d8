/*
 * Shows, as of a chosen date, the advances that still have money outstanding, and exports them
 * into an Excel template. LoadDatas builds one SQL query from the date box, the type combo and the
 * search box, then fills the list view with one row per advance. The query sums returns made up to
 * that date from two sources, pay items and cash returns, and subtracts them from the paid amount.
 * It also works out how many days each advance is past its due date. The print button copies the
 * list view's columns onto a worksheet, so it depends on the column order LoadDatas uses.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Globalization;
using wr_Lib1.Controls;
using wr_Lib1.ThaiFunction;
using wr_GFMISM01;
using wr_Library1;
using Excel = Microsoft.Office.Interop.Excel;
using Naga_OfficeLib1;

namespace JaltaLin
{
	/// <summary>
	/// Summary description for FormReportAdvance4.
	/// </summary>
	public class FormReportAdvance4 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button bt_find;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.Button bt_print;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.TextBox txt_key;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ComboBox cbb_advance_type;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.Button findDate2;
		private System.Windows.Forms.TextBox txt_date2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormReportAdvance4()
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
				if(components != null){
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
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.bt_find = new System.Windows.Forms.Button();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.bt_print = new System.Windows.Forms.Button();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.txt_key = new System.Windows.Forms.TextBox();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.label2 = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.cbb_advance_type = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.findDate2 = new System.Windows.Forms.Button();
			this.txt_date2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "เลขที่เอกสารรับ";
			this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader13.Width = 150;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(288, 216);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 0);
			this.label1.TabIndex = 23;
			this.label1.Text = "label1";
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "จำนวนเงินคงค้าง";
			this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader12.Width = 150;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "รายการ";
			this.columnHeader14.Width = 150;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "จำนวนเงินคืน";
			this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader11.Width = 150;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "จำนวนเงินค้าง";
			this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader7.Width = 100;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "เหตุผลในการยืม";
			this.columnHeader4.Width = 150;
			// 
			// bt_find
			// 
			this.bt_find.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_find.Location = new System.Drawing.Point(736, 8);
			this.bt_find.Name = "bt_find";
			this.bt_find.Size = new System.Drawing.Size(56, 40);
			this.bt_find.TabIndex = 4;
			this.bt_find.Text = "ค้นหา";
			this.bt_find.Click += new System.EventHandler(this.bt_find_Click);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "ชื่อผู้ยืม";
			this.columnHeader2.Width = 150;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "วันที่ยืม";
			this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader6.Width = 100;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "เลขที่เอกสาร";
			this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader10.Width = 100;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "เลขที่ใบยืม";
			this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader5.Width = 100;
			// 
			// bt_print
			// 
			this.bt_print.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_print.Location = new System.Drawing.Point(808, 8);
			this.bt_print.Name = "bt_print";
			this.bt_print.Size = new System.Drawing.Size(96, 40);
			this.bt_print.TabIndex = 5;
			this.bt_print.Text = "พิมพ์รายการ";
			this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "จำนวนเงินที่ยืม";
			this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader15.Width = 135;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "เลขที่อ้างอิง";
			this.columnHeader1.Width = 86;
			// 
			// txt_key
			// 
			this.txt_key.Location = new System.Drawing.Point(568, 8);
			this.txt_key.MaxLength = 50;
			this.txt_key.Name = "txt_key";
			this.txt_key.Size = new System.Drawing.Size(160, 37);
			this.txt_key.TabIndex = 3;
			this.txt_key.Text = "";
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "ลำดับ";
			this.columnHeader8.Width = 50;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(512, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 32);
			this.label2.TabIndex = 24;
			this.label2.Text = "คำค้น";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader5,
																						this.columnHeader6,
																						this.columnHeader16,
																						this.columnHeader17,
																						this.columnHeader2,
																						this.columnHeader15,
																						this.columnHeader7,
																						this.columnHeader3,
																						this.columnHeader4,
																						this.columnHeader18});
			this.listView1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(8, 56);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(896, 440);
			this.listView1.TabIndex = 6;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "วันกำหนดคืน";
			this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader16.Width = 100;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "จำนวนวันที่เกิน";
			this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader17.Width = 103;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "ชื่อผู้ค้ำ";
			this.columnHeader3.Width = 150;
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "หน่วยงาน";
			this.columnHeader18.Width = 200;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "วันที่";
			this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader9.Width = 100;
			// 
			// cbb_advance_type
			// 
			this.cbb_advance_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_advance_type.Items.AddRange(new object[] {
																  "0, ทุกประเภท",
																  "1, เงินแผ่นดิน",
																  "2, เงินรายได้",
																  "3, เงินรับฝาก",
																  "4, อื่นๆ",
																  "5, ซื้อคอมพิวเตอร์",
																  "6, เพื่อการศึกษา",
																  "A, รายการเงินยืมที่ 1-4"});
			this.cbb_advance_type.Location = new System.Drawing.Point(312, 8);
			this.cbb_advance_type.Name = "cbb_advance_type";
			this.cbb_advance_type.Size = new System.Drawing.Size(192, 37);
			this.cbb_advance_type.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(248, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 32);
			this.label9.TabIndex = 47;
			this.label9.Text = "ประเภท";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// findDate2
			// 
			this.findDate2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.findDate2.Location = new System.Drawing.Point(216, 8);
			this.findDate2.Name = "findDate2";
			this.findDate2.Size = new System.Drawing.Size(24, 40);
			this.findDate2.TabIndex = 1;
			this.findDate2.Text = "?";
			this.findDate2.Click += new System.EventHandler(this.findDate2_Click);
			// 
			// txt_date2
			// 
			this.txt_date2.Location = new System.Drawing.Point(88, 8);
			this.txt_date2.MaxLength = 10;
			this.txt_date2.Name = "txt_date2";
			this.txt_date2.Size = new System.Drawing.Size(128, 37);
			this.txt_date2.TabIndex = 0;
			this.txt_date2.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(0, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 32);
			this.label3.TabIndex = 100;
			this.label3.Text = "ถึง ณ วันที่";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormReportAdvance4
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(912, 502);
			this.Controls.Add(this.findDate2);
			this.Controls.Add(this.txt_date2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cbb_advance_type);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bt_find);
			this.Controls.Add(this.bt_print);
			this.Controls.Add(this.txt_key);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.listView1);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormReportAdvance4";
			this.Text = "รายงานเงินยืมที่เกินกำหนดคืน";
			this.Load += new System.EventHandler(this.FormReportAdvance4_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Puts the type combo on "0" (no type filter) and fills the date box before the first
		/// load, because LoadDatas does nothing while the date has fewer than 10 characters.
		/// </summary>
		private void FormReportAdvance4_Load(object sender, System.EventArgs e)
		{
			wr_ComboBox cbb=new wr_ComboBox();
			cbb.setValue(this.cbb_advance_type,"0");
			ThaiDate td=new ThaiDate();
			txt_date2.Text=td.getThaiDate();	
			this.LoadDatas("");
		}

		private void bt_find_Click(object sender, System.EventArgs e)
		{
			// A key shorter than two characters after trimming counts as no key, so the list is
			// reloaded unfiltered.
			if(this.txt_key.Text.Trim().Length >= 2)
			{
				this.LoadDatas(this.txt_key.Text.Trim());
			}else
			{
				this.LoadDatas("");
			}
		}

		/// <summary>
		/// cKey only decides whether the text filter is added; the filter itself is built from the
		/// search box text.
		/// </summary>
		private void LoadDatas(string cKey)
		{
			string cDateKey = this.txt_date2.Text.Trim();
			string cDate = this.txt_date2.Text.Trim();
			// Returns before the list is cleared, so a short or empty date leaves the previous
			// rows shown.
			if(cDate.Length < 10)
			{
				return;
			}
		
			// Rearranges dd/mm/yyyy into yyyymmdd so it can be compared as a string with
			// Advance_Date rearranged the same way in the query, e.g. "15/03/2567" becomes
			// "25670315".
			cDateKey = cDateKey.Substring(6, 4) + cDateKey.Substring(3, 2) + cDateKey.Substring(0, 2);
			cDateKey = cDateKey.Replace("'","''");
			// cDate is compared with Return_Date, which the query builds from VC_Date as a
			// year-month-day string with 543 taken off the year.
			cDate = new ThaiDate(cDate).getSqlDate();
			cDate = (cDate == null ? "" : cDate.Replace("'","''"));

			this.listView1.Items.Clear();
			bool found=false;
			
			DB_MIS1 dbm=new DB_MIS1();
			DataSet ds=new DataSet();
			double sumAmt=0;
			Val v=new Val();
			ThaiDate th=new ThaiDate();

			// Reference date for the overdue-day count of every row.
			DateTime date2=th.ConvertThaiToEng(this.txt_date2.Text);

			string sAdvType="";
			string sKey=this.txt_key.Text.Trim().Replace("'","''");
			// The type code is the first character of the combo text; "0" adds no filter, and "A"
			// selects types 1 to 4 together.
			if(this.cbb_advance_type.Text.Trim().Length > 0 && this.cbb_advance_type.Text.Trim().Substring(0,1) != "0")
			{	
				sAdvType = " and b.Advance_Type='" + this.cbb_advance_type.Text.Trim().Substring(0,1) + "' ";
				if(this.cbb_advance_type.Text.Trim().Substring(0,1).Equals("A"))
				{
					sAdvType = " and b.Advance_Type in ('1','2','3','4') ";
				}
			}

			// Refer_No is matched only as a prefix, while the other three fields are matched
			// anywhere in the text.
			if(cKey.Length > 0)
			{
				sAdvType = sAdvType + " and (b.Refer_No like '" + sKey + "%' or b.Advance_No like '%" + sKey + "%' or b.Advance_Name like '%" + sKey + "%' or b.Advance_Garantee like '%" + sKey + "%') ";
			}

			string sql="";
			sql = sql + "select b.*,isnull(c.Return_Amount,0) as Return_Amount from mis.VCAdvance1_Head b left join  ";
			// Returns are the union of pay items that carry both an advance number and a voucher
			// number, and cash returns not marked x or X. Only those dated on or before the chosen
			// date are summed per advance.
			sql = sql + "(select a.Advance_No,sum(a.Return_Amount) as Return_Amount from (select convert(char(4),convert(numeric(4,0),substring(VC_Date,7,4))-543)+'-'+substring(VC_Date,4,2)+'-'+substring(VC_Date,1,2) as Return_Date,Advance_No,Advance_Amount as Return_Amount,VC_No,VC_Item,isnull(RA_No,' ') as RA_No,isnull(RA_ICount,0) as RA_ICount,isnull(RA_Date,' ') as RA_Date,Refer_No,Refer_Count,CutPaid_No,Act_Id,Dep_Id,h_Chk from mis.v_VCPay2_Item2 where Advance_No<>'' and VC_No<>'' union select Return_Date,Advance_No,Return_Amount,'บร.'+bill_no as VC_No,'คืนเงินสด' as VC_Item,' ' as RA_No,0 as RA_ICount,' ' as RA_Date,Refer_No,0 as Refer_Count,' ' as CutPaid_No,' ' as Act_Id,' ' as Dep_Id,chk as h_Chk from mis.VCAdvance1_Return where chk not in ('x','X') ) a where a.Return_Date<='" + cDate + "' group by a.Advance_No) c ";
			// Keeps heads not marked x, X, h or H whose paid amount minus returns is above zero
			// and whose advance date is on or before the key date. Rows are ordered by advance
			// date, then by the advance number with zeros put in front of the part after the dot.
			sql = sql + "on rtrim(b.Advance_No)=rtrim(c.Advance_No) where b.chk not in ('x','X','h','H') and (b.Paid_Amount-isnull(c.Return_Amount,0))>0 and (substring(b.Advance_Date,7,4)+substring(b.Advance_Date,4,2)+substring(b.Advance_Date,1,2))<='" + cDateKey + "'" + sAdvType + " order by (substring(b.Advance_Date,7,4)+substring(b.Advance_Date,4,2)+substring(b.Advance_Date,1,2)), (left(b.Advance_No,charindex('.',b.Advance_No))+right('00000'+substring(b.Advance_No,charindex('.',b.Advance_No)+1,len(b.Advance_No)),9)) ";

			ds=dbm.DataSetSelect(sql);
			if(ds.Tables.Count > 0)
			{
				if(ds.Tables[0].Rows.Count > 0)
				{
					int i=0;
					TimeSpan ts2;
					ListViewItem list;
					for(int row=0;row < ds.Tables[0].Rows.Count;row++)
					{
						list=new ListViewItem(ds.Tables[0].Rows[row]["Refer_No"].ToString());
						list.SubItems.Add(ds.Tables[0].Rows[row]["Advance_No"].ToString());
						list.SubItems.Add(ds.Tables[0].Rows[row]["Advance_Date"].ToString());
						list.SubItems.Add(ds.Tables[0].Rows[row]["Advance_DueDate"].ToString());
						// A due date that is too short or fails the Thai date check gives 0
						// overdue days. An advance not yet due gives a negative count, e.g. due
						// five days after the chosen date gives -5.
						if(ds.Tables[0].Rows[row]["Advance_DueDate"].ToString().Trim().Length >= 10 && th.CheckThaiDate(ds.Tables[0].Rows[row]["Advance_DueDate"].ToString()))
						{
							ts2=date2 - th.ConvertThaiToEng(ds.Tables[0].Rows[row]["Advance_DueDate"].ToString());
							i=ts2.Days;
						}else
						{
							i=0;
						}
						list.SubItems.Add(i.ToString("0"));
						list.SubItems.Add(ds.Tables[0].Rows[row]["Advance_Name"].ToString());
						list.SubItems.Add(v.getDoubleVString(ds.Tables[0].Rows[row]["Paid_Amount"].ToString()));
						// Outstanding amount for this row, e.g. paid 10000 with 2500 returned
						// shows 7,500.00.
						sumAmt=v.getDouble(ds.Tables[0].Rows[row]["Paid_Amount"].ToString()) - v.getDouble(ds.Tables[0].Rows[row]["Return_Amount"].ToString());
						list.SubItems.Add(sumAmt.ToString("#,##0.00"));
						list.SubItems.Add(ds.Tables[0].Rows[row]["Advance_Garantee"].ToString());
						list.SubItems.Add(ds.Tables[0].Rows[row]["Advance_Cause"].ToString().Trim() + " ช่วงเวลาดำเนินการ " + ds.Tables[0].Rows[row]["Advance_ActRange"].ToString().Trim());
						list.SubItems.Add(ds.Tables[0].Rows[row]["Advance_DepName"].ToString());
						listView1.Items.Add(list);
					}
					found=true;
				}
			}		
		
			// The no-data message is shown only for an unfiltered search, so an empty keyword
			// search stays silent.
			if(cKey.Trim().Length <= 0 && !found)
			{
				MessageBox.Show(this,"ไม่พบข้อมูล!");
			}
		}

		private void bt_print_Click(object sender, System.EventArgs e)
		{
			if(this.listView1.Items.Count > 0) 
			{	
				string strFileName="";
				string strFileName2="";
				object missValue=System.Reflection.Missing.Value;
				
				int total=listView1.Items.Count;				
			
				this.Cursor=Cursors.WaitCursor;
				// Sets the thread culture to Thai before Excel is driven; it is not put back
				// afterwards.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");

                Excel.Application oXL;
				
				oXL = new Excel.ApplicationClass();

				oXL.DisplayAlerts=false;
				oXL.Visible=false;
								
				strFileName = @"C:\GrowAccount\Reports\AdvList5_p.xls";
				strFileName2 = @"C:\GrowAccount\Reports\AdvList5.xls";

				Naga_File nf=new Naga_File();

				try
				{
					// Copies the template over the working file each time, so the blank template
					// itself is never written to.
					nf.CopyFile(strFileName2,strFileName,true);
					Excel.Workbook oWB;
					Excel.Worksheet oSheet;
		
					oWB=oXL.Workbooks.Open(strFileName,missValue,missValue,missValue,missValue,missValue,missValue,missValue,missValue,missValue,missValue,missValue,missValue,missValue,missValue);
					oSheet=(Excel.Worksheet)oWB.Sheets["Sheet1"];
			
					// Data starts on sheet row 6, and the running number iNum starts at 1.
					int iRow=6;
					int iNum=1;
			
					try
					{
						Excel.Range oRng;

						oRng=oSheet.get_Range("A7","N7");
						Excel.Range oRng2;
						oRng2=oRng.EntireRow;

						// Inserts a copy of row 7 for each item past 15, e.g. 20 items insert 5
						// rows. With 15 or fewer items nothing is inserted.
						for(int iRow2=1;iRow2 <= total - 15;iRow2++)
						{
							oRng2.Insert(Excel.XlInsertShiftDirection.xlShiftDown,Type.Missing);
						}

                        oSheet.Cells[3, 2] = "ณ วันที่ " + this.txt_date2.Text;
				
						ThaiDate th=new ThaiDate();
				
						// The sheet columns take list view subitems in a different order. Subitems
						// 2, 3 and the chosen date are converted to dates, and the overdue count
						// goes to column 12.
						for(int row=0;row < listView1.Items.Count;row++) 
						{				
							oSheet.Cells[iRow,1]=iNum.ToString("0");
							oSheet.Cells[iRow,2]=th.ConvertThaiToEng(listView1.Items[row].SubItems[2].Text);
							oSheet.Cells[iRow,3]=listView1.Items[row].SubItems[1].Text;
							oSheet.Cells[iRow,4]=listView1.Items[row].SubItems[5].Text;
							oSheet.Cells[iRow,5]=listView1.Items[row].SubItems[8].Text;
							oSheet.Cells[iRow,6]=listView1.Items[row].SubItems[10].Text;
							oSheet.Cells[iRow,7]=listView1.Items[row].SubItems[9].Text;
							oSheet.Cells[iRow,8]=listView1.Items[row].SubItems[6].Text;
							oSheet.Cells[iRow,9]=listView1.Items[row].SubItems[7].Text;
							oSheet.Cells[iRow,10]=th.ConvertThaiToEng(listView1.Items[row].SubItems[3].Text);
							oSheet.Cells[iRow,11]=th.ConvertThaiToEng(this.txt_date2.Text);
							oSheet.Cells[iRow,12]=listView1.Items[row].SubItems[4].Text;
					
							iRow++;
							iNum++;
						}
					}catch(Exception ex)
					{
						MessageBox.Show(this,ex.Message);
					}
					
					// The workbook is only shown and is never saved or closed, so the user prints
					// or saves it from Excel. Errors while copying or opening the file are shown,
					// and Excel is closed.
					oXL.Visible=true;
				}catch(Exception ex)
				{
					MessageBox.Show(this,ex.Message);
					oXL.Quit();
				}
				this.Cursor=Cursors.Default;
			}
		}

		private void findDate2_Click(object sender, System.EventArgs e)
		{
			// Only a 10-character Thai date from the calendar replaces the box, so cancelling
			// leaves the current date.
			wr_Calendar cal=new wr_Calendar();
			cal.ShowDialog(this);
			string cDate=cal.getThaiDate();
			if(cDate.Trim().Length == 10)
			{
				txt_date2.Text=cDate;
			}	
		}
	}
}
