/*
 * Builds a new payment voucher or shows a stored one. In a blank form, bt_find adds the items of
 * one pending request at a time to listView1 and collects payee names in aPayee. bt_pay adds
 * payments from FormVCPaid1_Pay to listView2, keeping each payment's full data in its Tag. bt_save
 * checks that the two totals match and runs every statement as one batch. LoadDatas fills both
 * lists from stored rows and disables the editing buttons. Several methods read listView1 columns
 * by index, so the column order must stay fixed.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wr_GFMISM01;
using wr_Lib1.ThaiFunction;
using wr_Library1;

namespace JaltaLin
{
	/// <summary>
	/// ใบสำคัญจ่าย: opened blank, pays pending requests (mis.VCPay2_Head chk '1'): their items
	/// become mis.VCPaid_Item rows, each payment from FormVCPaid1_Pay a mis.VCPaid_Payment row,
	/// under a new PaidVC_No ("yyP" and a running number of mis.RunNo); the requests go to chk
	/// '2' and the current year's cuts raise the activity's paid amounts. Opened with
	/// LoadDatas(PaidVC_No), it shows that voucher.
	/// </summary>
	public class FormVCPaid1 : Form
	{
		private TextBox txt_PaidVC_No;
		private TextBox txt_Paid_Date;
		private TextBox txt_Total_Amount;
		private Button bt_find;
		private Button bt_pay;
		private Button bt_save;
		private Button bt_close;
		private ListView listView1;
		private ListView listView2;
		/// <summary>
		/// Distinct non-empty requester and supplier names from the selected items, in the order
		/// found; the first one is offered as the default payee.
		/// </summary>
		private ArrayList aPayee = new ArrayList();
		public string cUserId;
		public string cUserName;
		public string cUserRight;
		public string cUserDep;
		public string cUserType;

		public FormVCPaid1()
		{
			InitializeComponent();
			txt_Paid_Date.Text = new ThaiDate().getThaiDate();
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
		/// Returns false and leaves the form blank when the voucher head is missing. Otherwise it
		/// fills both lists and disables find, pay and save, so a stored voucher can only be
		/// viewed.
		/// </summary>
		public bool LoadDatas(string cId)
		{
			DB_MIS1 db1 = new DB_MIS1();
			string cKey = cId.Replace("'", "''");
			DataSet ds = db1.DataSetSelect("select * from mis.VCPaid_Head where PaidVC_No='" + cKey + "'");
			if (!wr_CheckDataSet.HaveDatas(ds))
			{
				MessageBox.Show(this, "ไม่พบข้อมูล!");
				return false;
			}
			txt_PaidVC_No.Text = ds.Tables[0].Rows[0]["PaidVC_No"].ToString().Trim();
			txt_Paid_Date.Text = ds.Tables[0].Rows[0]["Paid_Date"].ToString().Trim();
			ds = db1.DataSetSelect("select * from mis.VCPaid_Item where PaidVC_No='" + cKey + "' order by PaidVC_Count");
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				// The value order matches the item query in bt_find_Click and the aField list in
				// bt_save_Click.
				AddItem(r["ReferB_No"], r["ReferB_Count"], r["VC_No"], r["Item"], r["Net_Amount"], r["CutPaid_No"], r["Act_Id"], r["Account_No"]);
			}
			ds = db1.DataSetSelect("select * from mis.VCPaid_Payment where PaidVC_No='" + cKey + "' order by PaidVC_Count");
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				AddPayment(new ArrayList(new string[] { r["Pay_Id"].ToString().Trim(), r["Cheque_No"].ToString(), r["Cheque_BNo"].ToString(), r["Cheque_Date"].ToString(),
					r["Paid_Amount"].ToString(), r["Paid_to_Name"].ToString().Trim(), r["VC_No"].ToString().Trim(), r["Remark"].ToString().Trim(), r["BAccount_No"].ToString().Trim(), r["Account_No"].ToString().Trim() }));
			}
			bt_find.Enabled = false;
			bt_pay.Enabled = false;
			bt_save.Enabled = false;
			return true;
		}

		/// <summary>
		/// Adds a listView1 row from eight values: the first is the row text, and index 4, the net
		/// amount, is reformatted with thousand separators. After each add, the total box is
		/// recomputed from all rows.
		/// </summary>
		private void AddItem(params object[] aValue)
		{
			ListViewItem lvi = new ListViewItem(aValue[0].ToString().Trim());
			for (int i = 1; i < aValue.Length; i++)
			{
				lvi.SubItems.Add(i == 4 ? new Val().getDouble(aValue[i].ToString()).ToString("#,##0.00") : aValue[i].ToString().Trim());
			}
			listView1.Items.Add(lvi);
			txt_Total_Amount.Text = Sum(listView1, 4).ToString("#,##0.00");
		}

		/// <summary>
		/// Expects ten entries in the order of aPayField in bt_save_Click. The row shows Pay_Id,
		/// the amount and entries 5 to 9; entries 1 to 3 are kept only in the Tag for saving.
		/// </summary>
		private void AddPayment(ArrayList aPay)
		{
			ListViewItem lvi = new ListViewItem(aPay[0].ToString());
			lvi.SubItems.Add(new Val().getDouble(aPay[4].ToString()).ToString("#,##0.00"));
			for (int i = 5; i < 10; i++)
			{
				lvi.SubItems.Add(aPay[i].ToString());
			}
			lvi.Tag = aPay;
			listView2.Items.Add(lvi);
		}

		/// <summary>
		/// Parses each cell's display text with Val and rounds the total to two places, so that
		/// item and payment totals can be compared for equality in bt_save_Click.
		/// </summary>
		private static double Sum(ListView lv, int nColumn)
		{
			double nSum = 0;
			foreach (ListViewItem lvi in lv.Items)
			{
				nSum += new Val().getDouble(lvi.SubItems[nColumn].Text);
			}
			return Math.Round(nSum, 2);
		}

		private void bt_find_Click(object sender, EventArgs e)
		{
			DB_MIS1 db1 = new DB_MIS1();
			DataSet ds = db1.DataSetSelect("select Refer_No,VC_No,VC_Name1,Total_Amount from mis.VCPay2_Head where chk='1' order by Refer_No");
			FormFind1 frm = new FormFind1();
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				bool isIn = false;
				foreach (ListViewItem lvi in listView1.Items)
				{
					// A request already in listView1, matched on Refer_No, is left out of the
					// picker, so the same request cannot be added twice.
					isIn = isIn || lvi.SubItems[0].Text == row["Refer_No"].ToString().Trim();
				}
				if (!isIn)
				{
					frm.addItem(row["Refer_No"].ToString().Trim() + ", " + row["VC_No"].ToString().Trim() + ", " + row["VC_Name1"].ToString().Trim() + ", " + new Val().getDouble(row["Total_Amount"].ToString()).ToString("#,##0.00"));
				}
			}
			frm.ShowDialog(this);
			string cValue = frm.getValues();
			if (cValue.Length < 1)
			{
				return;
			}
			// Loads only the chosen request's items still at chk '1'; the Refer_No is the part of
			// the picked line before the first comma.
			ds = db1.DataSetSelect("select a.Refer_No,a.Refer_Count,b.VC_No,a.VC_Item,a.Net_Amount,a.CutPaid_No,a.Act_Id,a.Account_No,a.Supp_Name,b.VC_Name1 from mis.VCPay2_Item a join mis.VCPay2_Head b on a.Refer_No=b.Refer_No where a.Refer_No='" + cValue.Split(',')[0].Trim().Replace("'", "''") + "' and a.chk='1' order by a.Refer_Count");
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				AddItem(r["Refer_No"], r["Refer_Count"], r["VC_No"], r["VC_Item"], r["Net_Amount"], r["CutPaid_No"], r["Act_Id"], r["Account_No"]);
				// Both the request's name and each item's supplier go into aPayee, skipping blanks
				// and names already present.
				foreach (string cName in new string[] { r["VC_Name1"].ToString().Trim(), r["Supp_Name"].ToString().Trim() })
				{
					if (cName.Length > 0 && !aPayee.Contains(cName))
					{
						aPayee.Add(cName);
					}
				}
			}
		}

		private void bt_pay_Click(object sender, EventArgs e)
		{
			if (listView1.Items.Count < 1)
			{
				MessageBox.Show(this, "ไม่ได้เลือกรายการขอเบิก!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			FormVCPaid1_Pay frm = new FormVCPaid1_Pay();
			// The suggested amount is what remains unpaid: the items total minus the payments so
			// far. For example, 5,000.00 requested with 3,000.00 already paid gives 2,000.00. The
			// first item's voucher number and reference number are passed as well.
			frm.SetPostDatas((Sum(listView1, 4) - Sum(listView2, 1)).ToString("#,##0.00"), aPayee.Count > 0 ? aPayee[0].ToString() : "",
				listView1.Items[0].SubItems[2].Text, listView1.Items[0].SubItems[0].Text);
			frm.SetList1(aPayee);
			frm.ShowDialog(this);
			ArrayList aPay = frm.GetResult();
			// An empty result means the payment dialog closed without a payment.
			if (aPay.Count > 0)
			{
				AddPayment(aPay);
			}
		}

		private void bt_save_Click(object sender, EventArgs e)
		{
			if (listView1.Items.Count < 1)
			{
				MessageBox.Show(this, "ไม่ได้เลือกรายการขอเบิก!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			// Saving needs at least one payment, and the rounded totals of items and payments must
			// be equal.
			if (listView2.Items.Count < 1 || Sum(listView1, 4) != Sum(listView2, 1))
			{
				MessageBox.Show(this, "ยอดจ่ายไม่เท่ากับยอดขอเบิก!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			FormComfirmBox fc = new FormComfirmBox("คุณแน่ใจว่าได้ตรวจสอบข้อมูลถูกต้อง ทั้งหมดแล้ว ก่อนทำการบันทึก !");
			fc.ShowDialog(this);
			if (!fc.getValue())
			{
				return;
			}
			string cYear = new ProjectPublicDatas().getBudgetYear().Substring(2, 2);
			wr_GenSQLStatement gen = new wr_GenSQLStatement();
			// The voucher number is the third and fourth characters of the budget year, then P,
			// then the running value kept in mis.RunNo.PaidVC_No. Each '$0' field added below
			// refers to that number.
			gen.setRunning(cYear + "P$0", "select BudGet_Year,PaidVC_No from mis.RunNo", "update mis.RunNo set PaidVC_No=PaidVC_No+1", 1, 5, 1);
			gen.AddField("PaidVC_No", "'$0'");
			gen.AddField("Paid_Date", txt_Paid_Date.Text.Trim());
			gen.AddField("Total_Amount", Sum(listView1, 4));
			gen.AddField("Remark", " ");
			gen.AddField("User_Id", cUserId);
			gen.AddField("Chk", " ");
			gen.createInsert("mis.VCPaid_Head");
			// The indexes match the listView1 columns. Entries 1 and 4, the reference count and
			// net amount, are stored as numbers; the rest are stored as text.
			string[] aField = { "ReferB_No", "ReferB_Count", "VC_No", "Item", "Net_Amount", "CutPaid_No", "Act_Id", "Account_No" };
			for (int i = 0; i < listView1.Items.Count; i++)
			{
				ListViewItem lvi = listView1.Items[i];
				double nNet = new Val().getDouble(lvi.SubItems[4].Text);
				gen.AddField("PaidVC_No", "'$0'");
				// PaidVC_Count numbers the items from 1 in list order; payments get their own
				// count from 1 further down.
				gen.AddField("PaidVC_Count", i + 1);
				for (int j = 0; j < aField.Length; j++)
				{
					if (j == 1 || j == 4)
					{
						gen.AddField(aField[j], new Val().getDouble(lvi.SubItems[j].Text));
					}
					else
					{
						gen.AddField(aField[j], lvi.SubItems[j].Text);
					}
				}
				gen.AddField("Chk", " ");
				gen.createInsert("mis.VCPaid_Item");
				string cRefer = "Refer_No='" + lvi.SubItems[0].Text.Replace("'", "''") + "'";
				// The request head and this item both move to chk '2', which takes them out of
				// bt_find's pending list.
				gen.AddField("Chk", "2");
				gen.createUpdate("mis.VCPay2_Head", cRefer);
				gen.AddField("Chk", "2");
				gen.createUpdate("mis.VCPay2_Item", cRefer + " and Refer_Count=" + new Val().getInt(lvi.SubItems[1].Text).ToString());
				// the current budget year's cuts, as the list's void gives them back
				if (lvi.SubItems[5].Text.StartsWith(cYear))
				{
					// Only cut numbers that start with the current two-character year add the
					// item's net amount to ActivityPaid.Actual_Amt and Activity.ChangeDue_Amt; any
					// other cut leaves both untouched.
					gen.AddStatement("update mis.ActivityPaid set Actual_Amt=Actual_Amt+" + nNet.ToString("0.00") + " where CutPaid_No='" + lvi.SubItems[5].Text.Replace("'", "''") + "'");
					gen.AddStatement("update mis.Activity set ChangeDue_Amt=ChangeDue_Amt+" + nNet.ToString("0.00") + " where Act_Id='" + lvi.SubItems[6].Text.Replace("'", "''") + "'");
				}
			}
			string[] aPayField = { "Pay_Id", "Cheque_No", "Cheque_BNo", "Cheque_Date", "Paid_Amount", "Paid_to_Name", "VC_No", "Remark", "BAccount_No", "Account_No" };
			for (int i = 0; i < listView2.Items.Count; i++)
			{
				// The Tag holds the full ten-entry list from the payment dialog, so fields not
				// shown in the row are still saved.
				ArrayList aPay = (ArrayList)listView2.Items[i].Tag;
				gen.AddField("PaidVC_No", "'$0'");
				gen.AddField("PaidVC_Count", i + 1);
				for (int j = 0; j < aPayField.Length; j++)
				{
					if (j == 4)
					{
						gen.AddField(aPayField[j], new Val().getDouble(aPay[j].ToString()));
					}
					else
					{
						gen.AddField(aPayField[j], aPay[j].ToString());
					}
				}
				gen.AddField("Chk", " ");
				gen.createInsert("mis.VCPaid_Payment");
			}
			// All the statements built above go in one call. On success, ret[1] is the generated
			// number shown in the box, and the editing buttons are disabled so the same voucher
			// cannot be saved twice.
			object[] ret = new DB_MIS1().SQLExecuteRun2(gen.Serialization());
			if ((int)ret[0] > 0)
			{
				txt_PaidVC_No.Text = (string)ret[1];
				bt_find.Enabled = false;
				bt_pay.Enabled = false;
				bt_save.Enabled = false;
				MessageBox.Show(this, "ทำการบันทึกข้อมูลเรียบร้อยแล้ว เลขที่ " + txt_PaidVC_No.Text);
			}
			else
			{
				MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!");
			}
		}

		private void bt_close_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// aWidth needs at least as many entries as aHead; each pair becomes one column.
		/// </summary>
		private static ListView NewList(string[] aHead, int[] aWidth, Point oAt)
		{
			ListView lv = new ListView();
			for (int i = 0; i < aHead.Length; i++)
			{
				lv.Columns.Add(aHead[i], aWidth[i]);
			}
			lv.FullRowSelect = true;
			lv.GridLines = true;
			lv.View = View.Details;
			lv.Location = oAt;
			lv.Size = new Size(936, 200);
			return lv;
		}

		private static Button NewButton(string cText, int nX, int nY, EventHandler oClick)
		{
			Button bt = new Button();
			bt.BackColor = Color.FromArgb(255, 255, 192);
			bt.Location = new Point(nX, nY);
			bt.Size = new Size(120, 40);
			bt.Text = cText;
			bt.Click += oClick;
			return bt;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleBaseSize = new Size(7, 30);
			this.BackColor = Color.FromArgb(192, 255, 192);
			this.ClientSize = new Size(960, 620);
			string[] aLabel = { "เลขที่ใบสำคัญ", "วันที่จ่าย", "รวมเงิน" };
			this.txt_PaidVC_No = new TextBox();
			this.txt_Paid_Date = new TextBox();
			this.txt_Total_Amount = new TextBox();
			this.txt_Total_Amount.TextAlign = HorizontalAlignment.Right;
			TextBox[] aText = { this.txt_PaidVC_No, this.txt_Paid_Date, this.txt_Total_Amount };
			for (int i = 0; i < aText.Length; i++)
			{
				Label label = new Label();
				label.Location = new Point(12 + i * 250, 12);
				label.Size = new Size(100, 37);
				label.Text = aLabel[i];
				aText[i].Location = new Point(112 + i * 250, 12);
				aText[i].Size = new Size(130, 37);
				aText[i].ReadOnly = true;
				this.Controls.Add(label);
				this.Controls.Add(aText[i]);
			}
			this.listView1 = NewList(new string[] { "เลขที่อ้างอิง", "ลำดับ", "เลขที่ ฎีกา", "รายการ", "จำนวนเงิน", "เลขที่ตัดจ่าย", "กิจกรรม", "รหัสบัญชี" },
				new int[] { 100, 50, 100, 300, 100, 100, 90, 90 }, new Point(12, 104));
			this.listView2 = NewList(new string[] { "รหัสการจ่าย", "จำนวนเงิน", "จ่ายให้", "ฎีกาที่", "รายการอ้างอิง", "เลขที่บัญชี", "รหัสบัญชี" },
				new int[] { 90, 100, 250, 100, 200, 100, 90 }, new Point(12, 364));
			this.bt_find = NewButton("เลือกรายการ", 12, 58, new EventHandler(this.bt_find_Click));
			this.bt_pay = NewButton("เพิ่มการจ่าย", 12, 318, new EventHandler(this.bt_pay_Click));
			this.bt_save = NewButton("บันทึก", 700, 572, new EventHandler(this.bt_save_Click));
			this.bt_save.BackColor = Color.FromArgb(128, 255, 128);
			this.bt_close = NewButton("ปิด", 828, 572, new EventHandler(this.bt_close_Click));
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.listView2);
			this.Controls.Add(this.bt_find);
			this.Controls.Add(this.bt_pay);
			this.Controls.Add(this.bt_save);
			this.Controls.Add(this.bt_close);
			this.Font = new Font("CordiaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
			this.MaximizeBox = false;
			this.Name = "FormVCPaid1";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "ใบสำคัญจ่าย";
			this.ResumeLayout(false);
		}
	}
}
