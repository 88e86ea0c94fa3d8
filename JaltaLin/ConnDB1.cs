/*
 * Opens a SQL Server connection from the "MIS1" connection string in the application
 * configuration, and keeps it in oConn so Close can shut it later.
 */
using System.Data.SqlClient;


namespace JaltaLin
{
    public class ConnDB1
    {
        private SqlConnection oConn;
        public ConnDB1()
        {
        }
        public SqlConnection Connect()
        {
            oConn = new SqlConnection();
            // If the entry is missing or Open fails, the exception is discarded and the unopened
            // connection object is still returned.
            try
            {
                oConn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MIS1"].ConnectionString;
                oConn.Open();
            }
            catch
            {
            }
            return oConn;
        }
        /// <summary>
        /// Connect must run first, since oConn is null until then.
        /// </summary>
        public void Close()
        {
            oConn.Close();
        }
    }
}
