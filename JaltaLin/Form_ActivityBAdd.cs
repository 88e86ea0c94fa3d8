/*
 * Records an increase to one activity's budget for the budget year the caller passes to SetBYear.
 * The user types an activity id and presses the lookup button, which queries mis.Activity and, on
 * a match, stores the found id and sets a flag. Saving goes ahead only while that flag is set, the
 * id box still equals the stored id, and the amount is above zero. Save queues an insert into
 * mis.ActivityBAdd and an update adding the amount to the activity's Budget_Amt, sends both in one
 * call, and shows the returned number. The date box holds a Thai-format date, filled at load and
 * by the pop-up calendar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using wr_GFMISM01;
using wr_Library1;

namespace JaltaLin
{
	public class Form_ActivityBAdd : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_Act_Id;
		private System.Windows.Forms.Button btn_Act_Id;
		private System.Windows.Forms.TextBox txt_Act_Name;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MaskedTextBox mtb_Add_Date;
		private System.Windows.Forms.TextBox txt_Add_No;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txt_Item;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btn_Add_Date;
		private System.Windows.Forms.TextBox txt_Add_Amt;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton bt_Save;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton bt_Cancel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		
		/// <summary>
		/// Budget year used in the lookup filter, the inserted row and the update; Save takes its
		/// characters at index 2 and 3, so it needs at least four characters.
		/// </summary>
		string cBYear="";
		/// <summary>
		/// True only after the most recent lookup found a row; one of the conditions bt_Save_Click
		/// requires before Save runs.
		/// </summary>
		bool bCkeck=false;
		/// <summary>
		/// Id of the last found activity; if the id box is edited after a lookup, the mismatch
		/// blocks saving.
		/// </summary>
		string cAct_ID="";
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public Form_ActivityBAdd()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Call this before the user saves; otherwise cBYear stays empty and Save's Substring(2,2)
		/// throws.
		/// </summary>
		public  void SetBYear(string cBudGetYear)
		{
			  cBYear =cBudGetYear.Trim();
		}
		
		void Form_ActivityBAdd_Load(object sender, System.EventArgs e)
		{

			// The calendar starts hidden; btn_Add_Date_Click toggles it.
			monthCalendar1.Hide();
			wr_Lib1.ThaiFunction.ThaiDate _Thai = new wr_Lib1.ThaiFunction.ThaiDate();
			mtb_Add_Date.Text=_Thai.getThaiDate() ;
		}
		
		/// <summary>
		/// Single quotes in the year and id are doubled before concatenation, and rows whose Chk is
		/// x or X are excluded; a miss clears both text boxes and resets the flag.
		/// </summary>
		void LoadsAct(string cAct_Id)
		{
			DB_MIS1 _MIS =new DB_MIS1();
			DataSet _ds = _MIS.DataSetSelect("select * from mis.Activity  where  Budget_Year ='"+cBYear.Replace("'","''")+"'  and Act_Id ='"+cAct_Id.Replace("'","''")+"'  and  Chk  not in ('x','X')");
			if(_ds.Tables.Count>0 && _ds.Tables[0].Rows.Count>0)
			{
				 txt_Act_Name.Text = _ds.Tables[0].Rows[0]["Act_Name"].ToString().Trim();
				 cAct_ID		   = _ds.Tables[0].Rows[0]["Act_Id"].ToString().Trim();
				 bCkeck = true;
				 
			}
			else
			{
				MessageBox.Show(this,"ไม่พบรหัสกิจกรรมที่ค้นหา","ผลการค้นหา",MessageBoxButtons.OK,MessageBoxIcon.Error);
				txt_Act_Name.Text="";
				txt_Act_Id.Text  ="";
				cAct_ID 		 =" ";
				bCkeck =false;
			}
		}

		/// <summary>
		/// An id that is blank after trimming never reaches the query.
		/// </summary>
		void btn_Act_Id_Click(object sender, System.EventArgs e)
		{
			if(txt_Act_Id.Text.Trim().Length==0)
			{
				MessageBox.Show(this,"กรุณาใส่รหัสกิจกรรมก่อนครับ","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else
			{
				LoadsAct(txt_Act_Id.Text.Trim());
			}
		}
		
		void btn_Add_Date_Click(object sender, System.EventArgs e)
		{
			if(monthCalendar1.Visible )
			{
				monthCalendar1.Hide(); 
			}
			else 
			{
				monthCalendar1.Location = new System.Drawing.Point(291, 11);
				monthCalendar1.Show(); 
			}	
		}
		
		void monthCalendar1_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			wr_Lib1.ThaiFunction.ThaiDate _Thai = new wr_Lib1.ThaiFunction.ThaiDate();
			
			// SelectionEnd is used, so a dragged range takes its last day.
			_Thai.setDate(monthCalendar1.SelectionEnd.Date.Day,monthCalendar1.SelectionEnd.Date.Month,monthCalendar1.SelectionEnd.Date.Year);
			mtb_Add_Date.Text =_Thai.getThaiDate() ;
			monthCalendar1.Hide();
		}
		
		void Save()
		{
			DB_MIS1 _MIS =new DB_MIS1();
			wr_GenSQLStatement _SQlS = new wr_GenSQLStatement();
			wr_Lib1.ThaiFunction.ThaiDate _Thai = new wr_Lib1.ThaiFunction.ThaiDate();
			// Converts the displayed Thai date so getSqlDate below returns the form written to
			// Add_Date.
			_Thai.ConvertThaiToEng(mtb_Add_Date.Text);
			
			// The "$0" token given here is also the Add_No value below, so the generated running
			// number fills that field.
			_SQlS.setRunning(cBYear.Substring(2,2)+"$0","select  BudGet_Year,Add_No  from  mis.RunNo "," update  mis.RunNo  set  Add_No = Add_No+1",1,6,1);
		
			_SQlS.AddField("Budget_Year",cBYear.Trim());
			_SQlS.AddField("Add_No","$0");
			_SQlS.AddField("Add_Date",_Thai.getSqlDate());
			_SQlS.AddField("Act_Id",txt_Act_Id.Text.Trim());
			_SQlS.AddField("Item",txt_Item.Text.Trim());
			// Commas are stripped, so "1,500.00" is stored as "1500.00".
			_SQlS.AddField("Add_Amt",txt_Add_Amt.Text.Trim().Replace(",",""));
			_SQlS.AddField("User_ID",LogonDatas.cUserId);
			_SQlS.AddField("Chk"," ");
			
			_SQlS.createInsert("mis.ActivityBAdd");
			// The amount is parsed to double and written unquoted into the update, while the year
			// and id are quote-doubled.
			_SQlS.AddStatement("update  mis.Activity  set  Budget_Amt = Budget_Amt+"+double.Parse(txt_Add_Amt.Text.Trim().Replace(",","")).ToString()+"  where Budget_Year='"+cBYear.Trim().Replace("'","''")+"' and Act_Id ='"+txt_Act_Id.Text.Trim().Replace("'","''")+"'");
			
			object[] _res = _MIS.SQLExecuteRun2(_SQlS.Serialization());
			// A first result above zero counts as success; the second result is the generated
			// number shown before closing.
			if((int)_res[0]>0)
			{
				txt_Add_No.Text =(string)_res[1];
				MessageBox.Show(this,"บันทึกเรียบร้อยแล้วครับ","การทำงาน",MessageBoxButtons.OK,MessageBoxIcon.Information);
			   	Close();
				
			}
			else
			{
				MessageBox.Show(this,"ไม่สามารถบันทึกข้อมูลได้","ผิดพลาด",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		void bt_Save_Click(object sender, System.EventArgs e)
		{
			// Because && short-circuits, float.Parse runs only after the flag and id checks pass;
			// the else branches then report the first failing check, id length first.
			if(bCkeck && txt_Act_Id.Text.Trim()==cAct_ID.Trim() && float.Parse(txt_Add_Amt.Text)>0)
			{
				Save();
			}
			else if(txt_Act_Id.Text.Trim().Length<12)
			{
				MessageBox.Show(this,"รหัสกิจกรรมไม่ครบ 12 หลักครับ","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else if(txt_Act_Id.Text.Trim()!=cAct_ID.Trim())
			{
				MessageBox.Show(this,"รหัสกิจกรรมไม่ตรงกันครับ","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);	
			}
			else if(double.Parse(txt_Add_Amt.Text.Trim())<=0)
			{
				MessageBox.Show(this,"กรุณาใส่จำนวนเงินมากกว่า 0 บาทด้วยครับ","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);	
			}
			else
			{
				MessageBox.Show(this,"ไม่พบข้อมูลกิจกรรมครับ","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		void bt_Cancel_Click(object sender, System.EventArgs e)
		{
			// Closes without saving anything.
			this.Close();
		}
		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ActivityBAdd));
			this.label1 = new System.Windows.Forms.Label();
			this.txt_Act_Id = new System.Windows.Forms.TextBox();
			this.btn_Act_Id = new System.Windows.Forms.Button();
			this.txt_Act_Name = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.mtb_Add_Date = new System.Windows.Forms.MaskedTextBox();
			this.txt_Add_No = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txt_Item = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btn_Add_Date = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.bt_Save = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bt_Cancel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.txt_Add_Amt = new Welritra_TextBoxNumber();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(54, 47);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 29);
			this.label1.TabIndex = 0;
			this.label1.Text = "รหัสกิจกรรม";
			// 
			// txt_Act_Id
			// 
			this.txt_Act_Id.Location = new System.Drawing.Point(138, 44);
			this.txt_Act_Id.MaxLength = 12;
			this.txt_Act_Id.Name = "txt_Act_Id";
			this.txt_Act_Id.Size = new System.Drawing.Size(159, 37);
			this.txt_Act_Id.TabIndex = 1;
			// 
			// btn_Act_Id
			// 
			this.btn_Act_Id.Location = new System.Drawing.Point(297, 44);
			this.btn_Act_Id.Name = "btn_Act_Id";
			this.btn_Act_Id.Size = new System.Drawing.Size(27, 38);
			this.btn_Act_Id.TabIndex = 2;
			this.btn_Act_Id.Text = "?";
			this.btn_Act_Id.UseVisualStyleBackColor = true;
			this.btn_Act_Id.Click += new System.EventHandler(this.btn_Act_Id_Click);
			// 
			// txt_Act_Name
			// 
			this.txt_Act_Name.Location = new System.Drawing.Point(138, 87);
			this.txt_Act_Name.Name = "txt_Act_Name";
			this.txt_Act_Name.ReadOnly = true;
			this.txt_Act_Name.Size = new System.Drawing.Size(617, 37);
			this.txt_Act_Name.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(62, 90);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 29);
			this.label2.TabIndex = 3;
			this.label2.Text = "ชื่อกิจกรรม";
			// 
			// mtb_Add_Date
			// 
			this.mtb_Add_Date.Location = new System.Drawing.Point(138, 130);
			this.mtb_Add_Date.Mask = "00/00/0000";
			this.mtb_Add_Date.Name = "mtb_Add_Date";
			this.mtb_Add_Date.Size = new System.Drawing.Size(100, 37);
			this.mtb_Add_Date.TabIndex = 5;
			this.mtb_Add_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtb_Add_Date.ValidatingType = typeof(System.DateTime);
			// 
			// txt_Add_No
			// 
			this.txt_Add_No.Location = new System.Drawing.Point(596, 45);
			this.txt_Add_No.Name = "txt_Add_No";
			this.txt_Add_No.ReadOnly = true;
			this.txt_Add_No.Size = new System.Drawing.Size(159, 37);
			this.txt_Add_No.TabIndex = 7;
			this.txt_Add_No.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(439, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(155, 29);
			this.label3.TabIndex = 6;
			this.label3.Text = "เลขที่การเพิ่มงบประมาณ";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(3, 133);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(129, 29);
			this.label4.TabIndex = 8;
			this.label4.Text = "วันที่เพิ่มงบประมาณ";
			// 
			// txt_Item
			// 
			this.txt_Item.Location = new System.Drawing.Point(361, 130);
			this.txt_Item.MaxLength = 50;
			this.txt_Item.Name = "txt_Item";
			this.txt_Item.Size = new System.Drawing.Size(394, 37);
			this.txt_Item.TabIndex = 10;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(274, 133);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 29);
			this.label5.TabIndex = 9;
			this.label5.Text = "เหตุผลที่เพิ่ม";
			// 
			// btn_Add_Date
			// 
			this.btn_Add_Date.Image = global::JaltaLin.Properties.Resources.calendar;
			this.btn_Add_Date.Location = new System.Drawing.Point(238, 129);
			this.btn_Add_Date.Name = "btn_Add_Date";
			this.btn_Add_Date.Size = new System.Drawing.Size(32, 38);
			this.btn_Add_Date.TabIndex = 11;
			this.btn_Add_Date.UseVisualStyleBackColor = true;
			this.btn_Add_Date.Click += new System.EventHandler(this.btn_Add_Date_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(31, 176);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(105, 29);
			this.label6.TabIndex = 12;
			this.label6.Text = "จำนวนเงินที่เพิ่ม";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(35, 35);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.bt_Save,
									this.toolStripSeparator1,
									this.bt_Cancel,
									this.toolStripSeparator2});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(768, 39);
			this.toolStrip1.TabIndex = 60;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// bt_Save
			// 
			this.bt_Save.Image = ((System.Drawing.Image)(resources.GetObject("bt_Save.Image")));
			this.bt_Save.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.bt_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bt_Save.Name = "bt_Save";
			this.bt_Save.Size = new System.Drawing.Size(84, 36);
			this.bt_Save.Text = "บันทึก";
			this.bt_Save.ToolTipText = "บันทึกข้อมูล";
			this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("bt_Cancel.Image")));
			this.bt_Cancel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.bt_Cancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(95, 36);
			this.bt_Cancel.Text = "ปิด/ออก";
			this.bt_Cancel.ToolTipText = "ปิด/ออก";
			this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.monthCalendar1.Location = new System.Drawing.Point(291, 11);
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 191;
			this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
			// 
			// txt_Add_Amt
			// 
			this.txt_Add_Amt.Location = new System.Drawing.Point(138, 173);
			this.txt_Add_Amt.Name = "txt_Add_Amt";
			this.txt_Add_Amt.Size = new System.Drawing.Size(159, 37);
			this.txt_Add_Amt.TabIndex = 13;
			this.txt_Add_Amt.Text = "0.00";
			this.txt_Add_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Form_ActivityBAdd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::JaltaLin.Properties.Resources.hh3;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(768, 215);
			this.Controls.Add(this.monthCalendar1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.txt_Add_Amt);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btn_Add_Date);
			this.Controls.Add(this.txt_Item);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txt_Add_No);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.mtb_Add_Date);
			this.Controls.Add(this.txt_Act_Name);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btn_Act_Id);
			this.Controls.Add(this.txt_Act_Id);
			this.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
			this.Name = "Form_ActivityBAdd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "บันทึกรายการเพิ่มเงินงบประมาณ";
			this.Load += new System.EventHandler(this.Form_ActivityBAdd_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
