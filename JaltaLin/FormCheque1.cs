/*
 * Records one issued cheque. On load, the account list is filled from mis.Payment1 rows that pay
 * by cheque, and the pay date defaults to ThaiDate's current date. On save, CheckValid gates the
 * input. One insert into mis.Cheque_Pay is then built, with a voucher number drawn from the
 * counter in mis.RunNo, and run through SQLExecuteRun2, whose second result is shown as the new
 * number. If SetCallOld(true) was called first, a successful save closes the form; otherwise it
 * stays open for another cheque.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using wr_Library1;
using wr_GFMISM01;

namespace JaltaLin
{
	/// <summary>
	/// Issues a cheque: one mis.Cheque_Pay row (chk ' ') numbered from mis.RunNo.ChecqueVC_No.
	/// </summary>
	public class FormCheque1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cbb_BankId;
		private System.Windows.Forms.TextBox txt_cheque_bno;
		private System.Windows.Forms.TextBox txt_cheque_no;
		private System.Windows.Forms.TextBox txt_pay_date;
		private System.Windows.Forms.TextBox txt_pay_amount;
		private System.Windows.Forms.TextBox txt_paid_to_name;
		private System.Windows.Forms.TextBox txt_item;
		private System.Windows.Forms.TextBox txt_vc_no;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.Button bt_cancel;
		public string cUserId,cUserName,cUserRight,cUserDep,cUserType;
		/// <summary>
		/// False by default, so a form opened on its own stays open after each save and can record
		/// further cheques.
		/// </summary>
		private bool isCallOld = false;

		public FormCheque1()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cbb_BankId = new System.Windows.Forms.ComboBox();
			this.txt_cheque_bno = new System.Windows.Forms.TextBox();
			this.txt_cheque_no = new System.Windows.Forms.TextBox();
			this.txt_pay_date = new System.Windows.Forms.TextBox();
			this.txt_pay_amount = new System.Windows.Forms.TextBox();
			this.txt_paid_to_name = new System.Windows.Forms.TextBox();
			this.txt_item = new System.Windows.Forms.TextBox();
			this.txt_vc_no = new System.Windows.Forms.TextBox();
			this.bt_ok = new System.Windows.Forms.Button();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.cbb_BankId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_BankId.Location = new System.Drawing.Point(104, 8);
			this.cbb_BankId.Size = new System.Drawing.Size(400, 37);
			this.txt_cheque_bno.Location = new System.Drawing.Point(104, 48);
			this.txt_cheque_bno.MaxLength = 10;
			this.txt_cheque_bno.Size = new System.Drawing.Size(72, 37);
			this.txt_cheque_no.Location = new System.Drawing.Point(368, 48);
			this.txt_cheque_no.MaxLength = 15;
			this.txt_cheque_no.Size = new System.Drawing.Size(136, 37);
			this.txt_pay_date.Location = new System.Drawing.Point(104, 88);
			this.txt_pay_date.MaxLength = 10;
			this.txt_pay_date.Size = new System.Drawing.Size(152, 37);
			this.txt_pay_amount.Location = new System.Drawing.Point(368, 88);
			this.txt_pay_amount.MaxLength = 15;
			this.txt_pay_amount.Size = new System.Drawing.Size(136, 37);
			this.txt_pay_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt_paid_to_name.Location = new System.Drawing.Point(104, 128);
			this.txt_paid_to_name.MaxLength = 80;
			this.txt_paid_to_name.Size = new System.Drawing.Size(400, 37);
			this.txt_item.Location = new System.Drawing.Point(104, 168);
			this.txt_item.MaxLength = 128;
			this.txt_item.Size = new System.Drawing.Size(400, 37);
			this.txt_vc_no.Location = new System.Drawing.Point(104, 208);
			this.txt_vc_no.MaxLength = 20;
			this.txt_vc_no.Size = new System.Drawing.Size(152, 37);
			this.bt_ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.bt_ok.Location = new System.Drawing.Point(104, 256);
			this.bt_ok.Size = new System.Drawing.Size(136, 40);
			this.bt_ok.Text = "บันทึก";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.bt_cancel.Location = new System.Drawing.Point(312, 256);
			this.bt_cancel.Size = new System.Drawing.Size(136, 40);
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(512, 304);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.cbb_BankId, this.txt_cheque_bno, this.txt_cheque_no, this.txt_pay_date, this.txt_pay_amount,
				this.txt_paid_to_name, this.txt_item, this.txt_vc_no, this.bt_ok, this.bt_cancel,
				newLabel("บัญชี", 8, 8, 88), newLabel("เล่มที่เช็ค", 8, 48, 88), newLabel("เลขที่เช็ค", 264, 48, 96),
				newLabel("วันที่จ่าย", 8, 88, 88), newLabel("จำนวนเงินที่จ่าย", 256, 88, 104), newLabel("จ่ายให้", 8, 128, 88),
				newLabel("รายการ", 8, 168, 88), newLabel("เลขที่ฎีกา", 8, 208, 88)});
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormCheque1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "บันทึกการออกเช็คจ่าย";
			this.Load += new System.EventHandler(this.FormCheque1_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Builds a right-aligned caption, 32 high, at the given place and width; it is called only
		/// while InitializeComponent builds the control list.
		/// </summary>
		private System.Windows.Forms.Label newLabel(string cText, int x, int y, int w)
		{
			System.Windows.Forms.Label l_label = new System.Windows.Forms.Label();
			l_label.Location = new System.Drawing.Point(x, y);
			l_label.Size = new System.Drawing.Size(w, 32);
			l_label.Text = cText;
			l_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			return l_label;
		}

		public void setUserData(string uid,string uname,string uright,string udep,string utype)
		{
			cUserId = uid;
			cUserName = uname;
			cUserRight = uright;
			cUserDep = udep;
			cUserType = utype;
		}

		/// <summary>
		/// Called from a list that reloads afterwards: the form closes after one save.
		/// </summary>
		public void SetCallOld(bool isOld)
		{
			isCallOld = isOld;
		}

		private void FormCheque1_Load(object sender, System.EventArgs e)
		{
			// Accounts that pay by cheque, as "Pay_Id, BAccount_No" like the list of FormChequeOut2.
			DataSet ds = new DB_MIS1().DataSetSelect("select Pay_Id,BAccount_No from mis.Payment1 where Cheque_Pay='1' order by Pay_Id");
			// The table check keeps an empty result from throwing. With no accounts the combo
			// stays empty, and CheckValid then refuses to save because its text is shorter than 8.
			if (ds.Tables.Count > 0)
			{
				for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
				{
					// Each entry is "Pay_Id, BAccount_No". bt_ok_Click takes it apart again by
					// position, so this format must stay in step with the Substring calls there.
					cbb_BankId.Items.Add(ds.Tables[0].Rows[i]["Pay_Id"].ToString().Trim()+", "+ds.Tables[0].Rows[i]["BAccount_No"].ToString().Trim());
				}
			}
			if (cbb_BankId.Items.Count > 0) cbb_BankId.SelectedIndex = 0;
			txt_pay_date.Text = new wr_Lib1.ThaiFunction.ThaiDate().getThaiDate();
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			if (!CheckValid()) return;
			DB_MIS1 mydb = new DB_MIS1();
			wr_GenSQLStatement ssql = new wr_GenSQLStatement();
			string cBank = cbb_BankId.Text;
			// The number pattern is the third and fourth characters of the budget year, then C,
			// then $0 for the running value from mis.RunNo.ChecqueVC_No, which the update
			// statement advances by one.
			ssql.setRunning(new ProjectPublicDatas().getBudgetYear().Substring(2,2)+"C$0","select BudGet_Year,ChecqueVC_No from mis.RunNo","update mis.RunNo set ChecqueVC_No=ChecqueVC_No+1",1,5,1);
			// The '$0' value places the generated number in the ChecqueVC_No column of the
			// inserted row.
			ssql.AddField("ChecqueVC_No","'$0'");
			ssql.AddField("Cheque_BNo",txt_cheque_bno.Text.Trim());
			ssql.AddField("Cheque_No",txt_cheque_no.Text.Trim());
			ssql.AddField("Pay_Date",txt_pay_date.Text.Trim());
			ssql.AddField("Paid_to_Name",txt_paid_to_name.Text.Trim());
			// Stored as a number; CheckValid has already required it to be above zero.
			ssql.AddField("Pay_Amount",new Val(txt_pay_amount.Text).getDouble());
			ssql.AddField("Item",txt_item.Text.Trim());
			ssql.AddField("VC_No",txt_vc_no.Text.Trim());
			// Bank_Id is the first six characters of the combo entry, and BAccount_No is
			// everything after the comma and space: "123456, 0011" gives 123456 and 0011. This
			// relies on each Pay_Id being six characters. CheckValid's minimum length of 8 keeps
			// Substring(8) in range.
			ssql.AddField("Bank_Id",cBank.Substring(0,6));
			ssql.AddField("BAccount_No",cBank.Substring(8).Trim());
			// chk ' ' marks a newly issued cheque; FormChequeOut1 later moves it to '2'.
			ssql.AddField("chk"," ");
			ssql.createInsert("mis.Cheque_Pay");
			// ret[0] above zero means the batch succeeded, and ret[1] holds the number produced
			// for $0.
			object[] ret = mydb.SQLExecuteRun2(ssql.Serialization());
			if ((int)ret[0] > 0)
			{
				MessageBox.Show(this,"ทำการบันทึกข้อมูลเรียบร้อยแล้ว เลขที่ "+(string)ret[1]);
				if (isCallOld) this.Close();
			}
			else
			{
				MessageBox.Show(this,"ไม่สามารถบันทึกข้อมูลได้!");
			}
		}

		/// <summary>
		/// Tests the fields in a fixed order and reports only the first failure, so each try shows
		/// one problem. The book number, item and voucher number are not required.
		/// </summary>
		private bool CheckValid()
		{
			string cError = "";
			if (cbb_BankId.Text.Length < 8) cError = "ไม่ได้เลือกบัญชี!";
			else if (txt_cheque_no.Text.Trim().Length < 1) cError = "ไม่ได้ใส่เลขที่เช็ค!";
			else if (!new wr_Lib1.ThaiFunction.ThaiDate().CheckThaiDate(txt_pay_date.Text)) cError = "วันที่จ่ายไม่ถูกต้อง!";
			else if (new Val(txt_pay_amount.Text).getDouble() <= 0) cError = "จำนวนเงินไม่ถูกต้อง!";
			else if (txt_paid_to_name.Text.Trim().Length < 1) cError = "ไม่ได้ใส่ชื่อผู้รับเงิน!";
			if (cError.Length > 0)
			{
				MessageBox.Show(this,cError,"แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
			return cError.Length == 0;
		}

		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
