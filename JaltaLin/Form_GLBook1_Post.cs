/*
 * Runs a dialog that edits one general-ledger line passed in by the caller. The caller must call
 * setDatas before the form loads, because Load reads its eight slots by index. On load, the form
 * fills the budget-type, department and fund-centre combo boxes from the mis tables, copies the
 * slots into the controls, and locks whichever of the Dr or Cr boxes should stay untouched. OK
 * writes the edited text back into the same slots and closes. Cancel empties the list, so after
 * the dialog closes the caller can tell a cancel by getDatas returning zero entries.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using wr_GFMISM01;
using wr_Lib1;
using wr_Lib1.ThaiFunction;
using Naga_OfficeLib1;


namespace JaltaLin
{
	/// <summary>
	/// Summary description for Form_GLBook1_Post.
	/// </summary>
	public class Form_GLBook1_Post : wr_FormTemplate1
	{
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox CrAmount;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox DrAmount;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox BudgetType;
		private System.Windows.Forms.Label AccountNo;
		private System.Windows.Forms.Label AccountName;
		private System.Windows.Forms.TextBox Item;
		private System.Windows.Forms.ComboBox Department;
		private System.Windows.Forms.ComboBox FundCenter;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOk;
		/// <summary>
		/// Holds exactly eight strings in a fixed order: account no, account name, item, Dr, Cr,
		/// budget type, department, fund centre; Load and cmdOk_Click both rely on these index
		/// positions.
		/// </summary>
		private ArrayList aDataSet;
		/// <summary>
		/// Holds three strings (budget type, department, fund centre); this form only stores and
		/// returns them.
		/// </summary>
		private ArrayList aDataHistory;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_GLBook1_Post()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			aDataSet = new ArrayList();
			aDataHistory = new ArrayList();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(JaltaLin.Form_GLBook1_Post));
			this.BudgetType = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.AccountNo = new System.Windows.Forms.Label();
			this.AccountName = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Item = new System.Windows.Forms.TextBox();
			this.CrAmount = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.DrAmount = new System.Windows.Forms.TextBox();
			this.Department = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.FundCenter = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOk = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// BudgetType
			// 
			this.BudgetType.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.BudgetType.Location = new System.Drawing.Point(104, 128);
			this.BudgetType.Name = "BudgetType";
			this.BudgetType.Size = new System.Drawing.Size(464, 37);
			this.BudgetType.TabIndex = 3;
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label14.Location = new System.Drawing.Point(16, 128);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 32);
			this.label14.TabIndex = 47;
			this.label14.Text = "งบประมาณ";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountNo
			// 
			this.AccountNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.AccountNo.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.AccountNo.Location = new System.Drawing.Point(104, 8);
			this.AccountNo.Name = "AccountNo";
			this.AccountNo.Size = new System.Drawing.Size(144, 32);
			this.AccountNo.TabIndex = 8;
			// 
			// AccountName
			// 
			this.AccountName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.AccountName.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.AccountName.Location = new System.Drawing.Point(256, 8);
			this.AccountName.Name = "AccountName";
			this.AccountName.Size = new System.Drawing.Size(424, 32);
			this.AccountName.TabIndex = 9;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 32);
			this.label2.TabIndex = 50;
			this.label2.Text = "เลชที่บัญชี";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Item
			// 
			this.Item.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Item.Location = new System.Drawing.Point(104, 48);
			this.Item.MaxLength = 80;
			this.Item.Name = "Item";
			this.Item.Size = new System.Drawing.Size(576, 37);
			this.Item.TabIndex = 0;
			this.Item.Text = "";
			// 
			// CrAmount
			// 
			this.CrAmount.Font = new System.Drawing.Font("AngsanaUPC", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.CrAmount.ForeColor = System.Drawing.Color.Blue;
			this.CrAmount.Location = new System.Drawing.Point(416, 88);
			this.CrAmount.Name = "CrAmount";
			this.CrAmount.Size = new System.Drawing.Size(152, 37);
			this.CrAmount.TabIndex = 2;
			this.CrAmount.Text = "";
			this.CrAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.CrAmount.Leave += new System.EventHandler(this.CrAmount_Leave);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(296, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 24);
			this.label3.TabIndex = 54;
			this.label3.Text = "จำนวนเงิน Cr";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 24);
			this.label4.TabIndex = 52;
			this.label4.Text = "จำนวนเงิน Dr";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DrAmount
			// 
			this.DrAmount.Font = new System.Drawing.Font("AngsanaUPC", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.DrAmount.ForeColor = System.Drawing.Color.Blue;
			this.DrAmount.Location = new System.Drawing.Point(104, 88);
			this.DrAmount.Name = "DrAmount";
			this.DrAmount.Size = new System.Drawing.Size(152, 37);
			this.DrAmount.TabIndex = 1;
			this.DrAmount.Text = "";
			this.DrAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.DrAmount.Leave += new System.EventHandler(this.DrAmount_Leave);
			// 
			// Department
			// 
			this.Department.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Department.Location = new System.Drawing.Point(104, 168);
			this.Department.Name = "Department";
			this.Department.Size = new System.Drawing.Size(464, 37);
			this.Department.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label5.Location = new System.Drawing.Point(16, 168);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 32);
			this.label5.TabIndex = 57;
			this.label5.Text = "หน่วยงาน";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FundCenter
			// 
			this.FundCenter.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.FundCenter.Location = new System.Drawing.Point(104, 208);
			this.FundCenter.Name = "FundCenter";
			this.FundCenter.Size = new System.Drawing.Size(464, 37);
			this.FundCenter.TabIndex = 5;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label6.Location = new System.Drawing.Point(16, 208);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 32);
			this.label6.TabIndex = 59;
			this.label6.Text = "ศูนย์ต้นทุน";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.Color.White;
			this.cmdCancel.Image = ((System.Drawing.Image)(resources.GetObject("cmdCancel.Image")));
			this.cmdCancel.Location = new System.Drawing.Point(440, 256);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(56, 48);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.White;
			this.cmdOk.Image = ((System.Drawing.Image)(resources.GetObject("cmdOk.Image")));
			this.cmdOk.Location = new System.Drawing.Point(216, 256);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(56, 48);
			this.cmdOk.TabIndex = 6;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label7.Location = new System.Drawing.Point(8, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 32);
			this.label7.TabIndex = 62;
			this.label7.Text = "รายการ";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Form_GLBook1_Post
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 29);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(688, 309);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.FundCenter);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.Department);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.CrAmount);
			this.Controls.Add(this.DrAmount);
			this.Controls.Add(this.Item);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.AccountName);
			this.Controls.Add(this.AccountNo);
			this.Controls.Add(this.BudgetType);
			this.Controls.Add(this.label14);
			this.Font = new System.Drawing.Font("AngsanaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_GLBook1_Post";
			this.Text = "การบันทึกการลงบัญชี";
			this.Load += new System.EventHandler(this.Form_GLBook1_Post_Load);
			this.ResumeLayout(false);

		}
		#endregion
		public void setDatas(string AccNo,string AccName,string cItem,string drAmt,string crAmt,string bjType,string cDep,string cFundC)
		{
			// Clearing first means repeated calls still leave exactly eight entries.
			aDataSet.Clear();
			aDataSet.Add(AccNo);
			aDataSet.Add(AccName);
			aDataSet.Add(cItem);
			aDataSet.Add(drAmt);
			aDataSet.Add(crAmt);
			aDataSet.Add(bjType);
			aDataSet.Add(cDep);
			aDataSet.Add(cFundC);
		}
		/// <summary>
		/// Returns the live list, not a copy: it holds the edited values after OK and is empty
		/// after Cancel.
		/// </summary>
		public ArrayList getDatas()
		{
			return aDataSet;
		}
		public void setDataHistory(string bjType,string cDep,string cFundC)
		{
			aDataHistory.Clear();
			aDataHistory.Add(bjType);
			aDataHistory.Add(cDep);
			aDataHistory.Add(cFundC);
		}
		public ArrayList getDataHistory()
		{
			return aDataHistory;
		}
		private void Form_GLBook1_Post_Load(object sender, System.EventArgs e)
		{
			// Assumes setDatas has already filled the eight slots.
			Load_Datas();
			// Load_Datas runs first so the combo lists exist before their Text is set; the passed
			// text is shown even if it matches no list item.
			AccountNo.Text = aDataSet[0].ToString();
			AccountName.Text = aDataSet[1].ToString();
			Item.Text = aDataSet[2].ToString();
			DrAmount.Text = aDataSet[3].ToString();
			CrAmount.Text = aDataSet[4].ToString();
			BudgetType.Text = aDataSet[5].ToString();
			Department.Text = aDataSet[6].ToString();
			FundCenter.Text = aDataSet[7].ToString();
			// Runs after both amount boxes are filled, because the lock depends on their values.
			Lock_Dr_Cr();
		}
		private void Load_Datas()
		{
			wr_Functions fn1 = new wr_Functions();
			string[][] stry1;
			DB_MIS1 db1 = new DB_MIS1();
			this.Cursor = Cursors.WaitCursor;
			// Each combo item is the id, a space and the trimmed name, for example "01 " plus the
			// name, with rows ordered by id.
			stry1 = fn1.ConvertDataSetToStringArray(db1.DataSetSelect("select BudgetType_Id,BudgetType_Name from mis.BudgetType order by BudgetType_Id"));
			this.Cursor = Cursors.Default;
			int i = 0;
			BudgetType.Items.Clear();
			for(i=0; i < stry1.Length; i++)
			{
				BudgetType.Items.Add(stry1[i][0] + " " + stry1[i][1].Trim());
			}
			this.Cursor = Cursors.WaitCursor;
			stry1 = fn1.ConvertDataSetToStringArray(db1.DataSetSelect("select Dep_Id,Dep_Name from mis.Department order by Dep_Id"));
			this.Cursor = Cursors.Default;
			Department.Items.Clear();
			for(i=0; i < stry1.Length; i++)
			{
				Department.Items.Add(stry1[i][0] + " " + stry1[i][1].Trim());
			}
			this.Cursor = Cursors.WaitCursor;
			stry1 = fn1.ConvertDataSetToStringArray(db1.DataSetSelect("select FundCenter_Id,FundCenter_Name from mis.FundCenter order by FundCenter_Id"));
			this.Cursor = Cursors.Default;
			FundCenter.Items.Clear();
			for(i=0; i < stry1.Length; i++)
			{
				FundCenter.Items.Add(stry1[i][0] + " " + stry1[i][1].Trim());
			}
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			if(checkDatas() == true)
			{
				// Indexed writes need the eight slots from setDatas; the values saved are the
				// combo texts, in the form "id name" when picked from the list.
				aDataSet[0] = AccountNo.Text;
				aDataSet[1] = AccountName.Text;
				aDataSet[2] = Item.Text;
				aDataSet[3] = DrAmount.Text;
				aDataSet[4] = CrAmount.Text;
				aDataSet[5] = BudgetType.Text;
				aDataSet[6] = Department.Text;
				aDataSet[7] = FundCenter.Text;

				this.Close();
			}
		}
		private bool checkDatas()
		{
			bool Success = true;
			if(Item.Text.Trim().Length > 0)
			{   // no nothing  
			}else{
				// Side effect: a blank item becomes "-", both on screen and in the saved data.
				Item.Text = "-";
			}
			// Fails when both amounts evaluate to zero through Val; OK then does nothing, shows no
			// message and leaves the form open.
			if((Success == true) && (new Val(DrAmount.Text).getDouble() == 0) && (new Val(CrAmount.Text).getDouble() == 0))
			{
				Success = false;
			}
			return Success;
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// An empty list is what tells the caller the edit was cancelled.
			aDataSet.Clear();
			this.Close();
		}
		/// <summary>
		/// If Dr is non-zero, Cr becomes read-only; otherwise, if Cr is non-zero, Dr becomes
		/// read-only; if both are zero, both stay editable. For example, Dr 500 and Cr 0 locks Cr,
		/// and if both are non-zero only Cr is locked.
		/// </summary>
		private void Lock_Dr_Cr()
		{
			DrAmount.ReadOnly = false;
			CrAmount.ReadOnly = false;
			if(new Val(DrAmount.Text).getDouble() == 0)
			{
				if(new Val(CrAmount.Text).getDouble() == 0)
				{
				}else{
					DrAmount.ReadOnly = true;
				}
			}else{
				CrAmount.ReadOnly = true;
			}
		}

		private void DrAmount_Leave(object sender, System.EventArgs e)
		{
			// Re-checked whenever focus leaves either box, so setting an amount back to zero
			// unlocks the other box.
			Lock_Dr_Cr();
		}

		private void CrAmount_Leave(object sender, System.EventArgs e)
		{
			Lock_Dr_Cr();
		}

	}
}
