/*
 * A Windows Forms dialog records a cash payout for one payment or for a batch of payments. The
 * caller fills the read-only fields through SetDatas (one row) or SetDatasList (several rows),
 * then the user confirms or picks the payer. The OK button adds one mis.Cash_Out insert per
 * payment. For references whose third character is "P", it also adds an update that sets chk to
 * "2" on the matching mis.VCPaid_Payment row. All statements go to the database in a single
 * SQLExecuteRun call. setUserData must run before either SetDatas method, because both copy
 * cUserName into the payer box at call time.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using wr_GFMISM01;

namespace JaltaLin
{
	public class FormCashOut1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_find1;
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.TextBox txt_post_time;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txt_actor1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txt_actor2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_paid_to_name;
		private System.Windows.Forms.TextBox txt_item;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_pay;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txt_pay_amount;
		private System.Windows.Forms.TextBox txt_pay_date;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// Set together by setUserData; of these, only cUserName is read in this class.
		/// </summary>
		public string cUserId;
		public string cUserName;
		public string cUserRight;
		public string cUserDep;
		public string cUserType;

		private System.ComponentModel.Container components = null;
		public FormCashOut1()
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.bt_find1 = new System.Windows.Forms.Button();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.bt_ok = new System.Windows.Forms.Button();
			this.txt_post_time = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txt_actor1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txt_actor2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_paid_to_name = new System.Windows.Forms.TextBox();
			this.txt_item = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txt_pay = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.txt_pay_amount = new System.Windows.Forms.TextBox();
			this.txt_pay_date = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bt_find1
			// 
			this.bt_find1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.bt_find1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_find1.Location = new System.Drawing.Point(472, 232);
			this.bt_find1.Name = "bt_find1";
			this.bt_find1.Size = new System.Drawing.Size(24, 40);
			this.bt_find1.TabIndex = 7;
			this.bt_find1.Text = "?";
			this.bt_find1.Click += new System.EventHandler(this.bt_find1_Click);
			// 
			// bt_cancel
			// 
			this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_cancel.Location = new System.Drawing.Point(336, 328);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(136, 40);
			this.bt_cancel.TabIndex = 10;
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			// 
			// bt_ok
			// 
			this.bt_ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.bt_ok.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_ok.Location = new System.Drawing.Point(40, 328);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(136, 40);
			this.bt_ok.TabIndex = 9;
			this.bt_ok.Text = "จ่ายเงิน";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			// 
			// txt_post_time
			// 
			this.txt_post_time.Location = new System.Drawing.Point(344, 272);
			this.txt_post_time.MaxLength = 10;
			this.txt_post_time.Name = "txt_post_time";
			this.txt_post_time.ReadOnly = true;
			this.txt_post_time.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txt_post_time.Size = new System.Drawing.Size(152, 37);
			this.txt_post_time.TabIndex = 8;
			this.txt_post_time.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(208, 272);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(128, 32);
			this.label6.TabIndex = 120;
			this.label6.Text = "วันที่ เวลา จ่ายออก";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_actor1
			// 
			this.txt_actor1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_actor1.Location = new System.Drawing.Point(96, 192);
			this.txt_actor1.MaxLength = 80;
			this.txt_actor1.Name = "txt_actor1";
			this.txt_actor1.Size = new System.Drawing.Size(400, 37);
			this.txt_actor1.TabIndex = 5;
			this.txt_actor1.Text = "";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label4.Location = new System.Drawing.Point(8, 192);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 32);
			this.label4.TabIndex = 119;
			this.label4.Text = "ผู้รับเงิน";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_actor2
			// 
			this.txt_actor2.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_actor2.Location = new System.Drawing.Point(96, 232);
			this.txt_actor2.MaxLength = 80;
			this.txt_actor2.Name = "txt_actor2";
			this.txt_actor2.Size = new System.Drawing.Size(376, 37);
			this.txt_actor2.TabIndex = 6;
			this.txt_actor2.Text = "";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label1.Location = new System.Drawing.Point(0, 232);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 32);
			this.label1.TabIndex = 117;
			this.label1.Text = "ผู้จ่ายเงิน";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_paid_to_name
			// 
			this.txt_paid_to_name.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_paid_to_name.ForeColor = System.Drawing.Color.Blue;
			this.txt_paid_to_name.Location = new System.Drawing.Point(96, 128);
			this.txt_paid_to_name.MaxLength = 80;
			this.txt_paid_to_name.Name = "txt_paid_to_name";
			this.txt_paid_to_name.ReadOnly = true;
			this.txt_paid_to_name.Size = new System.Drawing.Size(400, 37);
			this.txt_paid_to_name.TabIndex = 4;
			this.txt_paid_to_name.Text = "";
			// 
			// txt_item
			// 
			this.txt_item.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_item.ForeColor = System.Drawing.Color.Blue;
			this.txt_item.Location = new System.Drawing.Point(96, 88);
			this.txt_item.MaxLength = 128;
			this.txt_item.Name = "txt_item";
			this.txt_item.ReadOnly = true;
			this.txt_item.Size = new System.Drawing.Size(400, 37);
			this.txt_item.TabIndex = 3;
			this.txt_item.Text = "";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label5.Location = new System.Drawing.Point(0, 88);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 32);
			this.label5.TabIndex = 116;
			this.label5.Text = "รายการ";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label2.Location = new System.Drawing.Point(8, 128);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 32);
			this.label2.TabIndex = 115;
			this.label2.Text = "จ่ายให้";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_pay
			// 
			this.txt_pay.ForeColor = System.Drawing.Color.Blue;
			this.txt_pay.Location = new System.Drawing.Point(96, 8);
			this.txt_pay.MaxLength = 10;
			this.txt_pay.Name = "txt_pay";
			this.txt_pay.ReadOnly = true;
			this.txt_pay.Size = new System.Drawing.Size(400, 37);
			this.txt_pay.TabIndex = 0;
			this.txt_pay.Text = "";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(24, 8);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(64, 32);
			this.label18.TabIndex = 114;
			this.label18.Text = "การจ่าย";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(256, 48);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(104, 32);
			this.label17.TabIndex = 113;
			this.label17.Text = "จำนวนเงินที่จ่าย";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_pay_amount
			// 
			this.txt_pay_amount.ForeColor = System.Drawing.Color.Blue;
			this.txt_pay_amount.Location = new System.Drawing.Point(360, 48);
			this.txt_pay_amount.MaxLength = 15;
			this.txt_pay_amount.Name = "txt_pay_amount";
			this.txt_pay_amount.ReadOnly = true;
			this.txt_pay_amount.Size = new System.Drawing.Size(136, 37);
			this.txt_pay_amount.TabIndex = 2;
			this.txt_pay_amount.Text = "";
			this.txt_pay_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt_pay_date
			// 
			this.txt_pay_date.ForeColor = System.Drawing.Color.Blue;
			this.txt_pay_date.Location = new System.Drawing.Point(96, 48);
			this.txt_pay_date.MaxLength = 10;
			this.txt_pay_date.Name = "txt_pay_date";
			this.txt_pay_date.ReadOnly = true;
			this.txt_pay_date.Size = new System.Drawing.Size(152, 37);
			this.txt_pay_date.TabIndex = 1;
			this.txt_pay_date.Text = "";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 48);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 32);
			this.label14.TabIndex = 112;
			this.label14.Text = "วันที่จ่าย";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormCashOut1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(512, 382);
			this.Controls.Add(this.bt_find1);
			this.Controls.Add(this.bt_cancel);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.txt_post_time);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txt_actor1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txt_actor2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txt_paid_to_name);
			this.Controls.Add(this.txt_item);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txt_pay);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.txt_pay_amount);
			this.Controls.Add(this.txt_pay_date);
			this.Controls.Add(this.label14);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormCashOut1";
			this.Text = "บันทึกการจ่ายเงินสด จ่ายตรง และโอนเข้าบัญชี";
			this.Load += new System.EventHandler(this.FormCashOut1_Load);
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

		private void FormCashOut1_Load(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Holds "number,count", split on the comma when saving. For example, "ABP12,3" gives
		/// Refer_No "ABP12" and Refer_Count 3, and it triggers the payment update because the
		/// character at index 2 is "P".
		/// </summary>
		public string cPayId = ""; 
		/// <summary>
		/// Expects indices 0 to 5 as: id, pay, date, amount, item, name. Index 5 fills both the
		/// paid-to and payee boxes. Clearing aDataSet1 makes bt_ok_Click take its single-row path.
		/// </summary>
		public void SetDatas(ArrayList aDatas) {
			cPayId = aDatas[0].ToString();
			txt_pay.Text = aDatas[1].ToString();
			txt_pay_date.Text = aDatas[2].ToString();
			txt_pay_amount.Text = aDatas[3].ToString();
			txt_item.Text = aDatas[4].ToString();
			txt_paid_to_name.Text = aDatas[5].ToString();
			txt_actor1.Text = aDatas[5].ToString();
			txt_actor2.Text = cUserName;
			// The post time is stamped when this method runs, not when the user saves.
			txt_post_time.Text = new wr_Lib1.ThaiFunction.ThaiDate().getThaiDate()+","+ System.DateTime.Now.ToString("HH:mm");
			aDataSet1.Clear();
		}
		/// <summary>
		/// When non-empty, bt_ok_Click loops over these rows instead of using cPayId and
		/// txt_actor1.
		/// </summary>
		ArrayList aDataSet1 = new ArrayList();
		/// <summary>
		/// Each element is an ArrayList with the same layout as SetDatas, but only the first is
		/// shown; an empty list throws on aDatasList[0]. The payee box is disabled because saving
		/// takes each row's own index 5 as Actor1. The list reference is kept, not copied.
		/// </summary>
		public void SetDatasList(ArrayList aDatasList) {
			ArrayList aData0 = (ArrayList)aDatasList[0];
			cPayId = aData0[0].ToString();
			
			txt_pay.Text = aData0[1].ToString();
			txt_pay_date.Text = aData0[2].ToString();
			txt_pay_amount.Text = aData0[3].ToString();
			txt_item.Text = aData0[4].ToString();
			txt_paid_to_name.Text = aData0[5].ToString();
			txt_actor1.Text = aData0[5].ToString();
			txt_actor2.Text = cUserName;
			txt_post_time.Text = new wr_Lib1.ThaiFunction.ThaiDate().getThaiDate()+","+ System.DateTime.Now.ToString("HH:mm");
			txt_actor1.Enabled = false;
			aDataSet1 = aDatasList;
		}

		/// <summary>
		/// Lists operators whose user_id starts with "FN", in id order. Any non-empty choice,
		/// trimmed, replaces the payer name; with no rows, nothing happens.
		/// </summary>
		private void bt_find1_Click(object sender, System.EventArgs e)
		{
			DB_MIS1 db = new DB_MIS1();
			DataSet ds = db.DataSetSelect("select user_id,user_name from mis.gf_Operator where user_id like 'FN%' "+
			" order by user_id ");
			if(ds.Tables.Count >0 ) {
				if(ds.Tables[0].Rows.Count >0) {
					FormFind1 f = new FormFind1();
					for(int i=0 ; i< ds.Tables[0].Rows.Count ; i++) {
						f.addItem(ds.Tables[0].Rows[i]["user_name"].ToString() );
					}
					f.ShowDialog(this);
					string cValue = f.getValues();
					f.Dispose();
					if(cValue.Length >0) {
						txt_actor2.Text = cValue.Trim();
					}
				}
			}
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			if(CheckValid()) {
				if(aDataSet1.Count>0) {
					DB_MIS1 db = new DB_MIS1();
					wr_Library1.wr_GenSQLStatement GenSql = new wr_Library1.wr_GenSQLStatement();
					for(int i=0;i<aDataSet1.Count;i++) {
						ArrayList aData0 = (ArrayList)aDataSet1[i];
						cPayId = aData0[0].ToString();
						string[] aPayId = cPayId.Split(new Char[] {','});
						string cPayNo = aPayId[0].Trim();
						int nPayCount = 1;
						// A non-numeric count is swallowed, leaving the default of 1.
						try {
							if(aPayId.Length >= 2) {
								nPayCount = int.Parse(aPayId[1].Trim());
							}
						}catch {}
						
						GenSql.AddField("Refer_No",cPayNo );
						GenSql.AddField("Refer_Count",nPayCount);
						// Actor1 comes from the row itself, so the disabled payee box is ignored
						// in batch mode.
						GenSql.AddField("Actor1",aData0[5].ToString() );
						GenSql.AddField("Actor2",txt_actor2.Text.Trim() );
						GenSql.AddField("post_time",txt_post_time.Text.Trim() );
						GenSql.createInsert("mis.Cash_Out");

						// Substring(2,1) throws if the id is shorter than three characters. The
						// update only touches rows whose chk is a space or "0", and single quotes
						// in the number are doubled.
						if(cPayId.Substring(2,1).Equals("P")) {
							GenSql.AddField("chk","2");
							GenSql.createUpdate("mis.VCPaid_Payment"," PaidVC_No='"+cPayNo.Replace("'","''")
							+"' and PaidVC_Count="+nPayCount.ToString("0")+" and chk in (' ','0') ");
						}
					}
					// Success means SQLExecuteRun returned more than zero; only then does the
					// dialog close, otherwise it stays open for a retry.
					if(db.SQLExecuteRun(GenSql.Serialization()) > 0) {
						MessageBox.Show(this,"ทำการบันทึกข้อมูลเรียบร้อยแล้ว");
						Close();
						
					}else {
						MessageBox.Show(this,"ไม่สามารถบันทึกข้อมูลได้!");
					}
				}else {

					// Single-row path: uses cPayId from the last SetDatas call and the editable
					// payee box.
					string[] aPayId = cPayId.Split(new Char[] {','});
					string cPayNo = aPayId[0].Trim();
					int nPayCount = 1;
					try {
						if(aPayId.Length >= 2) {
							nPayCount = int.Parse(aPayId[1].Trim());
						}
					}catch {}
					
					DB_MIS1 db = new DB_MIS1();
					wr_Library1.wr_GenSQLStatement GenSql = new wr_Library1.wr_GenSQLStatement();
					GenSql.AddField("Refer_No",cPayNo );
					GenSql.AddField("Refer_Count",nPayCount);
					GenSql.AddField("Actor1",txt_actor1.Text.Trim() );
					GenSql.AddField("Actor2",txt_actor2.Text.Trim() );
					GenSql.AddField("post_time",txt_post_time.Text.Trim() );
					GenSql.createInsert("mis.Cash_Out");

					if(cPayId.Substring(2,1).Equals("P")) {
						GenSql.AddField("chk","2");
						GenSql.createUpdate("mis.VCPaid_Payment"," PaidVC_No='"+cPayNo.Replace("'","''")
						+"' and PaidVC_Count="+nPayCount.ToString("0")+" and chk in (' ','0') ");
					}

					if(db.SQLExecuteRun(GenSql.Serialization()) > 0) {
						MessageBox.Show(this,"ทำการบันทึกข้อมูลเรียบร้อยแล้ว");
						Close();
						
					}else {
						MessageBox.Show(this,"ไม่สามารถบันทึกข้อมูลได้!");
					}
				}

			}
		}
		/// <summary>
		/// Both checks always run, so the user can see two messages; blank means empty after
		/// trimming.
		/// </summary>
		private bool CheckValid() {
			bool ret = true;
			if(txt_actor1.Text.Trim().Length < 1 ){
				MessageBox.Show(this
				,"ไม่ได้ใส่ชื่อผู้รับเงิน!"
				,"แจ้งเตือน"
				,MessageBoxButtons.OK
				,MessageBoxIcon.Error);
				ret =false;
			}
			if(txt_actor2.Text.Trim().Length < 1 ){
				MessageBox.Show(this
				,"ไม่ได้ใส่ชื่อผู้จ่ายเงิน!"
				,"แจ้งเตือน"
				,MessageBoxButtons.OK
				,MessageBoxIcon.Error);
				ret =false;
			}
			
			return ret;
		}

		/// <summary>
		/// Closes without writing anything.
		/// </summary>
		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
