/*
 * Lists records from mis.VCPay2_Req whose Chk is 2, 3 or 4 and lets the user act on them in three
 * ways. Records picked in a child dialog can be marked received, the selected record can be marked
 * returned with a remark, and one day's received records can be printed into an Excel copy of a
 * template. The user fields set by setUserData are passed on to both child dialogs, and the user
 * name is written into received records. Each action builds SQL text and runs it through DB_MIS1.
 * Receive and return stamps use the database server's getdate and fall back to the local Thai date
 * with "00:00".
 */
using System;
using wr_GFMISM01;
using wr_Library1;
using Excel = Microsoft.Office.Interop.Excel;

namespace JaltaLin
{
	/// <summary>
	/// Summary description for FormVCPay2_Req.
	/// </summary>
    public class FormVCPay2_Req : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button bt_print;
        private System.Windows.Forms.Button bt_add;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button bt_find;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Button bt_edit;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TextBox txt_key;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        /// <summary>
        /// These five fields stay null until setUserData runs. They are forwarded to both child
        /// dialogs, and cUserName is also stored as Actor_Name1 when records are received.
        /// </summary>
        public string cUserId;
        public string cUserName;
        public string cUserRight;
        public string cUserDep;
        public string cUserType;
        private System.Windows.Forms.TextBox v_Date;
        private System.Windows.Forms.Label label12;
        private System.ComponentModel.Container components = null;
        public FormVCPay2_Req()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

