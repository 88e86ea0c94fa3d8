/*
 * Builds a fixed-size modal picker in code, with a one-day MonthCalendar above OK and Cancel
 * buttons and the form sized from their positions. A mouse pick on a day and the OK button both go
 * through pick, which stores the converted text and closes with OK. Cancel, Esc or the close box
 * leave cThaiDate unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using wr_Lib1.ThaiFunction;

namespace wr_Library1
{
    /// <summary>
    /// Pick-a-day dialog: ShowDialog, then getThaiDate() gives the picked day as dd/mm/yyyy
    /// (Buddhist year), or "" when the dialog was closed without a pick.
    /// </summary>
    public class wr_Calendar : Form
    {
        private MonthCalendar monthCalendar1;
        private Button bt_ok;
        private Button bt_cancel;
        private string cThaiDate = "";

        public wr_Calendar()
        {
            monthCalendar1 = new MonthCalendar();
            bt_ok = new Button();
            bt_cancel = new Button();

            monthCalendar1.Location = new Point(8, 8);
            monthCalendar1.MaxSelectionCount = 1;
            // DateSelected fires on an explicit mouse pick, so clicking a day closes the dialog at
            // once; a day reached by keyboard is taken by OK instead.
            monthCalendar1.DateSelected += new DateRangeEventHandler(monthCalendar1_DateSelected);

            int nTop = monthCalendar1.Bottom + 8;
            bt_ok.Text = "ตกลง";
            bt_ok.Location = new Point(8, nTop);
            bt_ok.Size = new Size(80, 28);
            bt_ok.Click += new EventHandler(bt_ok_Click);

            bt_cancel.Text = "ยกเลิก";
            bt_cancel.Location = new Point(96, nTop);
            bt_cancel.Size = new Size(80, 28);
            // The DialogResult closes the modal form on click without running pick.
            bt_cancel.DialogResult = DialogResult.Cancel;

            Controls.Add(monthCalendar1);
            Controls.Add(bt_ok);
            Controls.Add(bt_cancel);
            AcceptButton = bt_ok;
            CancelButton = bt_cancel;
            // Width is the larger of the calendar's and the Cancel button's right edge (96 + 80 =
            // 176), plus an 8-pixel margin; height ends 8 pixels below the buttons.
            ClientSize = new Size(Math.Max(monthCalendar1.Right, bt_cancel.Right) + 8, bt_ok.Bottom + 8);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "เลือกวันที่";
        }

        public string getThaiDate()
        {
            return cThaiDate;
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            pick(e.Start);
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            pick(monthCalendar1.SelectionStart);
        }

        private void pick(DateTime dDate)
        {
            cThaiDate = new ThaiDate(dDate).getThaiDate();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
