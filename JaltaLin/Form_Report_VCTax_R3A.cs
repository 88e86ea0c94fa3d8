/*
 * Lets the user choose a date range and produces one Word document per page from rows of
 * mis.VCTax_Head joined to mis.VCPay2_Head. The calendar buttons fill the two date boxes. The
 * print handler checks those dates, then runs a detail query and a page-count query that use the
 * same filters. For each page it copies a Word template and writes rows into the template's second
 * table, grouped by Tax_No into three-line blocks with seven blocks per page. Each page then gets
 * its page totals and is either printed or shown, depending on the check box.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Naga_OfficeLib1;
using Naga_OfficeLib1.msOffice;
using wr_GFMISM01;

namespace JaltaLin
{
	public class Form_Report_VCTax_R3A : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button findDate2;
		private System.Windows.Forms.Button findDate1;
		private System.Windows.Forms.TextBox txt_date2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Button bt_print;
		private System.Windows.Forms.TextBox txt_date1;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// When checked, each filled page is sent to the printer instead of being left open in a
		/// visible Word window.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox1;
		private System.ComponentModel.IContainer components = null;

		public Form_Report_VCTax_R3A()
		{
			InitializeComponent();
		}

		private void findDate1_Click(object sender, System.EventArgs e)
		{	
			wr_Library1.wr_Calendar calendar = new wr_Library1.wr_Calendar();
			calendar.ShowDialog(this);
			
			string rt = calendar.getThaiDate();
			// The picked value is used only when it is exactly 10 characters after trimming;
			// otherwise the box keeps its current text.
			if (rt.Trim().Length == 10) {
				this.txt_date1.Text = rt;
			}
		}

		/// <summary>
		/// Same as findDate1_Click, but fills the end-date box.
		/// </summary>
		private void findDate2_Click(object sender, System.EventArgs e)
		{
			wr_Library1.wr_Calendar calendar = new wr_Library1.wr_Calendar();
			calendar.ShowDialog(this);
			
			string rt = calendar.getThaiDate();
			if (rt.Trim().Length == 10) {
				this.txt_date2.Text = rt;
			}
		}

		private void bt_print_Click(object sender, System.EventArgs e)
		{
			DB_MIS1 connMISdb = new DB_MIS1();
			
			// Padding to 10 characters also keeps the Substring calls below from throwing on short
			// input.
			string xdate1 = this.txt_date1.Text.Trim().PadRight(10);
			string xdate2 = this.txt_date2.Text.Trim().PadRight(10);
			// Input is dd/mm/yyyy; rearranged to yyyy-mm-dd so the SQL string comparison orders
			// dates correctly. A text shorter than 10 characters is padded with spaces, so it
			// fails the regex check.
			xdate1 = xdate1.Substring(6,4) +"-"+ xdate1.Substring(3,2) +"-"+ xdate1.Substring(0,2);
			xdate2 = xdate2.Substring(6,4) +"-"+ xdate2.Substring(3,2) +"-"+ xdate2.Substring(0,2);
			
			// Only the shape is checked (four digits, dash, two digits, dash, two digits); month
			// and day values are not range-checked.
			if (!Regex.IsMatch(xdate1, @"^\d{4}-\d{2}-\d{2}$") || !Regex.IsMatch(xdate2, @"^\d{4}-\d{2}-\d{2}$")) {
				MessageBox.Show(this,"รูปแบบวันที่ไม่ถูกต้อง","ผลการค้นหา",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			
			string sql = "";
			sql += "select ";
			sql += " a.*,b.PGI_Name,";
			sql += "(a.Paid_Amount-a.Paid_Vat) AS Paid_Amount2";
			sql += " from ";
			// The inner select converts the stored dd/mm/yyyy Paid_Date text to yyyy-mm-dd as
			// Paid_Date2, matching xdate1 and xdate2, so both the range test and the ordering are
			// plain string comparisons.
			sql += " (select *,(substring(Paid_Date,7,4)+'-'+substring(Paid_Date,4,2)+'-'+substring(Paid_Date,1,2)) as Paid_Date2 from mis.VCTax_Head where chk  not in ('x','X') and ItemType_Id ='1' and user_id<>'FN005' and (";
			sql += "(substring(Paid_Date,7,4)+'-'+substring(Paid_Date,4,2)+'-'+substring(Paid_Date,1,2))>='"+ xdate1 +"' ";
			sql += "and (substring(Paid_Date,7,4)+'-'+substring(Paid_Date,4,2)+'-'+substring(Paid_Date,1,2))<='"+ xdate2 +"') ";
			sql += ") a ";
			sql += " left join ";
			sql += " mis.VCPay2_Head b on a.ReferB_No = b.Refer_No ";
			sql += " where ";
			// Testing b.chk in the WHERE clause drops rows that have no matching VCPay2_Head,
			// because a null chk fails NOT IN, so the left join keeps only matched rows.
			sql += "  b.chk  not in ('x','X') ";
			sql += " order by ";
			// Sorting by Tax_No keeps each taxpayer's rows together, and the grouping in the page
			// loop depends on that.
			sql += " a.Tax_No,a.Paid_Date2 ";
			//##########################################
			string sqlP = "";
			// Page estimate: a Tax_No with n rows takes ceiling(n/3) blocks, and a page holds 7
			// blocks. For example, Tax_Nos with 4, 2 and 7 rows need 2+1+3 = 6 blocks, so nRow is
			// 6 and nPage is ceiling(6/7) = 1. The .00 literals force decimal division so that
			// ceiling rounds up.
			sqlP += "select sum(nPage) as nRow,ceiling((sum(nPage)/7.00)+0.00) as nPage from (";
			sqlP += "select a.*,ceiling((nItem/3.00)+0.00) as nPage from (";
			sqlP += "select a.Tax_No,count(*) as nItem from (";
			sqlP += "select *,(substring(Paid_Date,7,4)+'-'+substring(Paid_Date,4,2)+'-'+substring(Paid_Date,1,2)) as Paid_Date2 from mis.VCTax_Head where chk  not in ('x','X') and ItemType_Id ='1' and user_id<>'FN005' and (";
			sqlP += "(substring(Paid_Date,7,4)+'-'+substring(Paid_Date,4,2)+'-'+substring(Paid_Date,1,2))>='"+ xdate1 +"' ";
			sqlP += "and (substring(Paid_Date,7,4)+'-'+substring(Paid_Date,4,2)+'-'+substring(Paid_Date,1,2))<='"+ xdate2 +"') ";
			sqlP += ") a ";
			// The same payment join as the detail query, so that only printed rows are counted.
			sqlP += " left join mis.VCPay2_Head b on a.ReferB_No = b.Refer_No where b.chk not in ('x','X') ";
			sqlP += " group by ";
			sqlP += " a.Tax_No ) a ) a ";

			//##########################################
			DataSet SC = connMISdb.DataSetSelect(sql);
			//##########################################
			DataSet SP = connMISdb.DataSetSelect(sqlP);			
			
			// Nothing is produced unless both queries return at least one row.
			if (SC.Tables.Count > 0 && SC.Tables[0].Rows.Count > 0 && SP.Tables.Count > 0 && SP.Tables[0].Rows.Count > 0) {
				//##########################################
				Naga_File nFile = new Naga_File();
				//##########################################
				int docNo = 1;
				// pageMax sets how many page documents are made and is written into each page as
				// the total.
				int pageMax = int.Parse(SP.Tables[0].Rows[0]["nPage"].ToString().Trim());	
				//#############################
				int start_Row = 0;
				// Numbers the taxpayers consecutively across all pages, not per page.
				int growVCTax = 0;
				//#############################
				string gTaxNo = "xxxxxxxxxxxxx";
				//#############################
				double grandPayAmt = 0;
				double grandPayTax = 0;
				//#############################
				double pagePayAmt = 0;
				// Page totals are reset at the start of each page, while the grand totals keep
				// running.
				double pagePayTax = 0;
				//#############################
				double xPayAmt = 0;
				double xPayTax = 0;
				//#############################
				string[] xsplit,ysplit;
				
				for (int pageNow=0; pageNow<pageMax; pageNow++) {
					pagePayAmt = 0;
					pagePayTax = 0;
					
					// The template is copied to a per-page file named with docNo, overwriting any
					// earlier copy of that name.
					if (nFile.CopyFile("C:\\GrowAccount\\Reports\\VCTax3a.doc","C:\\GrowAccount\\Reports\\VCTax3a_p"+ docNo.ToString("0") +".doc",true,true) == true) {
						//#############################
						msWord msDoc = new msWord();
						//#############################
						msDoc.Open("C:\\GrowAccount\\Reports\\VCTax3a_p"+ docNo.ToString("0") +".doc",false);
						// The [pp] and [mp] placeholders receive this page's number and the total
						// page count.
						msDoc.Replace("[pp]",docNo.ToString("0"));
						msDoc.Replace("[mp]",pageMax.ToString("0"));
						int iLine = 0;
						// start_Row is not reset between pages, so each page continues from the
						// row where the previous page stopped.
						while(start_Row < SC.Tables[0].Rows.Count) {
							// A changed padded Tax_No starts a new taxpayer block. gTaxNo starts
							// as a non-digit string, so the first row always starts a block.
							if (SC.Tables[0].Rows[start_Row]["Tax_No"].ToString().Trim().PadRight(13,'0') != gTaxNo) {
								// A new taxpayer is not begun once more than 18 lines are used,
								// because its three-line block would not fit in 21 lines; it moves
								// to the next page.
								if (iLine > 18)
									break;
							
								gTaxNo = SC.Tables[0].Rows[start_Row]["Tax_No"].ToString().Trim().PadRight(13,'0');
								// iLine is then rounded up to the next multiple of 3 (for example,
								// 4 becomes 6), so the block fills table rows iLine+4 to iLine+6
								// with the number and tax id, then the name, then the address.
								growVCTax++;
								//#######
								if (iLine <= 0)
									iLine = 0;
								else if (iLine <= 3)
									iLine = 3;
								else if (iLine <= 6)
									iLine = 6;
								else if (iLine <= 9)
									iLine = 9;
								else if (iLine <= 12)
									iLine = 12;
								else if (iLine <= 15)
									iLine = 15;
								else if (iLine <= 18)
									iLine = 18;
								//#######
								msDoc.SetTableCell(2,iLine+4,1,growVCTax.ToString("0"));
								// The 13 characters of the padded tax number go one per sub-cell;
								// sub-cells 2, 7, 13 and 16 are skipped.
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,1,gTaxNo.Substring(0,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,3,gTaxNo.Substring(1,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,4,gTaxNo.Substring(2,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,5,gTaxNo.Substring(3,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,6,gTaxNo.Substring(4,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,8,gTaxNo.Substring(5,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,9,gTaxNo.Substring(6,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,10,gTaxNo.Substring(7,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,11,gTaxNo.Substring(8,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,12,gTaxNo.Substring(9,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,14,gTaxNo.Substring(10,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,15,gTaxNo.Substring(11,1));
								msDoc.SetSubTableCell(2,iLine+4,2,1,1,17,gTaxNo.Substring(12,1));
								//#####################
								msDoc.SetTableCell(2,iLine+5,2,"ชื่อ  "+ SC.Tables[0].Rows[start_Row]["Supp_Name"].ToString().Trim());
								msDoc.SetTableCell(2,iLine+6,2,"ที่อยู่  "+ SC.Tables[0].Rows[start_Row]["Supp_Address"].ToString().Trim());
							}
							//################################
							msDoc.SetTableCell(2,iLine+4,3,SC.Tables[0].Rows[start_Row]["PGI_Name"].ToString().Trim());
							msDoc.SetTableCell(2,iLine+4,4," ");
							//################################
							xPayAmt = double.Parse(SC.Tables[0].Rows[start_Row]["Paid_Amount2"].ToString().Trim());
							xPayTax = double.Parse(SC.Tables[0].Rows[start_Row]["Paid_Tax"].ToString().Trim());
							//################################
							grandPayAmt += xPayAmt;
							grandPayTax += xPayTax;
							//################################
							pagePayAmt += xPayAmt;
							pagePayTax += xPayTax;
							//################################
							xsplit = xPayAmt.ToString("N2").Split('.');
							ysplit = xPayTax.ToString("N2").Split('.');
							
							// Each amount is formatted with two decimals and split at '.'. For
							// example, 1234.5 becomes "1,234.50" under a culture with ','
							// grouping, which gives "1,234" for the whole-number column and "50"
							// for the fraction column.
							msDoc.SetTableCell(2,iLine+4,5,xsplit[0]);
							msDoc.SetTableCell(2,iLine+4,6,xsplit[1]);
							msDoc.SetTableCell(2,iLine+4,7,ysplit[0]);
							msDoc.SetTableCell(2,iLine+4,8,ysplit[1]);
							
							iLine++;
							start_Row++;
							
							// A page holds 21 lines. Reaching that limit ends the page even in the
							// middle of a taxpayer's rows; the remaining rows continue on the next
							// page without a new header.
							if (iLine >= 21)
								break;
						}
						//##########################################
						xsplit = pagePayAmt.ToString("N2").Split('.');
						ysplit = pagePayTax.ToString("N2").Split('.');
						
						// Page totals go into the fixed row 25 of table 2, columns 2 to 5.
						msDoc.SetTableCell(2,25,2,xsplit[0]);
						msDoc.SetTableCell(2,25,3,xsplit[1]);
						msDoc.SetTableCell(2,25,4,ysplit[0]);
						msDoc.SetTableCell(2,25,5,ysplit[1]);
						
						//#############################
						docNo++;
						//#############################
						if (checkBox1.Checked == true) {
							// Printing or showing happens per page, inside the loop, so each page
							// is handled before the next template copy.
							msDoc.Print(true);
						} else {
							msDoc.SetVisible(true);
						}
						//#############################
					} else {
						// A failed template copy stops the whole report, and pages already
						// produced are left as they are.
						MessageBox.Show("สำเนาแฟ้มไม่ได้");
						return;
					}
				}
			} else MessageBox.Show(this,"ไม่พบข้อมูลที่ค้นหา","ผลการค้นหา",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			// Releases designer components only on an explicit dispose, then lets the base form
			// release its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the form's controls and wires the button click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.findDate2 = new System.Windows.Forms.Button();
			this.findDate1 = new System.Windows.Forms.Button();
			this.txt_date2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.bt_print = new System.Windows.Forms.Button();
			this.txt_date1 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// findDate2
			// 
			this.findDate2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.findDate2.Location = new System.Drawing.Point(608, 27);
			this.findDate2.Name = "findDate2";
			this.findDate2.Size = new System.Drawing.Size(31, 45);
			this.findDate2.TabIndex = 104;
			this.findDate2.Text = "?";
			this.findDate2.UseVisualStyleBackColor = false;
			this.findDate2.Click += new System.EventHandler(this.findDate2_Click);
			// 
			// findDate1
			// 
			this.findDate1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.findDate1.Location = new System.Drawing.Point(310, 27);
			this.findDate1.Name = "findDate1";
			this.findDate1.Size = new System.Drawing.Size(31, 45);
			this.findDate1.TabIndex = 102;
			this.findDate1.Text = "?";
			this.findDate1.UseVisualStyleBackColor = false;
			this.findDate1.Click += new System.EventHandler(this.findDate1_Click);
			// 
			// txt_date2
			// 
			this.txt_date2.Location = new System.Drawing.Point(444, 27);
			this.txt_date2.MaxLength = 10;
			this.txt_date2.Name = "txt_date2";
			this.txt_date2.Size = new System.Drawing.Size(164, 45);
			this.txt_date2.TabIndex = 103;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(361, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 39);
			this.label1.TabIndex = 108;
			this.label1.Text = "ถึงวันที่";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_cancel
			// 
			this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_cancel.Location = new System.Drawing.Point(392, 96);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(175, 49);
			this.bt_cancel.TabIndex = 106;
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.UseVisualStyleBackColor = false;
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			// 
			// bt_print
			// 
			this.bt_print.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_print.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_print.Location = new System.Drawing.Point(145, 96);
			this.bt_print.Name = "bt_print";
			this.bt_print.Size = new System.Drawing.Size(175, 49);
			this.bt_print.TabIndex = 105;
			this.bt_print.Text = "พิมพ์";
			this.bt_print.UseVisualStyleBackColor = false;
			this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
			// 
			// txt_date1
			// 
			this.txt_date1.Location = new System.Drawing.Point(145, 27);
			this.txt_date1.MaxLength = 10;
			this.txt_date1.Name = "txt_date1";
			this.txt_date1.Size = new System.Drawing.Size(165, 45);
			this.txt_date1.TabIndex = 101;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(32, 27);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(103, 39);
			this.label14.TabIndex = 107;
			this.label14.Text = "วันที่เริ่ม";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(152, 152);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(250, 43);
			this.checkBox1.TabIndex = 109;
			this.checkBox1.Text = "ให้พิมพ์ออกเครื่องพิมพ์ทันที";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// Form_Report_VCTax_R3A
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 37F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(699, 208);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.findDate2);
			this.Controls.Add(this.findDate1);
			this.Controls.Add(this.txt_date2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bt_cancel);
			this.Controls.Add(this.bt_print);
			this.Controls.Add(this.txt_date1);
			this.Controls.Add(this.label14);
			this.Font = new System.Drawing.Font("CordiaUPC", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
			this.Name = "Form_Report_VCTax_R3A";
			this.Text = "รายงานนำส่ง ภ.ง.ด. 3ก ";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
