/*
 * Lists rows of mis.VCTax_Head whose chk is not 'x', 'X' or 'P', showing either those dated within
 * the last 30 days or those for one VC_No typed in the search box. Add and edit open a
 * FormVCPaid1_Tax_Item dialog, passing an empty key for add or the selected TaxVC_No for edit, and
 * reload the 30-day list once it closes. Delete asks for confirmation and then sets the row's chk
 * to 'X' instead of removing it, which hides it from every later load. LoadDatas is the one
 * refresh routine that every action goes through.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using wr_Lib1.ThaiFunction;
using wr_Library1;
using wr_GFMISM01;



namespace JaltaLin
{
	public class FormVCPaid1_Tax : System.Windows.Forms.Form
	{
		//-------------------------------------------------------------------------------------
		private System.Windows.Forms.ColumnHeader Refer_No;
		private System.Windows.Forms.Button del_item;
		private System.Windows.Forms.ColumnHeader Amount;
		private System.Windows.Forms.ColumnHeader VC_No;
		/// <summary>
		/// Column with width 0, so it is hidden; it holds each row's chk status.
		/// </summary>
		private System.Windows.Forms.ColumnHeader Chk;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Button add_item;
		private System.Windows.Forms.Button edit_item;
		private System.Windows.Forms.ColumnHeader Refer_Date;
		private System.Windows.Forms.ColumnHeader Supp_Name;
		private System.Windows.Forms.ColumnHeader Tax_No;
		private System.Windows.Forms.ColumnHeader Tax;
		//---------------------------------------------------------------------------------
		private System.Windows.Forms.TextBox txt_vc_No;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button bt_Find_vc;
		//---------------------------------------------------------------------------------		
		private System.ComponentModel.Container components = null;

		public FormVCPaid1_Tax()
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
				if(components != null)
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
			this.Refer_Date = new System.Windows.Forms.ColumnHeader();
			this.Refer_No = new System.Windows.Forms.ColumnHeader();
			this.del_item = new System.Windows.Forms.Button();
			this.Supp_Name = new System.Windows.Forms.ColumnHeader();
			this.Amount = new System.Windows.Forms.ColumnHeader();
			this.VC_No = new System.Windows.Forms.ColumnHeader();
			this.Chk = new System.Windows.Forms.ColumnHeader();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.Tax_No = new System.Windows.Forms.ColumnHeader();
			this.Tax = new System.Windows.Forms.ColumnHeader();
			this.add_item = new System.Windows.Forms.Button();
			this.edit_item = new System.Windows.Forms.Button();
			this.txt_vc_No = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.bt_Find_vc = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Refer_Date
			// 
			this.Refer_Date.Text = "วันที่ออก";
			this.Refer_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Refer_Date.Width = 100;
			// 
			// Refer_No
			// 
			this.Refer_No.Text = "เลขที่ใบหักภาษี";
			this.Refer_No.Width = 90;
			// 
			// del_item
			// 
			this.del_item.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.del_item.Location = new System.Drawing.Point(744, 8);
			this.del_item.Name = "del_item";
			this.del_item.Size = new System.Drawing.Size(96, 40);
			this.del_item.TabIndex = 4;
			this.del_item.Text = "ลบใบหักภาษี";
			this.del_item.UseVisualStyleBackColor = false;
			this.del_item.Click += new System.EventHandler(this.del_item_Click);
			// 
			// Supp_Name
			// 
			this.Supp_Name.Text = "ผู้ขาย";
			this.Supp_Name.Width = 250;
			// 
			// Amount
			// 
			this.Amount.Text = "จำนวนเงินรับ";
			this.Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Amount.Width = 100;
			// 
			// VC_No
			// 
			this.VC_No.Text = "เลขที่ ฎีกา";
			this.VC_No.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.VC_No.Width = 120;
			// 
			// Chk
			// 
			this.Chk.Text = "สถานะ";
			this.Chk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Chk.Width = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Location = new System.Drawing.Point(8, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(832, 464);
			this.groupBox1.TabIndex = 82;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "รายการใบหักภาษี ณ ที่จ่าย";
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.Refer_No,
																						this.Refer_Date,
																						this.Tax_No,
																						this.Supp_Name,
																						this.Amount,
																						this.Tax,
																						this.VC_No,
																						this.Chk});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(8, 24);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(816, 440);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// Tax_No
			// 
			this.Tax_No.Text = "เลขผู้เสียภาษี";
			this.Tax_No.Width = 100;
			// 
			// Tax
			// 
			this.Tax.Text = "จำนวนเงินภาษี";
			this.Tax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Tax.Width = 100;
			// 
			// add_item
			// 
			this.add_item.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.add_item.Location = new System.Drawing.Point(496, 8);
			this.add_item.Name = "add_item";
			this.add_item.Size = new System.Drawing.Size(112, 40);
			this.add_item.TabIndex = 2;
			this.add_item.Text = "ออกใบหักภาษี";
			this.add_item.UseVisualStyleBackColor = false;
			this.add_item.Click += new System.EventHandler(this.add_item_Click);
			// 
			// edit_item
			// 
			this.edit_item.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.edit_item.Location = new System.Drawing.Point(616, 8);
			this.edit_item.Name = "edit_item";
			this.edit_item.Size = new System.Drawing.Size(120, 40);
			this.edit_item.TabIndex = 3;
			this.edit_item.Text = "แก้ไขใบหักภาษี";
			this.edit_item.UseVisualStyleBackColor = false;
			this.edit_item.Click += new System.EventHandler(this.edit_item_Click);
			// 
			// txt_vc_No
			// 
			this.txt_vc_No.ForeColor = System.Drawing.Color.Black;
			this.txt_vc_No.Location = new System.Drawing.Point(91, 9);
			this.txt_vc_No.MaxLength = 13;
			this.txt_vc_No.Name = "txt_vc_No";
			this.txt_vc_No.Size = new System.Drawing.Size(136, 37);
			this.txt_vc_No.TabIndex = 0;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(15, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(70, 40);
			this.label7.TabIndex = 109;
			this.label7.Text = "เลขที่ฎีกา";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_Find_vc
			// 
			this.bt_Find_vc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.bt_Find_vc.Location = new System.Drawing.Point(229, 9);
			this.bt_Find_vc.Name = "bt_Find_vc";
			this.bt_Find_vc.Size = new System.Drawing.Size(24, 37);
			this.bt_Find_vc.TabIndex = 1;
			this.bt_Find_vc.Text = "?";
			this.bt_Find_vc.UseVisualStyleBackColor = false;
			this.bt_Find_vc.Click += new System.EventHandler(this.bt_Find_vc_Click);
			// 
			// FormVCPaid1_Tax
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(848, 518);
			this.Controls.Add(this.txt_vc_No);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.bt_Find_vc);
			this.Controls.Add(this.del_item);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.add_item);
			this.Controls.Add(this.edit_item);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormVCPaid1_Tax";
			this.Text = "รายการออกใบหักภาษี ณ ที่จ่าย";
			this.Load += new System.EventHandler(this.FormVCPaid1_Tax_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		//---------------------------------------------------------------
		private void FormVCPaid1_Tax_Load(object sender, System.EventArgs e)
		{
			// An empty key selects the 30-day list.
			LoadDatas("");
		}

		public void LoadDatas(string cKey)
		{
			this.listView1.Items.Clear();

			ThaiDate tDate =new ThaiDate();
			// Today's Thai date is converted to a Gregorian DateTime so AddDays can move it back
			// 30 days, then it is turned back into a Thai date string to serve as the query's
			// lower bound.
			DateTime rDate =tDate.ConvertThaiToEng(tDate.getThaiDate());
			rDate =rDate.AddDays(-30);
			string logSDate =new ThaiDate(rDate).getStringThaiDate();


			DB_MIS1 db1 =new DB_MIS1();
			DataSet dsSearch;
			// Only keys longer than one character search by VC_No, so a one-character key falls
			// back to the 30-day list.
			if (cKey.Length>1)
			{
				// Single quotes are doubled so the key stays inside the SQL string literal.
				dsSearch =db1.DataSetSelect("select * from mis.VCTax_Head where (chk not in ('x','X','P')) and VC_No='"+cKey.Replace("'","''")+"' order by TaxVC_No");
			}
			else
			{
				// Characters 7–10, 4–5 and 1–2 of TaxVC_Date are joined into year-month-day order,
				// so a plain string comparison sorts by date. This needs logSDate in that same
				// year-month-day form.
				dsSearch =db1.DataSetSelect("select * from mis.VCTax_Head where (chk not in ('x','X','P')) and (substring(TaxVC_Date,7,4)+substring(TaxVC_Date,4,2)+substring(TaxVC_Date,1,2)>'"+logSDate+"')  order by TaxVC_No");
			}

			if (wr_CheckDataSet.HaveDatas(dsSearch))
			{
				try
				{
					ListViewItem lvi;
				
					for (int i =0; i< dsSearch.Tables[0].Rows.Count; i++)
					{
						// Sub-items are added in the same order as listView1's columns, with
						// TaxVC_No as the first column; reordering either one misaligns the
						// headers.
						lvi =new ListViewItem(dsSearch.Tables[0].Rows[i]["TaxVC_No"].ToString().Trim());
					
						lvi.SubItems.Add(dsSearch.Tables[0].Rows[i]["TaxVC_Date"].ToString());
						lvi.SubItems.Add(dsSearch.Tables[0].Rows[i]["Tax_No"].ToString());
						lvi.SubItems.Add(dsSearch.Tables[0].Rows[i]["Supp_Name"].ToString());
						lvi.SubItems.Add(dsSearch.Tables[0].Rows[i]["Paid_Amount"].ToString());
						lvi.SubItems.Add(dsSearch.Tables[0].Rows[i]["Paid_Tax"].ToString());
						lvi.SubItems.Add(dsSearch.Tables[0].Rows[i]["VC_No"].ToString());
						lvi.SubItems.Add(dsSearch.Tables[0].Rows[i]["chk"].ToString());
						this.listView1.Items.Add(lvi);
					}
				}
				catch{}

			}
			else
			{
				// The list was already cleared, so an empty result leaves it blank.
				MessageBox.Show("ไม่มีข้อมูล!");
			}
		}

		private void add_item_Click(object sender, System.EventArgs e)
		{
			FormVCPaid1_Tax_Item frm =new FormVCPaid1_Tax_Item();
			frm.LoadDatas("");
			frm.ShowDialog(this);
			// Reloading with an empty key drops any VC_No search that was showing before.
			LoadDatas("");
		}

		private void edit_item_Click(object sender, System.EventArgs e)
		{
			if (this.listView1.SelectedItems.Count>0)
			{
				FormVCPaid1_Tax_Item frm =new FormVCPaid1_Tax_Item();
				// Column 0 holds the trimmed TaxVC_No, which the item form uses as its key.
				frm.LoadDatas(this.listView1.SelectedItems[0].SubItems[0].Text.Trim());
				frm.ShowDialog(this);
				LoadDatas("");
			}
		}

		private void del_item_Click(object sender, System.EventArgs e)
		{
			if (this.listView1.SelectedItems.Count>0)
			{
				FormComfirmBox confirmBox =new FormComfirmBox("ท่านต้องการลบข้อมูล หรือ ไม่?");
				confirmBox.ShowDialog(this);
				// Anything other than an explicit true from the confirm box cancels the delete.
				if (confirmBox.getValue()!=true)
				{
					return;
				}
				DB_MIS1 db1 =new DB_MIS1();
				
				string Ptax_No =this.listView1.SelectedItems[0].SubItems[0].Text.Trim();
				wr_GenSQLStatement wrSQL =new wr_GenSQLStatement();

				// This is a soft delete: chk='X' matches the exclusion filter in LoadDatas.
				wrSQL.AddStatement("update mis.VCTax_Head set chk='X' where TaxVC_No='"+Ptax_No.Replace("'","''")+"' ");

				// Success is judged by at least one affected row; zero means no row had that
				// TaxVC_No.
				if (db1.SQLExecuteRun(wrSQL.Serialization())>0)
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

		private void bt_Find_vc_Click(object sender, System.EventArgs e)
		{
			LoadDatas(this.txt_vc_No.Text.Trim());
		}
	}
}
