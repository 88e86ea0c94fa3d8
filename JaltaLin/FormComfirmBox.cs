/*
 * A modal yes/no prompt. The constructor sets the question text, and each button records its
 * choice in isOK before closing. Callers read getValue after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaltaLin
{
	/// <summary>
	/// Yes/no question; getValue is true only when "ตกลง" was pressed.
	/// </summary>
	public class FormComfirmBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lb_text;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.Button bt_cancel;
		/// <summary>
		/// Stays false when the window is closed in any way other than the OK button.
		/// </summary>
		private bool isOK = false;

		public FormComfirmBox(string cText)
		{
			InitializeComponent();
			lb_text.Text = cText;
		}

		public bool getValue()
		{
			return isOK;
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			isOK = true;
			Close();
		}

		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			isOK = false;
			Close();
		}

		private void InitializeComponent()
		{
			this.lb_text = new System.Windows.Forms.Label();
			this.bt_ok = new System.Windows.Forms.Button();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.lb_text.Location = new System.Drawing.Point(8, 8);
			this.lb_text.Size = new System.Drawing.Size(376, 64);
			this.lb_text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.bt_ok.Location = new System.Drawing.Point(104, 80);
			this.bt_ok.Size = new System.Drawing.Size(85, 32);
			this.bt_ok.Text = "ตกลง";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			this.bt_cancel.Location = new System.Drawing.Point(203, 80);
			this.bt_cancel.Size = new System.Drawing.Size(85, 32);
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			this.ClientSize = new System.Drawing.Size(392, 120);
			this.Controls.Add(this.lb_text);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.bt_cancel);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ยืนยัน";
		}
	}
}
