/*
 * Runs one SQL Server statement per call and returns either the filled DataSet or the count of
 * affected rows. Each call opens, uses and disposes a connection of its own. The Hashtable
 * overload turns its entries into named parameters and passes them to the array overload, so both
 * query paths fill the DataSet the same way.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace RENRITEC.MES.FW.SQLMAP.MSSQL
{
    /// <summary>
    /// Runs one statement on SQL Server, each call on a connection of its own.
    /// </summary>
    public static class DacUtil
    {
        public static DataSet ExecuteDataSet(string connectionString, string query, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(query, connection))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                command.Parameters.AddRange(parameters);
                DataSet ds = new DataSet();
                // Fill opens the closed connection itself and closes it afterwards, so this method
                // needs no Open call, unlike ExecuteQuery.
                adapter.Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// Each entry becomes the parameter @key with its value.
        /// </summary>
        public static DataSet ExecuteDataSet(string connectionString, string query, Hashtable parameters)
        {
            List<SqlParameter> list = new List<SqlParameter>();
            foreach (DictionaryEntry item in parameters)
            {
                // An entry with key LOTID and value "L1" becomes @LOTID = "L1". The Hashtable's
                // order doesn't matter because the parameters are bound by name.
                list.Add(new SqlParameter("@" + item.Key, item.Value));
            }
            return ExecuteDataSet(connectionString, query, list.ToArray());
        }

        /// <summary>
        /// Returns the number of rows affected.
        /// </summary>
        public static int ExecuteQuery(string connectionString, string query, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(query, connection))
            {
                command.Parameters.AddRange(parameters);
                // ExecuteNonQuery needs an open connection; the using blocks close it on return
                // and on an exception.
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
