/*
 * A Windows form for creating or reprinting one withholding tax voucher, stored as a row of
 * mis.VCTax_Head. The caller runs LoadDatas first, which either clears the form for a new voucher
 * or fills it from an existing row and sets the mode kept in cChkOld. For a new voucher,
 * bt_Find_Tax_Click picks a taxed payment item from mis.v_VCPay2_Item and fills the form.
 * bt_Add_Click can then add more items for the same tax id, adding their amounts to the totals and
 * queuing them in the parallel lists. bt_save_Click validates through CheckValid, inserts through
 * Save1 when the voucher is new, and prints through Print2. Print2 fills a copy of an Excel
 * template and leaves it open in Excel.
 */
using System;
using System.Drawing;
using System.Collections;

using System.ComponentModel;
using System.Windows.Forms;
using wr_Lib1;
using Excel=Microsoft.Office.Interop.Excel;
using Word=Microsoft.Office.Interop.Word;
using Naga_OfficeLib1;
using wr_Lib1.ThaiFunction;
using wr_Lib1.msOffice;
using wr_Library1;
using wr_GFMISM01;

namespace JaltaLin
{
	/// <summary>
	/// Summary description for FormVCPaid1_Tax_Item.
	/// </summary>
	public class FormVCPaid1_Tax_Item : System.Windows.Forms.Form
	{
		/// <summary>
		/// Mode flag: "0" means a new voucher and "2" means one loaded by id. bt_save_Click inserts
		/// only in mode "0"; in any other mode it only prints.
		/// </summary>
		private string cChkOld = "0";
		/// <summary>
		/// Reference number and count of the primary payment item, set by bt_Find_Tax_Click or
		/// LoadDatas. Save1 writes them as ReferB_No/ReferB_Count of the header row, and
		/// bt_Add_Click leaves this pair out of its list.
		/// </summary>
		private string cReferBNo="";
		private int nReferBCount=0;
		/// <summary>
		/// "1" selects the SuppType1 radio button and any other value selects SuppType2. CheckValid
		/// re-derives it from the radio buttons, so the saved value follows the screen.
		/// </summary>
		private string cSuppType="1";
		/// <summary>
		/// Parallel with aReferBCount: index i of both lists describes the same extra item added by
		/// bt_Add_Click. Save1 writes one mis.VCTax_Head_Add row per index, so the two lists must
		/// always grow together.
		/// </summary>
		private ArrayList aReferBNo = new ArrayList();
		private ArrayList aReferBCount = new ArrayList();
		/// <summary>
		/// VC_No of each item added by bt_Add_Click, in the same order as aReferBNo.
		/// </summary>
		private ArrayList aVC_No = new ArrayList();

		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button bt_save;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txt_Supp_Name;
		private System.Windows.Forms.TextBox txt_TaxVC_No;
		private System.Windows.Forms.TextBox txt_Paid_Amount;
		private System.Windows.Forms.TextBox txt_Tax_No;
		private System.Windows.Forms.TextBox txt_TaxVC_Date;
		private System.Windows.Forms.Button bt_Find_Tax;
		private System.Windows.Forms.TextBox txt_Supp_Address;
		private System.Windows.Forms.TextBox txt_ReqVC_No;
		private System.Windows.Forms.TextBox txt_Transfer_Name;
		private System.Windows.Forms.TextBox txt_PO_No;
		private System.Windows.Forms.TextBox txt_ReqVC_Date;
		private System.Windows.Forms.TextBox txt_PO_Date;
		private System.Windows.Forms.TextBox txt_Paid_VAT;
		private System.Windows.Forms.TextBox txt_Transfer_Address;
		private System.Windows.Forms.TextBox txt_VC_No;
		private System.Windows.Forms.TextBox txt_Paid_Tax;
		private System.Windows.Forms.Button bt_Cal_VAT;
		private System.Windows.Forms.Button bt_Cal_Tax;
		private System.Windows.Forms.TextBox txt_item;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txt_Late_Amount;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.RadioButton SuppType1;
		private System.Windows.Forms.RadioButton SuppType2;
		private System.Windows.Forms.TextBox txt_due_amount;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button bt_Add;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only. Values and mode come from LoadDatas; if it is never called,
		/// cChkOld keeps its initial "0" and a save inserts a new voucher.
		/// </summary>
		public FormVCPaid1_Tax_Item()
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
			this.txt_Supp_Name = new System.Windows.Forms.TextBox();
			this.txt_TaxVC_No = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.bt_save = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txt_Paid_Amount = new System.Windows.Forms.TextBox();
			this.txt_Tax_No = new System.Windows.Forms.TextBox();
			this.txt_TaxVC_Date = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.bt_Find_Tax = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.txt_Supp_Address = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txt_ReqVC_No = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_Transfer_Name = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txt_PO_No = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txt_ReqVC_Date = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txt_PO_Date = new System.Windows.Forms.TextBox();
			this.txt_Paid_VAT = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txt_Transfer_Address = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txt_VC_No = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txt_Paid_Tax = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.bt_Cal_VAT = new System.Windows.Forms.Button();
			this.bt_Cal_Tax = new System.Windows.Forms.Button();
			this.txt_item = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txt_Late_Amount = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.SuppType1 = new System.Windows.Forms.RadioButton();
			this.SuppType2 = new System.Windows.Forms.RadioButton();
			this.txt_due_amount = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.bt_Add = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txt_Supp_Name
			// 
			this.txt_Supp_Name.Location = new System.Drawing.Point(128, 56);
			this.txt_Supp_Name.MaxLength = 255;
			this.txt_Supp_Name.Name = "txt_Supp_Name";
			this.txt_Supp_Name.Size = new System.Drawing.Size(384, 37);
			this.txt_Supp_Name.TabIndex = 3;
			this.txt_Supp_Name.Text = "";
			// 
			// txt_TaxVC_No
			// 
			this.txt_TaxVC_No.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_TaxVC_No.ForeColor = System.Drawing.Color.Blue;
			this.txt_TaxVC_No.Location = new System.Drawing.Point(688, 8);
			this.txt_TaxVC_No.MaxLength = 8;
			this.txt_TaxVC_No.Name = "txt_TaxVC_No";
			this.txt_TaxVC_No.ReadOnly = true;
			this.txt_TaxVC_No.Size = new System.Drawing.Size(104, 37);
			this.txt_TaxVC_No.TabIndex = 24;
			this.txt_TaxVC_No.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(24, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(96, 32);
			this.label8.TabIndex = 107;
			this.label8.Text = "ชื่อผู้ขาย";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_save
			// 
			this.bt_save.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.bt_save.Location = new System.Drawing.Point(240, 440);
			this.bt_save.Name = "bt_save";
			this.bt_save.Size = new System.Drawing.Size(88, 40);
			this.bt_save.TabIndex = 22;
			this.bt_save.Text = "บันทึก/พิมพ์";
			this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label10.Location = new System.Drawing.Point(360, 8);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(64, 32);
			this.label10.TabIndex = 105;
			this.label10.Text = "วันที่จ่าย";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label9.Location = new System.Drawing.Point(576, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(104, 32);
			this.label9.TabIndex = 104;
			this.label9.Text = "เลขที่ใบหักภาษี";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_Paid_Amount
			// 
			this.txt_Paid_Amount.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_Paid_Amount.ForeColor = System.Drawing.Color.Red;
			this.txt_Paid_Amount.Location = new System.Drawing.Point(128, 296);
			this.txt_Paid_Amount.MaxLength = 15;
			this.txt_Paid_Amount.Name = "txt_Paid_Amount";
			this.txt_Paid_Amount.Size = new System.Drawing.Size(128, 37);
			this.txt_Paid_Amount.TabIndex = 13;
			this.txt_Paid_Amount.Text = "";
			this.txt_Paid_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt_Paid_Amount.TextChanged += new System.EventHandler(this.txt_Paid_Amount_TextChanged);
			// 
			// txt_Tax_No
			// 
			this.txt_Tax_No.ForeColor = System.Drawing.Color.Black;
			this.txt_Tax_No.Location = new System.Drawing.Point(128, 8);
			this.txt_Tax_No.MaxLength = 13;
			this.txt_Tax_No.Name = "txt_Tax_No";
			this.txt_Tax_No.Size = new System.Drawing.Size(136, 37);
			this.txt_Tax_No.TabIndex = 0;
			this.txt_Tax_No.Text = "";
			// 
			// txt_TaxVC_Date
			// 
			this.txt_TaxVC_Date.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_TaxVC_Date.Location = new System.Drawing.Point(432, 8);
			this.txt_TaxVC_Date.MaxLength = 10;
			this.txt_TaxVC_Date.Name = "txt_TaxVC_Date";
			this.txt_TaxVC_Date.Size = new System.Drawing.Size(128, 37);
			this.txt_TaxVC_Date.TabIndex = 2;
			this.txt_TaxVC_Date.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 8);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 40);
			this.label7.TabIndex = 106;
			this.label7.Text = "เลขผู้เสียภาษี";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_Find_Tax
			// 
			this.bt_Find_Tax.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.bt_Find_Tax.Location = new System.Drawing.Point(264, 8);
			this.bt_Find_Tax.Name = "bt_Find_Tax";
			this.bt_Find_Tax.Size = new System.Drawing.Size(24, 40);
			this.bt_Find_Tax.TabIndex = 1;
			this.bt_Find_Tax.Text = "?";
			this.bt_Find_Tax.Click += new System.EventHandler(this.bt_Find_Tax_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label1.Location = new System.Drawing.Point(24, 296);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 32);
			this.label1.TabIndex = 103;
			this.label1.Text = "จำนวนเงินรับ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_cancel
			// 
			this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.bt_cancel.Location = new System.Drawing.Point(488, 440);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(88, 40);
			this.bt_cancel.TabIndex = 23;
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			// 
			// txt_Supp_Address
			// 
			this.txt_Supp_Address.Location = new System.Drawing.Point(128, 104);
			this.txt_Supp_Address.MaxLength = 255;
			this.txt_Supp_Address.Name = "txt_Supp_Address";
			this.txt_Supp_Address.Size = new System.Drawing.Size(664, 37);
			this.txt_Supp_Address.TabIndex = 6;
			this.txt_Supp_Address.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 32);
			this.label2.TabIndex = 109;
			this.label2.Text = "ที่อยู่";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_ReqVC_No
			// 
			this.txt_ReqVC_No.Location = new System.Drawing.Point(128, 200);
			this.txt_ReqVC_No.MaxLength = 25;
			this.txt_ReqVC_No.Name = "txt_ReqVC_No";
			this.txt_ReqVC_No.Size = new System.Drawing.Size(208, 37);
			this.txt_ReqVC_No.TabIndex = 8;
			this.txt_ReqVC_No.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 200);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 32);
			this.label3.TabIndex = 111;
			this.label3.Text = "เลขที่เอกสารเบิก";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_Transfer_Name
			// 
			this.txt_Transfer_Name.Location = new System.Drawing.Point(128, 344);
			this.txt_Transfer_Name.MaxLength = 255;
			this.txt_Transfer_Name.Name = "txt_Transfer_Name";
			this.txt_Transfer_Name.Size = new System.Drawing.Size(392, 37);
			this.txt_Transfer_Name.TabIndex = 20;
			this.txt_Transfer_Name.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 344);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 32);
			this.label4.TabIndex = 113;
			this.label4.Text = "โอนสิทธิ์ให้กับ";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_PO_No
			// 
			this.txt_PO_No.Location = new System.Drawing.Point(128, 248);
			this.txt_PO_No.MaxLength = 25;
			this.txt_PO_No.Name = "txt_PO_No";
			this.txt_PO_No.Size = new System.Drawing.Size(208, 37);
			this.txt_PO_No.TabIndex = 11;
			this.txt_PO_No.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 248);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 32);
			this.label5.TabIndex = 115;
			this.label5.Text = "เลขที่สัญญา";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label6.Location = new System.Drawing.Point(360, 200);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 32);
			this.label6.TabIndex = 117;
			this.label6.Text = "วันที่เบิก";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_ReqVC_Date
			// 
			this.txt_ReqVC_Date.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_ReqVC_Date.Location = new System.Drawing.Point(432, 200);
			this.txt_ReqVC_Date.MaxLength = 10;
			this.txt_ReqVC_Date.Name = "txt_ReqVC_Date";
			this.txt_ReqVC_Date.Size = new System.Drawing.Size(128, 37);
			this.txt_ReqVC_Date.TabIndex = 9;
			this.txt_ReqVC_Date.Text = "";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label11.Location = new System.Drawing.Point(344, 248);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 32);
			this.label11.TabIndex = 119;
			this.label11.Text = "วันที่สัญญา";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_PO_Date
			// 
			this.txt_PO_Date.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_PO_Date.Location = new System.Drawing.Point(432, 248);
			this.txt_PO_Date.MaxLength = 10;
			this.txt_PO_Date.Name = "txt_PO_Date";
			this.txt_PO_Date.Size = new System.Drawing.Size(128, 37);
			this.txt_PO_Date.TabIndex = 12;
			this.txt_PO_Date.Text = "";
			// 
			// txt_Paid_VAT
			// 
			this.txt_Paid_VAT.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_Paid_VAT.ForeColor = System.Drawing.Color.Red;
			this.txt_Paid_VAT.Location = new System.Drawing.Point(376, 296);
			this.txt_Paid_VAT.MaxLength = 15;
			this.txt_Paid_VAT.Name = "txt_Paid_VAT";
			this.txt_Paid_VAT.Size = new System.Drawing.Size(128, 37);
			this.txt_Paid_VAT.TabIndex = 14;
			this.txt_Paid_VAT.Text = "";
			this.txt_Paid_VAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label12.Location = new System.Drawing.Point(288, 296);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(80, 32);
			this.label12.TabIndex = 121;
			this.label12.Text = "VAT 7%";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_Transfer_Address
			// 
			this.txt_Transfer_Address.Location = new System.Drawing.Point(128, 392);
			this.txt_Transfer_Address.MaxLength = 255;
			this.txt_Transfer_Address.Name = "txt_Transfer_Address";
			this.txt_Transfer_Address.Size = new System.Drawing.Size(392, 37);
			this.txt_Transfer_Address.TabIndex = 21;
			this.txt_Transfer_Address.Text = "";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 392);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(112, 32);
			this.label13.TabIndex = 123;
			this.label13.Text = "ที่อยู่ผู้รับโอน";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_VC_No
			// 
			this.txt_VC_No.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_VC_No.ForeColor = System.Drawing.Color.Blue;
			this.txt_VC_No.Location = new System.Drawing.Point(688, 200);
			this.txt_VC_No.MaxLength = 25;
			this.txt_VC_No.Name = "txt_VC_No";
			this.txt_VC_No.Size = new System.Drawing.Size(104, 37);
			this.txt_VC_No.TabIndex = 10;
			this.txt_VC_No.Text = "";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label14.Location = new System.Drawing.Point(568, 200);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(112, 32);
			this.label14.TabIndex = 125;
			this.label14.Text = "เลขที่ฏีกา";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_Paid_Tax
			// 
			this.txt_Paid_Tax.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_Paid_Tax.ForeColor = System.Drawing.Color.Red;
			this.txt_Paid_Tax.Location = new System.Drawing.Point(640, 344);
			this.txt_Paid_Tax.MaxLength = 15;
			this.txt_Paid_Tax.Name = "txt_Paid_Tax";
			this.txt_Paid_Tax.Size = new System.Drawing.Size(128, 37);
			this.txt_Paid_Tax.TabIndex = 17;
			this.txt_Paid_Tax.Text = "";
			this.txt_Paid_Tax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label15.Location = new System.Drawing.Point(536, 344);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(96, 32);
			this.label15.TabIndex = 127;
			this.label15.Text = "จำนวนหักภาษี";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_Cal_VAT
			// 
			this.bt_Cal_VAT.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.bt_Cal_VAT.Location = new System.Drawing.Point(504, 296);
			this.bt_Cal_VAT.Name = "bt_Cal_VAT";
			this.bt_Cal_VAT.Size = new System.Drawing.Size(24, 40);
			this.bt_Cal_VAT.TabIndex = 15;
			this.bt_Cal_VAT.Text = "$";
			this.bt_Cal_VAT.Click += new System.EventHandler(this.bt_Cal_VAT_Click);
			// 
			// bt_Cal_Tax
			// 
			this.bt_Cal_Tax.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.bt_Cal_Tax.Location = new System.Drawing.Point(768, 344);
			this.bt_Cal_Tax.Name = "bt_Cal_Tax";
			this.bt_Cal_Tax.Size = new System.Drawing.Size(24, 40);
			this.bt_Cal_Tax.TabIndex = 18;
			this.bt_Cal_Tax.Text = "$";
			this.bt_Cal_Tax.Click += new System.EventHandler(this.bt_Cal_Tax_Click);
			// 
			// txt_item
			// 
			this.txt_item.Location = new System.Drawing.Point(128, 152);
			this.txt_item.MaxLength = 255;
			this.txt_item.Name = "txt_item";
			this.txt_item.Size = new System.Drawing.Size(664, 37);
			this.txt_item.TabIndex = 7;
			this.txt_item.Text = "";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 152);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(112, 32);
			this.label16.TabIndex = 129;
			this.label16.Text = "รายการ";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_Late_Amount
			// 
			this.txt_Late_Amount.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_Late_Amount.ForeColor = System.Drawing.Color.Red;
			this.txt_Late_Amount.Location = new System.Drawing.Point(640, 392);
			this.txt_Late_Amount.MaxLength = 15;
			this.txt_Late_Amount.Name = "txt_Late_Amount";
			this.txt_Late_Amount.Size = new System.Drawing.Size(128, 37);
			this.txt_Late_Amount.TabIndex = 19;
			this.txt_Late_Amount.Text = "";
			this.txt_Late_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label17.Location = new System.Drawing.Point(536, 392);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(96, 32);
			this.label17.TabIndex = 131;
			this.label17.Text = "ค่าปรับ";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SuppType1
			// 
			this.SuppType1.Location = new System.Drawing.Point(528, 64);
			this.SuppType1.Name = "SuppType1";
			this.SuppType1.Size = new System.Drawing.Size(112, 24);
			this.SuppType1.TabIndex = 4;
			this.SuppType1.Text = "บุคคลธรรมดา";
			// 
			// SuppType2
			// 
			this.SuppType2.Location = new System.Drawing.Point(648, 64);
			this.SuppType2.Name = "SuppType2";
			this.SuppType2.Size = new System.Drawing.Size(88, 24);
			this.SuppType2.TabIndex = 5;
			this.SuppType2.Text = "นิติบุคคล";
			// 
			// txt_due_amount
			// 
			this.txt_due_amount.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txt_due_amount.ForeColor = System.Drawing.Color.Red;
			this.txt_due_amount.Location = new System.Drawing.Point(640, 296);
			this.txt_due_amount.MaxLength = 15;
			this.txt_due_amount.Name = "txt_due_amount";
			this.txt_due_amount.ReadOnly = true;
			this.txt_due_amount.Size = new System.Drawing.Size(128, 37);
			this.txt_due_amount.TabIndex = 16;
			this.txt_due_amount.Text = "";
			this.txt_due_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label18.Location = new System.Drawing.Point(536, 296);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(96, 32);
			this.label18.TabIndex = 135;
			this.label18.Text = "จำนวนเงินได้";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_Add
			// 
			this.bt_Add.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_Add.Location = new System.Drawing.Point(296, 8);
			this.bt_Add.Name = "bt_Add";
			this.bt_Add.Size = new System.Drawing.Size(56, 40);
			this.bt_Add.TabIndex = 136;
			this.bt_Add.Text = "เพิ่ม";
			this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
			// 
			// FormVCPaid1_Tax_Item
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(808, 486);
			this.Controls.Add(this.bt_Add);
			this.Controls.Add(this.txt_due_amount);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.SuppType2);
			this.Controls.Add(this.SuppType1);
			this.Controls.Add(this.txt_Late_Amount);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.txt_item);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.bt_Cal_Tax);
			this.Controls.Add(this.bt_Cal_VAT);
			this.Controls.Add(this.txt_Paid_Tax);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.txt_VC_No);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.txt_Transfer_Address);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.txt_Paid_VAT);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.txt_PO_Date);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txt_ReqVC_Date);
			this.Controls.Add(this.txt_PO_No);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txt_Transfer_Name);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txt_ReqVC_No);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txt_Supp_Address);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txt_Supp_Name);
			this.Controls.Add(this.txt_TaxVC_No);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.bt_save);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.txt_Paid_Amount);
			this.Controls.Add(this.txt_Tax_No);
			this.Controls.Add(this.txt_TaxVC_Date);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.bt_Find_Tax);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bt_cancel);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "FormVCPaid1_Tax_Item";
			this.Text = "ใบหักภาษี ณ ที่จ่าย";
			this.Load += new System.EventHandler(this.FormVCPaid1_Tax_Item_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormVCPaid1_Tax_Item_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Fills the form for one voucher number. An empty or whitespace id resets every field for
		/// a new entry, with amounts at "0.00". Any other id loads the matching mis.VCTax_Head row.
		/// A null id throws at Trim.
		/// </summary>
		public void LoadDatas(string cId)
		{
			if(cId.Trim().Length<=0) {
				cChkOld = "0";
				txt_TaxVC_No.Text = "";
				txt_TaxVC_Date.Text = "";
				txt_Tax_No.Text = "";
				txt_Supp_Name.Text = "";
				txt_Supp_Address.Text = "";
				txt_item.Text = "";
				txt_ReqVC_No.Text = "";
				txt_ReqVC_Date.Text = "";
				txt_PO_No.Text = "";
				txt_PO_Date.Text = "";
				txt_Paid_Amount.Text = "0.00";
				txt_Paid_VAT.Text = "0.00";
				txt_Paid_Tax.Text = "0.00";
				txt_Late_Amount.Text = "0.00";
				txt_VC_No.Text = "";
				txt_Transfer_Name.Text = "";
				txt_Transfer_Address.Text = "";
				txt_due_amount.Text = "0.00";
				cSuppType = "1";
			} else {
				// The mode is set before the query, so an id with no matching row still leaves the
				// form in reprint mode.
				cChkOld = "2";
				DB_MIS1 xConn = new DB_MIS1();
				// Single quotes are doubled so the id stays inside the SQL string literal.
				System.Data.DataSet ds = xConn.DataSetSelect("select * from mis.VCTax_Head where TaxVC_No='"+cId.Replace("'","''")+"' ");
				if(wr_CheckDataSet.HaveDatas(ds)) {
					txt_TaxVC_No.Text = ds.Tables[0].Rows[0]["TaxVC_No"].ToString();
					txt_TaxVC_Date.Text = ds.Tables[0].Rows[0]["TaxVC_Date"].ToString();
					txt_Tax_No.Text = ds.Tables[0].Rows[0]["Tax_No"].ToString();
					txt_Supp_Name.Text = ds.Tables[0].Rows[0]["Supp_Name"].ToString();
					txt_Supp_Address.Text = ds.Tables[0].Rows[0]["Supp_Address"].ToString();
					txt_item.Text = ds.Tables[0].Rows[0]["Item"].ToString();
					txt_ReqVC_No.Text = ds.Tables[0].Rows[0]["ReqVC_No"].ToString();
					txt_ReqVC_Date.Text = ds.Tables[0].Rows[0]["ReqVC_Date"].ToString();
					txt_PO_No.Text = ds.Tables[0].Rows[0]["PO_No"].ToString();
					txt_PO_Date.Text = ds.Tables[0].Rows[0]["PO_Date"].ToString();
					txt_Paid_Amount.Text = ds.Tables[0].Rows[0]["Paid_Amount"].ToString();
					txt_Paid_VAT.Text = ds.Tables[0].Rows[0]["Paid_VAT"].ToString();
					txt_Paid_Tax.Text = ds.Tables[0].Rows[0]["Paid_Tax"].ToString();
					txt_Late_Amount.Text = ds.Tables[0].Rows[0]["Late_Amount"].ToString();
					txt_VC_No.Text = ds.Tables[0].Rows[0]["VC_No"].ToString();
					txt_Transfer_Name.Text = ds.Tables[0].Rows[0]["Transfer_Name"].ToString();
					txt_Transfer_Address.Text = ds.Tables[0].Rows[0]["Transfer_Address"].ToString();
					cSuppType = ds.Tables[0].Rows[0]["ItemType_Id"].ToString();
					cReferBNo = ds.Tables[0].Rows[0]["ReferB_No"].ToString();
					// The stored reference is kept so the primary item can be told apart from
					// extra ones in bt_Add_Click.
					nReferBCount = new Val(ds.Tables[0].Rows[0]["ReferB_Count"].ToString()).getInt();
					//*** คำนวณ ***
					double xDue = new Val(txt_Paid_Amount.Text).getDouble() - new Val(txt_Paid_VAT.Text).getDouble();
					// Due amount is paid amount less VAT, for example 1,070.00 − 70.00 = 1,000.00.
					txt_due_amount.Text = new Val(xDue.ToString("0.00")).getDoubleString();

				} else {
					// When no row matches, the fields keep whatever they held before.
					MessageBox.Show("ระบบข้อมูลไม่ถูกต้อง!");
				}
			}
			// An empty or unexpected ItemType_Id falls to SuppType2.
			if(cSuppType=="1") {
				SuppType1.Checked = true;
			} else {
				SuppType2.Checked = true;
			}
		}
	
		/// <summary>
		/// Lists payment items that still need a withholding voucher, lets the user pick one in
		/// FormFind1, and fills the form from it. Name, address and type are then overridden from
		/// earlier vouchers and from the supplier master.
		/// </summary>
		private void bt_Find_Tax_Click(object sender, System.EventArgs e)
		{
			DB_MIS1 xConn = new DB_MIS1();
			System.Data.DataSet ds = new System.Data.DataSet();
			// The query keeps only items with tax withheld. The left joins exclude items already
			// linked to a voucher, either as the primary reference (b) or as an add-on (c→d),
			// unless that voucher has Chk='X'. The two-character Refer_No prefix is compared as a
			// string with characters 3–4 of the budget year, so a year value like 2567 keeps
			// prefixes from "67" up.
			ds = xConn.DataSetSelect("select a.Refer_No,a.Refer_Count,a.Refer_Date,a.VC_No,a.VC_Date,a.Supp_Id,a.Supp_Name,a.VC_Amount2,VAT_Amount,Tax_Amount,a.VC_Item,a.Late_Amount from mis.v_VCPay2_Item a left outer join mis.VCTax_Head b on (a.Refer_No=b.ReferB_No and a.Refer_Count=b.ReferB_Count) left join mis.VCTax_Head_Add c on (a.Refer_No=c.ReferB_No and a.Refer_Count=c.ReferB_Count) left join mis.VCTax_Head d on c.TaxVC_No=d.TaxVC_No where a.Tax_Amount>0 and (b.TaxVC_No is null or b.Chk='X') and (c.TaxVC_No is null or d.Chk='X') and left(a.Refer_No,2)>='" + new ProjectPublicDatas().getBudgetYear().Substring(2,2) + "' order by a.VC_No");
			if(wr_CheckDataSet.HaveDatas(ds)) {
				FormFind1 xForm = new FormFind1();
				for(int jj=0;jj<ds.Tables[0].Rows.Count;jj++) {
					// Each entry is VC_No, Refer_No, row index, Supp_Name, amount, tax. The row
					// index sits in the third field, ahead of the name, so a comma inside the
					// supplier name does not move it.
					xForm.addItem(ds.Tables[0].Rows[jj]["VC_No"].ToString() + "," + ds.Tables[0].Rows[jj]["Refer_No"].ToString() + "," + jj.ToString("0") + "," + ds.Tables[0].Rows[jj]["Supp_Name"].ToString() + "," + ds.Tables[0].Rows[jj]["VC_Amount2"].ToString() + "," + ds.Tables[0].Rows[jj]["Tax_Amount"].ToString());
				}
				xForm.ShowDialog(this);
				string xValue = xForm.getValues();
				string[] vv = xValue.Split(new char[]{','});
				// A returned value with fewer than six comma-separated fields, such as an empty
				// string, leaves the form unchanged.
				if(vv.Length>=6) {
					// Maps the choice back to its dataset row. This must be read before ds is
					// reassigned below.
					int xp = new Val(vv[2]).getInt();
					// Voucher number and date are cleared; Save1 assigns the number on insert.
					txt_TaxVC_No.Text = "";
					txt_TaxVC_Date.Text = "";
					// The item's Supp_Id becomes the taxpayer id used by the lookups below.
					txt_Tax_No.Text = ds.Tables[0].Rows[xp]["Supp_Id"].ToString();
					txt_Supp_Name.Text = ds.Tables[0].Rows[xp]["Supp_Name"].ToString();
					txt_Supp_Address.Text = "";
					txt_item.Text = ds.Tables[0].Rows[xp]["VC_Item"].ToString();
					txt_ReqVC_No.Text = "";
					txt_ReqVC_Date.Text = "";
					txt_PO_No.Text = "";
					txt_PO_Date.Text = "";
					txt_Paid_Amount.Text = ds.Tables[0].Rows[xp]["VC_Amount2"].ToString();
					txt_Paid_VAT.Text = ds.Tables[0].Rows[xp]["VAT_Amount"].ToString();
					txt_Paid_Tax.Text = ds.Tables[0].Rows[xp]["Tax_Amount"].ToString();
					txt_Late_Amount.Text = ds.Tables[0].Rows[xp]["Late_Amount"].ToString();
					txt_VC_No.Text = ds.Tables[0].Rows[xp]["VC_No"].ToString();
					txt_Transfer_Name.Text = "";
					txt_Transfer_Address.Text = "";
					cReferBNo = ds.Tables[0].Rows[xp]["Refer_No"].ToString();
					nReferBCount = new Val(ds.Tables[0].Rows[xp]["Refer_Count"].ToString()).getInt();

					// Earlier vouchers for this tax id, ordered by TaxVC_No. The last row supplies
					// name, address and type, so the highest-numbered voucher wins. After this
					// reassignment the picked item's row is no longer reachable.
					ds = xConn.DataSetSelect("select * from mis.VCTax_Head where tax_no='" + txt_Tax_No.Text.Trim().Replace("'","''") + "' order by TaxVC_No");
					if(wr_CheckDataSet.HaveDatas(ds)) {
						xp = ds.Tables[0].Rows.Count - 1;
						txt_Supp_Name.Text = ds.Tables[0].Rows[xp]["Supp_Name"].ToString();
						txt_Supp_Address.Text = ds.Tables[0].Rows[xp]["Supp_Address"].ToString();
						cSuppType = ds.Tables[0].Rows[xp]["ItemType_Id"].ToString();
					} 
					// The supplier master is read last, so when it has a row it overrides both the
					// view and earlier vouchers. Its Supp_Type decides the radio button below.
					ds = xConn.DataSetSelect("select * from mis.gf_Supplier where tax_no='" + txt_Tax_No.Text.Trim().Replace("'","''") + "' ");
					if(wr_CheckDataSet.HaveDatas(ds)) {
						txt_Supp_Name.Text = ds.Tables[0].Rows[0]["Supp_Name"].ToString();
						txt_Supp_Address.Text = ds.Tables[0].Rows[0]["Supp_Address"].ToString();
						cSuppType = ds.Tables[0].Rows[0]["Supp_Type"].ToString();
					}


					if(cSuppType=="1") {
						SuppType1.Checked = true;
					} else {
						SuppType2.Checked = true;
					}
					//*** คำนวณ ***
					double xDue = new Val(txt_Paid_Amount.Text).getDouble() - new Val(txt_Paid_VAT.Text).getDouble();
					txt_due_amount.Text = new Val(xDue.ToString("0.00")).getDoubleString();


				}
			} else {
				// Shown when the query finds no open item; the form is left as it was.
				MessageBox.Show("ไม่พบรายการข้อมูล!");
			}
		}

		/// <summary>
		/// Treats the paid amount as VAT-inclusive at 7% and extracts the VAT as 7/107 of it. For
		/// 1,070.00 that gives VAT 70.00 and due 1,000.00. Due is computed from the unrounded VAT
		/// and only then rounded.
		/// </summary>
		private void bt_Cal_VAT_Click(object sender, System.EventArgs e)
		{
			double xVAT = new Val(txt_Paid_Amount.Text).getDouble() * 7 / 107;
			txt_Paid_VAT.Text = new Val(xVAT.ToString("0.00")).getDoubleString();
			double xDue = new Val(txt_Paid_Amount.Text).getDouble() - xVAT;
			txt_due_amount.Text = new Val(xDue.ToString("0.00")).getDoubleString();
		}

		/// <summary>
		/// Computes 1% withholding on the amount net of VAT: 1,070.00 − 70.00 = 1,000.00 due, tax
		/// 10.00. It uses the VAT box as it stands, so bt_Cal_VAT must be used first if that box is
		/// not yet correct.
		/// </summary>
		private void bt_Cal_Tax_Click(object sender, System.EventArgs e)
		{
			double xTAX = new Val(txt_Paid_Amount.Text).getDouble() - new Val(txt_Paid_VAT.Text).getDouble();
			txt_due_amount.Text = new Val(xTAX.ToString("0.00")).getDoubleString();
			xTAX = xTAX * 0.01;
			txt_Paid_Tax.Text = new Val(xTAX.ToString("0.00")).getDoubleString();
		}

		/// <summary>
		/// Recomputes the due amount and checks fields in screen order, stopping at the first
		/// problem with an error box and returning false. Optional blanks are filled with "-" or "
		/// ", and these writes stay in the text boxes even when a later check fails.
		/// </summary>
		private bool CheckValid()
		{
			bool xOK = true;

			//*** คำนวณ ***
			double xDue = new Val(txt_Paid_Amount.Text).getDouble() - new Val(txt_Paid_VAT.Text).getDouble();
			txt_due_amount.Text = new Val(xDue.ToString("0.00")).getDoubleString();

			// The payment date is required and must pass ThaiDate.CheckThaiDate.
			if(new ThaiDate().CheckThaiDate(txt_TaxVC_Date.Text)==false) {
				xOK = false;
				MessageBox.Show(this,"ใส่วันที่จ่ายไม่ถูกต้อง!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return xOK;
			}
			// Only a 10- or 13-character trimmed tax id passes; its characters are not checked.
			// Print2 depends on this, since its Substring splits assume exactly one of these two
			// lengths.
			if(txt_Tax_No.Text.Trim().Length!=10 && txt_Tax_No.Text.Trim().Length!=13) {
				xOK = false;
				MessageBox.Show(this,"ใส่เลขผู้เสียภาษีไม่ถูกต้อง!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return xOK;
			}
			if(txt_Supp_Name.Text.Trim().Length<=0) {
				xOK = false;
				MessageBox.Show(this,"ไม่ได้ใส่ชื่อผู้ขาย!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return xOK;
			}
			if(txt_Supp_Address.Text.Trim().Length<=0) {
				xOK = false;
				MessageBox.Show(this,"ไม่ได้ใส่ที่อยู่ผู้ขาย!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return xOK;
			}
			if(txt_item.Text.Trim().Length<=0) {
				xOK = false;
				MessageBox.Show(this,"ไม่ได้ใส่รายการ!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return xOK;
			}
			// Missing document and contract numbers become "-" and missing dates become " ".
			// Print2 trims these back to empty and skips the date cells.
			if(txt_ReqVC_No.Text.Trim().Length<=0) {
				txt_ReqVC_No.Text = "-";
			}
			if(txt_ReqVC_Date.Text.Trim().Length<=0) {
				txt_ReqVC_Date.Text = " ";
			} else {
				// A date is validated only when one was entered.
				if(new ThaiDate().CheckThaiDate(txt_ReqVC_Date.Text)==false) {
					xOK = false;
					MessageBox.Show(this,"ใส่วันที่เบิกไม่ถูกต้อง!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return xOK;
				}
			}
			if(txt_PO_No.Text.Trim().Length<=0) {
				txt_PO_No.Text = "-";
			}
			if(txt_PO_Date.Text.Trim().Length<=0) {
				txt_PO_Date.Text = " ";
			} else {
				if(new ThaiDate().CheckThaiDate(txt_PO_Date.Text)==false) {
					xOK = false;
					MessageBox.Show(this,"ใส่วันที่สัญญาไม่ถูกต้อง!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return xOK;
				}
			}
			// Paid amount must be above zero; text that Val reads as zero fails here.
			if(new Val(txt_Paid_Amount.Text.Trim()).getDouble()<=0.0) {
				xOK = false;
				MessageBox.Show(this,"ไม่ได้ใส่จำนวนเงินที่รับ!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return xOK;
			}
			// Zero or negative VAT is normalized to 0.00 rather than rejected, and negative late
			// amounts are treated the same way below.
			if(new Val(txt_Paid_VAT.Text.Trim()).getDouble()<=0.0) {
				txt_Paid_VAT.Text = "0.00";
			}
			// Withholding tax must be above zero, since only taxed items belong on this voucher.
			if(new Val(txt_Paid_Tax.Text.Trim()).getDouble()<=0.0) {
				xOK = false;
				MessageBox.Show(this,"ไม่ได้ใส่จำนวนเงิน ภาษีหัก ณ ที่จ่าย!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return xOK;
			}
			if(new Val(txt_Late_Amount.Text.Trim()).getDouble()<=0.0) {
				txt_Late_Amount.Text = "0.00";
			}
			if(txt_VC_No.Text.Trim().Length<=0) {
				xOK = false;
				MessageBox.Show(this,"ไม่ได้ใส่เลขที่ ฎีกา!","แจ้งเตือน",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return xOK;
			}
			if(txt_Transfer_Name.Text.Trim().Length<=0) {
				txt_Transfer_Name.Text = " ";
			}
			if(txt_Transfer_Address.Text.Trim().Length<=0) {
				txt_Transfer_Address.Text = " ";
			}
			// Any state other than SuppType1 checked is saved as type "2".
			if(SuppType1.Checked) {
				cSuppType = "1";
			} else {
				cSuppType = "2";
			}

			return xOK;
		}
		/// <summary>
		/// For a new voucher: validate, ask for confirmation, insert, then print. For a loaded
		/// voucher, a valid form is only printed again.
		/// </summary>
		private void bt_save_Click(object sender, System.EventArgs e)
		{
			if(CheckValid()) {
				if(cChkOld=="0") {
					//---- ฟอร์มบันทึก ------------
					FormComfirmBox fc = new FormComfirmBox("คุณแน่ใจว่าได้ตรวจสอบข้อมูลถูกต้อง ทั้งหมดแล้ว ก่อนทำการบันทึก !");
					fc.ShowDialog(this);
					if(fc.getValue()==false) {
						return;
					}
					// Save1("1") takes the insert path, which also writes the add-on rows.
					if(Save1("1")) {
						MessageBox.Show(this,"ทำการบันทึกเรียบร้อยแล้ว");
						// Disabling the button stops a second click from inserting another voucher
						// under a new number.
						bt_save.Enabled =false;
						Print2();
					} else {
						MessageBox.Show(this,"ไม่สามารถทำการบันทึกได้!");
					}
				} else {
					Print2();
				}
			} else {
				MessageBox.Show(this,"ท่านยังใส่ข้อมูลไม่ครบถ้วน หรือ ไม่ถูกต้อง!");
			}
		}

		/// <summary>
		/// Builds and runs the SQL for the voucher. With cNew "1" it inserts a header and one
		/// mis.VCTax_Head_Add row per extra item in a single batch through SQLExecuteRun2. With any
		/// other value it updates the header row whose TaxVC_No matches the text box. Returns true
		/// when the executor reports more than zero affected.
		/// </summary>
		private bool Save1(string cNew)
		{
			bool xOK = true;

			//***** บันทึกกลุ่มข้อมูล *****
			DB_MIS1 xConn1 = new DB_MIS1();
			wr_GenSQLStatement vSQL = new wr_GenSQLStatement();
			if(cNew.Equals("1")==true) {
				// The prefix is characters 3–4 of the budget year plus "T". The running-number
				// setup reads mis.RunNo.Tax_No and increments it through the given update
				// statement.
				string cPreFix = new ProjectPublicDatas().getBudgetYear().Substring(2,2) + "T";
				vSQL.setRunning(cPreFix+"$0","select Budget_Year,Tax_No from mis.RunNo","update mis.RunNo set Tax_No=Tax_No+1",1,5,1);
				// '$0' marks the generated number, so the header and every add-on row below carry
				// the same voucher number.
				vSQL.AddField("TaxVC_No","'$0'");			//*** เลขที่
				vSQL.AddField("TaxVC_Date",txt_TaxVC_Date.Text);		//*** วันที่จ่าย
				vSQL.AddField("ReferB_No",cReferBNo);			//*** เลขที่อ้างอิง
				vSQL.AddField("ReferB_Count",nReferBCount);			//*** ครั้งที่
				vSQL.AddField("Tax_No",txt_Tax_No.Text);		//*** เลขผู้เสียภาษี
				vSQL.AddField("Supp_Name",txt_Supp_Name.Text.Trim());		//*** ชื่อผู้ขาย
				vSQL.AddField("Supp_Address",txt_Supp_Address.Text.Trim());	//*** ที่อยู่
				vSQL.AddField("Item",txt_item.Text.Trim());		//*** รายการ
				vSQL.AddField("ReqVC_No",txt_ReqVC_No.Text);		//*** เลขที่เอกสารเบิก	
				vSQL.AddField("ReqVC_Date",txt_ReqVC_Date.Text);		//*** วันที่เบิก
				vSQL.AddField("PO_No",txt_PO_No.Text);			//*** เลขที่สัญญา
				vSQL.AddField("PO_Date",txt_PO_Date.Text);		//*** วันที่สัญญา
				vSQL.AddField("ItemType_Id",cSuppType);			//*** ประเภทรายการ 1 บุคคลธรรมดา 2 นิติ
				vSQL.AddField("Paid_Date",txt_TaxVC_Date.Text);		//*** วันที่จ่ายเงิน
				vSQL.AddField("Paid_Amount",new Val(txt_Paid_Amount.Text).getDouble());	//*** จำนวนเงินที่รับ
				vSQL.AddField("Paid_VAT",new Val(txt_Paid_VAT.Text).getDouble());	//*** ภาษีเพิ่ม
				vSQL.AddField("Paid_Tax",new Val(txt_Paid_Tax.Text).getDouble());	//*** จำนวนเงิน ภาษีหัก ณ ที่จ่าย
				vSQL.AddField("Late_Amount",new Val(txt_Late_Amount.Text).getDouble());	//*** เบี้ยปรับ
				// Late tax is always stored as 0.0, and Paid_TaxTotal below repeats Paid_Tax.
				vSQL.AddField("Late_Tax",0.0);			//*** ภาษีเบี้ยปรับ
				vSQL.AddField("VC_No",txt_VC_No.Text);			//*** เลขที่ฎีกา
				vSQL.AddField("Transfer_Name",txt_Transfer_Name.Text.Trim());	//*** ชื่อผู้รับโอน
				vSQL.AddField("Transfer_Address",txt_Transfer_Address.Text.Trim());	//*** ที่อยู่ผู้รับโอน
				vSQL.AddField("Paid_TaxTotal",new Val(txt_Paid_Tax.Text).getDouble());	//*** รวมภาษี
				vSQL.AddField("User_Id",LogonDatas.cUserId);		//*** ผู้ทำ
				vSQL.AddField("chk",(" "));
				vSQL.createInsert("mis.VCTax_Head");
				// The (int) unboxing works because bt_Add_Click stores int values in aReferBCount.
				for(int i=0;i<aReferBNo.Count;i++) {
					vSQL.AddField("TaxVC_No","'$0'");
					vSQL.AddField("ReferB_No",aReferBNo[i].ToString());
					vSQL.AddField("ReferB_Count",(int)aReferBCount[i]);
					vSQL.createInsert("mis.VCTax_Head_Add");
				}
				// ret[0] is read as the affected count and ret[1] as the assigned voucher number,
				// which is shown so the printout and later reprints use it.
				object[] ret = xConn1.SQLExecuteRun2(vSQL.Serialization());
				if((int)ret[0]>0) {
					xOK = true;
					txt_TaxVC_No.Text = (string)ret[1];
				} else {
					xOK = false;
				}
			} else {
				// Update path: the reference is reset to " " and 0 while the rest of the row is
				// rewritten from the screen. TaxVC_No itself is only used in the WHERE clause.
				vSQL.AddField("TaxVC_Date",txt_TaxVC_Date.Text);		//*** วันที่จ่าย
				vSQL.AddField("ReferB_No"," ");			//*** เลขที่อ้างอิง
				vSQL.AddField("ReferB_Count",0);			//*** ครั้งที่
				vSQL.AddField("Tax_No",txt_Tax_No.Text);		//*** เลขผู้เสียภาษี
				vSQL.AddField("Supp_Name",txt_Supp_Name.Text.Trim());		//*** ชื่อผู้ขาย
				vSQL.AddField("Supp_Address",txt_Supp_Address.Text.Trim());	//*** ที่อยู่
				vSQL.AddField("Item",txt_item.Text.Trim());		//*** รายการ
				vSQL.AddField("ReqVC_No",txt_ReqVC_No.Text);		//*** เลขที่เอกสารเบิก	
				vSQL.AddField("ReqVC_Date",txt_ReqVC_Date.Text);		//*** วันที่เบิก
				vSQL.AddField("PO_No",txt_PO_No.Text);			//*** เลขที่สัญญา
				vSQL.AddField("PO_Date",txt_PO_Date.Text);		//*** วันที่สัญญา
				vSQL.AddField("ItemType_Id",cSuppType);			//*** ประเภทรายการ 1 บุคคลธรรมดา 2 นิติ
				vSQL.AddField("Paid_Date",txt_TaxVC_Date.Text);		//*** วันที่จ่ายเงิน
				vSQL.AddField("Paid_Amount",new Val(txt_Paid_Amount.Text).getDouble());	//*** จำนวนเงินที่รับ
				vSQL.AddField("Paid_VAT",new Val(txt_Paid_VAT.Text).getDouble());	//*** ภาษีเพิ่ม
				vSQL.AddField("Paid_Tax",new Val(txt_Paid_Tax.Text).getDouble());	//*** จำนวนเงิน ภาษีหัก ณ ที่จ่าย
				vSQL.AddField("Late_Amount",new Val(txt_Late_Amount.Text).getDouble());	//*** เบี้ยปรับ
				vSQL.AddField("Late_Tax",0.0);			//*** ภาษีเบี้ยปรับ
				vSQL.AddField("VC_No",txt_VC_No.Text);			//*** เลขที่ฎีกา
				vSQL.AddField("Transfer_Name",txt_Transfer_Name.Text.Trim());	//*** ชื่อผู้รับโอน
				vSQL.AddField("Transfer_Address",txt_Transfer_Address.Text.Trim());	//*** ที่อยู่ผู้รับโอน
				vSQL.AddField("Paid_TaxTotal",new Val(txt_Paid_Tax.Text).getDouble());	//*** รวมภาษี
				vSQL.AddField("User_Id",LogonDatas.cUserId);		//*** ผู้ทำ
				vSQL.AddField("chk",(" "));
				vSQL.createUpdate("mis.VCTax_Head","TaxVC_No='"+txt_TaxVC_No.Text.Replace("'","''")+"' ");
				if(xConn1.SQLExecuteRun(vSQL.Serialization())>0) {
					xOK = true;
				} else {
					xOK = false;
				}
			}

			return xOK;
		}
		
		/// <summary>
		/// Prints through Word. It copies Tax1.doc over Tax1_p.doc, fills numbered shapes and cells
		/// of the first table in the copy, saves it, and shows Word. A failed copy is reported as
		/// the document already being open.
		/// </summary>
		private void Print1()
		{
			object oTemplatePath;
			object missing;
			Word._Application oWord;
			WordReplace g_Replace1 = new WordReplace();
			object Tag;

			oTemplatePath = @"C:\GrowAccount\Reports\Tax1_p.doc";
			try {
				Naga_File xFile = new Naga_File();
				xFile.CopyFile(@"C:\GrowAccount\Reports\Tax1.doc",oTemplatePath.ToString(),true);
			} catch {
				MessageBox.Show("มีการเปิดหน้าเอกสารนี้อยู่ ไม่สามารถออกเอกสารใหม่ได้!");
				return;
			}

			//*** พิมพ์งาน
			this.Cursor = Cursors.WaitCursor;
			oWord = new Microsoft.Office.Interop.Word.ApplicationClass();
			missing = System.Reflection.Missing.Value;
			oWord.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;
			oWord.Visible = false;
			try {
				Word.Document worddoc = oWord.Documents.Open(ref oTemplatePath, ref missing, ref missing, ref missing, ref missing,
						ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
						ref  missing, ref  missing, ref  missing, ref  missing, ref  missing);
				try {
					ThaiDate xDate1 = new ThaiDate();
					// Selects the table row: "2" for an id longer than 10 characters or a
					// 10-character id starting with "1", otherwise "1".
					string xPIT = "1";
					if(txt_Tax_No.Text.Trim().Length>10) {
						xPIT = "2";
					} else {
						if(txt_Tax_No.Text.Trim().Length==10) {
							if(txt_Tax_No.Text.Trim().Substring(0,1).Equals("1")) {
								xPIT = "2";
							}
						}
					}
					WordReplace g_Replace = new WordReplace();
					Tag=15; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=txt_VC_No.Text.Trim();
					Tag=9; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=txt_ReqVC_No.Text.Trim();
					Tag=8; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=xDate1.getLongThaiDate(txt_ReqVC_Date.Text.Trim());
					Tag=4; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=txt_PO_No.Text.Trim();
					Tag=3; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=xDate1.getLongThaiDate(txt_PO_Date.Text.Trim());
					string xTaxNo = txt_Tax_No.Text.Trim();
					if(txt_Tax_No.Text.Trim().Length>10) {
						// 13-character ids split 1-3-6-2-1, so "1234567890123" prints as "1 - 234
						// - 567890 - 12 - 3", and shape 6 is blanked.
						Tag=7; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=xTaxNo.Substring(0,1)+" - "+xTaxNo.Substring(1,3)+" - "+xTaxNo.Substring(4,6)+" - "+xTaxNo.Substring(10,2)+" - "+xTaxNo.Substring(12,1);
						Tag=6; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=" ";
					} else {
						Tag=7; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=" ";
						// 10-character ids split 1-4-4-1, so "1234567890" prints as "1 - 2345 -
						// 6789 - 0", and shape 7 is blanked.
						Tag=6; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=xTaxNo.Substring(0,1)+" - "+xTaxNo.Substring(1,4)+" - "+xTaxNo.Substring(5,4)+" - "+xTaxNo.Substring(9,1);
					}
					Tag=13; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=txt_Supp_Name.Text.Trim();
					Tag=5; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=txt_Supp_Address.Text.Trim();
					Tag=2; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=txt_Transfer_Name.Text.Trim();
					Tag=1; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=txt_Transfer_Address.Text.Trim();

					char xCheck = 'ü';			//*** ตัวอักษร ü คือ เครื่องหมายถูกฟอนท์ Wingdings
					if(xPIT=="1") {
						worddoc.Tables[1].Cell(2,2).Range.Text = xCheck.ToString();
						worddoc.Tables[1].Cell(2,3).Range.Text = xDate1.getLongThaiDate(txt_TaxVC_Date.Text);
						worddoc.Tables[1].Cell(2,4).Range.Text = new Val(txt_Paid_Amount.Text).getDoubleString();
						worddoc.Tables[1].Cell(2,5).Range.Text = new Val(txt_Paid_Tax.Text).getDoubleString();
					} else if(xPIT=="2") {
						worddoc.Tables[1].Cell(3,2).Range.Text = xCheck.ToString();
						worddoc.Tables[1].Cell(3,3).Range.Text = xDate1.getLongThaiDate(txt_TaxVC_Date.Text);
						worddoc.Tables[1].Cell(3,4).Range.Text = new Val(txt_Paid_Amount.Text).getDoubleString();
						worddoc.Tables[1].Cell(3,5).Range.Text = new Val(txt_Paid_Tax.Text).getDoubleString();
					}
					// With a late amount, row 4 repeats the paid amount beside the late amount.
					// Row 5 then totals paid × 2 and late + tax: paid 1,000.00, late 50.00 and tax
					// 10.00 give 2,000.00 and 60.00. Shape 14 gets the Baht text of the tax total.
					if(new Val(txt_Late_Amount.Text).getDouble()>0.0) {
						double xa = new Val(txt_Paid_Amount.Text).getDouble();
						double xb = new Val(txt_Late_Amount.Text).getDouble();
						worddoc.Tables[1].Cell(4,2).Range.Text = xCheck.ToString();
						worddoc.Tables[1].Cell(4,3).Range.Text = xDate1.getLongThaiDate(txt_TaxVC_Date.Text);
						worddoc.Tables[1].Cell(4,4).Range.Text = xa.ToString("###,###,##0.00");
						worddoc.Tables[1].Cell(4,5).Range.Text = xb.ToString("###,###,##0.00");
						xa=xa*2;
						xb=xb+new Val(txt_Paid_Tax.Text).getDouble();
						worddoc.Tables[1].Cell(5,2).Range.Text = xa.ToString("###,###,##0.00");
						worddoc.Tables[1].Cell(5,3).Range.Text = xb.ToString("###,###,##0.00");
						Tag=14; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=new BahtText().getBahtText(xb.ToString("0.00"));
					 } else {
						worddoc.Tables[1].Cell(5,2).Range.Text = new Val(txt_Paid_Amount.Text).getDoubleString();
						worddoc.Tables[1].Cell(5,3).Range.Text = new Val(txt_Paid_Tax.Text).getDoubleString();
						Tag=14; worddoc.Shapes.Range(ref Tag).TextFrame.TextRange.Text=new BahtText().getBahtText(new Val(txt_Paid_Tax.Text).getDoubleString("0.00"));
					}
					
					missing = false; 
					// Saving writes to the Tax1_p.doc copy, so Tax1.doc stays a clean template for
					// the next print.
					worddoc.Save();
				} catch {
				}
			} catch {
			}
			// Word is made visible whether or not filling succeeded, because the catch blocks
			// above let execution reach this line.
			oWord.Visible = true;
			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Prints through Excel. It copies Tax1.xls over Tax1_p.xls, opens the copy in a hidden
		/// Excel, fills fixed cells of the named sheet, and shows Excel. The workbook is not saved
		/// here.
		/// </summary>
		private void Print2()
		{
			object oTemplatePath;
			object missing;
			string oTemplatePath1,oTemplatePath2;

			oTemplatePath1 = @"C:\GrowAccount\Reports\Tax1_p.xls";
			oTemplatePath2 = @"C:\GrowAccount\Reports\Tax1.xls";
			try {
				Naga_File xFile = new Naga_File();
				xFile.CopyFile(oTemplatePath2,oTemplatePath1,true);
			} catch {
				MessageBox.Show("มีการเปิดหน้าเอกสารนี้อยู่ ไม่สามารถออกเอกสารใหม่ได้!");
				return;
			}

			//*** พิมพ์งาน
			this.Cursor = Cursors.WaitCursor;
			// Set before Excel starts. It is not restored, so later formatting on this thread also
			// uses Thai culture.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
			Excel._Application oExcel = new Excel.ApplicationClass();
			oExcel.DisplayAlerts = false;
			oExcel.Visible = false;
			try {
				Excel._Workbook xBook1 = oExcel.Workbooks.Open(oTemplatePath1,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing);
				// If the sheet or workbook cannot be opened, the outer catch skips the Visible
				// line below and Excel stays hidden.
				Excel._Worksheet xSheet1 = (Excel._Worksheet)xBook1.Sheets[("แบบหักภาษี")];

				ThaiDate xDate1 = new ThaiDate();
				try {
					xSheet1.Cells[2,"AP"] = "ฎีกา   "+txt_VC_No.Text.Trim();
					xSheet1.Cells[9,"W"] = txt_ReqVC_No.Text.Trim();
					string[] xd;
					// The " " placeholder from CheckValid trims to empty, so no date cells are
					// written for a blank date.
					if(txt_ReqVC_Date.Text.Trim().Length>0) {
						// Cells take tokens 0, 2 and 4 of the space-split long date. A date with
						// fewer than five tokens throws and ends filling at the inner catch.
						xd = xDate1.getLongThaiDate(txt_ReqVC_Date.Text.Trim()).Split(' ');
						xSheet1.Cells[9,"AN"] = xd[0];
						xSheet1.Cells[9,"AR"] = xd[2];
						xSheet1.Cells[9,"AX"] = xd[4];
					}
					xSheet1.Cells[11,"H"] = txt_PO_No.Text.Trim();
					if(txt_PO_Date.Text.Trim().Length>0) {
						xd = xDate1.getLongThaiDate(txt_PO_Date.Text.Trim()).Split(' ');
						xSheet1.Cells[11,"AE"] = xd[0];
						xSheet1.Cells[11,"AI"] = xd[2];
						xSheet1.Cells[11,"AO"] = xd[4];
					}
					string xTaxNo = txt_Tax_No.Text.Trim();
					// 13-character ids go to row 13 in five parts and 10-character ids go to row
					// 15 in four parts, mirroring the splits in Print1.
					if(txt_Tax_No.Text.Trim().Length>10) {
						xSheet1.Cells[13,"Z"]  = xTaxNo.Substring(0,1);
						xSheet1.Cells[13,"AC"] = xTaxNo.Substring(1,3);
						xSheet1.Cells[13,"AH"] = xTaxNo.Substring(4,6);
						xSheet1.Cells[13,"AN"] = xTaxNo.Substring(10,2);
						xSheet1.Cells[13,"AQ"] = xTaxNo.Substring(12,1);
					} else {
						xSheet1.Cells[15,"AL"] = xTaxNo.Substring(0,1);
						xSheet1.Cells[15,"AO"] = xTaxNo.Substring(1,4);
						xSheet1.Cells[15,"AT"] = xTaxNo.Substring(5,4);
						xSheet1.Cells[15,"AY"] = xTaxNo.Substring(9,1);
					}
					xSheet1.Cells[15,"C"] = txt_Supp_Name.Text.Trim();
					xSheet1.Cells[17,"D"] = txt_Supp_Address.Text.Trim();
					xSheet1.Cells[19,"S"] = txt_Transfer_Name.Text.Trim();
					xSheet1.Cells[21,"D"] = txt_Transfer_Address.Text.Trim();

					char xCheck = 'ü';			//*** ตัวอักษร ü คือ เครื่องหมายถูกฟอนท์ Wingdings
					// Type 2 (SuppType2) fills row 29 and type 1 fills row 33. The amount is the
					// due amount net of VAT, not the paid amount.
					if(SuppType2.Checked) {
						xSheet1.Cells[29,"M"] = xCheck.ToString();
						xd = xDate1.getLongThaiDate(txt_TaxVC_Date.Text).Split(' ');
						xSheet1.Cells[29,"Q"] = xd[0];
						xSheet1.Cells[29,"T"] = xd[2];
						xSheet1.Cells[29,"Z"] = xd[4];
						xSheet1.Cells[29,"AF"] = new Val(txt_due_amount.Text).getDoubleString();
					} else {
						xSheet1.Cells[33,"M"] = xCheck.ToString();
						xd = xDate1.getLongThaiDate(txt_TaxVC_Date.Text).Split(' ');
						xSheet1.Cells[33,"Q"] = xd[0];
						xSheet1.Cells[33,"T"] = xd[2];
						xSheet1.Cells[33,"Z"] = xd[4];
						xSheet1.Cells[33,"AF"] = new Val(txt_due_amount.Text).getDoubleString();
					}
					// A positive late amount adds row 37 with its own check mark and the same
					// payment date.
					if(new Val(txt_Late_Amount.Text).getDouble()>0.0) {
						double xLate = new Val(txt_Late_Amount.Text).getDouble();
						xSheet1.Cells[37,"M"] = xCheck.ToString();
						xd = xDate1.getLongThaiDate(txt_TaxVC_Date.Text).Split(' ');
						xSheet1.Cells[37,"Q"] = xd[0];
						xSheet1.Cells[37,"T"] = xd[2];
						xSheet1.Cells[37,"Z"] = xd[4];
						xSheet1.Cells[37,"AR"] = new Val(txt_Late_Amount.Text).getDoubleString();
					}
				 } catch {
				}
				// Reached only when the workbook opened; printing is then left to the user in
				// Excel.
				oExcel.Visible = true;
			} catch {
			}
			this.Cursor = Cursors.Default;
		}

		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Keeps the due amount in step with the paid amount. It also fires when code sets this
		/// box, but edits to the VAT box do not trigger it.
		/// </summary>
		private void txt_Paid_Amount_TextChanged(object sender, System.EventArgs e)
		{
			try {
				double xDue = new Val(txt_Paid_Amount.Text).getDouble() - new Val(txt_Paid_VAT.Text).getDouble();
				txt_due_amount.Text = new Val(xDue.ToString("0.00")).getDoubleString();
			} catch {
			}
		}

		/// <summary>
		/// Adds another open item for the same taxpayer to this voucher. With an empty tax id
		/// nothing happens.
		/// </summary>
		private void bt_Add_Click(object sender, System.EventArgs e)
		{
			if(txt_Tax_No.Text.Trim().Length>0) {
				DB_MIS1 xConn = new DB_MIS1();
				System.Data.DataSet ds = new System.Data.DataSet();
				// Same open-item query as bt_Find_Tax_Click, narrowed to this Supp_Id and
				// excluding the primary item. The exclusion compares Refer_No followed by its
				// count as text, so Refer_No "R100" with count 2 becomes "R1002".
				ds = xConn.DataSetSelect("select a.Refer_No,a.Refer_Count,a.Refer_Date,a.VC_No,a.VC_Date,a.Supp_Id,a.Supp_Name,a.VC_Amount2,VAT_Amount,Tax_Amount,a.VC_Item,a.Late_Amount from mis.v_VCPay2_Item a left outer join mis.VCTax_Head b on (a.Refer_No=b.ReferB_No and a.Refer_Count=b.ReferB_Count) left join mis.VCTax_Head_Add c on (a.Refer_No=c.ReferB_No and a.Refer_Count=c.ReferB_Count) left join mis.VCTax_Head d on c.TaxVC_No=d.TaxVC_No where a.Tax_Amount>0 and (b.TaxVC_No is null or b.Chk='X') and (c.TaxVC_No is null or d.Chk='X') and left(a.Refer_No,2)>='" + new ProjectPublicDatas().getBudgetYear().Substring(2,2) + "' and a.Supp_Id='" + txt_Tax_No.Text.Trim().Replace("'","''") + "' and (a.Refer_No+ltrim(str(a.Refer_Count)))<>'"+(cReferBNo+nReferBCount.ToString("0").Trim()).Replace("'","''")+"'  order by a.VC_No");
				if(wr_CheckDataSet.HaveDatas(ds)) {
					FormFind1 xForm = new FormFind1();
					for(int jj=0;jj<ds.Tables[0].Rows.Count;jj++) {
						xForm.addItem(ds.Tables[0].Rows[jj]["VC_No"].ToString() + "," + ds.Tables[0].Rows[jj]["Refer_No"].ToString() + "," + jj.ToString("0") + "," + ds.Tables[0].Rows[jj]["Supp_Name"].ToString() + "," + ds.Tables[0].Rows[jj]["VC_Amount2"].ToString() + "," + ds.Tables[0].Rows[jj]["Tax_Amount"].ToString());
					}
					xForm.ShowDialog(this);
					string xValue = xForm.getValues();
					string[] vv = xValue.Split(new char[]{','});
					if(vv.Length>=6) {
						int xp = new Val(vv[2]).getInt();
						// Each amount box gets its current value plus the item's value. Setting
						// the paid amount fires TextChanged with the old VAT, so the due amount is
						// recomputed again after the VAT is updated.
						double xAmt = new Val(txt_Paid_Amount.Text).getDouble() + new Val(ds.Tables[0].Rows[xp]["VC_Amount2"].ToString()).getDouble();
						txt_Paid_Amount.Text  = xAmt.ToString("0.00");
						xAmt = new Val(txt_Paid_VAT.Text).getDouble() + new Val(ds.Tables[0].Rows[xp]["VAT_Amount"].ToString()).getDouble();
						txt_Paid_VAT.Text = xAmt.ToString("0.00");
						xAmt = new Val(txt_Paid_Tax.Text).getDouble() + new Val(ds.Tables[0].Rows[xp]["Tax_Amount"].ToString()).getDouble();
						txt_Paid_Tax.Text = xAmt.ToString("0.00");
						xAmt = new Val(txt_Late_Amount.Text).getDouble() + new Val(ds.Tables[0].Rows[xp]["Late_Amount"].ToString()).getDouble();
						txt_Late_Amount.Text = xAmt.ToString("0.00");
						// These three lists are appended together so Save1 can pair aReferBNo[i]
						// with aReferBCount[i].
						aVC_No.Add(ds.Tables[0].Rows[xp]["VC_No"].ToString());
						aReferBNo.Add(ds.Tables[0].Rows[xp]["Refer_No"].ToString());
						aReferBCount.Add(new Val(ds.Tables[0].Rows[xp]["Refer_Count"].ToString()).getInt());

						// The income amount is the new total less the new VAT, so it grows by the
						// added voucher's amount less its VAT. For example, 1,605.00 − 105.00 =
						// 1,500.00.
						double xDue = new Val(txt_Paid_Amount.Text).getDouble() - new Val(txt_Paid_VAT.Text).getDouble();
						txt_due_amount.Text = new Val(xDue.ToString("0.00")).getDoubleString();

					}
				} else {
					// Shown when this taxpayer has no other open item.
					MessageBox.Show("ไม่พบรายการข้อมูล!");
				}
			}
		}

	}
}
