/*
 * Turns a new withdrawal request into a pending voucher, or changes the voucher number and date of
 * one already pending. bt_find lists requests at chk ' ', and LoadRequest fills the header and
 * items and keeps the item rows in dsItem for the save. LoadDatas instead loads a chk '1' request
 * and sets cChkOld, so the save rewrites only VC_No and VC_Date. A first save also sets chk '1' on
 * the head and items and moves each item's advance between the two return amounts of its
 * mis.VCAdvance1_Head, all in one batch.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wr_GFMISM01;
using wr_Lib1.ThaiFunction;
using wr_Library1;

namespace JaltaLin
{
	/// <summary>
	/// ตั้งเบิก: a withdrawal request (mis.VCPay2_Head, chk ' ') picked blank is given its voucher
	/// number and date and set pending (chk '1', items too); each item's advance moves from
	/// Ret3_Amount to Ret2_Amount of its mis.VCAdvance1_Head. Opened with LoadDatas(Refer_No),
	/// only the voucher number and date change.
	/// </summary>
	public class FormVCPay2 : Form
	{
		private TextBox txt_Refer_No;
		private Button bt_find;
		private TextBox txt_VC_Name1;
		private TextBox txt_Total_Amount;
		private TextBox txt_VC_No;
		private TextBox txt_VC_Date;
		private ListView listView1;
		private Button bt_save;
		private Button bt_close;
		/// <summary>
		/// Item rows of the loaded request. bt_save_Click reads the advance numbers and amounts
		/// from here, not from the list view.
		/// </summary>
		private DataSet dsItem = new DataSet();
		/// <summary>
		/// Becomes '1' once LoadDatas runs. It decides whether LoadRequest shows the stored voucher
		/// fields and whether the save is an edit or a first posting.
		/// </summary>
		private string cChkOld = "0";
		public string cUserId;
		public string cUserName;
		public string cUserRight;
		public string cUserDep;
		public string cUserType;
		public string cChkNoCut = "0";
		public string cChkAutoCut = "0";

		public FormVCPay2()
		{
			InitializeComponent();
			txt_VC_Date.Text = new ThaiDate().getThaiDate();
		}

		public void setUserData(string uid,string uname,string uright,string udep,string utype)
		{
			cUserId = uid;
			cUserName = uname;
			cUserRight = uright;
			cUserDep = udep;
			cUserType = utype;
		}
		public void setNoCut(string cType)
		{
			this.cChkNoCut = cType;
		}
		public void setAutoCut(string cType)
		{
			this.cChkAutoCut = cType;
		}

		public bool LoadDatas(string cId)
		{
			// Set before LoadRequest so that it copies the stored voucher number and date; find is
			// disabled so another request cannot replace this one.
			cChkOld = "1";
			bt_find.Enabled = false;
			return LoadRequest(cId, "1");
		}

		/// <summary>
		/// Loads the request with this Refer_No only when its chk equals cChk. The list is cleared
		/// first, so on a miss no items show while the earlier header text stays.
		/// </summary>
		private bool LoadRequest(string cId, string cChk)
		{
			DB_MIS1 db1 = new DB_MIS1();
			string cKey = cId.Replace("'", "''");
			DataSet ds = db1.DataSetSelect("select * from mis.VCPay2_Head where Refer_No='" + cKey + "' and chk='" + cChk + "'");
			listView1.Items.Clear();
			if (!wr_CheckDataSet.HaveDatas(ds))
			{
				MessageBox.Show(this, "ไม่พบข้อมูล!");
				return false;
			}
			DataRow row = ds.Tables[0].Rows[0];
			txt_Refer_No.Text = row["Refer_No"].ToString().Trim();
			txt_VC_Name1.Text = row["VC_Name1"].ToString().Trim();
			txt_Total_Amount.Text = new Val().getDouble(row["Total_Amount"].ToString()).ToString("#,##0.00");
			// For a new request, the voucher boxes keep what the user typed and the default date.
			if (cChkOld == "1")
			{
				txt_VC_No.Text = row["VC_No"].ToString().Trim();
				txt_VC_Date.Text = row["VC_Date"].ToString().Trim();
			}
			dsItem = db1.DataSetSelect("select * from mis.VCPay2_Item where Refer_No='" + cKey + "' order by Refer_Count");
			if (dsItem.Tables.Count > 0)
			{
				foreach (DataRow r in dsItem.Tables[0].Rows)
				{
					ListViewItem lvi = new ListViewItem(r["Refer_Count"].ToString());
					lvi.SubItems.Add(r["VC_Item"].ToString());
					lvi.SubItems.Add(new Val().getDouble(r["Net_Amount"].ToString()).ToString("#,##0.00"));
					lvi.SubItems.Add(r["Advance_No"].ToString());
					lvi.SubItems.Add(new Val().getDouble(r["Advance_Amount"].ToString()).ToString("#,##0.00"));
					lvi.SubItems.Add(r["CutPaid_No"].ToString());
					listView1.Items.Add(lvi);
				}
			}
			return true;
		}

		private void bt_find_Click(object sender, EventArgs e)
		{
			DataSet ds = new DB_MIS1().DataSetSelect("select Refer_No,VC_Name1,Total_Amount from mis.VCPay2_Head where chk=' ' order by Refer_No");
			FormFind1 frm = new FormFind1();
			if (ds.Tables.Count > 0)
			{
				foreach (DataRow row in ds.Tables[0].Rows)
				{
					frm.addItem(row["Refer_No"].ToString().Trim() + ", " + row["VC_Name1"].ToString().Trim() + ", " + new Val().getDouble(row["Total_Amount"].ToString()).ToString("#,##0.00"));
				}
			}
			frm.ShowDialog(this);
			string cValue = frm.getValues();
			if (cValue.Length > 0)
			{
				// The first comma-separated field of the picked line is the Refer_No; only
				// requests at chk ' ' load here.
				LoadRequest(cValue.Split(',')[0].Trim(), " ");
			}
		}

		private void bt_save_Click(object sender, EventArgs e)
		{
			if (txt_Refer_No.Text.Trim().Length < 1)
			{
				MessageBox.Show(this, "ไม่ได้เลือกรายการขอเบิก!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			if (txt_VC_No.Text.Trim().Length < 1)
			{
				MessageBox.Show(this, "ไม่ได้ใส่เลขที่ ฎีกา!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			if (!new ThaiDate().CheckThaiDate(txt_VC_Date.Text.Trim()))
			{
				MessageBox.Show(this, "วันที่ ฎีกา ไม่ถูกต้อง!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			FormComfirmBox fc = new FormComfirmBox("คุณแน่ใจว่าได้ตรวจสอบข้อมูลถูกต้อง ทั้งหมดแล้ว ก่อนทำการบันทึก !");
			fc.ShowDialog(this);
			if (!fc.getValue())
			{
				return;
			}
			string cWhere = "Refer_No='" + txt_Refer_No.Text.Trim().Replace("'", "''") + "'";
			wr_GenSQLStatement gen = new wr_GenSQLStatement();
			gen.AddField("VC_No", txt_VC_No.Text.Trim());
			gen.AddField("VC_Date", txt_VC_Date.Text.Trim());
			// Editing a pending request rewrites only the head's number and date; items and
			// advances are left as they are.
			if (cChkOld == "1")
			{
				gen.createUpdate("mis.VCPay2_Head", cWhere);
			}
			else
			{
				gen.AddField("FUser_Id", cUserId);
				gen.AddField("Chk", "1");
				// The head changes only while it is still at chk ' '.
				gen.createUpdate("mis.VCPay2_Head", cWhere + " and chk=' '");
				gen.AddField("Chk", "1");
				gen.createUpdate("mis.VCPay2_Item", cWhere);
				foreach (DataRow r in dsItem.Tables[0].Rows)
				{
					// the reverse of the list's cancel: Ret3_Amount to Ret2_Amount
					double nSum = new Val(r["Advance_Amount"].ToString().Trim()).getDouble();
					// Items without an advance number, or with an advance amount of zero or less,
					// are skipped. An item with Advance_Amount 1,500.00 adds 1500.00 to
					// Ret2_Amount and takes 1500.00 from Ret3_Amount.
					if (nSum > 0 && r["Advance_No"].ToString().Trim().Length > 0)
					{
						gen.AddStatement("update mis.VCAdvance1_Head set Ret2_Amount=Ret2_Amount+" + nSum.ToString("0.00") +
							",Ret3_Amount=Ret3_Amount-" + nSum.ToString("0.00") +
							" where Advance_No='" + r["Advance_No"].ToString().Trim().Replace("'", "''") + "' ");
					}
				}
			}
			// Closes only when the batch reports changed rows; otherwise the form stays open with
			// its data for another try.
			if (new DB_MIS1().SQLExecuteRun(gen.Serialization()) > 0)
			{
				MessageBox.Show(this, "ทำการบันทึกข้อมูลเรียบร้อยแล้ว");
				Close();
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleBaseSize = new Size(7, 30);
			this.BackColor = Color.FromArgb(192, 255, 255);
			this.ClientSize = new Size(840, 464);
			string[] aLabel = { "เลขที่อ้างอิง", "ชื่อผู้เบิก", "จำนวนเงิน", "เลขที่ ฎีกา", "วันที่ ฎีกา" };
			this.txt_Refer_No = new TextBox();
			this.txt_Refer_No.ReadOnly = true;
			this.txt_VC_Name1 = new TextBox();
			this.txt_VC_Name1.ReadOnly = true;
			this.txt_Total_Amount = new TextBox();
			this.txt_Total_Amount.ReadOnly = true;
			this.txt_Total_Amount.TextAlign = HorizontalAlignment.Right;
			this.txt_VC_No = new TextBox();
			this.txt_VC_No.MaxLength = 25;
			this.txt_VC_Date = new TextBox();
			this.txt_VC_Date.MaxLength = 10;
			TextBox[] aText = { this.txt_Refer_No, this.txt_VC_Name1, this.txt_Total_Amount, this.txt_VC_No, this.txt_VC_Date };
			for (int i = 0; i < aText.Length; i++)
			{
				Label label = new Label();
				label.Location = new Point(12 + (i / 3) * 420, 12 + (i % 3) * 44);
				label.Size = new Size(100, 37);
				label.Text = aLabel[i];
				aText[i].Location = new Point(120 + (i / 3) * 420, 12 + (i % 3) * 44);
				aText[i].Size = new Size(i == 1 ? 280 : 200, 37);
				aText[i].TabIndex = i;
				this.Controls.Add(label);
				this.Controls.Add(aText[i]);
			}
			this.bt_find = new Button();
			this.bt_find.BackColor = Color.FromArgb(255, 255, 192);
			this.bt_find.Location = new Point(324, 12);
			this.bt_find.Size = new Size(24, 37);
			this.bt_find.Text = "?";
			this.bt_find.Click += new EventHandler(this.bt_find_Click);
			string[] aHead = { "ลำดับ", "รายการ", "จำนวนเงิน", "เลขที่ใบยืม", "เงินยืม", "เลขที่ตัดจ่าย" };
			int[] aWidth = { 50, 300, 110, 110, 110, 110 };
			this.listView1 = new ListView();
			for (int i = 0; i < aHead.Length; i++)
			{
				this.listView1.Columns.Add(aHead[i], aWidth[i], i == 2 || i == 4 ? HorizontalAlignment.Right : HorizontalAlignment.Left);
			}
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.View = View.Details;
			this.listView1.Location = new Point(12, 148);
			this.listView1.Size = new Size(816, 260);
			this.bt_save = new Button();
			this.bt_save.BackColor = Color.FromArgb(128, 255, 128);
			this.bt_save.Location = new Point(636, 416);
			this.bt_save.Size = new Size(92, 40);
			this.bt_save.Text = "บันทึก";
			this.bt_save.Click += new EventHandler(this.bt_save_Click);
			this.bt_close = new Button();
			this.bt_close.BackColor = Color.FromArgb(255, 255, 192);
			this.bt_close.Location = new Point(736, 416);
			this.bt_close.Size = new Size(92, 40);
			this.bt_close.Text = "ปิด";
			this.bt_close.Click += new EventHandler(this.bt_close_Click);
			this.Controls.Add(this.bt_find);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.bt_save);
			this.Controls.Add(this.bt_close);
			this.Font = new Font("CordiaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
			this.MaximizeBox = false;
			this.Name = "FormVCPay2";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "บันทึกรายการขอเบิก";
			this.ResumeLayout(false);
		}
	}
}
