/*
 * Collects a start and end date typed as Buddhist-era dd/MM/yyyy and lists the matching rows in an
 * Excel sheet. The two "?" buttons fill the date boxes from a calendar dialog. The print button
 * converts both dates to yyyy-MM-dd and runs one SQL query over voucher items and cash-return
 * records, joined to their head rows. If any rows come back, it copies a template workbook,
 * inserts rows as needed, writes six columns per result row and then shows Excel. Cancel closes
 * the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using wr_GFMISM01;
using System.Windows.Forms;

using System.IO;

using Excel = Microsoft.Office.Interop.Excel;



namespace JaltaLin {
    public class FormReportAdvance31 : Form
    {
        private System.Windows.Forms.Button findDate2;
        private System.Windows.Forms.Button findDate1;
        private System.Windows.Forms.TextBox txt_date2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Button bt_print;
        private System.Windows.Forms.TextBox txt_date1;
        private System.Windows.Forms.Label label14;
        private System.ComponentModel.IContainer components = null;

        public FormReportAdvance31() {
            InitializeComponent();
        }

        private void FormReportAdvance31_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// The calendar's date is used only when its trimmed text is exactly ten characters; any
        /// other length leaves the text box unchanged.
        /// </summary>
        private void findDate1_Click(object sender, EventArgs e) {
            wr_Library1.wr_Calendar calendar1 = new wr_Library1.wr_Calendar();
            calendar1.ShowDialog(this);
            string dd1 = calendar1.getThaiDate();
            if (dd1.Trim().Length == 10) {
                txt_date1.Text = dd1;
            }
        }

        /// <summary>
        /// Same as the start-date picker, but it fills the end-date box.
        /// </summary>
        private void findDate2_Click(object sender, EventArgs e) {
            wr_Library1.wr_Calendar calendar1 = new wr_Library1.wr_Calendar();
            calendar1.ShowDialog(this);
            string dd1 = calendar1.getThaiDate();
            if (dd1.Trim().Length == 10) {
                txt_date2.Text = dd1;
            }
        }

        private void bt_print_Click(object sender, EventArgs e) {
            // Both boxes need at least ten characters after trimming, and MaxLength limits them to
            // ten. If either is shorter, the click does nothing and shows no message.
            if (txt_date1.Text.Trim().Length >= 10 && txt_date2.Text.Trim().Length >= 10) {
                string t_date1 = txt_date1.Text.Trim();
                string t_date2 = txt_date2.Text.Trim();
                // Text is read as dd/MM/yyyy in the Buddhist era; subtracting 543 gives the
                // Gregorian year, so 15/03/2567 becomes 2024-03-15. Shorter text fails the
                // length check; a year that is not a number reads as 0.
                int byear = new Val().getInt(t_date1.Substring(6, 4)) - 543;
                // yyyy-MM-dd text sorts in date order, so the query's string comparisons against
                // Return_Date select the right range.
                t_date1 = byear.ToString("0000") + "-" + t_date1.Substring(3, 2) + "-" + t_date1.Substring(0, 2);
                byear = new Val().getInt(t_date2.Substring(6, 4)) - 543;
                t_date2 = byear.ToString("0000") + "-" + t_date2.Substring(3, 2) + "-" + t_date2.Substring(0, 2);
                // Single quotes are doubled because the dates are pasted straight into the SQL
                // text as literals.
                t_date1 = t_date1.Replace("'", "''");
                t_date2 = t_date2.Replace("'", "''");
                Boolean print_status = false;

                DB_MIS1 dbmis1 = new DB_MIS1();
                string sql = "";
// เปลี่ยน Query เป็นคอลัมน์ Paid_Amount ในตาราง mis.VCAdvance1_Head ++++++++++++++++
                sql = @"select a.*,b.Paid_Amount from 
(
select a.* from (select convert(char(4),convert(numeric(4,0),substring(VC_Date,7,4))-543)+'-'+substring(VC_Date,4,2)+'-'+substring(VC_Date,1,2) as Return_Date,Advance_No,Advance_Amount as Return_Amount,VC_No,VC_Item,isnull(RA_No,' ') as RA_No,isnull(RA_ICount,0) as RA_ICount,isnull(RA_Date,' ') as RA_Date,Refer_No,Refer_Count,CutPaid_No,Act_Id,Dep_Id,h_Chk from mis.v_VCPay2_Item2 where Advance_No<>'' and VC_No<>'' union select Return_Date,Advance_No,Return_Amount,'บร.'+bill_no as VC_No,'คืนเงินสด' as VC_Item,' ' as RA_No,0 as RA_ICount,' ' as RA_Date,Refer_No,0 as Refer_Count,' ' as CutPaid_No,' ' as Act_Id,' ' as Dep_Id,chk as h_Chk from mis.VCAdvance1_Return where chk not in ('x','X') ) a  
) a left join mis.VCAdvance1_Head b on a.Advance_No=b.Advance_No 
where a.Return_Date>='" + t_date1 +"' and a.Return_Date<='" + t_date2 +"' " + @"
order by Return_Date,Advance_No ";
                DataSet ds1 = dbmis1.DataSetSelect(sql);
                // The report is built only when the first table has at least one row; otherwise
                // the "no data" message below is shown.
                if (ds1.Tables.Count > 0) {
                    if (ds1.Tables[0].Rows.Count > 0 ) {
                        print_status = true;
                    }
                }
                if (print_status) {
                    this.Cursor = Cursors.WaitCursor;
                    // Excel stays hidden while cells are filled and is shown at the end, leaving
                    // the workbook open for the user.
                    Excel.Application xls1 = new Excel.ApplicationClass();
                    xls1.Visible = false;

                    string pReport1 = @"C:\GrowAccount\Reports\AdvRep31_p.xls";
                    string qReport1 = @"C:\GrowAccount\Reports\AdvRep31.xls";
                    try {
                        // The template is copied over the working file (overwrite allowed), so
                        // only the copy is opened and written. A missing template throws and is
                        // caught by the outer handler.
                        File.Copy(qReport1, pReport1, true);
                        Excel.Workbook workbook1 = xls1.Workbooks.Open(pReport1);
                        Excel.Worksheet worksheet1 = (Excel.Worksheet)workbook1.Sheets["Sheet1"];
                        try {
                            Excel.Range rg1, rg2;
                            int ireport1 = ds1.Tables[0].Rows.Count;
                            int ix1 = 0;
                            // The sheet is sized for ten data rows. Each extra result row inserts
                            // one row at row 7 and pushes everything below it down. For example,
                            // 25 rows give 15 inserts, and 8 rows give none.
                            if (ireport1 > 10) {
                                ix1 = ireport1 - 10;
                            }
                            rg1 = worksheet1.get_Range("A7", "J7");
                            rg2 = rg1.EntireRow;
                            for (int i = 0; i < ix1; i++) {
                                rg2.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                            }
                            // The heading in A3 uses the dates as the user typed them, not the
                            // converted forms.
                            worksheet1.Cells[3, 1] = "ประจำวันที่ " + txt_date1.Text + " ถึงวันที่ " + txt_date2.Text;
                            // Data starts at sheet row 6, one sheet row per result row, in the
                            // query's date-then-advance order.
                            int i1 = 6;
                            for (int row1 = 0; row1 < ds1.Tables[0].Rows.Count; row1++) {
                                // The leading apostrophe makes Excel keep the date as text instead
                                // of converting it.
                                worksheet1.Cells[i1, 1] = "'" + ds1.Tables[0].Rows[row1]["Return_Date"].ToString().Trim();
                                worksheet1.Cells[i1, 2] = ds1.Tables[0].Rows[row1]["Advance_No"].ToString().Trim();
                                worksheet1.Cells[i1, 3] = ds1.Tables[0].Rows[row1]["VC_No"].ToString().Trim();
                                worksheet1.Cells[i1, 4] = ds1.Tables[0].Rows[row1]["VC_Item"].ToString().Trim();
                                worksheet1.Cells[i1, 5] = ds1.Tables[0].Rows[row1]["RA_No"].ToString().Trim();
                                worksheet1.Cells[i1, 6] = ds1.Tables[0].Rows[row1]["Return_Amount"].ToString().Trim();
                                i1++;
                            }
                        } catch (Exception ex) {
                            MessageBox.Show(this, ex.Message);
                        }
                        xls1.Visible = true;
                    } catch (Exception ex) {
                        MessageBox.Show(this, ex.Message);
                        // When the copy or open fails, the hidden Excel instance is quit so it is
                        // not left running.
                        xls1.Quit();
                    }
                    // The wait cursor is reset on both the success path and the failure path.
                    this.Cursor = Cursors.Default;
                } else {
                    MessageBox.Show(this, "ไม่มีข้อมูล!");
                }
            }
        }

        private void bt_cancel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Releases the designer's component container, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the labels, date boxes and buttons, and wires the click and Load
        /// handlers. The ten-character MaxLength on both boxes matches the length the print check
        /// expects.
        /// </summary>
        private void InitializeComponent() {
            this.findDate2 = new System.Windows.Forms.Button();
            this.findDate1 = new System.Windows.Forms.Button();
            this.txt_date2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_print = new System.Windows.Forms.Button();
            this.txt_date1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // findDate2
            // 
            this.findDate2.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.findDate2.Location = new System.Drawing.Point(472, 12);
            this.findDate2.Name = "findDate2";
            this.findDate2.Size = new System.Drawing.Size(24, 40);
            this.findDate2.TabIndex = 98;
            this.findDate2.Text = "?";
            this.findDate2.UseVisualStyleBackColor = false;
            this.findDate2.Click += new System.EventHandler(this.findDate2_Click);
            // 
            // findDate1
            // 
            this.findDate1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.findDate1.Location = new System.Drawing.Point(240, 12);
            this.findDate1.Name = "findDate1";
            this.findDate1.Size = new System.Drawing.Size(24, 40);
            this.findDate1.TabIndex = 96;
            this.findDate1.Text = "?";
            this.findDate1.UseVisualStyleBackColor = false;
            this.findDate1.Click += new System.EventHandler(this.findDate1_Click);
            // 
            // txt_date2
            // 
            this.txt_date2.Location = new System.Drawing.Point(344, 12);
            this.txt_date2.MaxLength = 10;
            this.txt_date2.Name = "txt_date2";
            this.txt_date2.Size = new System.Drawing.Size(128, 37);
            this.txt_date2.TabIndex = 97;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(280, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 32);
            this.label1.TabIndex = 102;
            this.label1.Text = "ถึงวันที่";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_cancel.Location = new System.Drawing.Point(305, 75);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(136, 40);
            this.bt_cancel.TabIndex = 100;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_print
            // 
            this.bt_print.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.bt_print.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_print.Location = new System.Drawing.Point(113, 75);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(136, 40);
            this.bt_print.TabIndex = 99;
            this.bt_print.Text = "พิมพ์";
            this.bt_print.UseVisualStyleBackColor = false;
            this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
            // 
            // txt_date1
            // 
            this.txt_date1.Location = new System.Drawing.Point(112, 12);
            this.txt_date1.MaxLength = 10;
            this.txt_date1.Name = "txt_date1";
            this.txt_date1.Size = new System.Drawing.Size(128, 37);
            this.txt_date1.TabIndex = 95;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(24, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 32);
            this.label14.TabIndex = 101;
            this.label14.Text = "วันที่เริ่ม";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormReportAdvance31
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ClientSize = new System.Drawing.Size(568, 138);
            this.Controls.Add(this.findDate2);
            this.Controls.Add(this.findDate1);
            this.Controls.Add(this.txt_date2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_print);
            this.Controls.Add(this.txt_date1);
            this.Controls.Add(this.label14);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.Name = "FormReportAdvance31";
            this.Text = "รายงานการคืนเงินประจำช่วงวันที่";
            this.Load += new System.EventHandler(this.FormReportAdvance31_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
