namespace wr_GFMISM01
{
    partial class Form_Payable2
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
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Refer_No = new System.Windows.Forms.TextBox();
            this.mtb_Refer_Date = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Supp_Id = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Supp_Name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rtb_Supp_Address = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Item = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Amount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.mtb_Due_Date = new System.Windows.Forms.MaskedTextBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.btn_Refer_Date = new System.Windows.Forms.Button();
            this.monthCalendar2 = new System.Windows.Forms.MonthCalendar();
            this.btn_Due_Date = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(357, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 29);
            this.label1.TabIndex = 17;
            this.label1.Text = "เลขที่อ้างอิง";
            // 
            // txt_Refer_No
            // 
            this.txt_Refer_No.Location = new System.Drawing.Point(443, 6);
            this.txt_Refer_No.Name = "txt_Refer_No";
            this.txt_Refer_No.ReadOnly = true;
            this.txt_Refer_No.Size = new System.Drawing.Size(137, 37);
            this.txt_Refer_No.TabIndex = 18;
            // 
            // mtb_Refer_Date
            // 
            this.mtb_Refer_Date.Location = new System.Drawing.Point(114, 6);
            this.mtb_Refer_Date.Mask = "00/00/0000";
            this.mtb_Refer_Date.Name = "mtb_Refer_Date";
            this.mtb_Refer_Date.Size = new System.Drawing.Size(100, 37);
            this.mtb_Refer_Date.TabIndex = 0;
            this.mtb_Refer_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_Refer_Date.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 29);
            this.label2.TabIndex = 15;
            this.label2.Text = "วันที่ทำสัญญา";
            // 
            // txt_Supp_Id
            // 
            this.txt_Supp_Id.Location = new System.Drawing.Point(114, 52);
            this.txt_Supp_Id.MaxLength = 13;
            this.txt_Supp_Id.Name = "txt_Supp_Id";
            this.txt_Supp_Id.Size = new System.Drawing.Size(154, 37);
            this.txt_Supp_Id.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 29);
            this.label3.TabIndex = 14;
            this.label3.Text = "เลขผู้เสียภาษี";
            // 
            // txt_Supp_Name
            // 
            this.txt_Supp_Name.Location = new System.Drawing.Point(114, 95);
            this.txt_Supp_Name.MaxLength = 255;
            this.txt_Supp_Name.Name = "txt_Supp_Name";
            this.txt_Supp_Name.Size = new System.Drawing.Size(466, 37);
            this.txt_Supp_Name.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 29);
            this.label4.TabIndex = 16;
            this.label4.Text = "ชื่อเจ้าหนี้";
            // 
            // rtb_Supp_Address
            // 
            this.rtb_Supp_Address.Location = new System.Drawing.Point(114, 137);
            this.rtb_Supp_Address.MaxLength = 255;
            this.rtb_Supp_Address.Name = "rtb_Supp_Address";
            this.rtb_Supp_Address.Size = new System.Drawing.Size(466, 71);
            this.rtb_Supp_Address.TabIndex = 4;
            this.rtb_Supp_Address.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 88);
            this.label5.TabIndex = 22;
            this.label5.Text = "เลขที่ใบเสร็จ, เลขที่สัญญา, ที่อยู่";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_Item
            // 
            this.txt_Item.Location = new System.Drawing.Point(114, 214);
            this.txt_Item.MaxLength = 512;
            this.txt_Item.Name = "txt_Item";
            this.txt_Item.Size = new System.Drawing.Size(466, 37);
            this.txt_Item.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(53, 217);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 29);
            this.label6.TabIndex = 21;
            this.label6.Text = "รายการ";
            // 
            // txt_Amount
            // 
            this.txt_Amount.Location = new System.Drawing.Point(114, 257);
            this.txt_Amount.Name = "txt_Amount";
            this.txt_Amount.Size = new System.Drawing.Size(100, 37);
            this.txt_Amount.TabIndex = 6;
            this.txt_Amount.Text = "0.00";
            this.txt_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Amount.Leave += new System.EventHandler(this.txt_Amount_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(35, 260);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 29);
            this.label7.TabIndex = 13;
            this.label7.Text = "จำนวนเงิน";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(220, 260);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 29);
            this.label8.TabIndex = 12;
            this.label8.Text = "บาท";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(289, 260);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 29);
            this.label9.TabIndex = 11;
            this.label9.Text = "วันที่ครบสัญญา";
            // 
            // mtb_Due_Date
            // 
            this.mtb_Due_Date.Location = new System.Drawing.Point(399, 257);
            this.mtb_Due_Date.Mask = "00/00/0000";
            this.mtb_Due_Date.Name = "mtb_Due_Date";
            this.mtb_Due_Date.Size = new System.Drawing.Size(100, 37);
            this.mtb_Due_Date.TabIndex = 7;
            this.mtb_Due_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_Due_Date.ValidatingType = typeof(System.DateTime);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.Image = global::wr_GFMISM01.Properties.Resources.cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(340, 302);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(53, 39);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Save.Image = global::wr_GFMISM01.Properties.Resources.save;
            this.btn_Save.Location = new System.Drawing.Point(235, 302);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(53, 39);
            this.btn_Save.TabIndex = 9;
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.monthCalendar1.Location = new System.Drawing.Point(120, 38);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 19;
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // btn_Refer_Date
            // 
            this.btn_Refer_Date.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Refer_Date.Image = global::wr_GFMISM01.Properties.Resources.calendar;
            this.btn_Refer_Date.Location = new System.Drawing.Point(214, 5);
            this.btn_Refer_Date.Name = "btn_Refer_Date";
            this.btn_Refer_Date.Size = new System.Drawing.Size(29, 39);
            this.btn_Refer_Date.TabIndex = 1;
            this.btn_Refer_Date.UseVisualStyleBackColor = false;
            this.btn_Refer_Date.Click += new System.EventHandler(this.btn_Refer_Date_Click_1);
            // 
            // monthCalendar2
            // 
            this.monthCalendar2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.monthCalendar2.Location = new System.Drawing.Point(409, 100);
            this.monthCalendar2.Name = "monthCalendar2";
            this.monthCalendar2.TabIndex = 20;
            this.monthCalendar2.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar2_DateSelected);
            // 
            // btn_Due_Date
            // 
            this.btn_Due_Date.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Due_Date.Image = global::wr_GFMISM01.Properties.Resources.calendar;
            this.btn_Due_Date.Location = new System.Drawing.Point(499, 256);
            this.btn_Due_Date.Name = "btn_Due_Date";
            this.btn_Due_Date.Size = new System.Drawing.Size(29, 39);
            this.btn_Due_Date.TabIndex = 8;
            this.btn_Due_Date.UseVisualStyleBackColor = false;
            this.btn_Due_Date.Click += new System.EventHandler(this.btn_Due_Date_Click_1);
            // 
            // Form_Payable2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(592, 356);
            this.Controls.Add(this.monthCalendar2);
            this.Controls.Add(this.btn_Due_Date);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.btn_Refer_Date);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.mtb_Due_Date);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_Amount);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_Item);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rtb_Supp_Address);
            this.Controls.Add(this.txt_Supp_Name);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_Supp_Id);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mtb_Refer_Date);
            this.Controls.Add(this.txt_Refer_No);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Payable2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "บันทึกการรับเงินประกันสัญญา";
            this.Load += new System.EventHandler(this.Form_Payable2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Refer_No;
        private System.Windows.Forms.MaskedTextBox mtb_Refer_Date;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Supp_Id;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Supp_Name;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox rtb_Supp_Address;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Item;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Amount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox mtb_Due_Date;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.Button btn_Refer_Date;
        private System.Windows.Forms.MonthCalendar monthCalendar2;
        private System.Windows.Forms.Button btn_Due_Date;
    }
}
