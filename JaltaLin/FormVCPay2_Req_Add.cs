/*
 * Fills a checkbox list from the database when the form loads. On OK, it copies the key columns of
 * the checked items into aRet and closes. Cancel closes with aRet emptied. Because only the
 * buttons write aRet, GetResult is meant to be read after the form has closed.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wr_GFMISM01;

namespace JaltaLin
{
	/// <summary>
	/// รับ ฎีกา: lists the mis.VCPay2_Req rows not yet received (Chk ' ' or '0'); the user checks
	/// some, and GetResult gives one ArrayList per checked row, [Req_No, ReferB_No].
	/// </summary>
	public class FormVCPay2_Req_Add : Form
	{
		private ListView listView1;
		private Button bt_ok;
		private Button bt_cancel;
		private ArrayList aRet = new ArrayList();
		public string cUserId;
		public string cUserName;
		public string cUserRight;
		public string cUserDep;
		public string cUserType;

		public FormVCPay2_Req_Add()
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
		}

		public ArrayList GetResult()
		{
			return aRet;
		}

		private void FormVCPay2_Req_Add_Load(object sender, EventArgs e)
		{
			// Rows come ordered by Req_No and then ReferB_No, so the references of one sending are
			// listed together.
			DataSet ds = new DB_MIS1().DataSetSelect("select * from mis.VCPay2_Req where Chk in (' ','0') order by Req_No,ReferB_No");
			if (ds.Tables.Count > 0)
			{
				foreach (DataRow row in ds.Tables[0].Rows)
				{
					// bt_ok_Click reads back subitems 0 (Req_No) and 2 (ReferB_No) by position, so
					// adding or moving columns means changing those indexes too.
					ListViewItem lvi = new ListViewItem(row["Req_No"].ToString().Trim());
					lvi.SubItems.Add(row["Req_Date"].ToString());
					lvi.SubItems.Add(row["ReferB_No"].ToString().Trim());
					lvi.SubItems.Add(row["Item"].ToString());
					// Display only: an amount of 1234.5 shows as 1,234.50. The amount is not part
					// of the result.
					lvi.SubItems.Add(new Val().getDouble(row["Amount"].ToString()).ToString("#,##0.00"));
					lvi.SubItems.Add(row["VC_Name1"].ToString());
					lvi.SubItems.Add(row["Dep_Name"].ToString());
					listView1.Items.Add(lvi);
				}
			}
		}

		private void bt_ok_Click(object sender, EventArgs e)
		{
			// Cleared first, so the result holds only the items checked at this click and never
			// adds to an earlier list.
			aRet.Clear();
			foreach (ListViewItem lvi in listView1.CheckedItems)
			{
				// These are the texts trimmed at load, so the returned keys carry no padding.
				aRet.Add(new ArrayList(new string[] { lvi.SubItems[0].Text, lvi.SubItems[2].Text }));
			}
			Close();
		}

		private void bt_cancel_Click(object sender, EventArgs e)
		{
			// An empty list is how the opener tells that nothing was chosen.
			aRet.Clear();
			Close();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleBaseSize = new Size(7, 30);
			this.BackColor = Color.FromArgb(192, 255, 255);
			this.ClientSize = new Size(960, 464);
			string[] aHead = { "เลขที่ส่ง", "วันที่ส่ง", "เลขที่อ้างอิง", "รายการ", "จำนวนเงิน", "ชื่อผู้เบิก", "หน่วยงาน" };
			int[] aWidth = { 100, 90, 110, 220, 100, 150, 150 };
			this.listView1 = new ListView();
			for (int i = 0; i < aHead.Length; i++)
			{
				this.listView1.Columns.Add(aHead[i], aWidth[i], i == 4 ? HorizontalAlignment.Right : HorizontalAlignment.Left);
			}
			this.listView1.CheckBoxes = true;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.View = View.Details;
			this.listView1.Location = new Point(8, 8);
			this.listView1.Size = new Size(944, 400);
			this.bt_ok = new Button();
			this.bt_ok.BackColor = Color.FromArgb(255, 255, 192);
			this.bt_ok.Location = new Point(728, 416);
			this.bt_ok.Size = new Size(108, 40);
			this.bt_ok.Text = "รับ ฎีกา";
			this.bt_ok.Click += new EventHandler(this.bt_ok_Click);
			this.bt_cancel = new Button();
			this.bt_cancel.BackColor = Color.FromArgb(255, 255, 192);
			this.bt_cancel.Location = new Point(844, 416);
			this.bt_cancel.Size = new Size(108, 40);
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new EventHandler(this.bt_cancel_Click);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.bt_cancel);
			this.Font = new Font("CordiaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
			this.Name = "FormVCPay2_Req_Add";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "เลือก ฎีกา ที่รับ";
			this.Load += new EventHandler(this.FormVCPay2_Req_Add_Load);
			this.ResumeLayout(false);
		}
	}
}
