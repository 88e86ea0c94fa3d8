namespace wr_GFMISM01
{
    partial class Form_Payable2_Return
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtb_Detail = new System.Windows.Forms.RichTextBox();
            this.mtb_Ret_Date = new System.Windows.Forms.MaskedTextBox();
            this.btn_Ret_Date = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_VC_No = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Ret_Amount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rtb_Remark = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            // 
            // rtb_Detail
            // 
            this.rtb_Detail.ForeColor = System.Drawing.Color.Blue;
            this.rtb_Detail.Location = new System.Drawing.Point(1, 2);
            this.rtb_Detail.Name = "rtb_Detail";
            this.rtb_Detail.ReadOnly = true;
            this.rtb_Detail.Size = new System.Drawing.Size(495, 138);
            this.rtb_Detail.TabIndex = 13;
            this.rtb_Detail.Text = "";
            // 
            // mtb_Ret_Date
            // 
            this.mtb_Ret_Date.Location = new System.Drawing.Point(366, 146);
            this.mtb_Ret_Date.Mask = "00/00/0000";
            this.mtb_Ret_Date.Name = "mtb_Ret_Date";
            this.mtb_Ret_Date.Size = new System.Drawing.Size(100, 37);
            this.mtb_Ret_Date.TabIndex = 1;
            this.mtb_Ret_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_Ret_Date.ValidatingType = typeof(System.DateTime);
            // 
            // btn_Ret_Date
            // 
            this.btn_Ret_Date.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Ret_Date.Image = global::wr_GFMISM01.Properties.Resources.calendar;
            this.btn_Ret_Date.Location = new System.Drawing.Point(466, 145);
            this.btn_Ret_Date.Name = "btn_Ret_Date";
            this.btn_Ret_Date.Size = new System.Drawing.Size(29, 39);
            this.btn_Ret_Date.TabIndex = 2;
            this.btn_Ret_Date.UseVisualStyleBackColor = false;
            this.btn_Ret_Date.Click += new System.EventHandler(this.btn_Ret_Date_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(284, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 29);
            this.label2.TabIndex = 8;
            this.label2.Text = "วันที่คืนเงิน";
            // 
            // txt_VC_No
            // 
            this.txt_VC_No.Location = new System.Drawing.Point(118, 146);
            this.txt_VC_No.MaxLength = 25;
            this.txt_VC_No.Name = "txt_VC_No";
            this.txt_VC_No.Size = new System.Drawing.Size(154, 37);
            this.txt_VC_No.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 29);
            this.label1.TabIndex = 12;
            this.label1.Text = "เลขที่เอกสาร";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(224, 192);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 29);
            this.label8.TabIndex = 9;
            this.label8.Text = "บาท";
            // 
            // txt_Ret_Amount
            // 
            this.txt_Ret_Amount.Location = new System.Drawing.Point(118, 189);
            this.txt_Ret_Amount.Name = "txt_Ret_Amount";
            this.txt_Ret_Amount.Size = new System.Drawing.Size(100, 37);
            this.txt_Ret_Amount.TabIndex = 3;
            this.txt_Ret_Amount.Text = "0.00";
            this.txt_Ret_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Ret_Amount.Leave += new System.EventHandler(this.txt_Ret_Amount_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 192);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 29);
            this.label7.TabIndex = 11;
            this.label7.Text = "จำนวนเงินที่คืน";
            // 
            // rtb_Remark
            // 
            this.rtb_Remark.Location = new System.Drawing.Point(118, 232);
            this.rtb_Remark.MaxLength = 128;
            this.rtb_Remark.Name = "rtb_Remark";
            this.rtb_Remark.Size = new System.Drawing.Size(377, 65);
            this.rtb_Remark.TabIndex = 4;
            this.rtb_Remark.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 235);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 29);
            this.label3.TabIndex = 10;
            this.label3.Text = "หมายเหตุ";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.Image = global::wr_GFMISM01.Properties.Resources.cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(284, 303);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(53, 39);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Save.Image = global::wr_GFMISM01.Properties.Resources.save;
            this.btn_Save.Location = new System.Drawing.Point(179, 303);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(53, 39);
            this.btn_Save.TabIndex = 5;
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.monthCalendar1.Location = new System.Drawing.Point(295, 187);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 7;
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // Form_Payable2_Return
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(200)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(499, 350);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rtb_Remark);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_Ret_Amount);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_VC_No);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_Ret_Date);
            this.Controls.Add(this.mtb_Ret_Date);
            this.Controls.Add(this.rtb_Detail);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Payable2_Return";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "บันทึกการคืนเงินประกันสัญญา";
            this.Load += new System.EventHandler(this.Form_Payable2_Return_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtb_Detail;
        private System.Windows.Forms.Button btn_Ret_Date;
        private System.Windows.Forms.MaskedTextBox mtb_Ret_Date;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_VC_No;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_Ret_Amount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RichTextBox rtb_Remark;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
    }
}
