using System.Windows.Forms;

namespace wr_Lib1
{
    /// <summary>
    /// Base of the accounting screens: a Form that knows the budget year, accounting round and
    /// budget type it works on (the opener sets them).
    /// </summary>
    public class wr_FormTemplate1 : Form
    {
        public string cBudgetYear = "";
        public string cRoundNo = "";
        public string cBudgetType_Id = "";
    }
}
