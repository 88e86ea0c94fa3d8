/*
 * A dialog that records the cut-pay of cheques in mis.Cheque_Pay. SetDatas (one cheque) or
 * SetDatasList (several) must be called before OK is pressed. Either call fills the read-only
 * fields and pre-fills the editable post date with today's Thai date. On OK, CheckValid checks
 * that date. Update statements then set CutPay_Date and chk '3' on rows whose chk is still '2'.
 * The form closes only when the database run reports more than zero affected rows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using wr_Library1;
using wr_GFMISM01;
namespace JaltaLin
{
	/// <summary>
	/// Summary description for FormChequeOut2_1.
	/// </summary>
	public class FormChequeOut2_1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.TextBox txt_post_time;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txt_paid_to_name;
		private System.Windows.Forms.TextBox txt_item;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txt_pay_amount;
		private System.Windows.Forms.TextBox txt_pay_date;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txt_cheque_no;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txt_cheque_bno;
		private System.Windows.Forms.Label label18;
		public string cUserId,cUserName,cUserRight,cUserDep,cUserType;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Voucher key used in the update's WHERE clause; SetDatas and SetDatasList both set it
		/// from index 0 of the first entry.
		/// </summary>
		private string cChecqueVC_No = "";
		/// <summary>
		/// Each element is itself an ArrayList laid out like the one SetDatas takes; a non-empty
		/// list makes bt_ok_Click update every entry instead of just cChecqueVC_No.
		/// </summary>
		private ArrayList aDataSet1 = new ArrayList();
		public FormChequeOut2_1()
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
			this.bt_cancel = new System.Windows.Forms.Button();
			this.bt_ok = new System.Windows.Forms.Button();
			this.txt_post_time = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txt_paid_to_name = new System.Windows.Forms.TextBox();
			this.txt_item = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.txt_pay_amount = new System.Windows.Forms.TextBox();
			this.txt_pay_date = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txt_cheque_no = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_cheque_bno = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bt_cancel
			// 
			this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_cancel.Location = new System.Drawing.Point(312, 224);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(136, 40);
			this.bt_cancel.TabIndex = 2;
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			// 
			// bt_ok
			// 
			this.bt_ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.bt_ok.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_ok.Location = new System.Drawing.Point(104, 224);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(136, 40);
			this.bt_ok.TabIndex = 1;
			this.bt_ok.Text = "ตัดจ่าย";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			// 
			// txt_post_time
			// 
			this.txt_post_time.Location = new System.Drawing.Point(104, 176);
			this.txt_post_time.MaxLength = 10;
			this.txt_post_time.Name = "txt_post_time";
			this.txt_post_time.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txt_post_time.Size = new System.Drawing.Size(120, 37);
			this.txt_post_time.TabIndex = 0;
			this.txt_post_time.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 176);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 32);
			this.label6.TabIndex = 139;
			this.label6.Text = "วันที่ตัดจ่าย";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_paid_to_name
			// 
			this.txt_paid_to_name.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_paid_to_name.ForeColor = System.Drawing.Color.Blue;
			this.txt_paid_to_name.Location = new System.Drawing.Point(104, 128);
			this.txt_paid_to_name.MaxLength = 80;
			this.txt_paid_to_name.Name = "txt_paid_to_name";
			this.txt_paid_to_name.ReadOnly = true;
			this.txt_paid_to_name.Size = new System.Drawing.Size(400, 37);
			this.txt_paid_to_name.TabIndex = 7;
			this.txt_paid_to_name.Text = "";
			// 
			// txt_item
			// 
			this.txt_item.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_item.ForeColor = System.Drawing.Color.Blue;
			this.txt_item.Location = new System.Drawing.Point(104, 88);
			this.txt_item.MaxLength = 128;
			this.txt_item.Name = "txt_item";
			this.txt_item.ReadOnly = true;
			this.txt_item.Size = new System.Drawing.Size(400, 37);
			this.txt_item.TabIndex = 6;
			this.txt_item.Text = "";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label5.Location = new System.Drawing.Point(8, 88);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 32);
			this.label5.TabIndex = 136;
			this.label5.Text = "รายการ";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label2.Location = new System.Drawing.Point(16, 128);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 32);
			this.label2.TabIndex = 135;
			this.label2.Text = "จ่ายให้";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(264, 48);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(104, 32);
			this.label17.TabIndex = 133;
			this.label17.Text = "จำนวนเงินที่จ่าย";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_pay_amount
			// 
			this.txt_pay_amount.ForeColor = System.Drawing.Color.Blue;
			this.txt_pay_amount.Location = new System.Drawing.Point(368, 48);
			this.txt_pay_amount.MaxLength = 15;
			this.txt_pay_amount.Name = "txt_pay_amount";
			this.txt_pay_amount.ReadOnly = true;
			this.txt_pay_amount.Size = new System.Drawing.Size(136, 37);
			this.txt_pay_amount.TabIndex = 5;
			this.txt_pay_amount.Text = "";
			this.txt_pay_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt_pay_date
			// 
			this.txt_pay_date.ForeColor = System.Drawing.Color.Blue;
			this.txt_pay_date.Location = new System.Drawing.Point(104, 48);
			this.txt_pay_date.MaxLength = 10;
			this.txt_pay_date.Name = "txt_pay_date";
			this.txt_pay_date.ReadOnly = true;
			this.txt_pay_date.Size = new System.Drawing.Size(152, 37);
			this.txt_pay_date.TabIndex = 4;
			this.txt_pay_date.Text = "";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(16, 48);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 32);
			this.label14.TabIndex = 132;
			this.label14.Text = "วันที่จ่าย";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_cheque_no
			// 
			this.txt_cheque_no.ForeColor = System.Drawing.Color.Blue;
			this.txt_cheque_no.Location = new System.Drawing.Point(368, 8);
			this.txt_cheque_no.MaxLength = 15;
			this.txt_cheque_no.Name = "txt_cheque_no";
			this.txt_cheque_no.ReadOnly = true;
			this.txt_cheque_no.Size = new System.Drawing.Size(136, 37);
			this.txt_cheque_no.TabIndex = 141;
			this.txt_cheque_no.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(296, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 32);
			this.label3.TabIndex = 143;
			this.label3.Text = "เลขที่เช็ค";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_cheque_bno
			// 
			this.txt_cheque_bno.ForeColor = System.Drawing.Color.Blue;
			this.txt_cheque_bno.Location = new System.Drawing.Point(104, 8);
			this.txt_cheque_bno.MaxLength = 10;
			this.txt_cheque_bno.Name = "txt_cheque_bno";
			this.txt_cheque_bno.ReadOnly = true;
			this.txt_cheque_bno.Size = new System.Drawing.Size(72, 37);
			this.txt_cheque_bno.TabIndex = 140;
			this.txt_cheque_bno.Text = "";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(32, 8);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(64, 32);
			this.label18.TabIndex = 142;
			this.label18.Text = "เล่มที่เช็ค";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormChequeOut2_1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(512, 278);
			this.Controls.Add(this.txt_cheque_no);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txt_cheque_bno);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.bt_cancel);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.txt_post_time);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txt_paid_to_name);
			this.Controls.Add(this.txt_item);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.txt_pay_amount);
			this.Controls.Add(this.txt_pay_date);
			this.Controls.Add(this.label14);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormChequeOut2_1";
			this.Text = "บันทึกการตัดจ่ายเช็ค";
			this.Load += new System.EventHandler(this.FormChequeOut2_1_Load);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Only stores the caller's user details in the public fields; nothing else shown here
		/// reads them.
		/// </summary>
		public void setUserData(string uid,string uname,string uright,string udep,string utype)
		{			
			cUserId = uid;
			cUserName = uname;
			cUserRight = uright;
			cUserDep = udep;
			cUserType = utype;
		}

		private void FormChequeOut2_1_Load(object sender, System.EventArgs e)
		{
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			if(CheckValid())
			{
				// SetDatas clears this list and SetDatasList replaces it, so the count tells which
				// of the two set up the form.
				if(aDataSet1.Count > 0)
				{
					DB_MIS1 mydb = new DB_MIS1();
					wr_GenSQLStatement ssql = new wr_GenSQLStatement();
					ArrayList aDatas;

					// Each pass adds its fields and update to the same ssql builder, and one
					// SQLExecuteRun call then runs them all; an entry's own index 0 overwrites
					// cChecqueVC_No as it goes.
					for(int i=0;i< aDataSet1.Count ;i++)
					{
						aDatas = (ArrayList)aDataSet1[i];
						cChecqueVC_No = aDatas[0].ToString();
						
						ssql.AddField("CutPay_Date",txt_post_time.Text.Trim());
						ssql.AddField("chk","3");           													               
						// Single quotes in the key are doubled before being put into the SQL
						// literal. The chk in ('2') condition limits the update to rows still in
						// state '2', so running it again matches nothing and shows the failure
						// message.
						ssql.createUpdate("mis.Cheque_Pay"," ChecqueVC_No='" + cChecqueVC_No.Replace("'", "''") + "' and chk in ('2') ");
					}
					
					if(mydb.SQLExecuteRun(ssql.Serialization())>0)
					{
						MessageBox.Show(this,"ทำการบันทึกข้อมูลเรียบร้อยแล้ว");
						this.Close();
					}
					else
					{
						MessageBox.Show(this,"ไม่สามารถบันทึกข้อมูลได้!");
					}
				}
				else
				{
					DB_MIS1 mydb = new DB_MIS1();
					wr_GenSQLStatement ssql = new wr_GenSQLStatement();
		
					ssql.AddField("CutPay_Date",txt_post_time.Text.Trim());
					ssql.AddField("chk","3");           					               
					ssql.createUpdate("mis.Cheque_Pay"," ChecqueVC_No='" + cChecqueVC_No.Replace("'", "''") + "' and chk in ('2') ");
					if(mydb.SQLExecuteRun(ssql.Serialization())>0)
					{
						MessageBox.Show(this,"ทำการบันทึกข้อมูลเรียบร้อยแล้ว");
						this.Close();
					}
					else
					{
						MessageBox.Show(this,"ไม่สามารถบันทึกข้อมูลได้!");
					}
				}
			}
		}

		/// <summary>
		/// Expects at least seven entries: voucher key, cheque book, cheque number, pay date,
		/// amount, item and payee, in that order.
		/// </summary>
		public void SetDatas(ArrayList aDatas)
		{
			cChecqueVC_No = aDatas[0].ToString();
			txt_cheque_bno.Text = aDatas[1].ToString();
			txt_cheque_no.Text = aDatas[2].ToString();
			txt_pay_date.Text = aDatas[3].ToString();
			txt_pay_amount.Text = aDatas[4].ToString(); 
			txt_item.Text = aDatas[5].ToString(); 
			txt_paid_to_name.Text = aDatas[6].ToString(); 
				
			wr_Lib1.ThaiFunction.ThaiDate thaidate = new wr_Lib1.ThaiFunction.ThaiDate();
			txt_post_time.Text = thaidate.getThaiDate();
			// Clearing here sends bt_ok_Click down the single-cheque path even if a list was set
			// earlier.
			aDataSet1.Clear();
		}

		public void SetDatasList(ArrayList aDatasList)
		{
			// The first entry alone fills the display, so the list needs at least one entry or the
			// index throws.
			ArrayList aDatas = (ArrayList)aDatasList[0];
			cChecqueVC_No = aDatas[0].ToString();
			txt_cheque_bno.Text = aDatas[1].ToString();
			txt_cheque_no.Text = aDatas[2].ToString();
			txt_pay_date.Text = aDatas[3].ToString();
			txt_pay_amount.Text = aDatas[4].ToString(); 
			txt_item.Text = aDatas[5].ToString(); 
			txt_paid_to_name.Text = aDatas[6].ToString(); 
				
			wr_Lib1.ThaiFunction.ThaiDate thaidate = new wr_Lib1.ThaiFunction.ThaiDate();
			txt_post_time.Text = thaidate.getThaiDate();
			// Keeps a reference to the caller's list, not a copy.
			aDataSet1 = aDatasList;
		}

		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Shows a warning and returns false when CheckThaiDate rejects the post date text; that is
		/// the only check made.
		/// </summary>
		private bool CheckValid()
		{
			bool ret = true;
			wr_Lib1.ThaiFunction.ThaiDate ThaiDate1 = new wr_Lib1.ThaiFunction.ThaiDate();
		
			//--- check post date valid
			if(! ThaiDate1.CheckThaiDate(txt_post_time.Text))
			{
				MessageBox.Show(this,"วันที่จ่ายไม่ถูกต้อง!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				ret = false;
			}	

			return ret;
		}
	}
}
