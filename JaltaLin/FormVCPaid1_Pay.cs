/*
 * Dialog that collects one payment line: a payment account from mis.Payment1, amount, payee,
 * voucher number and remark. The caller can prefill fields with SetPostDatas and supply payee
 * names with SetList1 before showing it. When the user presses OK and passes validation and
 * confirmation, the input goes into aRet and the dialog closes; Cancel empties aRet. After the
 * dialog closes, the caller reads GetResult, where an empty list means nothing was accepted.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using wr_GFMISM01;

namespace JaltaLin
{
	public class FormVCPaid1_Pay : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txt_remark;
		private System.Windows.Forms.TextBox txt_pay_amount;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox cbb_pay_id;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Button bt_ok;
		/// <summary>
		/// Kept after loading so bt_ok_Click can look up the account numbers for the chosen Pay_Id.
		/// </summary>
		private System.Data.DataSet xds1 = null;
		private System.Windows.Forms.TextBox txt_vc_no;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Result list of ten strings: [0] Pay_Id, [1]–[3] single spaces, [4] amount, [5] payee,
		/// [6] voucher number, [7] remark, [8] BAccount_No, [9] Account_No.
		/// </summary>
		private System.Collections.ArrayList aRet = new System.Collections.ArrayList();
		/// <summary>
		/// Replaced by reference in SetList1; its entries become choices in the payee picker.
		/// </summary>
		private System.Collections.ArrayList aList1 = new System.Collections.ArrayList();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button bt_list1;
		private System.Windows.Forms.TextBox txt_paid_to_name;
		private System.Windows.Forms.Label label2;

		public FormVCPaid1_Pay()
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
			this.txt_remark = new System.Windows.Forms.TextBox();
			this.txt_pay_amount = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.cbb_pay_id = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.bt_ok = new System.Windows.Forms.Button();
			this.txt_vc_no = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.bt_list1 = new System.Windows.Forms.Button();
			this.txt_paid_to_name = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txt_remark
			// 
			this.txt_remark.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_remark.Location = new System.Drawing.Point(112, 152);
			this.txt_remark.MaxLength = 128;
			this.txt_remark.Name = "txt_remark";
			this.txt_remark.Size = new System.Drawing.Size(664, 37);
			this.txt_remark.TabIndex = 5;
			this.txt_remark.Text = "";
			// 
			// txt_pay_amount
			// 
			this.txt_pay_amount.ForeColor = System.Drawing.Color.Blue;
			this.txt_pay_amount.Location = new System.Drawing.Point(112, 56);
			this.txt_pay_amount.MaxLength = 15;
			this.txt_pay_amount.Name = "txt_pay_amount";
			this.txt_pay_amount.Size = new System.Drawing.Size(136, 37);
			this.txt_pay_amount.TabIndex = 1;
			this.txt_pay_amount.Text = "";
			this.txt_pay_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label1.Location = new System.Drawing.Point(8, 152);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 32);
			this.label1.TabIndex = 86;
			this.label1.Text = "รายการอ้างอิง";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 56);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(104, 32);
			this.label17.TabIndex = 84;
			this.label17.Text = "จำนวนเงินที่จ่าย";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbb_pay_id
			// 
			this.cbb_pay_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_pay_id.Location = new System.Drawing.Point(112, 8);
			this.cbb_pay_id.Name = "cbb_pay_id";
			this.cbb_pay_id.Size = new System.Drawing.Size(672, 37);
			this.cbb_pay_id.TabIndex = 0;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 8);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(96, 32);
			this.label16.TabIndex = 83;
			this.label16.Text = "รหัสการจ่าย";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_cancel
			// 
			this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_cancel.Location = new System.Drawing.Point(480, 200);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(136, 40);
			this.bt_cancel.TabIndex = 7;
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			// 
			// bt_ok
			// 
			this.bt_ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_ok.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_ok.Location = new System.Drawing.Point(176, 200);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(136, 40);
			this.bt_ok.TabIndex = 6;
			this.bt_ok.Text = "ตกลง";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			// 
			// txt_vc_no
			// 
			this.txt_vc_no.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_vc_no.Location = new System.Drawing.Point(632, 56);
			this.txt_vc_no.MaxLength = 25;
			this.txt_vc_no.Name = "txt_vc_no";
			this.txt_vc_no.Size = new System.Drawing.Size(152, 37);
			this.txt_vc_no.TabIndex = 2;
			this.txt_vc_no.Text = "";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label4.Location = new System.Drawing.Point(576, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 32);
			this.label4.TabIndex = 88;
			this.label4.Text = "ฎีกาที่";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_list1
			// 
			this.bt_list1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_list1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_list1.Location = new System.Drawing.Point(488, 104);
			this.bt_list1.Name = "bt_list1";
			this.bt_list1.Size = new System.Drawing.Size(24, 40);
			this.bt_list1.TabIndex = 4;
			this.bt_list1.Text = "?";
			this.bt_list1.Click += new System.EventHandler(this.bt_list1_Click);
			// 
			// txt_paid_to_name
			// 
			this.txt_paid_to_name.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_paid_to_name.Location = new System.Drawing.Point(112, 104);
			this.txt_paid_to_name.MaxLength = 128;
			this.txt_paid_to_name.Name = "txt_paid_to_name";
			this.txt_paid_to_name.Size = new System.Drawing.Size(376, 37);
			this.txt_paid_to_name.TabIndex = 3;
			this.txt_paid_to_name.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label2.Location = new System.Drawing.Point(24, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 32);
			this.label2.TabIndex = 91;
			this.label2.Text = "จ่ายให้";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormVCPaid1_Pay
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(792, 246);
			this.Controls.Add(this.bt_list1);
			this.Controls.Add(this.txt_paid_to_name);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txt_vc_no);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.bt_cancel);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.txt_remark);
			this.Controls.Add(this.txt_pay_amount);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.cbb_pay_id);
			this.Controls.Add(this.label16);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormVCPaid1_Pay";
			this.Text = "รายการจ่ายเงิน";
			this.Load += new System.EventHandler(this.FormVCPaid1_Pay_Load);
			this.ResumeLayout(false);

		}
		#endregion

        private void FormVCPaid1_Pay_Load(object sender, System.EventArgs e)
		{
            LoadDatasStart();
		}
		private void LoadDatasStart()
		{
			cbb_pay_id.Items.Clear();
			DB_MIS1 dbc1 = new DB_MIS1();
			System.Collections.ArrayList sql = new System.Collections.ArrayList();
			sql.Add("select Pay_Id,Pay_Name,Acc_Name,BAccount_No,Bank_Id,Account_No,GFMIS_Code,Remark,Cheque_Pay,Pay_Type from mis.Payment1 where Pay_Type in ('1','2')  order by Pay_Id");
			xds1 =  dbc1.DataSetSelect(sql);
			if(xds1.Tables.Count>0)
			{
				if(xds1.Tables[0].Rows.Count>0)
				{
					string cRet;
					for(int row=0;row<xds1.Tables[0].Rows.Count;row++)
					{
						// Shows Pay_Type '1' rows, plus Pay_Type '2' rows only when Cheque_Pay is
						// "1". Each entry reads "Pay_Id, BAccount_No, Pay_Name, Remark".
						if(xds1.Tables[0].Rows[row]["Cheque_Pay"].ToString().Equals("1") || xds1.Tables[0].Rows[row]["Pay_Type"].ToString().Equals("1"))
						{
							cRet  = xds1.Tables[0].Rows[row]["Pay_Id"].ToString();
							cRet += ", " + xds1.Tables[0].Rows[row]["BAccount_No"].ToString();
							cRet += ", " + xds1.Tables[0].Rows[row]["Pay_Name"].ToString().Trim();
							cRet += ", " + xds1.Tables[0].Rows[row]["Remark"].ToString().Trim();
							cbb_pay_id.Items.Add(cRet);

						}
					}
				}
			}
		}
		public void SetPostDatas(string cAmt,string cPaidName,string cVC,string cRem)
		{
			txt_pay_amount.Text = cAmt;
			txt_paid_to_name.Text = cPaidName;
			txt_vc_no.Text = cVC;
			txt_remark.Text = cRem;
		}
		public void SetList1(System.Collections.ArrayList aD)
		{
			aList1 = aD;
		}
		/// <summary>
		/// Shows a message for every failing check rather than stopping at the first. It also fills
		/// a blank voucher number or remark with "-" and cuts the remark to 128 characters.
		/// </summary>
		private bool CheckValid()
		{
			bool ret = true;
			// A selection shorter than six characters counts as none; this also keeps
			// Substring(0,6) in bt_ok_Click in range.
			if(cbb_pay_id.Text.Trim().Length<6)
			{
				MessageBox.Show(this,"ไม่ได้เลือกบัญชีเช็คที่ต้องการจ่าย!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				ret = false;
			}
			if(new Val().getDouble(txt_pay_amount.Text) <= 0)
			{
				MessageBox.Show(this,"ไม่ได้ใส่จำนวนเงินที่ต้องการจ่าย!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				ret = false;
			}
			if(txt_paid_to_name.Text.Trim().Length<1)
			{
				MessageBox.Show(this,"ไม่ได้ใส่ว่า จ่ายให้ใคร!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				ret = false;
			}
			if(txt_vc_no.Text.Trim().Length<1)
			{
				txt_vc_no.Text = "-";
			}
			if(txt_remark.Text.Trim().Length<1)
			{
				txt_remark.Text = "-";
			}
			if(txt_remark.Text.Trim().Length>128)
			{
				txt_remark.Text = txt_remark.Text.Trim().Substring(0,128);
			}
			return ret;
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			if(CheckValid())
			{
				FormComfirmBox fc = new FormComfirmBox("คุณแน่ใจว่าได้ตรวจสอบข้อมูลถูกต้อง ทั้งหมดแล้ว ก่อนทำการบันทึก !");
				fc.ShowDialog(this);
				if(!fc.getValue())
				{
					return;
				}
				aRet.Clear();
				string cPay_bank_id = " ";
				string cPay_ba_no = " ";
				string cPaid_Id;
				// Takes the first six characters of the combo text as Pay_Id, so the row lookup
				// below matches only when Pay_Id is exactly six characters.
				cPaid_Id = cbb_pay_id.Text.Substring(0,6);
				aRet.Add(cPaid_Id);
				aRet.Add(" ");
				aRet.Add(" ");
				aRet.Add(" ");
				aRet.Add(txt_pay_amount.Text.Trim());
				aRet.Add(txt_paid_to_name.Text.Trim());
				aRet.Add(txt_vc_no.Text.Trim());
				aRet.Add(txt_remark.Text.Trim());
				if(xds1.Tables.Count>0)
				{
					if(xds1.Tables[0].Rows.Count>0)
					{
						for(int row=0;row<xds1.Tables[0].Rows.Count;row++)
						{
							// If no row matches, both account values stay as a single space.
							if(xds1.Tables[0].Rows[row]["Pay_Id"].ToString().Equals(cPaid_Id))
							{
								cPay_bank_id = xds1.Tables[0].Rows[row]["BAccount_No"].ToString().Trim();
								cPay_ba_no = xds1.Tables[0].Rows[row]["Account_No"].ToString().Trim();
								break;
							}
						}
					}
				}
				aRet.Add(cPay_bank_id);
				aRet.Add(cPay_ba_no);
				// Close is called without setting DialogResult, so the caller relies on GetResult
				// to tell OK from Cancel.
				Close();
			}
		}
		public System.Collections.ArrayList GetResult()
		{
			return aRet;
		}

		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			aRet.Clear();
			Close();
		}

		private void bt_list1_Click(object sender, System.EventArgs e)
		{
			FormFind1 frm = new FormFind1();
			// A fixed first entry is always listed before the aList1 names; an empty getValues
			// leaves the payee text unchanged.
			frm.addItem("หน่วยงานตัวอย่าง");
			for(int row=0;row<aList1.Count;row++)
			{
				frm.addItem(aList1[row].ToString());
			}
			frm.ShowDialog(this);
			string cTemp;
			cTemp = frm.getValues();
			if(cTemp.Length>0)
			{
				txt_paid_to_name.Text = cTemp.Trim();
			}
		}

	}
}
