/*
 * Builds and prints a document that gathers voucher and advance lines under one running number, or
 * shows such a document again after it has been saved. After construction, LoadDatas must be
 * called to choose the mode, which is kept in cChkOld. With an empty id it shows the next number
 * from mis.DocRunno1. With an id it loads the head and items from mis.VCAdvance1_CL_Head and
 * mis.VCAdvance1_CL_Item. In new mode, lines come from a FormFind1 pick list, the total is kept in
 * txt_dr_amt, and saving writes the head, the counter update and the items as one batch before
 * printing. In loaded mode, the save button only prints, by filling placeholders in a copy of a
 * Word template.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

using wr_Lib1.ThaiFunction;
using wr_GFMISM01;
using wr_Library1;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Naga_OfficeLib1;

namespace JaltaLin
{
	public class FormVCPaid1_Advance_Item : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txt_vc_date;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txt_vc_no;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Read-only, so the total changes only when LoadDatas fills it or add_item1_Click adds
		/// each picked line's amount.
		/// </summary>
		private System.Windows.Forms.TextBox txt_dr_amt;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button del_item1;
		private System.Windows.Forms.Button add_item1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader nOrder;
		private System.Windows.Forms.ColumnHeader Amount;
		private System.Windows.Forms.Button bt_save;
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.TextBox txt_advance_name;
		private System.Windows.Forms.TextBox txt_advance_pos;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ColumnHeader VC_NO;
		private System.Windows.Forms.ColumnHeader Actor;
		private System.Windows.Forms.ColumnHeader Adv_No;
		private System.Windows.Forms.ColumnHeader Adv_Date;
		/// <summary>
		/// columnHeader1 to columnHeader3 have zero width, so each row carries the voucher date,
		/// the reference number and a check flag without showing them; Save1 reads sub-items 6 and
		/// 7 back by index.
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// "0" marks a new document started by LoadDatas with an empty id, and "1" marks a document
		/// loaded by id; bt_save_Click saves only in the "0" case and otherwise only reprints.
		/// </summary>
		private string cChkOld = "0";
		
		//-------------------------------------------
		public FormVCPaid1_Advance_Item()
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
			this.txt_vc_date = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txt_vc_no = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txt_dr_amt = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.del_item1 = new System.Windows.Forms.Button();
			this.add_item1 = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.nOrder = new System.Windows.Forms.ColumnHeader();
			this.VC_NO = new System.Windows.Forms.ColumnHeader();
			this.Adv_No = new System.Windows.Forms.ColumnHeader();
			this.Adv_Date = new System.Windows.Forms.ColumnHeader();
			this.Amount = new System.Windows.Forms.ColumnHeader();
			this.Actor = new System.Windows.Forms.ColumnHeader();
			this.bt_save = new System.Windows.Forms.Button();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.txt_advance_name = new System.Windows.Forms.TextBox();
			this.txt_advance_pos = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txt_vc_date
			// 
			this.txt_vc_date.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_vc_date.Location = new System.Drawing.Point(520, 8);
			this.txt_vc_date.MaxLength = 10;
			this.txt_vc_date.Name = "txt_vc_date";
			this.txt_vc_date.Size = new System.Drawing.Size(128, 37);
			this.txt_vc_date.TabIndex = 0;
			this.txt_vc_date.Text = "";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label10.Location = new System.Drawing.Point(448, 8);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(64, 32);
			this.label10.TabIndex = 87;
			this.label10.Text = "วันที่รับ";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_vc_no
			// 
			this.txt_vc_no.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_vc_no.ForeColor = System.Drawing.Color.Blue;
			this.txt_vc_no.Location = new System.Drawing.Point(808, 8);
			this.txt_vc_no.MaxLength = 15;
			this.txt_vc_no.Name = "txt_vc_no";
			this.txt_vc_no.Size = new System.Drawing.Size(104, 37);
			this.txt_vc_no.TabIndex = 5;
			this.txt_vc_no.Text = "";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label9.Location = new System.Drawing.Point(664, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(136, 32);
			this.label9.TabIndex = 86;
			this.label9.Text = "เลขที่ใบรับใบสำคัญ";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txt_dr_amt);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.del_item1);
			this.groupBox1.Controls.Add(this.add_item1);
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Location = new System.Drawing.Point(8, 104);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(912, 253);
			this.groupBox1.TabIndex = 88;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "รายการ";
			// 
			// txt_dr_amt
			// 
			this.txt_dr_amt.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_dr_amt.ForeColor = System.Drawing.Color.Red;
			this.txt_dr_amt.Location = new System.Drawing.Point(792, 200);
			this.txt_dr_amt.MaxLength = 15;
			this.txt_dr_amt.Name = "txt_dr_amt";
			this.txt_dr_amt.ReadOnly = true;
			this.txt_dr_amt.Size = new System.Drawing.Size(112, 37);
			this.txt_dr_amt.TabIndex = 3;
			this.txt_dr_amt.Text = "";
			this.txt_dr_amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label1.Location = new System.Drawing.Point(800, 168);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 32);
			this.label1.TabIndex = 75;
			this.label1.Text = "จำนวนเงินรวม";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// del_item1
			// 
			this.del_item1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.del_item1.Location = new System.Drawing.Point(800, 80);
			this.del_item1.Name = "del_item1";
			this.del_item1.Size = new System.Drawing.Size(88, 40);
			this.del_item1.TabIndex = 2;
			this.del_item1.Text = "ลบรายการ";
			this.del_item1.Click += new System.EventHandler(this.del_item1_Click);
			// 
			// add_item1
			// 
			this.add_item1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.add_item1.Location = new System.Drawing.Point(800, 32);
			this.add_item1.Name = "add_item1";
			this.add_item1.Size = new System.Drawing.Size(88, 40);
			this.add_item1.TabIndex = 1;
			this.add_item1.Text = "เพิ่มรายการ";
			this.add_item1.Click += new System.EventHandler(this.add_item1_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.nOrder,
																						this.VC_NO,
																						this.Adv_No,
																						this.Adv_Date,
																						this.Amount,
																						this.Actor,
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(16, 32);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(768, 210);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// nOrder
			// 
			this.nOrder.Text = "ลำดับ";
			this.nOrder.Width = 51;
			// 
			// VC_NO
			// 
			this.VC_NO.Text = "เลขที่ ฎีกา";
			this.VC_NO.Width = 120;
			// 
			// Adv_No
			// 
			this.Adv_No.Text = "เลขที่ใบยืม";
			this.Adv_No.Width = 120;
			// 
			// Adv_Date
			// 
			this.Adv_Date.Text = "วันที่ยืม";
			this.Adv_Date.Width = 100;
			// 
			// Amount
			// 
			this.Amount.Text = "จำนวนเงิน";
			this.Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Amount.Width = 100;
			// 
			// Actor
			// 
			this.Actor.Text = "ผู้ที่ยืมเงิน";
			this.Actor.Width = 250;
			// 
			// bt_save
			// 
			this.bt_save.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.bt_save.Location = new System.Drawing.Point(304, 368);
			this.bt_save.Name = "bt_save";
			this.bt_save.Size = new System.Drawing.Size(88, 40);
			this.bt_save.TabIndex = 3;
			this.bt_save.Text = "บันทึก/พิมพ์";
			this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
			// 
			// bt_cancel
			// 
			this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.bt_cancel.Location = new System.Drawing.Point(552, 368);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(88, 40);
			this.bt_cancel.TabIndex = 4;
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			// 
			// txt_advance_name
			// 
			this.txt_advance_name.ForeColor = System.Drawing.Color.Black;
			this.txt_advance_name.Location = new System.Drawing.Point(80, 56);
			this.txt_advance_name.MaxLength = 80;
			this.txt_advance_name.Name = "txt_advance_name";
			this.txt_advance_name.Size = new System.Drawing.Size(360, 37);
			this.txt_advance_name.TabIndex = 1;
			this.txt_advance_name.Text = "";
			// 
			// txt_advance_pos
			// 
			this.txt_advance_pos.Location = new System.Drawing.Point(520, 56);
			this.txt_advance_pos.MaxLength = 80;
			this.txt_advance_pos.Name = "txt_advance_pos";
			this.txt_advance_pos.Size = new System.Drawing.Size(392, 37);
			this.txt_advance_pos.TabIndex = 2;
			this.txt_advance_pos.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(448, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 32);
			this.label8.TabIndex = 94;
			this.label8.Text = "ตำแหน่ง";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 56);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 40);
			this.label7.TabIndex = 93;
			this.label7.Text = "ผู้คืน";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 0;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 0;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Width = 0;
			// 
			// FormVCPaid1_Advance_Item
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(928, 422);
			this.Controls.Add(this.txt_advance_name);
			this.Controls.Add(this.txt_advance_pos);
			this.Controls.Add(this.txt_vc_date);
			this.Controls.Add(this.txt_vc_no);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.bt_save);
			this.Controls.Add(this.bt_cancel);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormVCPaid1_Advance_Item";
			this.Text = "ใบรับใบสำคัญ";
			this.Load += new System.EventHandler(this.FormVCPaid1_Advance_Item_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormVCPaid1_Advance_Item_Load(object sender, System.EventArgs e)
		{
			
		}
		//-------------------------------------------
		public void LoadDatas(string cId)
		{
			// An empty or whitespace-only id starts a new document; any other value is looked up
			// as an RA_No.
			if (cId.Trim().Length <= 0)
			{
				cChkOld	= "0";
				wr_Lib1.ThaiFunction.ThaiDate	cDate =	new wr_Lib1.ThaiFunction.ThaiDate();			
			
				txt_vc_date.Text		= cDate.getThaiDate();		
				//
				txt_advance_name.Text	= "";
				txt_advance_pos.Text	= "";
				//
				txt_dr_amt.Text			= "0.00";
				//
				txt_vc_no.Text			= "บส.1/" + new ProjectPublicDatas().getBudgetYear().Substring(2,2);
				// The counter row with Doc_Id '10' holds the last number used, so the shown number
				// is Runno1 + 1. For example, Doc_Sname 'AB.', Runno1 41 and Budget_Year '2566'
				// give 'AB.42/66'. Save1 later parses this text to update Runno1.
				DataSet cData = new DB_MIS1().DataSetSelect("select * from mis.DocRunno1 where Doc_Id='10' ");
				// If the counter row is missing or malformed, the fallback number set just above
				// stays, with running number 1.
				try
				{
					int n = ((new Val(cData.Tables[0].Rows[0]["Runno1"].ToString())).getInt() + 1);
					txt_vc_no.Text = cData.Tables[0].Rows[0]["Doc_Sname"].ToString().Trim() + n.ToString("0") + "/" 
						+ cData.Tables[0].Rows[0]["Budget_Year"].ToString().Trim().Substring(2,2);
				}
				catch
				{
				}
			}
			else
			{
				cChkOld = "1";
				listView1.Items.Clear();
				DB_MIS1	cDB =	new DB_MIS1();
				// Single quotes are doubled so the id can sit inside the SQL string literal.
				string	cIdSql = cId.Replace("'", "''");
				DataSet cHead = cDB.DataSetSelect("select * from mis.VCAdvance1_CL_Head where RA_No='" + cIdSql + "' ");
				DataSet cData = cDB.DataSetSelect("select * from mis.VCAdvance1_CL_Item where RA_No='" + cIdSql + "' order by RA_ICount");
				// The fields are filled only when HaveDatas accepts both the head and the item
				// result sets; otherwise only a message is shown.
				if (wr_CheckDataSet.HaveDatas(cHead) && wr_CheckDataSet.HaveDatas(cData))
				{
					txt_vc_no.Text				= cHead.Tables[0].Rows[0]["RA_No"].ToString();
					txt_vc_date.Text			= cHead.Tables[0].Rows[0]["RA_Date"].ToString();
					//
					txt_advance_name.Text		= cHead.Tables[0].Rows[0]["Actor_Name"].ToString();
					txt_advance_pos.Text		= cHead.Tables[0].Rows[0]["Actor_Pos"].ToString();
					txt_dr_amt.Text				= cHead.Tables[0].Rows[0]["Ret_Amount"].ToString();
					//
					ListViewItem cItem;
					for (int n = 0;n < cData.Tables[0].Rows.Count;  n++ )
					{
						// Sub-items follow the same order as in add_item1_Click because Save1 and
						// Print1 read them by index: 1 voucher, 2 advance number, 3 advance date,
						// 4 amount, 5 name, 6 voucher date, 7 reference, 8 check flag.
						cItem = new ListViewItem(cData.Tables[0].Rows[n]["RA_ICount"].ToString().Trim());
						cItem.SubItems.Add(cData.Tables[0].Rows[n]["VC_No"].ToString());
						cItem.SubItems.Add(cData.Tables[0].Rows[n]["Advance_No"].ToString());
						cItem.SubItems.Add(cData.Tables[0].Rows[n]["Advance_Date"].ToString());
						cItem.SubItems.Add(cData.Tables[0].Rows[n]["Advance_Amount"].ToString());
						cItem.SubItems.Add(cData.Tables[0].Rows[n]["Advance_Name"].ToString());
						//
						cItem.SubItems.Add(cData.Tables[0].Rows[n]["VC_Date"].ToString());
						cItem.SubItems.Add(cData.Tables[0].Rows[n]["ReferB_NO"].ToString());
						cItem.SubItems.Add(cData.Tables[0].Rows[n]["chk"].ToString());
						//
						listView1.Items.Add(cItem);
					}
					//
				}
				else
				{
					MessageBox.Show("ระบบข้อมูลไม่ถูกต้อง!");
				}
				// A loaded document can't be changed here: lines can't be added, and the save
				// button only reprints because cChkOld is "1".
				add_item1.Enabled		= false;
				del_item1.Enabled		= false;
			}
		}
		//-------------------------------------------
		private void add_item1_Click(object sender, System.EventArgs e)
		{
			DB_MIS1	cDB =	new DB_MIS1();
			DataSet cData = new DataSet();
			// Candidates are voucher lines that have a voucher number and a positive advance
			// amount. They must have no RA_No or have RA_Chk 'X', and their Refer_No must start
			// with '54' or higher in a string comparison. Amounts are summed per voucher, advance
			// and reference.
			cData = cDB.DataSetSelect("select a.Refer_No,a.VC_No,a.VC_Date,a.Advance_No,a.VC_Name1,a.VC_Pos1,b.Advance_Date,b.Advance_Name,b.Advance_Pos,sum(a.Advance_Amount) as Advance_Amount " +
				"from mis.v_VCPay2_Item2 a " +
				"left outer join mis.VCAdvance1_Head b on a.Advance_No=b.Advance_No " + 
				"where a.VC_No<>'' and a.Advance_Amount>0 and (a.RA_No is null or a.RA_Chk='X') and left(a.Refer_No,2)>='54' " +
				"group by a.Refer_No,a.VC_No,a.VC_Date,a.Advance_No,a.VC_Name1,a.VC_Pos1,b.Advance_Date,b.Advance_Name,b.Advance_Pos "
				+ "order by a.VC_No,a.Advance_No");
			if (wr_CheckDataSet.HaveDatas(cData))
			{
				FormFind1	cFind = new FormFind1();
				// Each entry is comma-joined text whose last field is the row index n, so the
				// chosen entry can be mapped back to its row in cData.
				for (int	n = 0; n < cData.Tables[0].Rows.Count;  n ++)
				{
					//-------------
					cFind.addItem(cData.Tables[0].Rows[n]["VC_No"].ToString() + "," +
						cData.Tables[0].Rows[n]["Advance_No"].ToString() + "," +
						cData.Tables[0].Rows[n]["Advance_Amount"].ToString() + "," +
						cData.Tables[0].Rows[n]["VC_Name1"].ToString() + "," + 
						cData.Tables[0].Rows[n]["Refer_No"].ToString() + "," +
						n.ToString("0"));
				}
				cFind.ShowDialog(this);
				String	sValue = cFind.getValues();
				// Any result with fewer than six comma fields is ignored, and nothing is added.
				string[]	sArray = sValue.Split(',');
				//
				if (sArray.Length >= 6)
				{
					// The row is found by index in cData, so cData must stay unchanged while the
					// dialog is open. The index is the last field, after any comma in a name.
					int n = int.Parse(sArray[sArray.Length - 1].Trim());
					//
					int nCount = listView1.Items.Count + 1;
					// The order number is the current count plus one, so the first line gets 1.
					// The ninth sub-item is a blank check flag.
					ListViewItem cItem = new ListViewItem(nCount.ToString("0"));
					cItem.SubItems.Add(cData.Tables[0].Rows[n]["VC_No"].ToString());
					cItem.SubItems.Add(cData.Tables[0].Rows[n]["Advance_No"].ToString());
					cItem.SubItems.Add(cData.Tables[0].Rows[n]["Advance_Date"].ToString());
					cItem.SubItems.Add(cData.Tables[0].Rows[n]["Advance_Amount"].ToString());
					cItem.SubItems.Add(cData.Tables[0].Rows[n]["Advance_Name"].ToString());
					//
					cItem.SubItems.Add(cData.Tables[0].Rows[n]["VC_Date"].ToString());
					cItem.SubItems.Add(cData.Tables[0].Rows[n]["Refer_No"].ToString());
					cItem.SubItems.Add(" ");
					//
					listView1.Items.Add(cItem);
					//
					double	xAmt	= new Val(txt_dr_amt.Text).getDouble() + new Val(cData.Tables[0].Rows[n]["Advance_Amount"].ToString()).getDouble();
					txt_dr_amt.Text	= xAmt.ToString("#,###,###,##0.00");
					// Only a pick made while the name is blank sets the name and position; later
					// picks leave any text already there.
					if (txt_advance_name.Text.Trim().Length <= 0)
					{
						txt_advance_name.Text = cData.Tables[0].Rows[n]["Advance_Name"].ToString();
						txt_advance_pos.Text = cData.Tables[0].Rows[n]["Advance_Pos"].ToString();
					}
					//
				}
			}
			else
			{
				MessageBox.Show("ไม่พบรายการข้อมูล!");
			}
		}
		//-------------------------------------------
		private void del_item1_Click(object sender, System.EventArgs e)
		{
			// Lines are never removed; only a message is shown, so the list and txt_dr_amt stay in
			// step.
			MessageBox.Show("ไม่สามารถลบรายการได้ กรุณาปิดโปรแกรมหน้านี้ แล้วเข้าใหม่อีกครั้ง"); 
		}
		//-------------------------------------------
		private bool CheckValid()
		{
			// Returns false at the first check that fails, in this order: Thai date in
			// txt_vc_date, non-blank name, non-blank position, at least one line. The number
			// format is checked later, in Save1.
			bool	bOk	= true;
			//
			wr_Lib1.ThaiFunction.ThaiDate	cValid = new wr_Lib1.ThaiFunction.ThaiDate();
			if (! cValid.CheckThaiDate(txt_vc_date.Text))
			{
				bOk = false;
				return bOk;
			}
			//
			if (txt_advance_name.Text.Trim().Length <= 0)
			{
				bOk = false;
				return bOk;
			}
			//
			if (txt_advance_pos.Text.Trim().Length <= 0)
			{
				bOk = false;
				return bOk;
			}
			//
			if (listView1.Items.Count <= 0)
			{
				bOk = false;
				return bOk;
			}
			return bOk;
		}
		//-------------------------------------------
		private void bt_save_Click(object sender, System.EventArgs e)
		{
			if (CheckValid())
			{
				// Only a new document is saved. After a successful save the buttons are disabled,
				// so this form can't insert the same number twice.
				if (cChkOld == "0")
				{
					FormComfirmBox	box1 = new FormComfirmBox("คุณแน่ใจว่าได้ตรวจสอบข้อมูลถูกต้อง ทั้งหมดแล้ว ก่อนทำการบันทึก !");
					box1.ShowDialog(this);
					//
					if (! box1.getValue()) 
					{
						return;
					}
					//
					if (Save1("1"))
					{
						MessageBox.Show(this, "ทำการบันทึกเรียบร้อยแล้ว");
						bt_save.Enabled = false;
						add_item1.Enabled = false;
						del_item1.Enabled = false;
						//
						Print1();
					}
					else
					{
						MessageBox.Show(this, "ไม่สามารถทำการบันทึกได้!");
					}
				}
				else
				{
					// A loaded document is printed again without writing to the database.
					Print1();
				}
			}
			else
			{
				MessageBox.Show(this, "ท่านยังใส่ข้อมูลไม่ครบถ้วน หรือ ไม่ถูกต้อง!");
			}
		}
		//-------------------------------------------
		private bool Save1(string cNew)
		{
			// The running number is the text between the first '.' and the first '/'. For
			// 'AB.42/66', n1 = 2, n2 = 5 and cRun = '42'. A number with no '.' before the '/', or
			// nothing between them, fails before any SQL is built.
			bool	xOk = true;
			string	nchk = txt_vc_no.Text.Trim();
			int		n1 = nchk.IndexOf(".");
			int		n2 = nchk.IndexOf("/");
			string	cRun = "1"; 
			//
			if (n1 > 0 && n2 > (n1 + 1)) 
			{
				cRun	= nchk.Substring(n1 + 1,n2 - n1 - 1);
				nchk	= nchk.Substring(0,n1 + 1);
			}
			else 
			{
				xOk = false;
				return xOk;
			}
			//
			int		nRun;
			if (! int.TryParse(cRun.Trim(), out nRun))
			{
				xOk = false;
				return xOk;
			}
			//
			DB_MIS1	cDB =	new DB_MIS1();
			//
			wr_GenSQLStatement	sql	= new wr_GenSQLStatement();
			//-- Document ---------
			sql.AddField("RA_No"			, txt_vc_no.Text.Trim());
			sql.AddField("RA_Date"			, txt_vc_date.Text.Trim());
			//-- Beneficiary ------
			sql.AddField("Actor_Name"		, txt_advance_name.Text.Trim());
			sql.AddField("Actor_Pos"		, txt_advance_pos.Text.Trim());
			//------------------
			sql.AddField("Ret_Amount"		, new Val(txt_dr_amt.Text).getDouble());
			//-- User Entry ------
			sql.AddField("user_id"			, LogonDatas.cUserId);
			sql.AddField("user_name"		, LogonDatas.cUserName.Trim());
			sql.AddField("chk"				, " ");
			//-- S Q L --------
			sql.createInsert("mis.VCAdvance1_CL_Head");
			// The counter update goes in the same batch as the inserts. It sets Runno1 to the
			// number parsed from the document number rather than adding one, so an edited number
			// also moves the counter.
			sql.AddStatement("update mis.DocRunno1 Set Runno1=" +	nRun.ToString("0") + " where Doc_id='10' ");
			// -- Item
			ListViewItem	cLItem;
			int	ai = 1;
			// Each list row becomes one item insert, with RA_ICount renumbered 1..n by position in
			// the list.
			for (int n = 0;n < listView1.Items.Count; n ++)
			{
				cLItem = listView1.Items[n];
				ai = n+1;
				//
				sql.AddField("RA_No"		, txt_vc_no.Text.Trim());
				sql.AddField("RA_ICount"	, ai.ToString("0"));
				//
				sql.AddField("ReferB_NO"	, cLItem.SubItems[7].Text.Trim());
				sql.AddField("ReferB_Count" , "0");

				//
				sql.AddField("VC_No"		, cLItem.SubItems[1].Text.Trim());
				sql.AddField("VC_Date"		, cLItem.SubItems[6].Text.Trim());
				//
				sql.AddField("Advance_No"	, cLItem.SubItems[2].Text.Trim());
				sql.AddField("Advance_Date"	, cLItem.SubItems[3].Text.Trim());
				sql.AddField("Advance_Amount", new Val(cLItem.SubItems[4].Text.Trim()).getDouble());
				sql.AddField("Advance_Name"	, cLItem.SubItems[5].Text.Trim());
				sql.AddField("chk"			, " ");
				//
				sql.createInsert("mis.VCAdvance1_CL_Item");
			}
			//-- run sql execute
			if (cDB.SQLExecuteRun(sql.Serialization()) > 0)
			{
			}
			else
			{
				// The batch counts as saved only when SQLExecuteRun returns a positive value; zero
				// or less makes Save1 return false.
				xOk = false;
			}
			return xOk;
		}
		//-------------------------------------------
		private void Print1()
		{
			object oMissing = System.Reflection.Missing.Value;
			WordReplace cWord	= new WordReplace();
							
			//
			this.Cursor = Cursors.WaitCursor;
			Word.Application oWord = new Word.ApplicationClass();
			oWord.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone; 
			oWord.Visible = false;

			// The template is copied over this working file, with overwrite on, before each print,
			// so placeholders are replaced in a fresh copy and the template file is not changed.
			object oTemplate = "C:\\GrowAccount\\Reports\\AdvRet1_p.doc"; 
			//
			new Naga_OfficeLib1.Naga_File().CopyFile("C:\\GrowAccount\\Reports\\AdvRet1.doc", (string) oTemplate ,true);


			// Errors while filling the document are shown in a message, while errors opening it
			// are swallowed; in both cases Word is still made visible below.
			try 
			{
				Word._Document oDoc = oWord.Documents.Open(ref oTemplate, ref oMissing,
					ref oMissing,ref oMissing,ref oMissing,ref oMissing,ref oMissing,ref oMissing,
					ref oMissing,ref oMissing,ref oMissing,ref oMissing,ref oMissing,ref oMissing,
					ref oMissing,ref  oMissing);

				try
				{
					string		cTemp	= "";
					string		cDate	= "";
					int			n = listView1.Items.Count;
					string		cvc_no		= "";
					double		dVc_Amount	= new Val(txt_dr_amt.Text).getDouble();
					// A single line prints its values as they are. Several lines are joined with
					// commas, and each advance number gets its amount in brackets; for example,
					// rows A1 500.00 and A2 300.00 give 'A1(500.00),A2(300.00)'.
					if (n == 1)
					{
						cTemp		= listView1.Items[0].SubItems[2].Text.Trim();
						cDate		= listView1.Items[0].SubItems[3].Text.Trim();
						cvc_no		= listView1.Items[0].SubItems[1].Text.Trim();
					}
					else
					{
						for (int i = 0; i < n ; i ++)
						{
							if (i > 0)
							{
								cTemp	+= ",";
								cDate	+= ",";
								cvc_no	+= ",";
							}
							cTemp	+= listView1.Items[i].SubItems[2].Text.Trim() + "(" + listView1.Items[i].SubItems[4].Text.Trim() + ")";
							cDate	+= listView1.Items[i].SubItems[3].Text.Trim();
							cvc_no	+= listView1.Items[i].SubItems[1].Text.Trim();
						}
					}

					//
					cWord.Replace((Word.Document)oDoc,"[no]",txt_vc_no.Text);
					cWord.Replace((Word.Document)oDoc,"[p_date]",txt_vc_date.Text);
					//
					cWord.Replace((Word.Document)oDoc,"[p_name]",txt_advance_name.Text.Trim());
					cWord.Replace((Word.Document)oDoc,"[p_pos]",txt_advance_pos.Text.Trim());
					//
					cWord.Replace((Word.Document)oDoc,"[a_no]",cTemp);
					cWord.Replace((Word.Document)oDoc,"[a_date]",cDate);
					cWord.Replace((Word.Document)oDoc,"[vc_num]",n.ToString("0"));
					cWord.Replace((Word.Document)oDoc,"[amt]",dVc_Amount.ToString("#,###,###,##0.00"));
					// The amount is passed as plain '0.00' text, without grouping, for the
					// conversion to words.
					cWord.Replace((Word.Document)oDoc,"[amt_baht]",new BahtText().getBahtText(dVc_Amount.ToString("0.00")));
					cWord.Replace((Word.Document)oDoc,"[vc_no]",cvc_no);
					cWord.Replace((Word.Document)oDoc,"[actor]",	LogonDatas.cUserName.Trim());
					//

					object oFalse5 = false;
					//
					oDoc.Save();
				}
				catch(System.Exception err)
				{
					MessageBox.Show("Error : " + err.Message);
				}
			}
			catch
			{
			}
			//
			oWord.Visible = true;
			// Word is not closed here; it is left visible with the saved copy open, and the wait
			// cursor is restored.
			this.Cursor	= Cursors.Default;
		}
		//-------------------------------------------
		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
