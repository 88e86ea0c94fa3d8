/*
 * Lists paid-voucher items from mis.v_VCPaid_Item that have chk blank or '0', and lets the user
 * search, add, open and delete them. LoadDatas fills the list, either with items paid in the last
 * 30 days or with items matching a key. The user fields set through setUserData are passed on to
 * each FormVCPaid1 dialog. Delete reopens the linked VCPay2 records and, for current-budget-year
 * cut numbers, reverses the paid amounts. It then flags the four VCPaid tables with 'X', sending
 * all statements in one SQLExecuteRun call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using wr_GFMISM01;
using wr_Library1;

namespace JaltaLin
{
	public class FormVCPaid1_List : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button del_item;
		private System.Windows.Forms.Button add_item;
		/// <summary>
		/// Empty until setUserData is called; the add and open buttons pass these values unchanged
		/// to FormVCPaid1.
		/// </summary>
		public string cUserId;
		public string cUserName;
		public string cUserRight;
		public string cUserDep;
		public string cUserType;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader Refer_No;
		private System.Windows.Forms.ColumnHeader Item;
		private System.Windows.Forms.ColumnHeader Amount;
		private System.Windows.Forms.ColumnHeader Remark;
		private System.Windows.Forms.ColumnHeader VC_Date;
		private System.Windows.Forms.ColumnHeader VC_No;
		private System.Windows.Forms.TextBox txt_key;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bt_find;
		private System.Windows.Forms.ColumnHeader Chk;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormVCPaid1_List()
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.Refer_No = new System.Windows.Forms.ColumnHeader();
			this.VC_Date = new System.Windows.Forms.ColumnHeader();
			this.VC_No = new System.Windows.Forms.ColumnHeader();
			this.Item = new System.Windows.Forms.ColumnHeader();
			this.Amount = new System.Windows.Forms.ColumnHeader();
			this.Remark = new System.Windows.Forms.ColumnHeader();
			this.Chk = new System.Windows.Forms.ColumnHeader();
			this.del_item = new System.Windows.Forms.Button();
			this.add_item = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.txt_key = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.bt_find = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Location = new System.Drawing.Point(8, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(880, 480);
			this.groupBox1.TabIndex = 77;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "รายการที่จ่ายแล้ว";
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.Refer_No,
																						this.VC_Date,
																						this.VC_No,
																						this.Item,
																						this.Amount,
																						this.Remark,
																						this.Chk});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(8, 32);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(864, 440);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// Refer_No
			// 
			this.Refer_No.Text = "เลขที่ใบสำคัญจ่าย";
			this.Refer_No.Width = 90;
			// 
			// VC_Date
			// 
			this.VC_Date.Text = "วันที่จ่าย";
			this.VC_Date.Width = 100;
			// 
			// VC_No
			// 
			this.VC_No.Text = "ฎีกา";
			this.VC_No.Width = 100;
			// 
			// Item
			// 
			this.Item.Text = "รายการ";
			this.Item.Width = 300;
			// 
			// Amount
			// 
			this.Amount.Text = "จำนวนเงินที่จ่าย";
			this.Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Amount.Width = 120;
			// 
			// Remark
			// 
			this.Remark.Text = "เลขที่ตัดยอด";
			this.Remark.Width = 100;
			// 
			// Chk
			// 
			this.Chk.Text = "สถานะ";
			this.Chk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Chk.Width = 50;
			// 
			// del_item
			// 
			this.del_item.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.del_item.Location = new System.Drawing.Point(800, 8);
			this.del_item.Name = "del_item";
			this.del_item.Size = new System.Drawing.Size(80, 40);
			this.del_item.TabIndex = 4;
			this.del_item.Text = "ลบรายการ";
			this.del_item.Click += new System.EventHandler(this.del_item_Click);
			// 
			// add_item
			// 
			this.add_item.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.add_item.Location = new System.Drawing.Point(592, 8);
			this.add_item.Name = "add_item";
			this.add_item.Size = new System.Drawing.Size(88, 40);
			this.add_item.TabIndex = 2;
			this.add_item.Text = "เพิ่มรายการ";
			this.add_item.Click += new System.EventHandler(this.add_item_Click);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.button1.Location = new System.Drawing.Point(688, 8);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(96, 40);
			this.button1.TabIndex = 3;
			this.button1.Text = "แสดงรายการ";
			this.button1.Click += new System.EventHandler(this.button1_Click);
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
			this.label2.TabIndex = 80;
			this.label2.Text = "คำค้น";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			// FormVCPaid1_List
			// 
			this.AcceptButton = this.bt_find;
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(896, 534);
			this.Controls.Add(this.txt_key);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.bt_find);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.del_item);
			this.Controls.Add(this.add_item);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormVCPaid1_List";
			this.Text = "บันทึกใบสำคัญจ่าย";
			this.Load += new System.EventHandler(this.FormVCPaid1_List_Load);
			this.groupBox1.ResumeLayout(false);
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
		/// Doubles single quotes so the value fits inside a quoted SQL literal, e.g. O'Neil becomes
		/// O''Neil; % and _ are left alone, so they still act as wildcards in the LIKE parts.
		/// </summary>
		private static string SqlText(string s)
		{
			return s.Replace("'","''");
		}

		private void FormVCPaid1_List_Load(object sender, System.EventArgs e)
		{
			LoadDatas("");
		}
		/// <summary>
		/// An empty cId loads the default 30-day list; a non-empty cId runs the search query
		/// instead and reports when nothing matches.
		/// </summary>
		private void LoadDatas(string cId)
		{
			bool ck_found = false;
			listView1.Items.Clear();

			wr_Lib1.ThaiFunction.ThaiDate dd = new wr_Lib1.ThaiFunction.ThaiDate();
			// Today's date from ThaiDate is converted to a DateTime, moved back 30 days and turned
			// back into a ThaiDate string for the SQL comparison.
			DateTime dCutoff = dd.ConvertThaiToEng(dd.getThaiDate());
			dCutoff = dCutoff.AddDays(-30);
			string cCutoff = new wr_Lib1.ThaiFunction.ThaiDate(dCutoff).getStringThaiDate();
				
			DB_MIS1 dbc1 = new DB_MIS1();
			System.Data.DataSet ds1;
			// Search matches Paid_Date, CutPaid_No or PaidVC_No exactly, and VC_No or Item as a
			// substring.
			if(cId.Length>0)
			{
				string cKey = SqlText(cId);
				// The ORDER BY keeps VC_No up to its dot and left-pads the rest to 9 digits, so
				// "A.3" sorts as "A.000000003" before "A.25" as "A.000000025"; with no dot,
				// charindex is 0 and the whole value is padded.
				ds1 = dbc1.DataSetSelect("select PaidVC_No,PaidVC_Count,Paid_Date,VC_No,item,Net_Amount,CutPaid_No from mis.v_VCPaid_Item where chk in (' ','0') and (Paid_Date='" + cKey + "' or VC_No like '%" + cKey + "%'  or Item like '%" + cKey + "%' or CutPaid_No='" + cKey + "' or PaidVC_No='" + cKey + "') order by left(VC_No,charindex('.',VC_No))+right('000000000'+substring(VC_No,charindex('.',VC_No)+1,len(VC_No)),9)");
			}
			else
			{
				// The substrings reorder Paid_Date from dd/mm/yyyy to yyyymmdd. The text
				// comparison orders correctly only if cCutoff has that same digit layout.
				ds1 = dbc1.DataSetSelect("select PaidVC_No,PaidVC_Count,Paid_Date,VC_No,item,Net_Amount,CutPaid_No from mis.v_VCPaid_Item where chk in (' ','0') and (substring(Paid_Date,7,4)+substring(Paid_Date,4,2)+substring(Paid_Date,1,2)>'" + cCutoff + "') order by left(VC_No,charindex('.',VC_No))+right('000000000'+substring(VC_No,charindex('.',VC_No)+1,len(VC_No)),9)");
			}
			// Any exception while reading rows leaves ck_found false, so a failed search shows the
			// same message as an empty one.
			try
			{
				if(ds1.Tables[0].Rows.Count>0)
				{
					ListViewItem oitem;
					for(int row=0;row<ds1.Tables[0].Rows.Count;row++)
					{
						oitem = new ListViewItem(ds1.Tables[0].Rows[row]["PaidVC_No"].ToString());
						oitem.SubItems.Add(ds1.Tables[0].Rows[row]["Paid_Date"].ToString());
						oitem.SubItems.Add(ds1.Tables[0].Rows[row]["VC_No"].ToString());
						oitem.SubItems.Add(ds1.Tables[0].Rows[row]["item"].ToString());
						oitem.SubItems.Add(ds1.Tables[0].Rows[row]["Net_Amount"].ToString());
						oitem.SubItems.Add(ds1.Tables[0].Rows[row]["CutPaid_No"].ToString());
						// The status column always gets a single space.
						oitem.SubItems.Add(" ");
						listView1.Items.Add(oitem);
					}
					ck_found = true;
				}
			}
			catch				
			{
				
			}
			// Only search mode reports an empty result; the default list stays silently empty.
			if(cId.Length>0)
			{
				if(!ck_found)
				{
					MessageBox.Show(this,"ไม่พบข้อมูล!");
				}
			}
		}

		private void add_item_Click(object sender, System.EventArgs e)
		{
			FormVCPaid1 frm = new FormVCPaid1();
			frm.setUserData(cUserId,cUserName,cUserRight,cUserDep,cUserType);
			frm.ShowDialog(this);
			// Reloads the default list however the dialog was closed, which also drops any search
			// results shown before.
			LoadDatas("");
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			if(listView1.SelectedItems.Count>0)
			{
				// The first column holds PaidVC_No; the dialog opens only when
				// FormVCPaid1.LoadDatas returns true for that key.
				string cId = listView1.SelectedItems[0].SubItems[0].Text.Trim();
				FormVCPaid1 frm = new FormVCPaid1();
				frm.setUserData(cUserId,cUserName,cUserRight,cUserDep,cUserType);
				if(frm.LoadDatas(cId))
				{
					frm.ShowDialog(this);
				}
			}
		}

		private void del_item_Click(object sender, System.EventArgs e)
		{
			if(listView1.SelectedItems.Count>0)
			{
				FormComfirmBox fc = new FormComfirmBox("ท่านต้องการลบข้อมูล หรือ ไม่?");
				fc.ShowDialog(this);
				if(!fc.getValue())
				{
					return;
				}
				DB_MIS1 dbc1 = new DB_MIS1();
				// Escaped once here and reused in the four final VCPaid updates.
				string cId = SqlText(listView1.SelectedItems[0].SubItems[0].Text.Trim());
				System.Data.DataSet ds1 = dbc1.DataSetSelect("select PaidVC_No,PaidVC_Count,ReferB_No,ReferB_Count,CutPaid_No,Act_Id,Net_Amount from mis.VCPaid_Item where PaidVC_No='" + cId + "' ");
				// A missing table and an empty table both mean nothing can be deleted for this
				// number.
				if(ds1.Tables.Count<1)
				{
					MessageBox.Show(this,"ข้อมูลไม่ถูกต้อง ไม่สามารถลบข้อมูลได้!");
				}
				else
				{
					if(ds1.Tables[0].Rows.Count<1)
					{
						MessageBox.Show(this,"ข้อมูลไม่ถูกต้อง ไม่สามารถลบข้อมูลได้!");
					}
					else
					{
						double net_amount = 0;
						wr_GenSQLStatement gs = new wr_GenSQLStatement();
						for(int row=0;row<ds1.Tables[0].Rows.Count;row++)
						{
							net_amount = new Val(ds1.Tables[0].Rows[row]["Net_Amount"].ToString().Trim()).getDouble();
							// Each item row points back to a VCPay2 record through ReferB_No and
							// ReferB_Count; setting chk='1' on both head and item reopens it.
							// ReferB_Count is inserted unquoted as a number.
							gs.AddStatement("update mis.VCPay2_Head set chk='1' where Refer_No='" + SqlText(ds1.Tables[0].Rows[row]["ReferB_No"].ToString().Trim()) + "' ");
							gs.AddStatement("update mis.VCPay2_Item set chk='1' where Refer_No='" + SqlText(ds1.Tables[0].Rows[row]["ReferB_No"].ToString().Trim()) + "' and Refer_Count=" + ds1.Tables[0].Rows[row]["ReferB_Count"].ToString().Trim()); 
							// Reverses amounts only when CutPaid_No starts with characters 3 and 4
							// of getBudgetYear, e.g. "cd" for "abcd". The year string must be at
							// least four characters or Substring throws.
							if(ds1.Tables[0].Rows[row]["CutPaid_No"].ToString().Trim().StartsWith(new ProjectPublicDatas().getBudgetYear().Substring(2,2)))
							{
								// net_amount is written with two decimals and subtracted from both
								// ActivityPaid and Activity.
								gs.AddStatement("update mis.ActivityPaid set Actual_Amt=Actual_Amt-" + net_amount.ToString("0.00") + ",Chk='P'  where CutPaid_No='" + SqlText(ds1.Tables[0].Rows[row]["CutPaid_No"].ToString().Trim())  + "'");
								gs.AddStatement("update mis.Activity set ChangeDue_Amt=ChangeDue_Amt-" + net_amount.ToString("0.00") + " where Act_Id='" + SqlText(ds1.Tables[0].Rows[row]["Act_Id"].ToString().Trim())  + "'");
							}
						}
						gs.AddStatement("update mis.VCPaid_Head set chk='X' where PaidVC_No='" + cId + "' ");
						gs.AddStatement("update mis.VCPaid_Item set chk='X' where PaidVC_No='" + cId + "' ");
						gs.AddStatement("update mis.VCPaid_Payment set chk='X' where PaidVC_No='" + cId + "' ");
						gs.AddStatement("update mis.VCPaid_GFRefer set chk='X' where PaidVC_No='" + cId + "' ");
						// A count above zero counts as success and refreshes the default list;
						// otherwise the list is left unchanged.
						if(dbc1.SQLExecuteRun(gs.Serialization())>0)
						{
							MessageBox.Show(this,"ทำการลบข้อมูลเรียบร้อยแล้ว");
							LoadDatas("");
						}
						else
						{
							MessageBox.Show(this,"ไม่สามารถลบข้อมูลได้!");
						}
					}
				}
			}
		}

		private void bt_find_Click(object sender, System.EventArgs e)
		{
			// A blank or whitespace-only key falls back to the default 30-day list.
			if(txt_key.Text.Trim().Length>0)
			{
				LoadDatas(txt_key.Text.Trim());
			}
			else
			{
				LoadDatas("");
			}
			// The box is cleared after every search, so the key is not kept for the next click.
			txt_key.Text = "";
		}
	}
}
