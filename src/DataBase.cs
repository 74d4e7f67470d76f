/*
 * Wraps one OleDb connection to a password-protected Jet database file under the user's
 * application-data folder, with helpers that run SQL text or stored procedures on it. The
 * constructor opens the connection at once and records any failure in isConnected and StrException
 * instead of throwing, so callers must check isConnected first. Most helpers catch their own
 * errors and report them through return values, out strings, StrException or console output.
 * Readers they produce are left open for the caller. Dispose or the finalizer closes and disposes
 * the connection once, guarded by mbDisposed.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace norbeNo
{
	public class DataBase : IDisposable
	{
        /// <summary>
        /// Computed once per process; the trailing backslash lets the database file name be
        /// appended directly.
        /// </summary>
        private static String _pathAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Example Publisher\\Word Addin\\";
        
        #region Database Config
        private OleDbConnection myCon = null;
        private DataSet dSet = null;
        private OleDbCommand cmd = null;
        /// <summary>
        /// Field initializers run before the constructor body, so the connection is always built
        /// from this value; assigning it later does not change the open connection.
        /// </summary>
        public String strConnString = "Data Source=" + _pathAppData + "iqbalsworksecure.mdb;Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<database-password>";
        /// <summary>
        /// Holds the last error as "Source:…\nMessage:…"; only a successful open in the constructor
        /// resets it, later successful calls leave old text in place.
        /// </summary>
        public String StrException = "";
        private OleDbDataReader dReader;
        public bool isConnected = false;
        public bool isError = false;
        
        public DataBase()
        {
            isError = false;
            isConnected = false;
            myCon = new OleDbConnection(strConnString);
            try
            {
                myCon.Open();
                StrException = "";
                isConnected = true;
            }
            catch (OleDbException e)
            {
                String strError = "Source:" + e.Source;
                strError += "\nMessage:" + e.Message;
                StrException = strError;
                isConnected = false;

            }

        }
        #endregion

        #region Disposable Interface

        /// <summary>
        /// Guards Dispose so the close/dispose sequence and GC.SuppressFinalize run at most once.
        /// </summary>
        private bool mbDisposed = false;

        ~DataBase()
        {
            Dispose();
        }

        //Implement IDisposable.
        public void Dispose()
        {
            if (!this.mbDisposed)
            {
                try
                {
                    // Any exception here is swallowed, so the finally block still marks the object
                    // disposed.
                    this.myCon.Close();
                    this.myCon.Dispose();
                }
                catch (Exception e)
                {
                }
                finally
                {
                    // Flag us as disposed
                    this.mbDisposed = true;

                    // Take yourself off the Finalization queue 
                    // to prevent finalization code for this object
                    // from executing a second time.
                    GC.SuppressFinalize(this);
                }
            }
        }
        #endregion

        # region DataBase Queries
        /// <summary>
        /// The reader goes into the dReader field rather than being returned, and a later call
        /// replaces it. Only OleDbException is caught and turned into false plus StrException;
        /// other exception types propagate.
        /// </summary>
        public bool query(string q)
        {
            cmd = new OleDbCommand();
            cmd.CommandText = q;
            cmd.Connection = myCon;

            try
            {
                dReader = cmd.ExecuteReader();
                isError = false;
                return true;
            }
            catch (OleDbException e)
            {
                String strError = "Source:" + e.Source;
                strError += "\nMessage:" + e.Message;
                StrException = strError;
                isError = true;
                return false;
            }
            

        }
        public void close()
        {
            // Skipping a closed connection makes repeated calls harmless. Nothing in the class
            // reopens the connection, so later queries on this instance fail.
            if (myCon.State == ConnectionState.Open)
            {
                try
                {
                    myCon.Close();
                }
                catch (OleDbException e)
                {
                    String strError = "Source:" + e.Source;
                    strError += "\nMessage:" + e.Message;
                    StrException = strError;
                }
            }
        }
        /// <summary>
        /// No try block, so errors reach the caller. SequentialAccess means columns must be read in
        /// ordinal order.
        /// </summary>
        public OleDbDataReader GetDataReaders(string sSql)
        {
            OleDbCommand cmdStat = myCon.CreateCommand();
            cmdStat.CommandText = sSql;
            return cmdStat.ExecuteReader(CommandBehavior.SequentialAccess);
        }
        private OleDbDataReader GetDataReader(string sSql)
        {
            OleDbCommand cmdStat = myCon.CreateCommand();
            cmdStat.CommandText = sSql;
            // CloseConnection makes closing this reader also close the shared myCon used by every
            // other method.
            return cmdStat.ExecuteReader(CommandBehavior.CloseConnection);
        }
        public DataSet GetDataSet(string sSql)
        {
            // Passing null makes the adapter use its default table names.
            return GetDataSet(sSql, null);
        }


        public DataTable GetDataTable(string sSql)
        {
            DataTable dataTable = new DataTable();
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sSql, myCon);
            try
            {
                dataAdapter.Fill(dataTable);
            }
            catch (Exception ex)
            {
                // The error is only printed, so callers get an empty or partly filled table and
                // cannot tell a failure from zero rows.
                Console.WriteLine(ex.Message);
            }
            return dataTable;
        }

        public DataSet GetDataSet(string sSql, string sTableName)
        {
            DataSet dataSet = new DataSet();
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sSql, myCon);
            try
            {
                if (sTableName == null)
                {
                    dataAdapter.Fill(dataSet);
                }
                else
                {
                    dataAdapter.Fill(dataSet, sTableName);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return dataSet;
        }

        public int ExecuteNonQuery(string sSql, out string ErrorMsg)
        {
            ErrorMsg = string.Empty;
            try
            {
                OleDbCommand cmdStatement = myCon.CreateCommand();
                cmdStatement.CommandText = sSql;
                return cmdStatement.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                // Zero is also a valid count for a statement that matches no rows, so callers must
                // check ErrorMsg to detect failure.
                return 0;
            }
        }


        public void Execute_SQL(out System.Data.DataSet ds, string sSql)
        {
            ds = null;
            try
            {
                ds = GetDataSet(sSql);
                // The thrown exception is caught by the empty catch below, so ds stays whatever
                // GetDataSet returned. If a failed fill left no tables, Tables[0] throws and is
                // swallowed the same way.
                if (ds == null || ds.Tables[0].Rows.Count <= 0)
                    throw new UserException("No Records Found");
            }
            catch
            {
            }
        }
        public void Execute_SQL1(out System.Data.DataTable dt, string sSql)
        {
            dt = null;
            try
            {
                // GetDataTable never returns null, so on no rows or an error dt is an empty table.
                dt = GetDataTable(sSql);
                if (dt == null || dt.Rows.Count <= 0)
                    throw new UserException("No Records Found");
            }
            catch
            {
            }
        }

        public bool ExecuteScalar(string sSql, out object Result, out string ErrorMsg)
        {
            Result = null;
            ErrorMsg = string.Empty;
            try
            {
                OleDbCommand cmdStatement = myCon.CreateCommand();
                cmdStatement.CommandText = sSql;
                // Returns the first column of the first row; Result is null when no rows come back
                // and DBNull when that value is null.
                Result = cmdStatement.ExecuteScalar();
                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }
        #endregion
        #region PARAMETERs function
        /// <summary>
        /// On failure this returns null, not a reader left from an earlier call.
        /// </summary>
        public OleDbDataReader GetDataSet(string[] paramName, string[] paramValue, string StoredProcedureName)
        {
            dReader = null;
            try
            {
                // This local cmd hides the class field of the same name, so query's stored command
                // is untouched.
                OleDbCommand cmd = new OleDbCommand(StoredProcedureName, myCon);
                cmd.CommandType = CommandType.StoredProcedure;
                // With CommandType.StoredProcedure, OleDb binds parameters by position, so the
                // array order must match the procedure's. Example: names {"id"}, values {"5"} add
                // one parameter "@id"="5". Arrays of unequal length run the procedure with no
                // parameters.
                if (paramName.Length > 0 && paramName.Length == paramValue.Length)
                {
                    for (int i = 0; i < paramName.Length; i++)
                    {
                        cmd.Parameters.Add(new OleDbParameter("@" + paramName[i], paramValue[i]));
                    }
                }
                dReader = cmd.ExecuteReader();
            
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return dReader;
        }

        public DataTable GetDataSetforGrid(string[] paramName, string[] paramValue, string StoredProcedureName)
        {
            DataTable dtable = new DataTable();
            try
            {
                OleDbCommand cmd = new OleDbCommand(StoredProcedureName, myCon);
                cmd.CommandType = CommandType.StoredProcedure;
                if (paramName.Length > 0 && paramName.Length == paramValue.Length)
                {
                    for (int i = 0; i < paramName.Length; i++)
                    {
                        cmd.Parameters.Add(new OleDbParameter("@" + paramName[i], paramValue[i]));
                    }
                }


                OleDbDataAdapter sqlDa = new OleDbDataAdapter();
                sqlDa.SelectCommand = cmd;
                // Fill opens and closes the connection itself only if it is closed; here myCon is
                // normally already open and stays open.
                sqlDa.Fill(dtable);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return dtable;
        }

        public OleDbDataReader GetReader(string[] paramName, string[] paramValue, string StoredProcedureName)
        {
            OleDbCommand command = new OleDbCommand();
            
            try
            {
                command.Connection = myCon;
                command.CommandText = StoredProcedureName;
                command.CommandType = CommandType.StoredProcedure;

                if (paramName.Length > 0 && paramName.Length == paramValue.Length)
                {
                    for (int i = 0; i < paramName.Length; i++)
                    {
                        command.Parameters.Add(new OleDbParameter("@" + paramName[i], paramValue[i]));
                    }
                }
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // This runs outside the try, so execution errors reach the caller, while errors while
            // building parameters are only printed.
            return command.ExecuteReader();
        }


        #endregion
	}
}
