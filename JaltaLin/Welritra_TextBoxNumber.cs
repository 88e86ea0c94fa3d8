/*
 * A numeric TextBox that filters keystrokes to digits, control keys and a single dot, then
 * reformats its text with thousands separators and nDec decimal places after each change.
 * SetDecimal sets nDec, which only the TextChanged handler reads.
 */
using System;
using System.Windows.Forms;

namespace JaltaLin
{
    internal class Welritra_TextBoxNumber : System.Windows.Forms.TextBox
    {
        public void SetDecimal(int ndec)
        {
            nDec = ndec;
        }
        /// <summary>
        /// Number of decimal places used by the format; it defaults to 2.
        /// </summary>
        private int nDec = 2;
        public Welritra_TextBoxNumber()
        {
            TextChanged += Text1_TextChanged;
            KeyPress += Text_KeyPress;
        }

        // ความหมายของ sender ก็คือ Object ของ TextBox ที่อยู่หน้าเม้าท์
        //e ก็คือ ค่า Key มันจะทำงานด้วยด้วย keypress
        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // casting  หมายถึง ให้ Object ของ sender
            TextBox txt = (TextBox)sender;
            int ndotPos = 0;
            int j;
            if (txt.Text.Length > 0)
            {
                for (j = 1; j <= txt.Text.Length; j++)
                {
                    if (txt.Text.Substring(j - 1, 1) == ".")
                    {
                        ndotPos = 1;
                        break;
                    }
                }
            }
            // A dot is accepted only while the text has none yet; char.IsNumber also admits other
            // Unicode digits.
            if (ndotPos == 0)
            {
                if (!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        //ความหมายของ sender ก็คือ Object ของ TextBox ที่อยู่หน้าเม้าท์
        //e ก็คือ การเปลี่ยนค่าใน Text box มันจะทำงาน เมื่อ พิมพ์ คำ
        private void Text1_TextChanged(object sender, EventArgs e)
        {
            // casting  หมายถึง ให้ Object ของ sender
            TextBox txt = (TextBox)sender;

            int j;
            // If the caret lies after a dot with at most nDec characters following it, formatting
            // is skipped so the fraction can be typed.
            for (j = 1; j <= txt.SelectionStart; j++)
            {
                if (txt.Text.Substring(j - 1, 1) == "." & txt.Text.Substring(j).Length <= nDec)
                {
                    return;
                }
            }
            if (txt.Tag != null)
            {
                // A Tag of "0" turns off reformatting for this box.
                if (txt.Tag.ToString() == "0")
                    return;
            }
            string cValue = txt.Text;
            int nSelStart = txt.SelectionStart;
            cValue = cValue.Replace(",", "");
            decimal nNum;
            if (decimal.TryParse(cValue, out nNum))
            {
                // With nDec 2, "1234" becomes "1,234.00"; text that does not parse is left as
                // typed.
                cValue = nNum.ToString("N" + nDec.ToString());
                if (nDec == 0)
                {
                    txt.Text = cValue.Trim().Replace(".00", "");
                }
                else
                {
                    txt.Text = cValue.Trim();
                }
            }
            // The caret goes just before the dot, or to the end when there is no dot; e.g.
            // "1,234.00" puts it at 5.
            string[] values = txt.Text.Split('.');
            if (values.Length > 1)
            {
                if (values.Length == 2)
                {
                    txt.SelectionStart = Text.Length - (values[1].Length + 1);
                }
            }
            else
            {
                txt.SelectionStart = Text.Length;
            }
        }
    }
}
