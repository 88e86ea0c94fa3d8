/*
 * Runs a dialog that loads one day's postings from the mis views, using the date typed into
 * v_Date. Each button runs its own queries and turns every returned row into an ArrayList of
 * strings in aRet. On success it sets cType and closes; if nothing is found it shows a message and
 * stays open so another date can be tried. After the dialog closes, the caller reads GetDatas and
 * GetPostType, and the row layout depends on the type code. bt_Pay starts disabled in the designer
 * settings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using wr_GFMISM01;
using wr_Lib1.ThaiFunction;
using System.Data;

namespace JaltaLin
{
	/// <summary>
	/// Summary description for Form_GLBook_Load2.
	/// </summary>
	
	public class Form_GLBook_Load2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox v_Date;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button bt_Pay;
		private System.Windows.Forms.Button bt_Paid;
		private System.Windows.Forms.Button bt_Rev;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Result rows. In type "1" each row has eleven fields; in type "2" each row has six fields
		/// ending in "D" or "C".
		/// </summary>
		ArrayList aRet = new ArrayList();
		/// <summary>
		/// "0" means closed without a successful load, "1" means bt_Pay, "2" means bt_Paid and "3"
		/// means bt_Rev.
		/// </summary>
		string cType = "0";
		public Form_GLBook_Load2()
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
			this.bt_Pay = new System.Windows.Forms.Button();
			this.v_Date = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.bt_Paid = new System.Windows.Forms.Button();
			this.bt_Rev = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bt_Pay
			// 
			this.bt_Pay.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.bt_Pay.Enabled = false;
			this.bt_Pay.Location = new System.Drawing.Point(24, 64);
			this.bt_Pay.Name = "bt_Pay";
			this.bt_Pay.Size = new System.Drawing.Size(224, 40);
			this.bt_Pay.TabIndex = 1;
			this.bt_Pay.Text = "อ่านรายการจากการตั้งเบิก";
			this.bt_Pay.Click += new System.EventHandler(this.bt_Pay_Click);
			// 
			// v_Date
			// 
			this.v_Date.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.v_Date.Location = new System.Drawing.Point(120, 8);
			this.v_Date.MaxLength = 10;
			this.v_Date.Name = "v_Date";
			this.v_Date.Size = new System.Drawing.Size(128, 37);
			this.v_Date.TabIndex = 0;
			this.v_Date.Text = "";
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(104, 32);
			this.label12.TabIndex = 30;
			this.label12.Text = "วันที่ทำรายการ";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_Paid
			// 
			this.bt_Paid.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.bt_Paid.Location = new System.Drawing.Point(24, 112);
			this.bt_Paid.Name = "bt_Paid";
			this.bt_Paid.Size = new System.Drawing.Size(224, 40);
			this.bt_Paid.TabIndex = 2;
			this.bt_Paid.Text = "อ่านรายการจากการจ่าย";
			this.bt_Paid.Click += new System.EventHandler(this.bt_Paid_Click);
			// 
			// bt_Rev
			// 
			this.bt_Rev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.bt_Rev.Location = new System.Drawing.Point(24, 160);
			this.bt_Rev.Name = "bt_Rev";
			this.bt_Rev.Size = new System.Drawing.Size(224, 40);
			this.bt_Rev.TabIndex = 3;
			this.bt_Rev.Text = "อ่านรายการจากการรับเงิน";
			this.bt_Rev.Click += new System.EventHandler(this.bt_Rev_Click);
			// 
			// Form_GLBook_Load2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(272, 206);
			this.Controls.Add(this.bt_Rev);
			this.Controls.Add(this.bt_Paid);
			this.Controls.Add(this.bt_Pay);
			this.Controls.Add(this.v_Date);
			this.Controls.Add(this.label12);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "Form_GLBook_Load2";
			this.Text = "การอ่านรายการเบิกจ่าย";
			this.Load += new System.EventHandler(this.Form_GLBook_Load2_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void Form_GLBook_Load2_Load(object sender, System.EventArgs e)
		{
			// Pre-fills the current Thai date text. The queries compare this text verbatim with
			// the date columns, so a typed date must use the same format as the stored one.
			v_Date.Text = new ThaiDate().getThaiDate();
		}

		private void bt_Pay_Click(object sender, System.EventArgs e)
		{
			// Old results are dropped first, so a failed search leaves aRet empty.
			aRet.Clear();
			bool found = false;
			DB_MIS1 db1 = new DB_MIS1();
			// Single quotes are doubled before the date goes into the SQL, and the date is trimmed
			// here. Rows with an empty voucher number, or one containing that Thai character, are
			// excluded.
			DataSet ds1 = db1.DataSetSelect("select Account_No,VC_Item,VC_Amount2,Tax_Amount,Disc_Amount,Late_Amount,VC_No,VC_Date,Advance_No,Advance_Amount,CutPaid_No from mis.v_VCPay2_Item2 where vc_no<>'' and (not vc_no like '%ฎ%') and VC_Date='" + v_Date.Text.Trim().Replace("'", "''") + "'");
			if(ds1.Tables.Count > 0)
			{
				if(ds1.Tables[0].Rows.Count > 0)
				{
					found = true;
					for (int s=0;s<ds1.Tables[0].Rows.Count;s++)
					{
						ArrayList ret = new ArrayList();
						// The eleven fields are added in a fixed order that the caller reads by
						// position.
						ret.Add(ds1.Tables[0].Rows[s]["Account_No"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["VC_Item"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["VC_Amount2"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Tax_Amount"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Disc_Amount"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Late_Amount"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["VC_No"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["VC_Date"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Advance_No"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Advance_Amount"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["CutPaid_No"].ToString());
						aRet.Add(ret);
					}
				}
			}
			// The form closes only when rows exist; otherwise cType keeps its earlier value.
			if(found == true)
			{
				cType = "1";
				this.Close();
			}else{
				MessageBox.Show(this, "ไม่พบข้อมูล!");
			}
		}

		private void bt_Paid_Click(object sender, System.EventArgs e)
		{
			aRet.Clear();
			bool found = false;
			DB_MIS1 db1 = new DB_MIS1();
			// One escaped date is shared by all four queries below. Unlike bt_Pay_Click, this date
			// is not trimmed.
			string cDate = v_Date.Text.Replace("'", "''");
			// Item rows become debit rows with six fields: account, item text, net amount, date,
			// voucher no and "D".
			DataSet ds1 = db1.DataSetSelect("select Account_No,Item,Net_Amount,Paid_Date,VC_No from mis.v_VCPaid_Item where vc_no<>''  and (not vc_no like '%ฎ%') and Paid_Date='" + cDate + "'");
			if(ds1.Tables.Count > 0)
			{
				if(ds1.Tables[0].Rows.Count > 0)
				{
					found = true;
					for (int s=0;s<ds1.Tables[0].Rows.Count;s++)
					{
						ArrayList ret = new ArrayList();
						ret.Add(ds1.Tables[0].Rows[s]["Account_No"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Item"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Net_Amount"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Paid_Date"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["VC_No"].ToString());
						ret.Add("D");
						aRet.Add(ret);
					}
				}
			}
			// Each advance whose type is not '1' and whose chk is not x or X becomes one debit
			// row. It uses a fixed account number and name, with Paid_Amount as the amount and
			// Advance_No as the reference.
			ds1 = db1.DataSetSelect("Select a.*,b.Acc_Name from mis.VCAdvance1_Head a left join mis.Payment1 b on a.Pay_Id=b.Pay_Id where a.Advance_Type not in ('1') and a.chk not in ('x','X') and a.Advance_Date='" + cDate + "'");
			if(ds1.Tables.Count > 0)
			{
				if(ds1.Tables[0].Rows.Count > 0)
				{
					found = true;
					for (int s=0;s<ds1.Tables[0].Rows.Count;s++)
					{
						ArrayList ret = new ArrayList();
						ret.Add("1102010102");
						ret.Add("ลูกหนี้เงินยืมนอกงบประมาณ");
						ret.Add(ds1.Tables[0].Rows[s]["Paid_Amount"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Advance_Date"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Advance_No"].ToString());
						ret.Add("D");
						aRet.Add(ret);
					}
				}
			}
			// Payments are summed per account, Pay_Id, name and date, and each sum becomes one
			// credit row with Pay_Id as the reference.
			ds1 = db1.DataSetSelect("select Account_No,Pay_Id,Acc_Name,Paid_Date,Sum(Paid_Amount) as Paid_Amount from mis.v_VCPaid_Payment where vc_no<>''  and (not vc_no like '%ฎ%') and Paid_Date='" + cDate + "' group by Account_No,Pay_Id,Acc_Name,Paid_Date");
			if(ds1.Tables.Count > 0)
			{
				if(ds1.Tables[0].Rows.Count > 0)
				{
					found = true;
					for (int s=0;s<ds1.Tables[0].Rows.Count;s++)
					{
						ArrayList ret = new ArrayList();
						ret.Add(ds1.Tables[0].Rows[s]["Account_No"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Acc_Name"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Paid_Amount"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Paid_Date"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Pay_Id"].ToString());
						ret.Add("C");
						aRet.Add(ret);
					}
				}
			}
			// The same advances as the second query are summed per payment source here. Each
			// advance therefore appears once as its own debit row and again inside a grouped
			// credit total.
			ds1 = db1.DataSetSelect("Select a.Account_No,a.Pay_Id,b.Acc_Name,a.Advance_Date,Sum(a.Paid_Amount) as Paid_Amount from mis.VCAdvance1_Head a left join mis.Payment1 b on a.Pay_Id=b.Pay_Id where a.Advance_Type not in ('1') and a.chk not in ('x','X') and a.Advance_Date='" + cDate + "' group by a.Account_No,a.Pay_Id,b.Acc_Name,a.Advance_Date");
			if(ds1.Tables.Count > 0)
			{
				if(ds1.Tables[0].Rows.Count > 0)
				{
					found = true;
					for (int s=0;s<ds1.Tables[0].Rows.Count;s++)
					{
						ArrayList ret = new ArrayList();
						ret.Add(ds1.Tables[0].Rows[s]["Account_No"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Acc_Name"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Paid_Amount"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Advance_Date"].ToString());
						ret.Add(ds1.Tables[0].Rows[s]["Pay_Id"].ToString());
						ret.Add("C");
						aRet.Add(ret);
					}
				}
			}
			// found is true if any of the four queries returned rows. aRet then holds item debits,
			// advance debits, payment credits and advance credits, in that order.
			if(found == true)
			{
				cType = "2";
				this.Close();
			}else{
				MessageBox.Show(this, "ไม่พบข้อมูล!");
			}
		}
		/// <summary>
		/// Returns the live list, not a copy.
		/// </summary>
		public ArrayList GetDatas()
		{
			return aRet;
		}
		public string GetPostType()
		{
			return cType;
		}

		/// <summary>
		/// Sets type "3" and closes without running any query, so no rows are loaded for this
		/// choice.
		/// </summary>
		private void bt_Rev_Click(object sender, System.EventArgs e)
		{
			cType = "3";
			this.Close();
		}
	}
}
