using System.Windows.Forms;

namespace wr_Lib1.Controls
{
    public class wr_ComboBox
    {
        // Selects the first item whose text starts with cKey ("000000" picks "000000, ทุกบัญชี").
        public void setValue(ComboBox oCombo, string cKey)
        {
            for (int i = 0; i < oCombo.Items.Count; i++)
            {
                if (oCombo.Items[i].ToString().StartsWith(cKey, System.StringComparison.Ordinal))
                {
                    oCombo.SelectedIndex = i;
                    return;
                }
            }
        }
    }
}
