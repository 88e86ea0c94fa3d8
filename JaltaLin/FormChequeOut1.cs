/*
 * Marks one issued cheque as handed over. The caller fills the read-only fields and the cheque's
 * voucher number through SetDatas. The OK button then runs a single update that sets chk to '2' on
 * the mis.Cheque_Pay row with that number, and it closes the form only when a row changed.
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
	/// Hands an issued cheque over: its mis.Cheque_Pay row goes from chk ' ' or '0' to '2'.
	/// </summary>
	public class FormChequeOut1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txt_cheque_bno;
		private System.Windows.Forms.TextBox txt_cheque_no;
		private System.Windows.Forms.TextBox txt_pay_date;
		private System.Windows.Forms.TextBox txt_pay_amount;
		private System.Windows.Forms.TextBox txt_item;
		private System.Windows.Forms.TextBox txt_paid_to_name;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.Button bt_cancel;
		public string cUserId,cUserName,cUserRight,cUserDep,cUserType;
		/// <summary>
		/// Key of the cheque row that the update targets; SetDatas sets it.
		/// </summary>
		private string cChecqueVC_No = "";

		public FormChequeOut1()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txt_cheque_bno = newText(104, 8, 72);
			this.txt_cheque_no = newText(368, 8, 136);
			this.txt_pay_date = newText(104, 48, 152);
			this.txt_pay_amount = newText(368, 48, 136);
			this.txt_pay_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt_item = newText(104, 88, 400);
			this.txt_paid_to_name = newText(104, 128, 400);
			this.bt_ok = new System.Windows.Forms.Button();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.bt_ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.bt_ok.Location = new System.Drawing.Point(104, 176);
			this.bt_ok.Size = new System.Drawing.Size(136, 40);
			this.bt_ok.Text = "รับเช็ค";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.bt_cancel.Location = new System.Drawing.Point(312, 176);
			this.bt_cancel.Size = new System.Drawing.Size(136, 40);
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(512, 224);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.txt_cheque_bno, this.txt_cheque_no, this.txt_pay_date, this.txt_pay_amount, this.txt_item,
				this.txt_paid_to_name, this.bt_ok, this.bt_cancel,
				newLabel("เล่มที่เช็ค", 8, 8, 88), newLabel("เลขที่เช็ค", 264, 8, 96), newLabel("วันที่จ่าย", 8, 48, 88),
				newLabel("จำนวนเงินที่จ่าย", 256, 48, 104), newLabel("รายการ", 8, 88, 88), newLabel("จ่ายให้", 8, 128, 88)});
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormChequeOut1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "บันทึกการรับเช็ค";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Every field is built read-only in blue, so the user can only view the cheque before
		/// confirming.
		/// </summary>
		private System.Windows.Forms.TextBox newText(int x, int y, int w)
		{
			System.Windows.Forms.TextBox l_text = new System.Windows.Forms.TextBox();
			l_text.ForeColor = System.Drawing.Color.Blue;
			l_text.Location = new System.Drawing.Point(x, y);
			l_text.ReadOnly = true;
			l_text.Size = new System.Drawing.Size(w, 37);
			return l_text;
		}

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
		/// ChecqueVC_No, book no, cheque no, pay date, amount, item, payee, as FormChequeList1 passes them.
		/// </summary>
		public void SetDatas(ArrayList aDatas)
		{
			// Positions are fixed: index 0 is the key and indexes 1 to 6 fill the fields in order.
			// A list with fewer than seven entries throws.
			cChecqueVC_No = aDatas[0].ToString();
			txt_cheque_bno.Text = aDatas[1].ToString();
			txt_cheque_no.Text = aDatas[2].ToString();
			txt_pay_date.Text = aDatas[3].ToString();
			txt_pay_amount.Text = aDatas[4].ToString();
			txt_item.Text = aDatas[5].ToString();
			txt_paid_to_name.Text = aDatas[6].ToString();
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			DB_MIS1 mydb = new DB_MIS1();
			wr_GenSQLStatement ssql = new wr_GenSQLStatement();
			ssql.AddField("chk","2");
			// The chk filter limits the update to cheques not yet handed over. A cheque already at
			// '2' changes no rows, so the failure message is shown and the form stays open.
			ssql.createUpdate("mis.Cheque_Pay"," ChecqueVC_No='" + cChecqueVC_No.Trim().Replace("'", "''") + "' and chk in (' ','0') ");
			if (mydb.SQLExecuteRun(ssql.Serialization()) > 0)
			{
				MessageBox.Show(this,"ทำการบันทึกข้อมูลเรียบร้อยแล้ว");
				this.Close();
			}
			else
			{
				MessageBox.Show(this,"ไม่สามารถบันทึกข้อมูลได้!");
			}
		}

		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
