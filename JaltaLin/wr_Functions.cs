/*
 * Turns the first table of a DataSet into a jagged string array, with one inner array per row
 * holding each column's ToString text.
 */
namespace JaltaLin
{
    public class wr_Functions
    {
        public string[][] ConvertDataSetToStringArray(System.Data.DataSet pDs1)
        {
            // The result stays empty when there are no rows or no tables. If an error occurs after
            // allocation, the partly filled array is returned.
            string[][] lResult = new string[0][];
            try {
                if (pDs1.Tables[0].Rows.Count > 0)
                {
                    lResult = new string[pDs1.Tables[0].Rows.Count][];
                }
                for (int i = 0; i < pDs1.Tables[0].Rows.Count; ++i)
                {
                    lResult[i] = new string[pDs1.Tables[0].Rows[i].ItemArray.Length];
                    for (int j = 0; j < pDs1.Tables[0].Rows[i].ItemArray.Length; ++j)
                    {
                        // DBNull values become empty strings through ToString.
                        lResult[i][j] = pDs1.Tables[0].Rows[i][j].ToString();
                    }
                }
            } catch { }
            return lResult;
        }
    }
}
