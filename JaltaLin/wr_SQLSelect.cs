/*
 * Runs a SQL statement through a new ConnDB1 connection and returns the rows filled into a new
 * DataSet. The statement can be given to the constructor or to Execute.
 */
namespace JaltaLin
{
    public class wr_SQLSelect
    {
        private string cStatement = "";
        public wr_SQLSelect() { }
        public wr_SQLSelect(string cStmt) 
        {
            cStatement = cStmt;
        }
        /// <summary>
        /// Stores cStmt, so a later call to the parameterless Execute runs it again.
        /// </summary>
        public System.Data.DataSet Execute(string cStmt)
        {
            cStatement = cStmt;
            return Execute();
        }
        public System.Data.DataSet Execute()
        {
            System.Data.DataSet pDs1 = new System.Data.DataSet();
            // Any connection or query error is discarded, and the DataSet comes back empty or
            // partly filled.
            try
            {
                ConnDB1 pconn = new ConnDB1();
                System.Data.SqlClient.SqlConnection oCon = pconn.Connect();
                System.Data.SqlClient.SqlDataAdapter oCmd = new System.Data.SqlClient.SqlDataAdapter(cStatement, oCon);
                // Fill puts each result set in its own table, so the first result set becomes
                // Tables[0], the table that wr_Functions reads.
                oCmd.Fill(pDs1);
                oCon.Close();
            }
            catch
            {
            }
            return pDs1;
        }
    }
}
