/*
 * Runs SQL Server reads and writes for callers that pass either one statement or a serialized
 * list. Reads go through one shared connection built from the first connection settings. Writes
 * open a new connection per call from the second settings, and each list of writes runs in one
 * transaction. The run-number methods read a counter, add a step, zero-pad it, put it into a
 * header string and put that header into every statement, so the counter update and the data
 * writes commit or roll back together. With empty settings, Open throws and is caught, so reads
 * return an empty DataSet and writes return 0.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms;
using wr_Library1;

namespace JaltaLin
{
	public class DB_SQLServer_LN
	{
		/// <summary>
		/// Shared by both SQLQuery overloads, which open and close it on each call; its connection
		/// string stays empty until setConnection1 is called.
		/// </summary>
		private SqlConnection sqlConnection1;
		public string cConnect1 = "";
		/// <summary>
		/// Read by each write method, which builds a new connection from it per call; it is never
		/// applied to sqlConnection1.
		/// </summary>
		public string cConnect2 = "";

		public DB_SQLServer_LN()
		{
			sqlConnection1 = new SqlConnection();
			sqlConnection1.ConnectionString = cConnect1;
		}

		/// <summary>
		/// Builds the read connection string from the four parts and applies it to the shared
		/// connection at once.
		/// </summary>
		public void setConnection1(string cDataSource,string cDatabase,string cUser,string cPasswd)
		{
			cConnect1 = "workstation id=WRS9;packet size=4096;user id="+cUser+";password="+cPasswd+";data source="+cDataSource+";persist security info=True;initial catalog="+cDatabase;
			sqlConnection1.ConnectionString = cConnect1;
		}

		/// <summary>
		/// Only stores the string; the write methods pick it up when they next create their
		/// connection.
		/// </summary>
		public void setConnection2(string cDataSource,string cDatabase,string cUser,string cPasswd)
		{
			cConnect2 = "workstation id=WRS9;packet size=4096;user id="+cUser+";password="+cPasswd+";data source="+cDataSource+";persist security info=True;initial catalog="+cDatabase;
		}


		/// <summary>
		/// Open and Fill errors are caught, so a failure returns the DataSet as far as it was
		/// filled, empty if nothing was read.
		/// </summary>
		private DataSet SQLQuery(string cSmt)
		{
			DataSet ds = new DataSet();
			try
			{
				sqlConnection1.Open();
				try
				{
					SqlDataAdapter dataAdapter = new SqlDataAdapter(cSmt, sqlConnection1);
					dataAdapter.Fill(ds);
				}
				catch
				{ }
				sqlConnection1.Close();
			}
			catch
			{ }
			return ds;
		}

		/// <summary>
		/// Each statement fills its own table, named by its position: the first becomes "Table0",
		/// the third "Table2". If one statement fails, the loop stops and the tables filled before
		/// it are returned.
		/// </summary>
		private DataSet SQLQuery(ArrayList aStmt)
		{
			DataSet ds = new DataSet();
			SqlDataAdapter dataAdapter;
			string cName = "";
			try
			{
				sqlConnection1.Open();
				try
				{						
					for ( int i=0; i<aStmt.Count; i++)
					{
						cName = "Table" + i.ToString().Trim();
						dataAdapter = new SqlDataAdapter(aStmt[i].ToString(), sqlConnection1);
						dataAdapter.Fill(ds,cName);
					}
				}
				catch
				{ }
				sqlConnection1.Close();
			}
			catch
			{ }
			return ds;
		}

		/// <summary>
		/// Uses a connection the caller has already opened and leaves it open, so the counter read
		/// can share the connection that the transaction uses next.
		/// </summary>
		private DataSet SQLQuery2(string cSmt, SqlConnection oConn1)
		{
			DataSet ds = new DataSet();
			try
			{
				SqlDataAdapter dataAdapter = new SqlDataAdapter(cSmt, oConn1);
				dataAdapter.Fill(ds);
			}
			catch
			{ }
			return ds;
		}

		private DataSet SQLQuery2(ArrayList aStmt,SqlConnection oConn1 )
		{
			DataSet ds = new DataSet();
			SqlDataAdapter dataAdapter;
			string cName = "";
			try
			{
				for ( int i=0; i<aStmt.Count; i++)
				{
					cName = "Table" + i.ToString().Trim();
					dataAdapter = new SqlDataAdapter(aStmt[i].ToString(), oConn1);
					dataAdapter.Fill(ds,cName);
				}
			}
			catch
			{ }
			return ds;
		}

		/// <summary>
		/// Returns the affected-row count from ExecuteNonQuery, or 0 if opening or executing fails.
		/// </summary>
		private int SqlExecute(string cStmt)
		{
			SqlCommand oComm;
			SqlConnection oConn1 = new SqlConnection();
			oConn1.ConnectionString = cConnect2;
			int nResult = 0;
			try
			{
				oConn1.Open();
				try
				{
					oComm = new SqlCommand ();
					oComm.Connection = oConn1;
					oComm.CommandText = cStmt;
					nResult = oComm.ExecuteNonQuery();
				}
				catch{}
				oConn1.Close();
			}
			catch { }
			return nResult;
		}

		/// <summary>
		/// Runs all statements in one transaction and adds up their counts; for example, counts 3,
		/// -1 and 2 sum to 6. Any failure rolls back and gives 0, so 0 covers both failure and
		/// statements that touched no rows.
		/// </summary>
		private int SqlExecute(ArrayList aStmt)
		{
			SqlCommand oComm;
			SqlTransaction myTransaction;
			SqlConnection oConn1 = new SqlConnection();
			oConn1.ConnectionString = cConnect2;
			int nResult  = 0;
			int nCounter = 0;
			try
			{
				oConn1.Open();
				oComm = new SqlCommand ();
				myTransaction = oConn1.BeginTransaction();
				oComm.Connection = oConn1;
				oComm.Transaction = myTransaction;
				try
				{
					for (int i=0; i<aStmt.Count; i++)
					{
						oComm.CommandText = aStmt[i].ToString();
						nCounter = oComm.ExecuteNonQuery();
						// ExecuteNonQuery returns -1 for statements that report no row count, and
						// these are counted as one.
						if (nCounter == -1) {nCounter = 1;}
						nResult += nCounter;
					}
					myTransaction.Commit();
				}
				catch
				{
					myTransaction.Rollback();
					nResult = 0;
				}
				oConn1.Close();
			}
			catch { oConn1.Close(); }
			return nResult;
		}

		/// <summary>
		/// The counter is read on the same connection before the transaction begins, then updated
		/// inside it together with the data statements.
		/// </summary>
		private int SqlExecuteRun(wr_GenSQLStatement oDatas)
		{
			SqlCommand oComm;
			SqlTransaction myTransaction;
			SqlConnection oConn1 = new SqlConnection();
			oConn1.ConnectionString = cConnect2;
			int nResult  = 0;
			int nCounter = 0;
			try
			{
				oConn1.Open();
				int    nNew  = 0;
				try
				{
					// An empty or failed select leaves the DataSet without tables, so Tables[0]
					// throws; the catch below lets the work go on only when no counter select was
					// given.
					DataSet oDS1 = SQLQuery2(oDatas.cRunSelect,oConn1);
					if (oDS1.Tables[0].Rows.Count > 0)
					{
						// nFieldRun picks the column in the first row; a value that is not a
						// number throws, and the call ends with 0.
						nNew = Int32.Parse(oDS1.Tables[0].Rows[0][oDatas.nFieldRun].ToString().Trim());
					}
				}
				catch
				{
					// Without the counter no number is given, and nothing is written.
					if (oDatas.cRunSelect.Length > 0) { oConn1.Close(); return nResult; }
				}
				oComm = new SqlCommand ();
				myTransaction = oConn1.BeginTransaction();
				oComm.Connection = oConn1;
				oComm.Transaction = myTransaction;
				string cHead = oDatas.cHeadRun;
				string cRun  = "";
				string cV;
				try
				{
					// Check Need Update
					if (oDatas.cRunSelect.Length > 0)
					{
						// Example: counter 41, step 1 and pad 6 give "000042", so a header
						// "INV-$0" becomes "INV-000042"; the row count of cRunUpdate is added to
						// the result.
						nNew = nNew + oDatas.nStepRun;
						cRun = nNew.ToString().Trim().PadLeft(oDatas.nPadRun,'0');
						cHead = cHead.Replace("$0",cRun);
						oComm.CommandText = oDatas.cRunUpdate;
						nCounter = oComm.ExecuteNonQuery();
						nResult += nCounter;
					}
					else
					{
						// With no counter the header is empty, so "$0" is removed from the
						// statements.
						cHead = "";
					}
					// Update Datas
					ArrayList oLs = oDatas.getStatement();
					for (int i=0; i<oLs.Count; i++)
					{
						cV = oLs[i].ToString();
						// Every "$0" becomes the whole header, not the bare number.
						cV = cV.Replace("$0",cHead);
						oComm.CommandText = cV;
						nCounter = oComm.ExecuteNonQuery();
						if (nCounter == -1) {nCounter = 1;}
						nResult += nCounter;
					}
					myTransaction.Commit();
				}
				catch
				{
					myTransaction.Rollback();
					nResult = 0;
				}
				oConn1.Close();
			}
			catch { oConn1.Close(); }
			return nResult;
		}

		/// <summary>
		/// Follows the same steps as SqlExecuteRun but returns a pair: [0] the summed row count and
		/// [1] the header that was written. Both are set only after commit, so on failure they stay
		/// 0 and "".
		/// </summary>
		private object[] SqlExecuteRun2(wr_GenSQLStatement oDatas)
		{
			SqlCommand oComm;
			SqlTransaction myTransaction;
			SqlConnection oConn1 = new SqlConnection();
			oConn1.ConnectionString = cConnect2;
			object[] oResult = new object[2];
			oResult[0] = 0;
			oResult[1] = "";
			int nResult  = 0;
			int nCounter = 0;
			try
			{
				oConn1.Open();
				int    nNew  = 0;
				try
				{
					DataSet oDS1 = SQLQuery2(oDatas.cRunSelect,oConn1);
					if (oDS1.Tables[0].Rows.Count > 0)
					{
						nNew = Int32.Parse(oDS1.Tables[0].Rows[0][oDatas.nFieldRun].ToString().Trim());
					}
				}
				catch
				{
					// Without the counter no number is given, and nothing is written.
					if (oDatas.cRunSelect.Length > 0) { oConn1.Close(); return oResult; }
				}
				oComm = new SqlCommand ();
				myTransaction = oConn1.BeginTransaction();
				oComm.Connection = oConn1;
				oComm.Transaction = myTransaction;
				string cHead = oDatas.cHeadRun;
				string cRun  = "";
				string cV;
				try
				{
					// Check Need Update
					if (oDatas.cRunSelect.Length > 0)
					{
						nNew = nNew + oDatas.nStepRun;
						cRun = nNew.ToString().Trim().PadLeft(oDatas.nPadRun,'0');
						cHead = cHead.Replace("$0",cRun);
						oComm.CommandText = oDatas.cRunUpdate;
						nCounter = oComm.ExecuteNonQuery();
						nResult += nCounter;
					}
					else
					{
						cHead = "";
					}
					// Update Datas
					ArrayList oLs = oDatas.getStatement();
					for (int i=0; i<oLs.Count; i++)
					{
						cV = oLs[i].ToString();
						cV = cV.Replace("$0",cHead);
						oComm.CommandText = cV;
						nCounter = oComm.ExecuteNonQuery();
						if (nCounter == -1) {nCounter = 1;}
						nResult += nCounter;
					}
					myTransaction.Commit();
					oResult[0] = nResult;
					oResult[1] = cHead;
				}
				catch
				{
					myTransaction.Rollback();
					nResult = 0;
				}
				oConn1.Close();
			}
			catch { oConn1.Close(); }
			return oResult;
		}

		public DataSet SQLSelect(string cSmt)
		{
			return SQLQuery(cSmt);
		}

		/// <summary>
		/// The argument is a serialized wr_ArrayParameter whose getObject list supplies the
		/// statements; their results come back as Table0, Table1 and so on.
		/// </summary>
		public DataSet SQLSelectSet(string xSmt)
		{
			wr_ArrayParameter aP = new wr_ArrayParameter();
			aP = aP.Deserialization(xSmt);
			return SQLQuery(aP.getObject());
		}

		public int SQLExecute(string cStmt)
		{
			return SqlExecute(cStmt);
		}

		/// <summary>
		/// Deserializes the list and runs it as one transaction through SqlExecute.
		/// </summary>
		public int SQLExecuteSet(string xSmt)
		{
			wr_ArrayParameter aP = new wr_ArrayParameter();
			aP = aP.Deserialization(xSmt);
			return SqlExecute(aP.getObject());
		}

		/// <summary>
		/// Deserializes a wr_GenSQLStatement that carries the counter select and update, the
		/// column, step, padding, header and data statements.
		/// </summary>
		public int SQLExecuteRun(string xSmt)
		{
			wr_GenSQLStatement aP = new wr_GenSQLStatement ();
			aP = aP.Deserialization(xSmt);
			return SqlExecuteRun(aP);
		}

		public object[] SQLExecuteRun2(string xSmt)
		{
			wr_GenSQLStatement aP = new wr_GenSQLStatement ();
			aP = aP.Deserialization(xSmt);
			return SqlExecuteRun2(aP);
		}
	}
}
