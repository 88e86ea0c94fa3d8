/*
 * A modal list picker. Callers add lines with addItem before ShowDialog. OK or a double-click
 * copies the selected line into cValue and closes the dialog, while cancel clears it. The callers
 * shown split the returned line on commas to get back its first field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaltaLin
{
	/// <summary>
	/// Picker: shows the lines given by addItem; getValues gives the line chosen, or "" when the
	/// dialog closed without one.
	/// </summary>
	public class FormFind1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lst_item;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.Button bt_cancel;
		private string cValue = "";

		public FormFind1()
		{
			InitializeComponent();
		}

		public void addItem(string cItem)
		{
			lst_item.Items.Add(cItem);
		}

		public string getValues()
		{
			return cValue;
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, OK does nothing and the dialog stays open.
			if (lst_item.SelectedIndex >= 0)
			{
				cValue = lst_item.SelectedItem.ToString();
				Close();
			}
		}

		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			cValue = "";
			Close();
		}

		private void InitializeComponent()
		{
			this.lst_item = new System.Windows.Forms.ListBox();
			this.bt_ok = new System.Windows.Forms.Button();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.lst_item.Location = new System.Drawing.Point(8, 8);
			this.lst_item.Size = new System.Drawing.Size(576, 320);
			this.lst_item.DoubleClick += new System.EventHandler(this.bt_ok_Click);
			this.bt_ok.Location = new System.Drawing.Point(408, 336);
			this.bt_ok.Size = new System.Drawing.Size(85, 32);
			this.bt_ok.Text = "ตกลง";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			this.bt_cancel.Location = new System.Drawing.Point(499, 336);
			this.bt_cancel.Size = new System.Drawing.Size(85, 32);
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			this.ClientSize = new System.Drawing.Size(592, 376);
			this.Controls.Add(this.lst_item);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.bt_cancel);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ค้นหา";
		}
	}
}
