/*
 * Shows a modal information box with an OK button as soon as an instance is constructed. It is
 * titled "Information." unless a title is passed.
 */
using System.Windows.Forms;

namespace JaltaLin
{
    public class InfoBox
    {
        public InfoBox(IWin32Window oOwner, string cText)
        {
            MessageBox.Show(oOwner, cText, "Information.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public InfoBox(IWin32Window oOwner, string cText,string cTitle)
        {
            MessageBox.Show(oOwner, cText, cTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
