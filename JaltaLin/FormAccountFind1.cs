/*
 * Lets the user pick one or more general-ledger account rows from the database view
 * mis.v_SubAccountChart and hands them back to the caller as comma-joined strings. Rows come from
 * a typed search, from fixed shortcut buttons, or from AutoLoad/AutoLoad2, which a caller can use
 * to fill the list before showing the form. Each of these paths clears listItem, refills it with
 * one line per row, and empties aRet, so no stale selection survives a new result. OK or
 * double-click copies the selected lines into aRet and closes the form. The caller then reads them
 * through GetResult, GetTextResult and GetItemNum.
 */
using System;
using Microsoft.Win32;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using wr_GFMISM01;
namespace JaltaLin
{
	public class FormAccountFind1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.ListBox listItem;
		private System.Windows.Forms.TextBox txt_key;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bt_find;
		private System.Windows.Forms.Button bt_hot2;
		private System.Windows.Forms.Button bt_hot3;
		private System.Windows.Forms.Button bt_hot1;
		private System.Windows.Forms.Button bt_hot4;
		private System.Windows.Forms.TextBox txt_num;
		private System.Windows.Forms.Label label1;
		
		/// <summary>
		/// Holds the chosen list lines in list order. It is filled only by bt_ok_Click and
		/// listItem_DoubleClick, and cleared by load, cancel and every reload, so an empty list
		/// after the form closes means nothing was chosen.
		/// </summary>
		public ArrayList aRet = new ArrayList();
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Account-number prefix used by the search paths when no key is given. With "5" the filter
        /// becomes account_no like '5%'. Change it through setDefaultG before searching with an
        /// empty key.
        /// </summary>
        public string cAccGId = "5";
		public FormAccountFind1()
		{
			//
			// Required for Windows Form Designer support
			//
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
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.listItem = new System.Windows.Forms.ListBox();
            this.txt_key = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_find = new System.Windows.Forms.Button();
            this.bt_hot2 = new System.Windows.Forms.Button();
            this.bt_hot3 = new System.Windows.Forms.Button();
            this.bt_hot1 = new System.Windows.Forms.Button();
            this.bt_hot4 = new System.Windows.Forms.Button();
            this.txt_num = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_cancel.Location = new System.Drawing.Point(480, 504);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(136, 40);
            this.bt_cancel.TabIndex = 7;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_ok.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_ok.Location = new System.Drawing.Point(200, 504);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(136, 40);
            this.bt_ok.TabIndex = 6;
            this.bt_ok.Text = "ตกลง";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // listItem
            // 
            this.listItem.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.listItem.HorizontalScrollbar = true;
            this.listItem.ItemHeight = 29;
            this.listItem.Location = new System.Drawing.Point(8, 56);
            this.listItem.Name = "listItem";
            this.listItem.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listItem.Size = new System.Drawing.Size(784, 439);
            this.listItem.TabIndex = 5;
            this.listItem.DoubleClick += new System.EventHandler(this.listItem_DoubleClick);
            // 
            // txt_key
            // 
            this.txt_key.Location = new System.Drawing.Point(64, 8);
            this.txt_key.MaxLength = 50;
            this.txt_key.Name = "txt_key";
            this.txt_key.Size = new System.Drawing.Size(208, 37);
            this.txt_key.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 32);
            this.label2.TabIndex = 28;
            this.label2.Text = "คำค้น";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_find
            // 
            this.bt_find.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_find.Location = new System.Drawing.Point(280, 8);
            this.bt_find.Name = "bt_find";
            this.bt_find.Size = new System.Drawing.Size(56, 40);
            this.bt_find.TabIndex = 1;
            this.bt_find.Text = "ค้นหา";
            this.bt_find.UseVisualStyleBackColor = false;
            this.bt_find.Click += new System.EventHandler(this.bt_find_Click);
            // 
            // bt_hot2
            // 
            this.bt_hot2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_hot2.Location = new System.Drawing.Point(616, 8);
            this.bt_hot2.Name = "bt_hot2";
            this.bt_hot2.Size = new System.Drawing.Size(80, 40);
            this.bt_hot2.TabIndex = 3;
            this.bt_hot2.Text = "บัญชี ธ.";
            this.bt_hot2.UseVisualStyleBackColor = false;
            this.bt_hot2.Click += new System.EventHandler(this.bt_hot2_Click);
            // 
            // bt_hot3
            // 
            this.bt_hot3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_hot3.Location = new System.Drawing.Point(704, 8);
            this.bt_hot3.Name = "bt_hot3";
            this.bt_hot3.Size = new System.Drawing.Size(80, 40);
            this.bt_hot3.TabIndex = 4;
            this.bt_hot3.Text = "เงินรับฝาก";
            this.bt_hot3.UseVisualStyleBackColor = false;
            this.bt_hot3.Click += new System.EventHandler(this.bt_hot3_Click);
            // 
            // bt_hot1
            // 
            this.bt_hot1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_hot1.Location = new System.Drawing.Point(440, 8);
            this.bt_hot1.Name = "bt_hot1";
            this.bt_hot1.Size = new System.Drawing.Size(80, 40);
            this.bt_hot1.TabIndex = 2;
            this.bt_hot1.Text = "รายได้อื่น";
            this.bt_hot1.UseVisualStyleBackColor = false;
            this.bt_hot1.Click += new System.EventHandler(this.bt_hot1_Click);
            // 
            // bt_hot4
            // 
            this.bt_hot4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_hot4.Location = new System.Drawing.Point(528, 8);
            this.bt_hot4.Name = "bt_hot4";
            this.bt_hot4.Size = new System.Drawing.Size(80, 40);
            this.bt_hot4.TabIndex = 29;
            this.bt_hot4.Text = "ค่าใช้จ่าย";
            this.bt_hot4.UseVisualStyleBackColor = false;
            this.bt_hot4.Click += new System.EventHandler(this.bt_hot4_Click);
            // 
            // txt_num
            // 
            this.txt_num.Location = new System.Drawing.Point(85, 504);
            this.txt_num.Name = "txt_num";
            this.txt_num.Size = new System.Drawing.Size(46, 37);
            this.txt_num.TabIndex = 30;
            this.txt_num.Text = "1";
            this.txt_num.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 507);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 29);
            this.label1.TabIndex = 31;
            this.label1.Text = "เพิ่มจำนวน";
            // 
            // FormAccountFind1
            // 
            this.AcceptButton = this.bt_find;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_num);
            this.Controls.Add(this.bt_hot4);
            this.Controls.Add(this.bt_hot1);
            this.Controls.Add(this.bt_hot3);
            this.Controls.Add(this.bt_hot2);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.listItem);
            this.Controls.Add(this.txt_key);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bt_find);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "FormAccountFind1";
            this.Text = "ค้นหารายการบัญชี GL";
            this.Load += new System.EventHandler(this.FormAccountFind1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Load clears only aRet, not listItem, so rows put there by AutoLoad or AutoLoad2 before
		/// the form is shown stay visible. Focus goes to the list so those rows can be picked at
		/// once.
		/// </summary>
		private void FormAccountFind1_Load(object sender, System.EventArgs e)
		{
          
     aRet.Clear();
            listItem.Select();
		}

		/// <summary>
		/// Runs when bt_find is clicked or Enter is pressed, because bt_find is the form's
		/// AcceptButton.
		/// </summary>
		private void bt_find_Click(object sender, System.EventArgs e)
		{
			
			// Doubling each single quote keeps the key inside the SQL string literal. For example,
			// O'Neil becomes O''Neil.
			string cS = txt_key.Text.Trim().Replace("'", "''");
      			string cNC = "";

			
			DataSet rs = new DataSet();
			DB_MIS1 dbm = new DB_MIS1();

			// A non-empty key matches an exact account number or part of either name. An empty key
			// lists every active row whose account number starts with cAccGId.
			if(cS.Length > 0)
			{
				
				rs = dbm.DataSetSelect("select * from mis.v_SubAccountChart where chk_item='1' and (Account_No='"+cS+"' or Account_Name like '%"+cS+"%' or SubAcc_Name like '%"+cS+"%') "+cNC+" order by Account_no,SubAcc_Id ");
					
			}
			else
			{
				
				rs = dbm.DataSetSelect("select * from mis.v_SubAccountChart where account_no like '"+cAccGId.Replace("'", "''")+"%' and chk_item='1' "+cNC+" order by Account_no,SubAcc_Id ");
	
			}
	
			string cT="";
			
			// The list is cleared before the result is checked, so a search that finds nothing
			// leaves the list empty rather than showing the previous rows.
			listItem.Items.Clear();
			bool pass = false;

			// Guards against a DataSet with no table as well as a table with no rows; both cases
			// count as "not found".
			if(rs.Tables.Count>0)
			{
				if(rs.Tables[0].Rows.Count>0)
				{
					pass=true;				
					for(int j=0;j<rs.Tables[0].Rows.Count;j++)
					{					
						// Each line has five fields in this order: Account_No, Account_Name,
						// SubAcc_Id, SubAcc_Name, Refer_No. For example,
						// "4313010199,name,01,subname,ref". Callers that split these lines rely on
						// this order.
						cT = rs.Tables[0].Rows[j]["Account_No"].ToString();
						cT = cT+","+rs.Tables[0].Rows[j]["Account_Name"].ToString();
						cT = cT+","+ rs.Tables[0].Rows[j]["SubAcc_Id"].ToString();
						cT = cT+","+ rs.Tables[0].Rows[j]["SubAcc_Name"].ToString();
						cT = cT+","+ rs.Tables[0].Rows[j]["Refer_No"].ToString();
						listItem.Items.Add(cT);
					}
				}
			}
			
			if (!pass)
			{
				MessageBox.Show(this,"ไม่พบข้อมูล!","แจ้งเตือน", MessageBoxButtons.OK,MessageBoxIcon.Warning);
				
			}
			// Any earlier selection is dropped because it may refer to rows no longer shown.
			aRet.Clear();
		}
        /// <summary>
        /// Same query as bt_find_Click but for caller use. It does not trim the key, does not match
        /// SubAcc_Name and shows no message when nothing is found. cHKey must not be null, since
        /// Replace is called on it directly.
        /// </summary>
        public void AutoLoad(string cHKey)
        {
            
            string cS = cHKey.Replace("'", "''");
            string cNC = "";
            DataSet rs = new DataSet();
            DB_MIS1 dbm = new DB_MIS1();
            if (cS.Length > 0)
            {

                rs = dbm.DataSetSelect("select * from mis.v_SubAccountChart where chk_item='1' and (Account_No='" + cS + "' or Account_Name like '%" + cS + "%') " + cNC + " order by Account_no,SubAcc_Id ");

            }
            else
            {

                rs = dbm.DataSetSelect("select * from mis.v_SubAccountChart where account_no like '"+cAccGId.Replace("'", "''")+"%' and chk_item='1' " + cNC + " order by Account_no,SubAcc_Id ");

            }

            string cT = "";

            listItem.Items.Clear();
            bool pass = false;

            if (rs.Tables.Count > 0)
            {
                if (rs.Tables[0].Rows.Count > 0)
                {
                    pass = true;
                    for (int j = 0; j < rs.Tables[0].Rows.Count; j++)
                    {
                        cT = rs.Tables[0].Rows[j]["Account_No"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["Account_Name"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Id"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Name"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["Refer_No"].ToString();
                        listItem.Items.Add(cT);
                    }
                }
            }

            aRet.Clear();
        }
        /// <summary>
        /// Loads only the rows whose Account_No equals cAccId exactly.
        /// </summary>
        public void AutoLoad2(string cAccId)
        {

            string cS = cAccId.Replace("'", "''");
            // An empty cAccId skips the query entirely and leaves the current list contents as
            // they are; only aRet is cleared.
            if (cS.Length > 0)
            {
                DataSet rs = new DataSet();
                DB_MIS1 dbm = new DB_MIS1();

                rs = dbm.DataSetSelect("select * from mis.v_SubAccountChart where chk_item='1' and (Account_No in ('" + cS + "'))  order by Account_no,SubAcc_Id ");
                            

                               
                string cT = "";

                listItem.Items.Clear();
                bool pass = false;

                if (rs.Tables.Count > 0)
                {
                    if (rs.Tables[0].Rows.Count > 0)
                    {
                        pass = true;
                        for (int j = 0; j < rs.Tables[0].Rows.Count; j++)
                        {
                            cT = rs.Tables[0].Rows[j]["Account_No"].ToString();
                            cT = cT + "," + rs.Tables[0].Rows[j]["Account_Name"].ToString();
                            cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Id"].ToString();
                            cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Name"].ToString();
                            cT = cT + "," + rs.Tables[0].Rows[j]["Refer_No"].ToString();
                            listItem.Items.Add(cT);
                        }
                    }
                }
            }
            aRet.Clear();
        }
		/// <summary>
		/// Copies every selected line into aRet and closes. With nothing selected it does nothing
		/// and the form stays open. No DialogResult is set here, so callers should tell OK from
		/// cancel by whether aRet has entries.
		/// </summary>
		private void bt_ok_Click(object sender, System.EventArgs e)
		{

			
			if (listItem.SelectedItems.Count >0)
			{
			
		
    	// Clearing first means only the current selection is returned, even if aRet was filled
    	// before.
    	aRet.Clear();
			
				// SelectionMode is MultiExtended, so several lines can be selected with Shift or
				// Ctrl, and each one becomes its own aRet entry.
				for(int j=0;j<listItem.SelectedItems.Count;j++)
				{
        aRet.Add(listItem.SelectedItems[j].ToString());
				}

			this.Close();
			}
		}

		/// <summary>
		/// Also runs when Esc is pressed, because bt_cancel is the CancelButton. Clearing aRet is
		/// what signals to the caller that nothing was chosen.
		/// </summary>
		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			aRet.Clear();
			this.Close();
		}



		/// <summary>
		/// Does the same as OK. A double-click normally selects the clicked line, so at least one
		/// line is usually returned.
		/// </summary>
		private void listItem_DoubleClick(object sender, System.EventArgs e)
		{
			
			if(listItem.SelectedItems.Count>0)
			{
			
				aRet.Clear();
				for(int j=0;j<listItem.SelectedItems.Count;j++)
				{
          aRet.Add(listItem.SelectedItems[j].ToString());

				}
			this.Close();	
			}
		}

        /// <summary>
        /// Sets cAccGId. It affects only later empty-key searches, not rows already in the list.
        /// </summary>
        public void setDefaultG(string cG)
        {
            cAccGId = cG;
        }
        /// <summary>
        /// Returns the live aRet list itself, so a later reload or cancel on this form would also
        /// empty what the caller holds.
        /// </summary>
        public ArrayList GetResult()
{
 			return aRet;
}

		/// <summary>
		/// Returns the first chosen line, or an empty string when nothing was chosen.
		/// </summary>
		public string GetTextResult()
		{
			string cRet="";
            if (aRet.Count > 0)
            {
                cRet = aRet[0].ToString();
            }
			return cRet;
		}

        /// <summary>
        /// Reads the count typed in txt_num. "3" gives 3, while "" or "abc" makes int.Parse throw;
        /// the empty catch then keeps the default of 1. Zero and negative numbers parse as typed.
        /// </summary>
        public int GetItemNum()
        {
            int iRet = 1;
            try
            {
                iRet = int.Parse(txt_num.Text.Trim());
            }
            catch
            {
            }
            return iRet;
        }

        /// <summary>
        /// Shortcut that lists a fixed set of three account numbers.
        /// </summary>
        private void bt_hot1_Click(object sender, EventArgs e)
        {
            DataSet rs = new DataSet();
            DB_MIS1 dbm = new DB_MIS1();

            rs = dbm.DataSetSelect("select * from mis.v_SubAccountChart where account_no in ('4313010199','4301020107','4303010101') and chk_item='1' order by Account_no,SubAcc_Id ");

            string cT = "";

            listItem.Items.Clear();
            bool pass = false;

            if (rs.Tables.Count > 0)
            {
                if (rs.Tables[0].Rows.Count > 0)
                {
                    pass = true;
                    for (int j = 0; j < rs.Tables[0].Rows.Count; j++)
                    {
                        cT = rs.Tables[0].Rows[j]["Account_No"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["Account_Name"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Id"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Name"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["Refer_No"].ToString();
                        listItem.Items.Add(cT);
                    }
                }
            }

            if (!pass)
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            aRet.Clear();

        }

        private void bt_hot2_Click(object sender, EventArgs e)
        {
            DataSet rs = new DataSet();
            DB_MIS1 dbm = new DB_MIS1();

            // For three of these accounts only rows with a non-empty SubAcc_Id are listed. For
            // 1101010101 every row is listed.
            rs = dbm.DataSetSelect("select * from mis.v_SubAccountChart where ((account_no in ('1101030101','1101030102','1104010101') and SubAcc_Id<>'') or  account_no in ('1101010101')) and chk_item='1' order by Account_no,SubAcc_Id ");

            string cT = "";

            listItem.Items.Clear();
            bool pass = false;

            if (rs.Tables.Count > 0)
            {
                if (rs.Tables[0].Rows.Count > 0)
                {
                    pass = true;
                    for (int j = 0; j < rs.Tables[0].Rows.Count; j++)
                    {
                        cT = rs.Tables[0].Rows[j]["Account_No"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["Account_Name"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Id"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Name"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["Refer_No"].ToString();
                        listItem.Items.Add(cT);
                    }
                }
            }

            if (!pass)
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            aRet.Clear();
        }

        private void bt_hot3_Click(object sender, EventArgs e)
        {
            DataSet rs = new DataSet();
            DB_MIS1 dbm = new DB_MIS1();

            // Shortcut that lists a single fixed account.
            rs = dbm.DataSetSelect("select * from mis.v_SubAccountChart where account_no in ('2111020199') and chk_item='1' order by Account_no,SubAcc_Id ");

            string cT = "";

            listItem.Items.Clear();
            bool pass = false;

            if (rs.Tables.Count > 0)
            {
                if (rs.Tables[0].Rows.Count > 0)
                {
                    pass = true;
                    for (int j = 0; j < rs.Tables[0].Rows.Count; j++)
                    {
                        cT = rs.Tables[0].Rows[j]["Account_No"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["Account_Name"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Id"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Name"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["Refer_No"].ToString();
                        listItem.Items.Add(cT);
                    }
                }
            }

            if (!pass)
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            aRet.Clear();
        }

        private void bt_hot4_Click(object sender, EventArgs e)
        {
            DataSet rs = new DataSet();
            DB_MIS1 dbm = new DB_MIS1();

            // Shortcut that lists a fixed set of account numbers. Rows still need chk_item='1' to
            // appear.
            rs = dbm.DataSetSelect("select * from mis.v_SubAccountChart where account_no in ('1102010102','5101010116','5101010199','5101020105','5101020106','5101020109','5102010106','5102010199','5102020105','5102020199','5102030199','5103010102','5103010103','5103010199','5103020102','5103020103','5103020199','5104010104','5104010107','5104010110','5104010112','5104010113','5104010115','5104020101','5104020103','5104020105','5104020106','5104020107','5104030206','5104030207','5104030212','5104030219','5104030299','5104040101','5104040102','5104040199','5107020199','5212010199','5107010199','1204030101','1205050101','1205050102','1206110101','1206110103','1206170101','1206170102','1208060101','1211010103','1211010102','5101010108','5101010113','5101010115') and chk_item='1' order by Account_no,SubAcc_Id ");

            string cT = "";

            listItem.Items.Clear();
            bool pass = false;

            if (rs.Tables.Count > 0)
            {
                if (rs.Tables[0].Rows.Count > 0)
                {
                    pass = true;
                    for (int j = 0; j < rs.Tables[0].Rows.Count; j++)
                    {
                        cT = rs.Tables[0].Rows[j]["Account_No"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["Account_Name"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Id"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["SubAcc_Name"].ToString();
                        cT = cT + "," + rs.Tables[0].Rows[j]["Refer_No"].ToString();
                        listItem.Items.Add(cT);
                    }
                }
            }

            if (!pass)
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            // As in the other loaders, the selection is reset once the list has been replaced.
            aRet.Clear();
        }

	}
}
