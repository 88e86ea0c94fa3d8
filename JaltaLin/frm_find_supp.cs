/*
 * Supplier lookup dialog: find_supp fills the list with matches from mis.gf_Supplier, and the user
 * picks one by double-click or OK, or closes with Cancel. After the form closes, the caller reads
 * getChk to learn whether a pick was confirmed and getValue for the picked entry split on '~'.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using wr_GFMISM01;

namespace JaltaLin {
    public class frm_find_supp : Form
    {
        private bool chk = false;
        /// <summary>
        /// Holds the two parts of "tax_no ~ supp_name" without trimming, so "0105 ~ ABC" yields
        /// "0105 " and " ABC". It is empty after Cancel, or after a confirm with nothing selected.
        /// </summary>
        private string[] return_values;
        private ListBox lv_result;
        private Button btn_Ok;
        private Button btn_Cancel;
        private IContainer components = null; // Required designer variable.

        public frm_find_supp() {
            InitializeComponent();
        }

        /// <summary>
        /// Appends to the list without clearing it, so a second call adds its rows after those of
        /// the first. A row matches when either column contains src anywhere.
        /// </summary>
        public void find_supp(string src) {
            string s1;
            string wsql;

            wsql = "";
            DB_MIS1 db1 = new DB_MIS1();

            // Doubles each single quote, as a SQL string literal needs in order to hold one. A
            // null src searches as empty text, which matches any non-null tax_no or supp_name.
            string srcEsc = (src ?? "").Replace("'", "''");
            wsql = "select * from mis.gf_Supplier where tax_no like '%" + srcEsc + "%' or supp_name like '%" + srcEsc + "%' ";
            DataSet ds = db1.DataSetSelect(wsql);

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int j = 0; j <= ds.Tables[0].Rows.Count - 1; j++)
                    {
                        s1 = ds.Tables[0].Rows[j]["tax_no"].ToString().Trim() + " ~ " + ds.Tables[0].Rows[j]["supp_name"].ToString().Trim();
                        lv_result.Items.Add(s1);
                    }
                }
            }

            ds.Clear();
        }

        private void lv_result_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // Tracks the current selection but leaves chk false, so only OK or a double-click
                // confirms a pick.
                return_values = lv_result.SelectedItem.ToString().Split(new char[] { '~' });
            } catch {
            }
        }

        public bool getChk() {
            return chk;
        }

        public Array getValue() {
            return return_values;
        }

        private void lv_result_DoubleClick(object sender, EventArgs e) {
            try
            {
                return_values = lv_result.SelectedItem.ToString().Split(new char[] { '~' });
                chk = true;
            }
            catch
            {
                // SelectedItem is null when nothing is selected. The resulting exception lands
                // here, leaving an empty result with chk unchanged.
                return_values = new string[]{ };
            }
            Close();
        }

        private void frm_find_supp_Load(object sender, EventArgs e) {

        }

        private void btn_Ok_Click(object sender, EventArgs e) {
            try
            {
                return_values = lv_result.SelectedItem.ToString().Split(new char[] { '~' });
                chk = true;
            }
            catch
            {
                return_values = new string[] { };
            }
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e) {
            return_values = new string[] { };
            Close();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lv_result = new System.Windows.Forms.ListBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lv_result
            // 
            this.lv_result.Dock = System.Windows.Forms.DockStyle.Top;
            this.lv_result.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lv_result.FormattingEnabled = true;
            this.lv_result.ItemHeight = 29;
            this.lv_result.Location = new System.Drawing.Point(0, 0);
            this.lv_result.Name = "lv_result";
            this.lv_result.Size = new System.Drawing.Size(674, 381);
            this.lv_result.TabIndex = 0;
            this.lv_result.SelectedIndexChanged += new System.EventHandler(this.lv_result_SelectedIndexChanged);
            this.lv_result.DoubleClick += new System.EventHandler(this.lv_result_DoubleClick);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btn_Ok.Image = global::JaltaLin.Properties.Resources.apply1;
            this.btn_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Ok.Location = new System.Drawing.Point(209, 394);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(99, 36);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "ตกลง";
            this.btn_Ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btn_Cancel.Image = global::JaltaLin.Properties.Resources.cancel;
            this.btn_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Cancel.Location = new System.Drawing.Point(366, 394);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(99, 36);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "ปิด/ออก";
            this.btn_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // frm_find_supp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(674, 442);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.lv_result);
            this.Name = "frm_find_supp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "รายการผู้ขาย";
            this.Load += new System.EventHandler(this.frm_find_supp_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
