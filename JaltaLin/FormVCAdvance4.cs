/*
 * Records the payment of a budget advance against an existing advance record. bt_find_pid_Click
 * searches mis.VCAdvance1_Head for unpaid, unflagged rows of Advance_Type '1' and lets the user
 * pick one in FormFind1. It then calls LoadData, which joins that head row with
 * mis.VCAdvance1_PaidB1 to show any payment already stored. Saving runs CheckValid, asks for
 * confirmation, then inserts or updates the PaidB1 row for the reference number. On success the
 * Save button is disabled and the form closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wr_Lib1.ThaiFunction;
using wr_GFMISM01;
using wr_Library1;

namespace JaltaLin
{
	/// <summary>
	/// Summary description for FormVCAdvance4.
	/// </summary>
	public class FormVCAdvance4 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled by setUserData with the caller's user identity, right, department and type.
		/// </summary>
		public string cUserId;
		public string cUserName;
		public string cUserRight;
		public string cUserDep;
		public string cUserType;

		ArrayList aMemData;

		private System.Windows.Forms.TextBox txt_refer_no;          
		private System.Windows.Forms.Label label4;                 
		private System.Windows.Forms.TextBox txt_advance_name; 
		private System.Windows.Forms.TextBox txt_advance_pos;          
		private System.Windows.Forms.Label label8;                 
		private System.Windows.Forms.Label label7;                 
		private System.Windows.Forms.TextBox txt_refer_date;                
		private System.Windows.Forms.Label label10;                 
		private System.Windows.Forms.Button bt_find_pid;
		private System.Windows.Forms.Label label17;                
		private System.Windows.Forms.TextBox txt_paid_amount;
		private System.Windows.Forms.TextBox txt_paid_date;                 
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_adv_amount;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_budget_id;        
		private System.Windows.Forms.Label label3;              
		private System.Windows.Forms.TextBox txt_func_id;            
		private System.Windows.Forms.Label label5;         
		private System.Windows.Forms.TextBox txt_fund_id;            
		private System.Windows.Forms.Label label6;             
		private System.Windows.Forms.TextBox txt_paid_no;            
		private System.Windows.Forms.Label label9;              
		private System.Windows.Forms.TextBox txt_vc_no;               
		private System.Windows.Forms.Button bt_close;
		private System.Windows.Forms.Button bt_save;

		string cBudgetYear=new ProjectPublicDatas().getBudgetYear();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormVCAdvance4()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Copies the five user values into the public fields as given, with no checks.
		/// </summary>
		public void setUserData(string uid,string uname,string uright,string udep,string utype)
		{
			this.cUserId=uid;
			this.cUserName=uname;
			this.cUserRight=uright;
			this.cUserDep=udep;
			this.cUserType=utype;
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

		private void FormVCAdvance4_Load(object sender, System.EventArgs e)
		{
		}

		#region use for find pid
		private void bt_find_pid_Click(object sender, System.EventArgs e)
		{
			string cSearch=this.txt_refer_no.Text.Trim();

			DB_MIS1 d=new DB_MIS1();
			DataSet dt;
			// An empty box lists every candidate row. Otherwise Refer_No is matched by prefix and
			// Advance_Name by substring, with single quotes doubled so the typed text stays inside
			// the SQL literal.
			if (cSearch.Length<1)
				dt=d.DataSetSelect("select * from mis.VCAdvance1_Head where Paid_Amount<=0 and chk in (' ','0') and Advance_Type='1' order by Refer_No");
			else 			
				dt=d.DataSetSelect("select * from mis.VCAdvance1_Head where Paid_Amount<=0 and chk in (' ','0') and (Refer_No like '"+cSearch.Replace("'","''")+"%' or Advance_Name like '%"+cSearch.Replace("'","''")+"%')  and Advance_Type='1' order by Refer_No");

			bool bFound=false;                
			if (dt.Tables.Count>0)
			{
				if(dt.Tables[0].Rows.Count>0)
				{
					bFound=true;  
					#region set values to member
					FormFind1 fh=new FormFind1();

					for (int i=0;i<dt.Tables[0].Rows.Count;i++)
					{
						// Each row becomes one "Refer_No, Advance_Name, Advance_Amount" line; the
						// line chosen in the dialog is split back on commas below.
						fh.addItem(dt.Tables[0].Rows[i]["Refer_No"].ToString()+", "+dt.Tables[0].Rows[i]["Advance_Name"].ToString()+", "+dt.Tables[0].Rows[i]["Advance_Amount"].ToString());
					}

					fh.ShowDialog(this);
					string cData=fh.getValues();
					if (cData.Length>0)
					{
						// Trim strips the space that follows each comma, so "R001, name, 5000.00"
						// fills the three boxes with "R001", "name" and "5000.00".
						string[] w=cData.Split(',');
						txt_refer_no.Text=w[0].Trim();
						txt_advance_name.Text=w[1].Trim();
						txt_adv_amount.Text=w[2].Trim();

					}
					#endregion
				}                                            
			}
			// Only reached when the query returned no rows; a cancelled pick still counts as
			// found.
			if (!bFound)
			{
				MessageBox.Show(this, "ไม่พบข้อมูล!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				txt_refer_no.Text="";
				txt_advance_name.Text="";
				txt_advance_pos.Text="";
				txt_refer_date.Text="0.0";
				txt_adv_amount.Text="0.0";
			}else
			{

				// If the dialog was cancelled, txt_refer_no still holds the typed search text, and
				// LoadData runs with that.
				this.LoadData(this.txt_refer_no.Text);
			}
			
		}
		#endregion

		#region public function
		/// <summary>
		/// Clears the payment fields first, so a record without a payment never shows values left
		/// from the previous record. Ids of two characters or fewer skip the query and leave the
		/// fields cleared. Only the first returned row is used.
		/// </summary>
		public void LoadData(string cId)
		{
			this.txt_budget_id.Text="";
			this.txt_func_id.Text="";
			this.txt_fund_id.Text="";
			this.txt_vc_no.Text="";
			// A single space matches both the designer default and the CASE value the query gives
			// for a missing Paid_No.
			this.txt_paid_no.Text=" ";
			this.txt_paid_date.Text="";
			this.txt_paid_amount.Text="0.00";
			
			#region load data to base
			if (cId.Length>2)
			{

				DB_MIS1 d=new DB_MIS1();

				// The left join still returns the head row when no payment row exists; in that
				// case the b_ columns are null, and the CASE turns Paid_No into ' '.
				string cSql="select a.*,b.Budget_Id,b.Func_Id,b.Fund_Id,b.VC_No,case when b.Paid_No is null then ' ' else b.Paid_No end as b_Paid_No ,Paid_Date as b_Paid_Date,b.Paid_Amount as b_Paid_Amount,b.Remark as b_Remark,b.Chk as b_Chk from mis.VCAdvance1_Head a left join mis.VCAdvance1_PaidB1 b on a.Refer_No=b.Refer_No  where ";
				cSql=cSql+" a.Refer_No='"+cId.Replace("'","''")+"' ";
				cSql=cSql+" and a.chk not in ('x','X') ";


				DataSet dt=d.DataSetSelect(cSql);


				if (dt.Tables.Count>0 && dt.Tables[0].Rows.Count>0)
				{
					this.txt_refer_no.Text=dt.Tables[0].Rows[0]["Refer_No"].ToString();

					this.txt_advance_name.Text=dt.Tables[0].Rows[0]["Advance_Name"].ToString();
					this.txt_advance_pos.Text=dt.Tables[0].Rows[0]["Advance_Pos"].ToString();

					this.txt_refer_date.Text=dt.Tables[0].Rows[0]["Refer_Date"].ToString();
					this.txt_adv_amount.Text=dt.Tables[0].Rows[0]["Advance_Amount"].ToString();


					// A trimmed Paid_No longer than two characters marks an existing payment. A
					// null or blank Paid_No fails this test, so the payment boxes keep their
					// cleared values.
					if (dt.Tables[0].Rows[0]["b_Paid_No"].ToString().Trim().Length>2)
					{
						this.txt_budget_id.Text=dt.Tables[0].Rows[0]["Budget_Id"].ToString();
						this.txt_func_id.Text=dt.Tables[0].Rows[0]["Func_Id"].ToString();
						this.txt_fund_id.Text=dt.Tables[0].Rows[0]["Fund_Id"].ToString();
						this.txt_vc_no.Text=dt.Tables[0].Rows[0]["VC_No"].ToString();
						this.txt_paid_no.Text=dt.Tables[0].Rows[0]["b_Paid_No"].ToString();
						this.txt_paid_date.Text=dt.Tables[0].Rows[0]["b_Paid_Date"].ToString();
						this.txt_paid_amount.Text=dt.Tables[0].Rows[0]["b_Paid_Amount"].ToString();
					}
				}


			}
			#endregion
		}
		#endregion

		#region button action
		/// <summary>
		/// The form closes only when Save1 reports success; otherwise it stays open for correction.
		/// </summary>
		private void bt_save_Click(object sender, System.EventArgs e)
		{
			if(this.Save1())
			{
				this.Close();
			}
		}

		private void bt_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region function use for save
		/// <summary>
		/// Runs every check without stopping at the first failure, so several message boxes can
		/// appear in turn. It returns false if any check fails. The length rules apply to trimmed
		/// text: reference at least 8, budget id exactly 16, function id 14, fund id 7, voucher
		/// number 10.
		/// </summary>
		private bool CheckValid()
		{
			bool bOK=true;

			if(this.txt_refer_no.Text.Trim().Length<8)
			{
				MessageBox.Show(this, "เลขที่อ้างอิงไม่ถูกต้อง!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				bOK=false;            
			}


			// A budget id of 15 or 17 characters fails; 16 is also the box's MaxLength, so only a
			// shorter entry can reach here.
			if (this.txt_budget_id.Text.Trim().Length!=16)
			{
				MessageBox.Show(this, "รหัสงบประมาณไม่ถูกต้อง!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				bOK=false;            
			}

			if (this.txt_func_id.Text.Trim().Length!=14)
			{
				MessageBox.Show(this, "รหัสกิจกรรมหลักไม่ถูกต้อง!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				bOK=false;            
			}

			if (this.txt_fund_id.Text.Trim().Length!=7)
			{
				MessageBox.Show(this, "รหัสแหล่งเงินไม่ถูกต้อง!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				bOK=false;            
			}


			if (this.txt_vc_no.Text.Trim().Length!=10)
			{
				MessageBox.Show(this, "เลขฎีกาไม่ถูกต้อง!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				bOK=false;            
			}

			if(!new ThaiDate().CheckThaiDate(this.txt_paid_date.Text))
			{
				MessageBox.Show(this, "วันที่จ่ายไม่ถูกต้อง","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				bOK=false;                          
			}

			// Zero and negative amounts are both rejected, as for the paid amount below.
			if (new Val(this.txt_adv_amount.Text).getDouble()<=0)
			{
				MessageBox.Show(this, "ยังไม่ได้ใส่จำนวนเงินที่ต้องการยืม!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				bOK=false;            
			}


			if(!new ThaiDate().CheckThaiDate(this.txt_paid_date.Text))
			{
				MessageBox.Show(this, "วันที่จ่ายไม่ถูกต้อง","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				bOK=false;                          
			}

			if (new Val(this.txt_paid_amount.Text).getDouble()<=0)
			{
				MessageBox.Show(this, "ยังไม่ได้ใส่จำนวนเงินที่จ่าย!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				bOK=false;            
			}

			
			return bOK;
		}


		/// <summary>
		/// Returns true only after validation, user confirmation and a successful SQL run. A
		/// declined confirmation returns false with no message.
		/// </summary>
		private bool Save1()
		{
			bool OK=false;

			if(this.CheckValid())
			{

				// Assumes an insert until the lookup below finds a live payment row for the
				// reference.
				bool bNew=true;


				FormComfirmBox fh=new FormComfirmBox("คุณแน่ใจว่าได้ตรวจสอบข้อมูลถูกต้อง ทั้งหมดแล้ว ก่อนทำการบันทึก !");
				fh.ShowDialog(this);
				if(!fh.getValue())
				{
					return false;
				}


				DB_MIS1 Db10=new DB_MIS1();
				// Rows whose chk is 'x' or 'X' are ignored, so a reference whose only rows are
				// flagged is treated as new.
				DataSet dt=Db10.DataSetSelect("select * from mis.VCAdvance1_PaidB1 where Refer_No='"+this.txt_refer_no.Text.Trim().Replace("'","''")+"' and chk not in ('x','X') ");


				if (dt.Tables.Count>0 && dt.Tables[0].Rows.Count>0)
				{
					bNew=false;
				}			
				wr_GenSQLStatement gen=new wr_GenSQLStatement();

				// Refer_No is written only on insert; on update it is the key in the WHERE clause
				// and stays unchanged.
				if(bNew)gen.AddField("Refer_No",this.txt_refer_no.Text.Trim());		
				gen.AddField("Budget_Id",this.txt_budget_id.Text.Trim());		
				gen.AddField("Func_Id",this.txt_func_id.Text.Trim());		
				gen.AddField("Fund_Id",this.txt_fund_id.Text.Trim());
				gen.AddField("VC_No",this.txt_vc_no.Text.Trim());		
				gen.AddField("Paid_No",this.txt_paid_no.Text.Trim());
				gen.AddField("Paid_Date",this.txt_paid_date.Text.Trim());
				// The amount is stored as a parsed double rather than the box text. Remark and Chk
				// are reset to a single space on every save, including updates.
				gen.AddField("Paid_Amount",new Val(this.txt_paid_amount.Text).getDouble());		
				gen.AddField("Remark"," ");
				gen.AddField("Chk"," ");


				if (bNew)
				{
					gen.createInsert("mis.VCAdvance1_PaidB1");					
				}
				else
				{

					// The update leaves rows marked 'x' or 'X' alone, as the existence check above
					// does.
					gen.createUpdate("mis.VCAdvance1_PaidB1","Refer_No='"+this.txt_refer_no.Text.Trim().Replace("'","''")+"' and chk not in ('x','X')");
				}


				// A positive return value counts as success; zero or less shows the failure
				// message and leaves OK false.
				int iret=Db10.SQLExecuteRun(gen.Serialization());
				if (iret>0)
				{
					MessageBox.Show(this, "ทำการบันทึกข้อมูลเรียบร้อย","แจ้ง",MessageBoxButtons.OK,MessageBoxIcon.Information);
					OK=true;

					// Disabling Save prevents a second submit while the form is still open.
					bt_save.Enabled=false;

				}else{
					MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);            
				}
				                              

			}else{
				// Follows the specific messages already shown by CheckValid.
				MessageBox.Show(this, "ยังใส่ข้อมูลไม่ถูกต้อง หรือ ไม่ครบ!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}

			return OK;
		}

		#endregion
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txt_refer_no = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txt_advance_name = new System.Windows.Forms.TextBox();
			this.txt_advance_pos = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txt_refer_date = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.bt_find_pid = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.txt_paid_amount = new System.Windows.Forms.TextBox();
			this.txt_paid_date = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_adv_amount = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txt_budget_id = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_func_id = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txt_fund_id = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txt_paid_no = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txt_vc_no = new System.Windows.Forms.TextBox();
			this.bt_close = new System.Windows.Forms.Button();
			this.bt_save = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txt_refer_no
			// 
			this.txt_refer_no.ForeColor = System.Drawing.Color.Blue;
			this.txt_refer_no.Location = new System.Drawing.Point(140, 8);
			this.txt_refer_no.MaxLength = 25;
			this.txt_refer_no.Name = "txt_refer_no";
			this.txt_refer_no.Size = new System.Drawing.Size(120, 37);
			this.txt_refer_no.TabIndex = 40;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(28, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 32);
			this.label4.TabIndex = 45;
			this.label4.Text = "เลขที่อ้างอิง";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_advance_name
			// 
			this.txt_advance_name.ForeColor = System.Drawing.Color.Blue;
			this.txt_advance_name.Location = new System.Drawing.Point(140, 52);
			this.txt_advance_name.MaxLength = 80;
			this.txt_advance_name.Name = "txt_advance_name";
			this.txt_advance_name.ReadOnly = true;
			this.txt_advance_name.Size = new System.Drawing.Size(264, 37);
			this.txt_advance_name.TabIndex = 41;
			// 
			// txt_advance_pos
			// 
			this.txt_advance_pos.Location = new System.Drawing.Point(533, 52);
			this.txt_advance_pos.MaxLength = 80;
			this.txt_advance_pos.Name = "txt_advance_pos";
			this.txt_advance_pos.ReadOnly = true;
			this.txt_advance_pos.Size = new System.Drawing.Size(264, 37);
			this.txt_advance_pos.TabIndex = 42;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(461, 55);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 32);
			this.label8.TabIndex = 44;
			this.label8.Text = "ตำแหน่ง";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(60, 52);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 35);
			this.label7.TabIndex = 43;
			this.label7.Text = "ชื่อผู้ยืม";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_refer_date
			// 
			this.txt_refer_date.Location = new System.Drawing.Point(533, 6);
			this.txt_refer_date.MaxLength = 10;
			this.txt_refer_date.Name = "txt_refer_date";
			this.txt_refer_date.ReadOnly = true;
			this.txt_refer_date.Size = new System.Drawing.Size(120, 37);
			this.txt_refer_date.TabIndex = 47;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(485, 9);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 32);
			this.label10.TabIndex = 48;
			this.label10.Text = "วันที่";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_find_pid
			// 
			this.bt_find_pid.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.bt_find_pid.Location = new System.Drawing.Point(263, 7);
			this.bt_find_pid.Name = "bt_find_pid";
			this.bt_find_pid.Size = new System.Drawing.Size(24, 40);
			this.bt_find_pid.TabIndex = 46;
			this.bt_find_pid.Text = "?";
			this.bt_find_pid.UseVisualStyleBackColor = false;
			this.bt_find_pid.Click += new System.EventHandler(this.bt_find_pid_Click);
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Location = new System.Drawing.Point(406, 267);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(119, 32);
			this.label17.TabIndex = 65;
			this.label17.Text = "จำนวนเงินจ่าย";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_paid_amount
			// 
			this.txt_paid_amount.ForeColor = System.Drawing.Color.Blue;
			this.txt_paid_amount.Location = new System.Drawing.Point(533, 266);
			this.txt_paid_amount.MaxLength = 18;
			this.txt_paid_amount.Name = "txt_paid_amount";
			this.txt_paid_amount.Size = new System.Drawing.Size(146, 37);
			this.txt_paid_amount.TabIndex = 63;
			this.txt_paid_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt_paid_date
			// 
			this.txt_paid_date.Location = new System.Drawing.Point(140, 267);
			this.txt_paid_date.MaxLength = 10;
			this.txt_paid_date.Name = "txt_paid_date";
			this.txt_paid_date.Size = new System.Drawing.Size(120, 37);
			this.txt_paid_date.TabIndex = 62;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(60, 267);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 32);
			this.label14.TabIndex = 64;
			this.label14.Text = "วันที่จ่าย";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(33, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 32);
			this.label1.TabIndex = 67;
			this.label1.Text = "จำนวนเงิน";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_adv_amount
			// 
			this.txt_adv_amount.ForeColor = System.Drawing.Color.Blue;
			this.txt_adv_amount.Location = new System.Drawing.Point(140, 95);
			this.txt_adv_amount.MaxLength = 15;
			this.txt_adv_amount.Name = "txt_adv_amount";
			this.txt_adv_amount.Size = new System.Drawing.Size(147, 37);
			this.txt_adv_amount.TabIndex = 66;
			this.txt_adv_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(11, 139);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(121, 32);
			this.label2.TabIndex = 69;
			this.label2.Text = "รหัสงบประมาณ";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_budget_id
			// 
			this.txt_budget_id.ForeColor = System.Drawing.Color.Blue;
			this.txt_budget_id.Location = new System.Drawing.Point(140, 138);
			this.txt_budget_id.MaxLength = 16;
			this.txt_budget_id.Name = "txt_budget_id";
			this.txt_budget_id.Size = new System.Drawing.Size(264, 37);
			this.txt_budget_id.TabIndex = 68;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(410, 139);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(115, 32);
			this.label3.TabIndex = 71;
			this.label3.Text = "รหัสกิจกรรมหลัก";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_func_id
			// 
			this.txt_func_id.ForeColor = System.Drawing.Color.Blue;
			this.txt_func_id.Location = new System.Drawing.Point(533, 138);
			this.txt_func_id.MaxLength = 14;
			this.txt_func_id.Name = "txt_func_id";
			this.txt_func_id.Size = new System.Drawing.Size(264, 37);
			this.txt_func_id.TabIndex = 70;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(29, 182);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(103, 32);
			this.label5.TabIndex = 73;
			this.label5.Text = "รหัสแหล่งเงิน";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_fund_id
			// 
			this.txt_fund_id.ForeColor = System.Drawing.Color.Blue;
			this.txt_fund_id.Location = new System.Drawing.Point(140, 181);
			this.txt_fund_id.MaxLength = 7;
			this.txt_fund_id.Name = "txt_fund_id";
			this.txt_fund_id.Size = new System.Drawing.Size(147, 37);
			this.txt_fund_id.TabIndex = 72;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(405, 223);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 32);
			this.label6.TabIndex = 75;
			this.label6.Text = "เลขที่เอกสารเบิก";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_paid_no
			// 
			this.txt_paid_no.ForeColor = System.Drawing.Color.Blue;
			this.txt_paid_no.Location = new System.Drawing.Point(533, 222);
			this.txt_paid_no.MaxLength = 25;
			this.txt_paid_no.Name = "txt_paid_no";
			this.txt_paid_no.Size = new System.Drawing.Size(264, 37);
			this.txt_paid_no.TabIndex = 74;
			this.txt_paid_no.Text = " ";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(18, 227);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(114, 32);
			this.label9.TabIndex = 77;
			this.label9.Text = "เลขที่ฏีกา";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_vc_no
			// 
			this.txt_vc_no.ForeColor = System.Drawing.Color.Blue;
			this.txt_vc_no.Location = new System.Drawing.Point(140, 224);
			this.txt_vc_no.MaxLength = 10;
			this.txt_vc_no.Name = "txt_vc_no";
			this.txt_vc_no.Size = new System.Drawing.Size(264, 37);
			this.txt_vc_no.TabIndex = 76;
			// 
			// bt_close
			// 
			this.bt_close.BackColor = System.Drawing.Color.White;
			this.bt_close.Location = new System.Drawing.Point(493, 329);
			this.bt_close.Name = "bt_close";
			this.bt_close.Size = new System.Drawing.Size(128, 40);
			this.bt_close.TabIndex = 79;
			this.bt_close.Text = "ปิด";
			this.bt_close.UseVisualStyleBackColor = false;
			this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
			// 
			// bt_save
			// 
			this.bt_save.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.bt_save.Location = new System.Drawing.Point(205, 329);
			this.bt_save.Name = "bt_save";
			this.bt_save.Size = new System.Drawing.Size(128, 40);
			this.bt_save.TabIndex = 78;
			this.bt_save.Text = "บันทึก";
			this.bt_save.UseVisualStyleBackColor = false;
			this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
			// 
			// FormVCAdvance4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::JaltaLin.Properties.Resources.bg1;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(820, 387);
			this.Controls.Add(this.bt_close);
			this.Controls.Add(this.bt_save);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.txt_vc_no);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txt_paid_no);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txt_fund_id);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txt_func_id);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txt_budget_id);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txt_adv_amount);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.txt_paid_amount);
			this.Controls.Add(this.txt_paid_date);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.txt_refer_date);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.bt_find_pid);
			this.Controls.Add(this.txt_refer_no);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txt_advance_name);
			this.Controls.Add(this.txt_advance_pos);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
			this.Name = "FormVCAdvance4";
			this.Text = " บันทึกการจ่ายเงินยืมงบประมาณ";
			this.Load += new System.EventHandler(this.FormVCAdvance4_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
