/*
 * Dialog for splitting one amount into two positive parts. The caller calls setDatas to show a
 * description and the total, displays the form, then reads getResult. The result list holds the
 * two part amounts only after OK accepts a valid split. Cancel empties it.
 */
namespace JaltaLin
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormVCPay12_IList : Form
    {
        private TextBox paid_amount;
        private Label label7;
        private RichTextBox vc_item;
        private Label label1;
        private Label label2;
        private Button bt_cancel;
        private Button bt_ok;
        private Label label3;
        private Label label4;
        private TextBox paid_amount1;
        private TextBox paid_amount2;
        private Container components = null;
        /// <summary>
        /// Shared between the OK and Cancel handlers and returned by getResult; holds exactly two
        /// doubles after a successful OK.
        /// </summary>
        private ArrayList aDatasRet = new ArrayList();

        public FormVCPay12_IList()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.paid_amount = new TextBox();
            this.label7 = new Label();
            this.vc_item = new RichTextBox();
            this.label1 = new Label();
            this.paid_amount1 = new TextBox();
            this.label2 = new Label();
            this.bt_cancel = new Button();
            this.bt_ok = new Button();
            this.label3 = new Label();
            this.paid_amount2 = new TextBox();
            this.label4 = new Label();
            base.SuspendLayout();
            this.paid_amount.Enabled = false;
            this.paid_amount.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.paid_amount.Location = new Point(144, 80);
            this.paid_amount.MaxLength = 15;
            this.paid_amount.Name = "paid_amount";
            this.paid_amount.ReadOnly = true;
            this.paid_amount.Size = new Size(136, 37);
            this.paid_amount.TabIndex = 5;
            this.paid_amount.Text = "";
            this.paid_amount.TextAlign = HorizontalAlignment.Right;
            this.label7.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new Point(8, 80);
            this.label7.Name = "label7";
            this.label7.Size = new Size(128, 40);
            this.label7.TabIndex = 71;
            this.label7.Text = "จำนวนเงิน";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            this.vc_item.Enabled = false;
            this.vc_item.Location = new Point(144, 8);
            this.vc_item.MaxLength = 2048;
            this.vc_item.Name = "vc_item";
            this.vc_item.ReadOnly = true;
            this.vc_item.Size = new Size(528, 64);
            this.vc_item.TabIndex = 4;
            this.vc_item.Text = "";
            this.label1.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new Point(16, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 32);
            this.label1.TabIndex = 70;
            this.label1.Text = "รายการคำอธิบาย";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.paid_amount1.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.paid_amount1.Location = new Point(536, 80);
            this.paid_amount1.MaxLength = 15;
            this.paid_amount1.Name = "paid_amount1";
            this.paid_amount1.Size = new Size(136, 37);
            this.paid_amount1.TabIndex = 0;
            this.paid_amount1.Text = "";
            this.paid_amount1.TextAlign = HorizontalAlignment.Right;
            this.label2.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new Point(400, 80);
            this.label2.Name = "label2";
            this.label2.Size = new Size(128, 40);
            this.label2.TabIndex = 73;
            this.label2.Text = "จำนวนเงินที่ 1";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.bt_cancel.BackColor = Color.FromArgb(192, 255, 192);
            this.bt_cancel.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.bt_cancel.Location = new Point(392, 184);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(136, 40);
            this.bt_cancel.TabIndex = 3;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.Click += new EventHandler(this.bt_cancel_Click);
            this.bt_ok.BackColor = Color.FromArgb(192, 255, 192);
            this.bt_ok.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.bt_ok.Location = new Point(152, 184);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(136, 40);
            this.bt_ok.TabIndex = 2;
            this.bt_ok.Text = "ตกลง";
            this.bt_ok.Click += new EventHandler(this.bt_ok_Click);
            this.label3.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new Point(400, 128);
            this.label3.Name = "label3";
            this.label3.Size = new Size(128, 40);
            this.label3.TabIndex = 77;
            this.label3.Text = "จำนวนเงินที่ 2";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.paid_amount2.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.paid_amount2.Location = new Point(536, 128);
            this.paid_amount2.MaxLength = 15;
            this.paid_amount2.Name = "paid_amount2";
            this.paid_amount2.Size = new Size(136, 37);
            this.paid_amount2.TabIndex = 1;
            this.paid_amount2.Text = "";
            this.paid_amount2.TextAlign = HorizontalAlignment.Right;
            this.label4.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new Point(280, 104);
            this.label4.Name = "label4";
            this.label4.Size = new Size(128, 40);
            this.label4.TabIndex = 78;
            this.label4.Text = "แยกเป็น --->";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            base.AutoScaleBaseSize = new Size(7, 30);
            this.BackColor = Color.FromArgb(255, 255, 192);
            base.ClientSize = new Size(680, 238);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.paid_amount2);
            base.Controls.Add(this.bt_cancel);
            base.Controls.Add(this.bt_ok);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.paid_amount1);
            base.Controls.Add(this.paid_amount);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.vc_item);
            base.Controls.Add(this.label1);
            this.Font = new Font("CordiaUPC", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            base.Name = "FormVCPay12_IList";
            this.Text = "การแยกรายการ";
            base.Load += new EventHandler(this.FormVCPay12_IList_Load);
            base.ResumeLayout(false);
        }

        public ArrayList getResult()
        {
            return this.aDatasRet;
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            this.aDatasRet.Clear();
            base.Close();
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            Val d = new Val();
            // Both parts must be above zero and, rounded to two decimals, add up to the total. For
            // example, 100.50 is accepted as 40.25 plus 60.25. Any other input leaves the form
            // open with the list unchanged.
            if ((d.getDouble(this.paid_amount1.Text) > 0.0) && (d.getDouble(this.paid_amount2.Text) > 0.0) && (Math.Round(d.getDouble(this.paid_amount1.Text) + d.getDouble(this.paid_amount2.Text), 2) == Math.Round(d.getDouble(this.paid_amount.Text), 2)))
            {
                this.aDatasRet.Clear();
                this.aDatasRet.Add(d.getDouble(this.paid_amount1.Text));
                this.aDatasRet.Add(d.getDouble(this.paid_amount2.Text));
                base.Close();
            }
        }

        private void FormVCPay12_IList_Load(object sender, EventArgs e)
        {
        }

        public void setDatas(string cItem, double nAmount)
        {
            this.vc_item.Text = cItem;
            this.paid_amount.Text = nAmount.ToString("#,###,##0.00");
            // Both parts start at 0.00, so OK is rejected until the user enters two positive
            // amounts.
            this.paid_amount1.Text = "0.00";
            this.paid_amount2.Text = "0.00";
        }
    }
}
