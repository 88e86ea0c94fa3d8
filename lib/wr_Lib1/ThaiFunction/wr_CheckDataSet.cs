using System.Data;

namespace wr_Lib1.ThaiFunction
{
    public class wr_CheckDataSet
    {
        // true when the first table of the answer has rows
        public static bool HaveDatas(DataSet oData)
        {
            return oData != null && oData.Tables.Count > 0 && oData.Tables[0].Rows.Count > 0;
        }
    }
}
