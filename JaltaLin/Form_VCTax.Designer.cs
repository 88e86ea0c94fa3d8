namespace JaltaLin
{
    partial class Form_VCTax
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_VCTax));
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Tax_No = new System.Windows.Forms.TextBox();
            this.btn_Tax_No = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bt_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bt_Cancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mtb_Paid_Date = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_TaxVC_No = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_Paid_Date = new System.Windows.Forms.Button();
            this.txt_Supp_Name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rb_ItemType_Id1 = new System.Windows.Forms.RadioButton();
            this.rb_ItemType_Id2 = new System.Windows.Forms.RadioButton();
            this.txt_Supp_Address = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Item = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_ReqVC_No = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_ReqVC_Date = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.mtb_ReqVC_Date = new System.Windows.Forms.MaskedTextBox();
            this.txt_VC_No = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_PO_No = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_PO_Date = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.mtb_PO_Date = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_Paid_Vat = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_Transfer_Address = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btn_Paid_Tax = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.txt_Late_Amount = new Welritra_TextBoxNumber();
            this.txt_Paid_Tax = new Welritra_TextBoxNumber();
            this.txt_Transfer_Name = new System.Windows.Forms.TextBox();
            this.txt_Due_Amount = new Welritra_TextBoxNumber();
            this.txt_Paid_Vat = new Welritra_TextBoxNumber();
            this.txt_Paid_Amount = new Welritra_TextBoxNumber();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(26, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "เลขที่ผู้เสียภาษี";
            // 
            // txt_Tax_No
            // 
            this.txt_Tax_No.Location = new System.Drawing.Point(127, 48);
            this.txt_Tax_No.Name = "txt_Tax_No";
            this.txt_Tax_No.Size = new System.Drawing.Size(169, 37);
            this.txt_Tax_No.TabIndex = 1;
            // 
            // btn_Tax_No
            // 
            this.btn_Tax_No.Location = new System.Drawing.Point(294, 48);
            this.btn_Tax_No.Name = "btn_Tax_No";
            this.btn_Tax_No.Size = new System.Drawing.Size(29, 37);
            this.btn_Tax_No.TabIndex = 2;
            this.btn_Tax_No.Text = "?";
            this.btn_Tax_No.UseVisualStyleBackColor = true;
            this.btn_Tax_No.Click += new System.EventHandler(this.btn_Tax_No_Click);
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
            this.toolStrip1.Size = new System.Drawing.Size(797, 39);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // bt_Save
            // 
            this.bt_Save.Image = ((System.Drawing.Image)(resources.GetObject("bt_Save.Image")));
            this.bt_Save.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bt_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(117, 36);
            this.bt_Save.Text = "บันทึก/พิมพ์";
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
            // mtb_Paid_Date
            // 
            this.mtb_Paid_Date.Location = new System.Drawing.Point(406, 48);
            this.mtb_Paid_Date.Mask = "00/00/0000";
            this.mtb_Paid_Date.Name = "mtb_Paid_Date";
            this.mtb_Paid_Date.Size = new System.Drawing.Size(93, 37);
            this.mtb_Paid_Date.TabIndex = 10;
            this.mtb_Paid_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_Paid_Date.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(343, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 29);
            this.label2.TabIndex = 11;
            this.label2.Text = "วันที่จ่าย";
            // 
            // txt_TaxVC_No
            // 
            this.txt_TaxVC_No.Location = new System.Drawing.Point(643, 49);
            this.txt_TaxVC_No.Name = "txt_TaxVC_No";
            this.txt_TaxVC_No.ReadOnly = true;
            this.txt_TaxVC_No.Size = new System.Drawing.Size(142, 37);
            this.txt_TaxVC_No.TabIndex = 13;
            this.txt_TaxVC_No.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(540, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 29);
            this.label3.TabIndex = 12;
            this.label3.Text = "เลขที่ใบหักภาษี";
            // 
            // btn_Paid_Date
            // 
            this.btn_Paid_Date.Image = global::JaltaLin.Properties.Resources.calendar;
            this.btn_Paid_Date.Location = new System.Drawing.Point(498, 48);
            this.btn_Paid_Date.Name = "btn_Paid_Date";
            this.btn_Paid_Date.Size = new System.Drawing.Size(29, 37);
            this.btn_Paid_Date.TabIndex = 14;
            this.btn_Paid_Date.UseVisualStyleBackColor = true;
            this.btn_Paid_Date.Click += new System.EventHandler(this.btn_Paid_Date_Click);
            // 
            // txt_Supp_Name
            // 
            this.txt_Supp_Name.Location = new System.Drawing.Point(127, 91);
            this.txt_Supp_Name.Name = "txt_Supp_Name";
            this.txt_Supp_Name.Size = new System.Drawing.Size(372, 37);
            this.txt_Supp_Name.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(64, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 29);
            this.label4.TabIndex = 15;
            this.label4.Text = "ชื่อผู้ขาย";
            // 
            // rb_ItemType_Id1
            // 
            this.rb_ItemType_Id1.AutoSize = true;
            this.rb_ItemType_Id1.BackColor = System.Drawing.Color.Transparent;
            this.rb_ItemType_Id1.Location = new System.Drawing.Point(525, 92);
            this.rb_ItemType_Id1.Name = "rb_ItemType_Id1";
            this.rb_ItemType_Id1.Size = new System.Drawing.Size(112, 33);
            this.rb_ItemType_Id1.TabIndex = 17;
            this.rb_ItemType_Id1.TabStop = true;
            this.rb_ItemType_Id1.Text = "บุคคลธรรมดา";
            this.rb_ItemType_Id1.UseVisualStyleBackColor = false;
            // 
            // rb_ItemType_Id2
            // 
            this.rb_ItemType_Id2.AutoSize = true;
            this.rb_ItemType_Id2.BackColor = System.Drawing.Color.Transparent;
            this.rb_ItemType_Id2.Location = new System.Drawing.Point(653, 92);
            this.rb_ItemType_Id2.Name = "rb_ItemType_Id2";
            this.rb_ItemType_Id2.Size = new System.Drawing.Size(85, 33);
            this.rb_ItemType_Id2.TabIndex = 18;
            this.rb_ItemType_Id2.TabStop = true;
            this.rb_ItemType_Id2.Text = "นิติบุคคล";
            this.rb_ItemType_Id2.UseVisualStyleBackColor = false;
            // 
            // txt_Supp_Address
            // 
            this.txt_Supp_Address.Location = new System.Drawing.Point(127, 134);
            this.txt_Supp_Address.Name = "txt_Supp_Address";
            this.txt_Supp_Address.Size = new System.Drawing.Size(658, 37);
            this.txt_Supp_Address.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(87, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 29);
            this.label5.TabIndex = 19;
            this.label5.Text = "ที่อยู่";
            // 
            // txt_Item
            // 
            this.txt_Item.Location = new System.Drawing.Point(127, 177);
            this.txt_Item.Name = "txt_Item";
            this.txt_Item.Size = new System.Drawing.Size(658, 37);
            this.txt_Item.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(70, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 29);
            this.label6.TabIndex = 21;
            this.label6.Text = "รายการ";
            // 
            // txt_ReqVC_No
            // 
            this.txt_ReqVC_No.Location = new System.Drawing.Point(127, 220);
            this.txt_ReqVC_No.Name = "txt_ReqVC_No";
            this.txt_ReqVC_No.Size = new System.Drawing.Size(193, 37);
            this.txt_ReqVC_No.TabIndex = 24;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(19, 223);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 29);
            this.label7.TabIndex = 23;
            this.label7.Text = "เลขที่เอกสารเบิก";
            // 
            // btn_ReqVC_Date
            // 
            this.btn_ReqVC_Date.Image = global::JaltaLin.Properties.Resources.calendar;
            this.btn_ReqVC_Date.Location = new System.Drawing.Point(498, 220);
            this.btn_ReqVC_Date.Name = "btn_ReqVC_Date";
            this.btn_ReqVC_Date.Size = new System.Drawing.Size(29, 37);
            this.btn_ReqVC_Date.TabIndex = 27;
            this.btn_ReqVC_Date.UseVisualStyleBackColor = true;
            this.btn_ReqVC_Date.Click += new System.EventHandler(this.btn_ReqVC_Date_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(345, 223);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 29);
            this.label8.TabIndex = 26;
            this.label8.Text = "วันที่เบิก";
            // 
            // mtb_ReqVC_Date
            // 
            this.mtb_ReqVC_Date.Location = new System.Drawing.Point(406, 220);
            this.mtb_ReqVC_Date.Mask = "00/00/0000";
            this.mtb_ReqVC_Date.Name = "mtb_ReqVC_Date";
            this.mtb_ReqVC_Date.Size = new System.Drawing.Size(93, 37);
            this.mtb_ReqVC_Date.TabIndex = 25;
            this.mtb_ReqVC_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_ReqVC_Date.ValidatingType = typeof(System.DateTime);
            // 
            // txt_VC_No
            // 
            this.txt_VC_No.Location = new System.Drawing.Point(643, 220);
            this.txt_VC_No.Name = "txt_VC_No";
            this.txt_VC_No.Size = new System.Drawing.Size(142, 37);
            this.txt_VC_No.TabIndex = 29;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(574, 223);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 29);
            this.label9.TabIndex = 28;
            this.label9.Text = "เลขที่ฏีกา";
            // 
            // txt_PO_No
            // 
            this.txt_PO_No.Location = new System.Drawing.Point(127, 263);
            this.txt_PO_No.Name = "txt_PO_No";
            this.txt_PO_No.Size = new System.Drawing.Size(193, 37);
            this.txt_PO_No.TabIndex = 31;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(40, 266);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 29);
            this.label10.TabIndex = 30;
            this.label10.Text = "เลขที่สัญญา";
            // 
            // btn_PO_Date
            // 
            this.btn_PO_Date.Image = global::JaltaLin.Properties.Resources.calendar;
            this.btn_PO_Date.Location = new System.Drawing.Point(498, 263);
            this.btn_PO_Date.Name = "btn_PO_Date";
            this.btn_PO_Date.Size = new System.Drawing.Size(29, 37);
            this.btn_PO_Date.TabIndex = 34;
            this.btn_PO_Date.UseVisualStyleBackColor = true;
            this.btn_PO_Date.Click += new System.EventHandler(this.btn_PO_Date_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(324, 266);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 29);
            this.label11.TabIndex = 33;
            this.label11.Text = "วันที่สัญญา";
            // 
            // mtb_PO_Date
            // 
            this.mtb_PO_Date.Location = new System.Drawing.Point(406, 263);
            this.mtb_PO_Date.Mask = "00/00/0000";
            this.mtb_PO_Date.Name = "mtb_PO_Date";
            this.mtb_PO_Date.Size = new System.Drawing.Size(93, 37);
            this.mtb_PO_Date.TabIndex = 32;
            this.mtb_PO_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_PO_Date.ValidatingType = typeof(System.DateTime);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(37, 309);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 29);
            this.label12.TabIndex = 35;
            this.label12.Text = "จำนวนเงินรับ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(314, 308);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 29);
            this.label13.TabIndex = 37;
            this.label13.Text = "VAT 7%";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(540, 309);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 29);
            this.label14.TabIndex = 39;
            this.label14.Text = "จำนวนเงินได้";
            // 
            // btn_Paid_Vat
            // 
            this.btn_Paid_Vat.Location = new System.Drawing.Point(505, 305);
            this.btn_Paid_Vat.Name = "btn_Paid_Vat";
            this.btn_Paid_Vat.Size = new System.Drawing.Size(22, 37);
            this.btn_Paid_Vat.TabIndex = 41;
            this.btn_Paid_Vat.Text = "$";
            this.btn_Paid_Vat.UseVisualStyleBackColor = true;
            this.btn_Paid_Vat.Click += new System.EventHandler(this.btn_Paid_Vat_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(32, 352);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(93, 29);
            this.label15.TabIndex = 42;
            this.label15.Text = "โอนสิทธิให้กับ";
            // 
            // txt_Transfer_Address
            // 
            this.txt_Transfer_Address.Location = new System.Drawing.Point(127, 392);
            this.txt_Transfer_Address.Name = "txt_Transfer_Address";
            this.txt_Transfer_Address.Size = new System.Drawing.Size(400, 37);
            this.txt_Transfer_Address.TabIndex = 45;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(41, 395);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 29);
            this.label16.TabIndex = 44;
            this.label16.Text = "ที่อยู่ผู้รับโอน";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(531, 352);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 29);
            this.label17.TabIndex = 46;
            this.label17.Text = "จำนวนหักภาษี";
            // 
            // btn_Paid_Tax
            // 
            this.btn_Paid_Tax.Location = new System.Drawing.Point(756, 349);
            this.btn_Paid_Tax.Name = "btn_Paid_Tax";
            this.btn_Paid_Tax.Size = new System.Drawing.Size(22, 37);
            this.btn_Paid_Tax.TabIndex = 48;
            this.btn_Paid_Tax.Text = "$";
            this.btn_Paid_Tax.UseVisualStyleBackColor = true;
            this.btn_Paid_Tax.Click += new System.EventHandler(this.btn_Paid_Tax_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(574, 395);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 29);
            this.label18.TabIndex = 49;
            this.label18.Text = "ค่าปรับ";
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.monthCalendar1.Location = new System.Drawing.Point(788, 88);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 51;
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // txt_Late_Amount
            // 
            this.txt_Late_Amount.ForeColor = System.Drawing.Color.Red;
            this.txt_Late_Amount.Location = new System.Drawing.Point(629, 392);
            this.txt_Late_Amount.Name = "txt_Late_Amount";
            this.txt_Late_Amount.Size = new System.Drawing.Size(129, 37);
            this.txt_Late_Amount.TabIndex = 50;
            this.txt_Late_Amount.Text = "0.00";
            this.txt_Late_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_Paid_Tax
            // 
            this.txt_Paid_Tax.ForeColor = System.Drawing.Color.Red;
            this.txt_Paid_Tax.Location = new System.Drawing.Point(629, 349);
            this.txt_Paid_Tax.Name = "txt_Paid_Tax";
            this.txt_Paid_Tax.Size = new System.Drawing.Size(129, 37);
            this.txt_Paid_Tax.TabIndex = 47;
            this.txt_Paid_Tax.Text = "0.00";
            this.txt_Paid_Tax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_Transfer_Name
            // 
            this.txt_Transfer_Name.Location = new System.Drawing.Point(127, 349);
            this.txt_Transfer_Name.Name = "txt_Transfer_Name";
            this.txt_Transfer_Name.Size = new System.Drawing.Size(400, 37);
            this.txt_Transfer_Name.TabIndex = 43;
            // 
            // txt_Due_Amount
            // 
            this.txt_Due_Amount.Location = new System.Drawing.Point(629, 306);
            this.txt_Due_Amount.Name = "txt_Due_Amount";
            this.txt_Due_Amount.ReadOnly = true;
            this.txt_Due_Amount.Size = new System.Drawing.Size(129, 37);
            this.txt_Due_Amount.TabIndex = 40;
            this.txt_Due_Amount.Text = "0.00";
            this.txt_Due_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_Paid_Vat
            // 
            this.txt_Paid_Vat.ForeColor = System.Drawing.Color.Red;
            this.txt_Paid_Vat.Location = new System.Drawing.Point(377, 305);
            this.txt_Paid_Vat.Name = "txt_Paid_Vat";
            this.txt_Paid_Vat.Size = new System.Drawing.Size(129, 37);
            this.txt_Paid_Vat.TabIndex = 38;
            this.txt_Paid_Vat.Text = "0.00";
            this.txt_Paid_Vat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Paid_Vat.Validated += new System.EventHandler(this.txt_Paid_Vat_Validated);
            // 
            // txt_Paid_Amount
            // 
            this.txt_Paid_Amount.ForeColor = System.Drawing.Color.Red;
            this.txt_Paid_Amount.Location = new System.Drawing.Point(127, 306);
            this.txt_Paid_Amount.Name = "txt_Paid_Amount";
            this.txt_Paid_Amount.Size = new System.Drawing.Size(129, 37);
            this.txt_Paid_Amount.TabIndex = 36;
            this.txt_Paid_Amount.Text = "0.00";
            this.txt_Paid_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Paid_Amount.TextChanged += new System.EventHandler(this.txt_Paid_Amount_TextChanged);
            // 
            // Form_VCTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::JaltaLin.Properties.Resources.hh3;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(797, 439);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.txt_Late_Amount);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btn_Paid_Tax);
            this.Controls.Add(this.txt_Paid_Tax);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txt_Transfer_Address);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txt_Transfer_Name);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btn_Paid_Vat);
            this.Controls.Add(this.txt_Due_Amount);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txt_Paid_Vat);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txt_Paid_Amount);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btn_PO_Date);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.mtb_PO_Date);
            this.Controls.Add(this.txt_PO_No);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_VC_No);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btn_ReqVC_Date);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.mtb_ReqVC_Date);
            this.Controls.Add(this.txt_ReqVC_No);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_Item);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_Supp_Address);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rb_ItemType_Id2);
            this.Controls.Add(this.rb_ItemType_Id1);
            this.Controls.Add(this.txt_Supp_Name);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_Paid_Date);
            this.Controls.Add(this.txt_TaxVC_No);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mtb_Paid_Date);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btn_Tax_No);
            this.Controls.Add(this.txt_Tax_No);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.Name = "Form_VCTax";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "บันทึกการออกใบภาษี ณ ที่จ่าย";
            this.Load += new System.EventHandler(this.Form_VCTax_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Tax_No;
        private System.Windows.Forms.Button btn_Tax_No;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bt_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bt_Cancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.MaskedTextBox mtb_Paid_Date;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_TaxVC_No;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_Paid_Date;
        private System.Windows.Forms.TextBox txt_Supp_Name;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rb_ItemType_Id1;
        private System.Windows.Forms.RadioButton rb_ItemType_Id2;
        private System.Windows.Forms.TextBox txt_Supp_Address;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Item;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_ReqVC_No;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_ReqVC_Date;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MaskedTextBox mtb_ReqVC_Date;
        private System.Windows.Forms.TextBox txt_VC_No;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_PO_No;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_PO_Date;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.MaskedTextBox mtb_PO_Date;
        private Welritra_TextBoxNumber txt_Paid_Amount;
        private System.Windows.Forms.Label label12;
        private Welritra_TextBoxNumber txt_Paid_Vat;
        private System.Windows.Forms.Label label13;
        private Welritra_TextBoxNumber txt_Due_Amount;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btn_Paid_Vat;
        private System.Windows.Forms.TextBox txt_Transfer_Name;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_Transfer_Address;
        private System.Windows.Forms.Label label16;
        private Welritra_TextBoxNumber txt_Paid_Tax;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btn_Paid_Tax;
        private Welritra_TextBoxNumber txt_Late_Amount;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
    }
}
