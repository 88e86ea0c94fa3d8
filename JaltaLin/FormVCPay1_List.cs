/*
 * Shows payment requests from mis.VCPay2_Head whose chk is '1', optionally narrowed by a search
 * key. From the list the user can add a request, edit the selected one in a modal FormVCPay2
 * dialog, or withdraw the selected one. The user data and the two flags must be set by the caller
 * before an editor is opened, because add and edit pass them on to FormVCPay2. After each dialog
 * closes, and after a successful withdrawal, the list is reloaded with no filter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using wr_Library1;
using wr_GFMISM01;
using Naga_OfficeLib1;
namespace JaltaLin
{
	public class FormVCPay1_List : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ColumnHeader Item;
		private System.Windows.Forms.ColumnHeader Remark;
		private System.Windows.Forms.ColumnHeader cPaidId;
		private System.Windows.Forms.ColumnHeader Chk;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Button del_item;
		private System.Windows.Forms.Button add_item;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ColumnHeader Refer_No;
		private System.Windows.Forms.ColumnHeader Amount;
		private System.Windows.Forms.ColumnHeader Dep_id;
		private System.Windows.Forms.ColumnHeader VC_Data;
		private System.Windows.Forms.ColumnHeader BudgetType_Id;
		private System.Windows.Forms.ColumnHeader VC_No;

		public string cUserId;
		public string cUserName;
		public string cUserRight;
		public string cUserDep;
		public string cUserType;
		/// <summary>
		/// Both flags start at "0" and are replaced through setNoCut and setAutoCut; the no-cut
		/// flag is passed to every editor unchanged.
		/// </summary>
		public string cChkNoCut="0";
		public string cChkAutoCut="0";
		private System.Windows.Forms.TextBox txt_key;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bt_find;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormVCPay1_List()
		{
			
			InitializeComponent();
			
			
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
            this.Refer_No = new System.Windows.Forms.ColumnHeader();
            this.Item = new System.Windows.Forms.ColumnHeader();
            this.Amount = new System.Windows.Forms.ColumnHeader();
            this.Remark = new System.Windows.Forms.ColumnHeader();
            this.cPaidId = new System.Windows.Forms.ColumnHeader();
            this.Chk = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.VC_No = new System.Windows.Forms.ColumnHeader();
            this.VC_Data = new System.Windows.Forms.ColumnHeader();
            this.BudgetType_Id = new System.Windows.Forms.ColumnHeader();
            this.Dep_id = new System.Windows.Forms.ColumnHeader();
            this.del_item = new System.Windows.Forms.Button();
            this.add_item = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txt_key = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_find = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Refer_No
            // 
            this.Refer_No.Text = "เลขที่อ้างอิง";
            this.Refer_No.Width = 90;
            // 
            // Item
            // 
            this.Item.Text = "รายการ";
            this.Item.Width = 200;
            // 
            // Amount
            // 
            this.Amount.Text = "จำนวนเงินที่ขอเบิก";
            this.Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Amount.Width = 120;
            // 
            // Remark
            // 
            this.Remark.Text = "หมายเหตุ";
            this.Remark.Width = 100;
            // 
            // cPaidId
            // 
            this.cPaidId.Text = "หมวดรายจ่าย";
            this.cPaidId.Width = 100;
            // 
            // Chk
            // 
            this.Chk.Text = "สถานะ";
            this.Chk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Chk.Width = 40;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Location = new System.Drawing.Point(8, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(880, 464);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "รายการที่ขอเบิก";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Refer_No,
            this.VC_No,
            this.VC_Data,
            this.Item,
            this.Amount,
            this.BudgetType_Id,
            this.Dep_id,
            this.Remark,
            this.cPaidId,
            this.Chk});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(8, 24);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(864, 440);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // VC_No
            // 
            this.VC_No.Text = "เลขที่ ฎีกา";
            this.VC_No.Width = 100;
            // 
            // VC_Data
            // 
            this.VC_Data.Text = "วันที่";
            this.VC_Data.Width = 100;
            // 
            // BudgetType_Id
            // 
            this.BudgetType_Id.Text = "ประเภทงบ";
            this.BudgetType_Id.Width = 120;
            // 
            // Dep_id
            // 
            this.Dep_id.Text = "หน่วยงาน";
            this.Dep_id.Width = 200;
            // 
            // del_item
            // 
            this.del_item.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.del_item.Location = new System.Drawing.Point(800, 8);
            this.del_item.Name = "del_item";
            this.del_item.Size = new System.Drawing.Size(80, 40);
            this.del_item.TabIndex = 4;
            this.del_item.Text = "ลบรายการ";
            this.del_item.Click += new System.EventHandler(this.del_item_Click);
            // 
            // add_item
            // 
            this.add_item.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.add_item.Location = new System.Drawing.Point(600, 8);
            this.add_item.Name = "add_item";
            this.add_item.Size = new System.Drawing.Size(88, 40);
            this.add_item.TabIndex = 2;
            this.add_item.Text = "เพิ่มรายการ";
            this.add_item.Click += new System.EventHandler(this.add_item_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.button1.Location = new System.Drawing.Point(696, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 40);
            this.button1.TabIndex = 3;
            this.button1.Text = "แก้ไขรายการ";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txt_key
            // 
            this.txt_key.Location = new System.Drawing.Point(64, 8);
            this.txt_key.MaxLength = 50;
            this.txt_key.Name = "txt_key";
            this.txt_key.Size = new System.Drawing.Size(208, 37);
            this.txt_key.TabIndex = 0;
            this.txt_key.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 32);
            this.label2.TabIndex = 77;
            this.label2.Text = "คำค้น";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_find
            // 
            this.bt_find.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.bt_find.Location = new System.Drawing.Point(280, 8);
            this.bt_find.Name = "bt_find";
            this.bt_find.Size = new System.Drawing.Size(56, 40);
            this.bt_find.TabIndex = 1;
            this.bt_find.Text = "ค้นหา";
            this.bt_find.Click += new System.EventHandler(this.bt_find_Click);
            // 
            // FormVCPay1_List
            // 
            this.AcceptButton = this.bt_find;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(896, 518);
            this.Controls.Add(this.txt_key);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bt_find);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.del_item);
            this.Controls.Add(this.add_item);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.Name = "FormVCPay1_List";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "บันทึกการตั้งเบิก";
            this.Load += new System.EventHandler(this.FormVCPay1_List_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// If this is never called, the user fields stay null and each FormVCPay2 receives nulls.
        /// </summary>
        public void setUserData(string uid, string uname, string uright, string udep, string utype)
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

		private void FormVCPay1_List_Load(object sender, System.EventArgs e)
		{
			LoadDatas("");
		}


		/// <summary>
		/// Clears the list and rebuilds it. A non-empty key is matched as a substring of VC_No and
		/// VC_Name1 but must equal VC_Date or Refer_No exactly, so "123" finds VC_No "A1234" but
		/// only a Refer_No of exactly "123".
		/// </summary>
		private void LoadDatas(string cKey)
		{
			this.listView1.Items.Clear();
			bool lFound=false;
			DB_MIS1 dtm=new DB_MIS1();
			DataSet dts=new DataSet();
			double nAmt=0;
			Val  np=new Val();

			if(cKey.Trim().Length>0)
			{
				// Doubling quotes keeps a key such as O'Hara inside the SQL literal as O''Hara.
				string cSafeKey=cKey.Replace("'","''");
				dts=dtm.DataSetSelect("select * from mis.VCPay2_Head where "+
					" chk in ('1') "+
					" and (VC_No like '%"+cSafeKey+"%' or VC_Date='"+cSafeKey+"' or VC_Name1 like '%"+cSafeKey+"%' or Refer_No='"+cSafeKey+"') order by Refer_No");
			}
			else
			{
				dts=dtm.DataSetSelect("select * from mis.VCPay2_Head where "+
					" chk in ('1') order by Refer_No");
			}


			// Only the first table is read; with no table or no rows, lFound stays false.
			if(dts.Tables.Count>0)
			{
				if(dts.Tables[0].Rows.Count>0)
				{
					ListViewItem item1;
					for(int i=0;i<dts.Tables[0].Rows.Count;i++)
					{
						item1 = new ListViewItem(dts.Tables[0].Rows[i]["Refer_No"].ToString());
						item1.SubItems.Add(dts.Tables[0].Rows[i]["VC_No"].ToString());
						item1.SubItems.Add(dts.Tables[0].Rows[i]["VC_Date"].ToString());
						item1.SubItems.Add(dts.Tables[0].Rows[i]["VC_Name1"].ToString());
						// Total_Amount is parsed through Val and shown with grouping and two
						// decimals, so 1234.5 becomes "1,234.50".
						nAmt=np.getDouble(dts.Tables[0].Rows[i]["Total_Amount"].ToString());
						item1.SubItems.Add(nAmt.ToString("#,##0.00"));
						item1.SubItems.Add(dts.Tables[0].Rows[i]["BudgetType_Id"].ToString()+
							","+dts.Tables[0].Rows[i]["BudgetType_Name"].ToString());
						item1.SubItems.Add(dts.Tables[0].Rows[i]["Dep_Id"].ToString());
						item1.SubItems.Add(dts.Tables[0].Rows[i]["Remark"].ToString());
						item1.SubItems.Add(dts.Tables[0].Rows[i]["PGI_ID"].ToString()+","+dts.Tables[0].Rows[i]["PGI_Name"].ToString());
						// The sub-item order must match the column order set in
						// InitializeComponent; edit and delete read Refer_No from SubItems[0].
						item1.SubItems.Add(dts.Tables[0].Rows[i]["Chk"].ToString());
						this.listView1.Items.Add(item1);
					}
					lFound=true;
				}
			}

			// The not-found message appears only for a non-empty key, so an empty unfiltered list
			// stays silent.
			if(cKey.Length>0)
			{
				if(!lFound)
				{
					MessageBox.Show(this, "ไม่พบข้อมูล!");
				}
			}

		}

		private void add_item_Click(object sender, System.EventArgs e)
		{
			FormVCPay2 obForm=new FormVCPay2();
			obForm.setUserData(cUserId,cUserName,cUserRight,cUserDep,cUserType);
			obForm.setNoCut(this.cChkNoCut);
			// Only an auto-cut flag of exactly "1" is passed on, and it changes the editor's title.
			// Editing an existing request passes the no-cut flag but never the auto-cut flag.
			if(cChkAutoCut=="1")
			{
				obForm.setAutoCut("1");
				obForm.Text="บันทึกรายการขอเบิกงบกลาง";
			}
			// ShowDialog blocks until the editor closes, and any active search is then dropped by
			// the unfiltered reload.
			obForm.ShowDialog(this);
			obForm.Dispose();
			LoadDatas("");
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			if(listView1.SelectedItems.Count>0)
			{
				FormVCPay2 obForm=new FormVCPay2();
				obForm.setUserData(cUserId,cUserName,cUserRight,cUserDep,cUserType);
				obForm.setNoCut(cChkNoCut);
				// The editor is preloaded with the record whose Refer_No is in the first column of
				// the first selected row.
				obForm.LoadDatas(listView1.SelectedItems[0].SubItems[0].Text.Trim());
				obForm.ShowDialog(this);
				obForm.Dispose();
				LoadDatas("");
			}
		}

		private void del_item_Click(object sender, System.EventArgs e)
		{
			if(listView1.SelectedItems.Count>0)
			{
				FormComfirmBox ff =new FormComfirmBox("ท่านต้องการลบข้อมูล หรือ ไม่?");
				ff.ShowDialog(this);
				ff.Dispose();
				// Nothing is changed unless the confirmation box reports true.
				if(!ff.getValue())
				{
					return;
				}

				DB_MIS1 dtm=new DB_MIS1();
				string cRefer=listView1.SelectedItems[0].SubItems[0].Text.Trim().Replace("'","''");
				// The request's item rows are fetched first, and a request with no item rows is
				// refused.
				DataSet dts=dtm.DataSetSelect("select * from mis.VCPay2_Item where Refer_No='"+
					cRefer+"'");
				if(dts.Tables.Count<1)
				{
					MessageBox.Show(this,"ข้อมูลไม่ถูกต้อง ไม่สามารถลบข้อมูลได้!");
					return;
				}
				if(dts.Tables[0].Rows.Count<1)
				{
					MessageBox.Show(this,"ข้อมูลไม่ถูกต้อง ไม่สามารถลบข้อมูลได้!");
					return;
				}

				double nSum=0;
				// All updates are collected and sent as one serialized batch, and success is
				// judged by a positive return from SQLExecuteRun.
				wr_GenSQLStatement gen=new wr_GenSQLStatement();
				// The header row is not deleted. Its voucher number, date, FUser_Id and chk are
				// set to a single space, so it no longer matches chk '1' and leaves the list.
				gen.AddStatement("update mis.VCPay2_Head set vc_no=' ',vc_date=' ',FUser_Id=' ',chk=' ' where Refer_No='"+cRefer+"' ");
				gen.AddStatement("update mis.VCPay2_Item set chk=' ' where Refer_No='"+cRefer+"' ");
				for(int i=0;i<dts.Tables[0].Rows.Count;i++)
				{
					// For each item with a positive Advance_Amount and a non-empty Advance_No,
					// that amount is moved on the advance from Ret2_Amount to Ret3_Amount. For
					// example, 500 gives
					// "Ret2_Amount=Ret2_Amount-500.00,Ret3_Amount=Ret3_Amount+500.00".
					nSum=(new Val(dts.Tables[0].Rows[i]["Advance_Amount"].ToString().Trim())).getDouble();
					if(nSum>0 && dts.Tables[0].Rows[i]["Advance_No"].ToString().Length>0)
					{
						gen.AddStatement("update mis.VCAdvance1_Head set Ret2_Amount=Ret2_Amount-"+nSum.ToString("0.00")+
							",Ret3_Amount=Ret3_Amount+"+nSum.ToString("0.00")+
							" where Advance_No='"+dts.Tables[0].Rows[i]["Advance_No"].ToString().Trim().Replace("'","''")+"' ");
					}
				}

				if(dtm.SQLExecuteRun(gen.Serialization())>0)
				{
					MessageBox.Show(this,"ทำการลบข้อมูลเรียบร้อยแล้ว");
					LoadDatas("");
				}
				else
				{
					MessageBox.Show(this,"ไม่สามารถลบข้อมูลได้!");
				}
				

			}
		}

		private void bt_find_Click(object sender, System.EventArgs e)
		{
			// The form's AcceptButton is bt_find, so pressing Enter also runs this. A blank key
			// reloads everything, and the box is emptied after every search.
			if(txt_key.Text.Trim().Length>0)
			{
				LoadDatas(txt_key.Text.Trim());
			}
			else
			{
				LoadDatas("");
			}
			txt_key.Text="";
		}


	}
}
