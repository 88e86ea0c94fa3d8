/*
 * Shows one voucher read-only and collects a return reason and name. setUserData writes into
 * txt_name, which InitializeComponent creates, so it only works after construction. OK refuses to
 * close without a reason. Both buttons leave aRet as the only output.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace JaltaLin
{
	/// <summary>
	/// คืน ฎีกา: shows the five values setDatas is given (reference, send date, item, amount,
	/// department); the user enters the reason and who returns it (the user by default).
	/// GetResult gives [reason, name], or an empty list when cancelled.
	/// </summary>
	public class FormVCPay2_Req_Rej : Form
	{
		/// <summary>
		/// The five read-only boxes, in label order; setDatas fills them by position.
		/// </summary>
		private TextBox[] aText;
		private TextBox txt_remark;
		private TextBox txt_name;
		private Button bt_ok;
		private Button bt_cancel;
		private ArrayList aRet = new ArrayList();
		public string cUserId;
		public string cUserName;
		public string cUserRight;
		public string cUserDep;
		public string cUserType;

		public FormVCPay2_Req_Rej()
		{
			InitializeComponent();
		}

		public void setUserData(string uid,string uname,string uright,string udep,string utype)
		{
			cUserId = uid;
			cUserName = uname;
			cUserRight = uright;
			cUserDep = udep;
			cUserType = utype;
			// Prefills the returner with the logged-on name, which the user may overwrite.
			txt_name.Text = uname;
		}

		public void setDatas(ArrayList aData)
		{
			// Copies only as many values as both sides have: a three-item list fills the first
			// three boxes and leaves the last two unchanged, and items past the fifth are ignored.
			for (int i = 0; i < aText.Length && i < aData.Count; i++)
			{
				aText[i].Text = aData[i].ToString();
			}
		}

		public ArrayList GetResult()
		{
			return aRet;
		}

		private void bt_ok_Click(object sender, EventArgs e)
		{
			// A reason of only spaces counts as empty. The form stays open and aRet keeps whatever
			// it held before.
			if (txt_remark.Text.Trim().Length < 1)
			{
				MessageBox.Show(this, "ไม่ได้ใส่เหตุผลที่คืน!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			aRet.Clear();
			aRet.Add(txt_remark.Text.Trim());
			// The name is not checked, so an empty box is returned as "".
			aRet.Add(txt_name.Text.Trim());
			Close();
		}

		private void bt_cancel_Click(object sender, EventArgs e)
		{
			aRet.Clear();
			Close();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleBaseSize = new Size(7, 30);
			this.BackColor = Color.FromArgb(192, 255, 255);
			this.ClientSize = new Size(594, 374);
			string[] aLabel = { "เลขที่อ้างอิง", "วันที่ส่ง", "รายการ", "จำนวนเงิน", "หน่วยงาน", "เหตุผลที่คืน", "ผู้คืน" };
			this.aText = new TextBox[5];
			this.txt_remark = new TextBox();
			this.txt_remark.MaxLength = 255;
			this.txt_name = new TextBox();
			this.txt_name.MaxLength = 128;
			for (int i = 0; i < aLabel.Length; i++)
			{
				TextBox txt = i < 5 ? new TextBox() : (i == 5 ? this.txt_remark : this.txt_name);
				if (i < 5)
				{
					txt.ReadOnly = true;
					this.aText[i] = txt;
				}
				Label label = new Label();
				label.Location = new Point(12, 12 + i * 44);
				label.Size = new Size(110, 37);
				label.Text = aLabel[i];
				txt.Location = new Point(130, 12 + i * 44);
				txt.Size = new Size(450, 37);
				txt.TabIndex = i;
				this.Controls.Add(label);
				this.Controls.Add(txt);
			}
			this.bt_ok = new Button();
			this.bt_ok.BackColor = Color.FromArgb(255, 255, 192);
			this.bt_ok.Location = new Point(406, 324);
			this.bt_ok.Size = new Size(84, 37);
			this.bt_ok.Text = "คืน ฎีกา";
			this.bt_ok.Click += new EventHandler(this.bt_ok_Click);
			this.bt_cancel = new Button();
			this.bt_cancel.BackColor = Color.FromArgb(255, 255, 192);
			this.bt_cancel.Location = new Point(496, 324);
			this.bt_cancel.Size = new Size(84, 37);
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new EventHandler(this.bt_cancel_Click);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.bt_cancel);
			this.Font = new Font("CordiaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVCPay2_Req_Rej";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "คืน ฎีกา";
			this.ResumeLayout(false);
		}
	}
}