            #region Windows Form Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent() {
            this.bt_print = new System.Windows.Forms.Button();
            this.bt_add = new System.Windows.Forms.Button();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.bt_find = new System.Windows.Forms.Button();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.bt_edit = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.txt_key = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.v_Date = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bt_print
            // 
            this.bt_print.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.bt_print.Location = new System.Drawing.Point(840, 8);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(96, 40);
            this.bt_print.TabIndex = 6;
            this.bt_print.Text = "พิมพ์รายการ";
            this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
            // 
            // bt_add
            // 
            this.bt_add.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.bt_add.Location = new System.Drawing.Point(456, 8);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(80, 40);
            this.bt_add.TabIndex = 2;
            this.bt_add.Text = "รับ ฏีกา";
            this.bt_add.Click += new System.EventHandler(this.bt_add_Click);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "วันที่ส่ง";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 80;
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
            // columnHeader7
            // 
            this.columnHeader7.Text = "จำนวนเงิน";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 100;
            // 
            // bt_edit
            // 
            this.bt_edit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
            this.bt_edit.Location = new System.Drawing.Point(544, 8);
            this.bt_edit.Name = "bt_edit";
            this.bt_edit.Size = new System.Drawing.Size(80, 40);
            this.bt_edit.TabIndex = 3;
            this.bt_edit.Text = "คืน ฏีกา";
            this.bt_edit.Click += new System.EventHandler(this.bt_edit_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                         this.columnHeader1,
                                                                                         this.columnHeader6,
                                                                                         this.columnHeader5,
                                                                                         this.columnHeader2,
                                                                                         this.columnHeader7,
                                                                                         this.columnHeader3,
                                                                                         this.columnHeader4,
                                                                                         this.columnHeader8,
                                                                                         this.columnHeader9,
                                                                                         this.columnHeader12,
                                                                                         this.columnHeader10,
                                                                                         this.columnHeader11,
                                                                                         this.columnHeader13,
                                                                                         this.columnHeader14});
            this.listView1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(8, 56);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(928, 456);
            this.listView1.TabIndex = 4;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "เลขที่ส่ง";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "เลขที่อ้างอิง ฏีกา";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "รายการ";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ชื่อผู้เบิก";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "หน่วยงาน";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "ผู้ส่ง";
            this.columnHeader8.Width = 0;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "วัน/เวลา ที่รับ";
            this.columnHeader9.Width = 100;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "ผู้รับ";
            this.columnHeader12.Width = 100;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "วัน/เวลา ที่ส่งคืน";
            this.columnHeader10.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "เหตุที่ส่งคืน";
            this.columnHeader11.Width = 100;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "ผู้ส่งคืน";
            this.columnHeader13.Width = 100;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "สถานะ";
            this.columnHeader14.Width = 100;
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
            this.label2.TabIndex = 19;
            this.label2.Text = "คำค้น";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(296, 224);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 0);
            this.label1.TabIndex = 18;
            this.label1.Text = "label1";
            // 
            // v_Date
            // 
            this.v_Date.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.v_Date.Location = new System.Drawing.Point(728, 8);
            this.v_Date.MaxLength = 10;
            this.v_Date.Name = "v_Date";
            this.v_Date.Size = new System.Drawing.Size(104, 37);
            this.v_Date.TabIndex = 5;
            this.v_Date.Text = "";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label12.Location = new System.Drawing.Point(656, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 32);
            this.label12.TabIndex = 29;
            this.label12.Text = "วันที่พิมพ์";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormVCPay2_Req
            // 
            this.AcceptButton = this.bt_find;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.ClientSize = new System.Drawing.Size(944, 518);
            this.Controls.Add(this.v_Date);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.bt_print);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.bt_find);
            this.Controls.Add(this.bt_edit);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.txt_key);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.Name = "FormVCPay2_Req";
            this.Text = "บันทีกรับ ฏีกา (รอเบิก)";
            this.Load += new System.EventHandler(this.FormVCPay2_Req_Load);
            this.ResumeLayout(false);

            }
            #endregion

        /// <summary>
        /// Call this before the buttons are used; otherwise null user values reach the child
        /// dialogs and the Actor_Name1 column.
        /// </summary>
        public void setUserData(string uid,string uname,string uright,string udep,string utype)
        {
            cUserId = uid;
            cUserName = uname;
            cUserRight =  uright;
            cUserDep = udep;
            cUserType = utype;

        }
        /// <summary>
        /// The print date box starts at today's Thai date. The list starts with an empty key, so
        /// LoadDatas applies its 15-day window instead of a search.
        /// </summary>
        private void FormVCPay2_Req_Load(object sender, System.EventArgs e)
        {
             v_Date.Text = new  wr_Lib1.ThaiFunction.ThaiDate().getThaiDate();
             LoadDatas("");
        }

        /// <summary>
        /// The form's AcceptButton is bt_find, so Enter also runs this. A blank or whitespace-only
        /// key gives the 15-day listing, and LoadDatas shows no "not found" message for it because
        /// that message needs a non-empty key.
        /// </summary>
        private void bt_find_Click(object sender, System.EventArgs e)
        {
             if (txt_key.Text.Trim().Length > 0)
             {
                 LoadDatas(txt_key.Text.Trim());
             }
             else
             {
                 LoadDatas("");
             }
        }
        /// <summary>
        /// Clears and refills listView1 from mis.VCPay2_Req, limited to Chk values 2, 3 or 4 and
        /// ordered by Req_No then ReferB_No. A non-empty key runs a text search across several
        /// columns; an empty key lists records dated within the last 15 days. The same method is
        /// used for the initial load, for searches and for the reload after a receive.
        /// </summary>
        public void LoadDatas(string cKey)
        {
            listView1.Items.Clear();
            bool isFound= false;
            wr_Lib1.ThaiFunction.ThaiDate th = new wr_Lib1.ThaiFunction.ThaiDate();
            // Today's Thai date string is turned into a DateTime and moved back 15 days. It is
            // then turned back into a string so it can be compared as text in the query below.
            DateTime em = th.ConvertThaiToEng(th.getThaiDate());
            em = em.AddDays(-15);
            string dCheck = new wr_Lib1.ThaiFunction.ThaiDate(em).getStringThaiDate();
            DB_MIS1 db1 =new DB_MIS1();
            System.Data.DataSet ds;

            if (cKey.Trim().Length > 0)
            {
                // Doubling single quotes keeps the key inside the quoted SQL literals. The key is
                // matched with LIKE on five columns but with exact equality on Req_Date, so a date
                // search must be typed exactly as it is stored.
                string cSafe = cKey.Replace("'", "''");
                ds = db1.DataSetSelect("select * from mis.VCPay2_Req where  (Chk in ('2','3','4')) and (Req_No like '%"+cSafe+"%' or ReferB_No like '%"
                    +cSafe+"%' or Req_Date='"+cSafe+"' or VC_Name1 like '%"+cSafe+"%' or VC_Name2 like '%"+cSafe+"%' or Dep_Name like '%"
                    +cSafe+"%') order by Req_No,ReferB_No");
            }
            else
            {
            // The substrings rearrange a dd/MM/yyyy Req_Date into yyyyMMdd text so that string
            // order follows date order; for example "05/03/2024" becomes "20240305". Only dates
            // strictly after dCheck are kept, and the comparison follows dates only if dCheck uses
            // the same yyyyMMdd layout.
            ds = db1.DataSetSelect("select * from mis.VCPay2_Req where  (Chk in ('2','3','4')) and (substring(Req_Date,7,4)+substring(Req_Date,4,2)+substring(Req_Date,1,2)>'"+dCheck+"')  order by Req_No,ReferB_No");
            }
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Amount is parsed through Val.getDouble and shown with thousands separators
                    // and two decimals; for example 12345.5 is shown as "12,345.50".
                    double amt = 0;
                    for(int i=0;i< ds.Tables[0].Rows.Count;i++)
                    {
                       // The sub-items are added in the same order as the designer's columns:
                       // Req_No, Req_Date, ReferB_No, Item, amount, VC_Name1, Dep_Name, VC_Name2,
                       // received stamp, receiver, return stamp, remark, returner, Chk. bt_edit
                       // reads cells back by these indexes, so reordering here breaks it.
                       System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(ds.Tables[0].Rows[i]["Req_No"].ToString());
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["Req_Date"].ToString());
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["ReferB_No"].ToString());
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["Item"].ToString());
                       amt = new Val().getDouble(ds.Tables[0].Rows[i]["Amount"].ToString());
                       lvi.SubItems.Add(amt.ToString("#,##0.00"));
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["VC_Name1"].ToString());
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["Dep_Name"].ToString());
                       // VC_Name2 lands in columnHeader8, whose width is 0, so the value is held
                       // in the row but not visible.
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["VC_Name2"].ToString());

                       // Date and time are joined with ", ", so a record with neither still shows
                       // ", ".
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["Post_Date"].ToString()+", "+ds.Tables[0].Rows[i]["Post_Time"].ToString());
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["Actor_Name1"].ToString());
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["Reject_Date"].ToString()+", "+ds.Tables[0].Rows[i]["Reject_Time"].ToString());
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["Reject_Remark"].ToString());
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["Actor_Name2"].ToString());
                       lvi.SubItems.Add(ds.Tables[0].Rows[i]["Chk"].ToString());

                       // Any record with a non-blank Reject_Date is painted red, whatever its Chk
                       // value.
                       if (ds.Tables[0].Rows[i]["Reject_Date"].ToString().Trim().Length > 0)
                       {
                            lvi.BackColor = System.Drawing.Color.Red;
                       }
                       
                       listView1.Items.Add(lvi);
                    }
                    isFound=true;
                }
            }

            // The "not found" message appears only for searches. An empty recent listing simply
            // leaves the list blank.
            if (cKey.Length > 0)
            {
                if (! isFound)
                {
                    System.Windows.Forms.MessageBox.Show(this,"ไม่พบข้อมูล!");
                }
            }
        }

        /// <summary>
        /// Opens the receive dialog modally. When it returns, every Req_No it reports is stamped
        /// with the server date and time, the current user name and Chk "2".
        /// </summary>
        private void bt_add_Click(object sender, System.EventArgs e)
        {
             FormVCPay2_Req_Add frm = new FormVCPay2_Req_Add();
             frm.setUserData(this.cUserId,this.cUserName,this.cUserRight,this.cUserDep,this.cUserType);
             frm.ShowDialog(this);
             // GetResult is read as a list of ArrayLists whose first element is a Req_No. An empty
             // list skips all database work.
             System.Collections.ArrayList ks = frm.GetResult();
             if (ks.Count > 0)
             {
                 DB_MIS1 db1 = new DB_MIS1();
                 System.Data.DataSet ds = db1.DataSetSelect("select getdate()");
                 string cDate = new wr_Lib1.ThaiFunction.ThaiDate().getThaiDate();
                 string cTime = "00:00";
                 if (ds.Tables.Count > 0)
                 {
                     if (ds.Tables[0].Rows.Count > 0)
                     {
                         // The server time is written as yyyy-MM-dd HH:mm with the invariant
                         // culture (text from the server stays as it is). The first ten characters
                         // are taken as the date and five characters from position 11, after the
                         // separator, as the time. If the query
                         // returns no row, the local Thai date and "00:00" are kept.
                         string cNow = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm}", ds.Tables[0].Rows[0][0]);
                         cDate = new wr_Lib1.ThaiFunction.ThaiDate().ConvertSqlToThai(cNow.Trim().Substring(0,10));
                         cTime = cNow.Trim().Substring(11,5);
                     }
                 }
               wr_GenSQLStatement gen = new  wr_GenSQLStatement();
               System.Collections.ArrayList ks2;
               // One UPDATE keyed on Req_No is built per chosen record, and all of them are
               // collected in the same gen object.
               for (int i = 0; i < ks.Count; i++)
               {
                   ks2 = (System.Collections.ArrayList)ks[i];
                   gen.AddField("Post_Date", cDate);
                   gen.AddField("Post_Time", cTime);
                   gen.AddField("Actor_Name1", this.cUserName);
                   gen.AddField("Chk", "2");
                   gen.createUpdate("mis.VCPay2_Req"," Req_No='"+ks2[0].ToString().Trim().Replace("'", "''")+"'");
               }
               // All collected statements go to the database in a single SQLExecuteRun call, and a
               // result above zero counts as success. The reload uses an empty key, so any search
               // filter the user had applied is dropped.
               if (db1.SQLExecuteRun(gen.Serialization()) > 0)
               {
                   
                   System.Windows.Forms.MessageBox.Show(this,"ทำการบันทึกรับเรียบร้อยแล้ว");
                    LoadDatas("");
               }
               else
               {
                   System.Windows.Forms.MessageBox.Show(this,"ไม่สามารถบันทึกรับได้!");
               }
             }

        }

        /// <summary>
        /// Fills a copy of the Excel template with every record whose Post_Date equals the text in
        /// v_Date, then shows Excel to the user.
        /// </summary>
        private void bt_print_Click(object sender, System.EventArgs e)
        {
             string cDate = this.v_Date.Text.Trim();
             DB_MIS1 db1 = new DB_MIS1();
             // Post_Date is matched by exact text, so the date typed in v_Date must use the stored
             // format. Records with Chk 'x', 'X', ' ' or '0' are left out.
             System.Data.DataSet ds = db1.DataSetSelect("select * from mis.VCPay2_Req where  (Chk not in ('x','X',' ','0')) and Post_Date='"+cDate.Replace("'", "''")+"' order by Req_No,ReferB_No");
             if (ds.Tables.Count > 0)
             {
                 if (ds.Tables[0].Rows.Count > 0)
                 {
                         int xx = 0;
                         this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                         // The thread culture is set to th-TH before Excel is started, and it
                         // stays set on the UI thread after this method returns.
                         System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
                         Excel.Application excel = new Excel.ApplicationClass();
                         excel.DisplayAlerts = false;
                         excel.Visible = false;

                         string cFilename,tFilename;


                         // The template is copied over the working file each time, with overwrite
                         // on, so the template itself is never edited.
                         cFilename = @"C:\GrowAccount\Reports\VCReq1_p.xls";
                         tFilename = @"C:\GrowAccount\Reports\VCReq1.xls";
                         Naga_OfficeLib1.Naga_File nf = new Naga_OfficeLib1.Naga_File();
                         

                         try
                         {
                             nf.CopyFile(tFilename,cFilename,true);
                             // Any failure copying or opening the workbook is shown, and Excel is
                             // still made visible afterwards.
                             Excel.Workbook workbook = excel.Workbooks.Open(cFilename,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing);
                             Excel.Worksheet myWorkSheet=(Excel.Worksheet) workbook.Sheets["Sheet1"];
                             try
                             {
                                 myWorkSheet.Cells[2,1] = "ประจำวันที่ "+cDate;

                                 // The code treats the template as having room for 15 records in
                                 // rows 4 to 18, with the count cell at row 19. xx is the number
                                 // of extra rows to insert, and it stays 0 for 15 records or
                                 // fewer.
                                 if (ds.Tables[0].Rows.Count > 15)
                                 {
                                     xx = ds.Tables[0].Rows.Count - 15;
                                 }

                                 string sFirstCell = null, sLastCell = null;

                                 sFirstCell = "A5";
                                 sLastCell = "G5";

                                 Excel.Range oRangeX = myWorkSheet.get_Range(sFirstCell, sLastCell);


                                 Excel.Range oRowRange = oRangeX.EntireRow;
                                 for (int ic = 0; ic < xx; ic++)
                                 {

                                     
                                     // Each insert pushes row 5 and everything below it down one
                                     // row, so after xx inserts the count cell sits at row 19+xx.
                                     // For example, 20 records give xx=5; data then fills rows 4
                                     // to 23 and the count goes to row 24.
                                     oRowRange.Insert(Excel.XlInsertShiftDirection.xlShiftDown,Type.Missing);
                                     
                                 }
                                 int rowi = 4 ;
                                 for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                                 {
                                     myWorkSheet.Cells[rowi,1] = ds.Tables[0].Rows[i]["Req_No"].ToString().Trim();
                                     myWorkSheet.Cells[rowi,2] = ds.Tables[0].Rows[i]["ReferB_No"].ToString().Trim();
                                     myWorkSheet.Cells[rowi,3] = ds.Tables[0].Rows[i]["Item"].ToString().Trim();
                                     // Amount is written as the raw column text, not in the
                                     // formatted form used in the list.
                                     myWorkSheet.Cells[rowi,4] = ds.Tables[0].Rows[i]["Amount"].ToString().Trim();
                                     myWorkSheet.Cells[rowi,5] = ds.Tables[0].Rows[i]["VC_Name1"].ToString().Trim();
                                     myWorkSheet.Cells[rowi,6] =ds.Tables[0].Rows[i]["Dep_Name"].ToString().Trim();
                                     myWorkSheet.Cells[rowi,7] =ds.Tables[0].Rows[i]["Actor_Name1"].ToString().Trim();
                                     rowi +=1;
                                 }
                                  myWorkSheet.Cells[19+xx,3] = ds.Tables[0].Rows.Count.ToString("0")+" รายการ";

                             }
                             catch (Exception ex)
                             {
                                 System.Windows.Forms.MessageBox.Show(this,ex.Message);
                             }

                         
                         }
                         catch (Exception ex)
                         {
                             System.Windows.Forms.MessageBox.Show(this,ex.Message);
                         }
 
                         // Excel is made visible whether or not filling succeeded, and this code
                         // never saves or closes the workbook.
                         excel.Visible = true;
                         this.Cursor = System.Windows.Forms.Cursors.Default;

                 }
                 else
                 {
                     System.Windows.Forms.MessageBox.Show(this,"ไม่มีข้อมูล!");
                 }
             }
             else
             {
                 System.Windows.Forms.MessageBox.Show(this,"ไม่มีข้อมูล!");
             }
        }

        /// <summary>
        /// Needs a selected row. The row's details go to the return dialog, and its reply is stored
        /// as the return remark and returner on the row's Req_No, with Chk set to "3".
        /// </summary>
        private void bt_edit_Click(object sender, System.EventArgs e)
        {
          if (listView1.SelectedItems.Count > 0)
           {
                   System.Windows.Forms.ListViewItem lvix = listView1.SelectedItems[0];
                   // The dialog receives ReferB_No, Req_Date, Item, the formatted amount and
                   // Dep_Name, in that order, all taken from the list cells by index.
                   System.Collections.ArrayList a1 = new System.Collections.ArrayList();
                   a1.Add(lvix.SubItems[2].Text);
                   a1.Add(lvix.SubItems[1].Text);
                   a1.Add(lvix.SubItems[3].Text);
                   a1.Add(lvix.SubItems[4].Text);
                   a1.Add(lvix.SubItems[6].Text);
                   FormVCPay2_Req_Rej frm = new FormVCPay2_Req_Rej();
                   frm.setUserData(this.cUserId,this.cUserName,this.cUserRight,this.cUserDep,this.cUserType);
                   frm.setDatas(a1);
                   frm.ShowDialog(this);
                   a1 = frm.GetResult();
                   // The reply is read as the remark at index 0 and the returner's name at index
                   // 1. A reply with fewer than two items skips the update.
                   if (a1.Count >=2)
                   {
                       // บันทึก
                       DB_MIS1 db1 = new DB_MIS1();
                             System.Data.DataSet ds = db1.DataSetSelect("select getdate()");
                             string cDate = new wr_Lib1.ThaiFunction.ThaiDate().getThaiDate();
                             string cTime = "00:00";
                             if (ds.Tables.Count > 0)
                             {
                                 if (ds.Tables[0].Rows.Count > 0)
                                 {
                                     // This reads the server time the same way as when marking
                                     // vouchers received: the first ten characters give the date
                                     // and five from position 11 give the time, with the local
                                     // date and "00:00" kept if no row comes back.
                                     string cNow = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm}", ds.Tables[0].Rows[0][0]);
                                     cDate = new wr_Lib1.ThaiFunction.ThaiDate().ConvertSqlToThai(cNow.Trim().Substring(0,10));
                                     cTime = cNow.Trim().Substring(11,5);
                                 }
                             }
                             wr_GenSQLStatement gen = new  wr_GenSQLStatement();
                             gen.AddField("Reject_Date", cDate);
                             gen.AddField("Reject_Time", cTime);
                             gen.AddField("Reject_Remark",a1[0].ToString());
                             gen.AddField("Actor_Name2",a1[1].ToString());
                             gen.AddField("Chk", "3");
                             // The update is keyed on the Req_No in the row's first cell, with
                             // quotes doubled as in LoadDatas.
                             gen.createUpdate("mis.VCPay2_Req"," Req_No='"+lvix.SubItems[0].Text.Trim().Replace("'", "''")+"'");
                             if (db1.SQLExecuteRun(gen.Serialization()) > 0)
                             {
                                 
                                 System.Windows.Forms.MessageBox.Show(this,"ทำการบันทึกคืนเรียบร้อยแล้ว");

                                 // Only the row's colour changes here. The other cells, Chk
                                 // included, keep their loaded values until LoadDatas runs again.
                                 lvix.BackColor = System.Drawing.Color.Red;
                             }
                             else
                             {
                                 System.Windows.Forms.MessageBox.Show(this,"ไม่สามารถบันทึกคืนได้!");
                             }
                   }
            }

        }
    }
}
