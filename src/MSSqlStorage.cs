/*
 * Keeps <sql> statements as XML text in SQL Server, one row per SQLID, and logs changes on
 * request. Every call goes through DacUtil with the connection string from the default
 * configuration. Put and Remove read the stored text first, which chooses INSERT or UPDATE and
 * gives the log entry its before value. LoadAll parses every row into an XmlNode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using RENRITEC.MES.FW.Configuration;

namespace RENRITEC.MES.FW.SQLMAP.MSSQL
{
    /// <summary>
    /// The statement store in SQL Server: SS_SQLMAPSTORE holds each &lt;sql&gt; statement by its id,
    /// SS_SQLMAPSTORE_LOG each logged change (schema.sql).
    /// </summary>
    public class MSSqlStorage
    {
        public static string ConnectionString
        {
            // Without reload the cached Config.xml document is used, so changes to the file after
            // the first read aren't seen; a missing key gives an empty string.
            get { return ConfigManager.Default.ReadConfig("CONNECTIONSTRINGS", "SQLMAPSTORE", false); }
        }

        /// <summary>
        /// All stored statements by SQLID.
        /// </summary>
        public SortedDictionary<string, XmlNode> LoadAll()
        {
            // Ordinal keys are case-sensitive and sort by character code, so "Abc" and "abc" are
            // separate keys and "Abc" sorts first.
            SortedDictionary<string, XmlNode> items = new SortedDictionary<string, XmlNode>(StringComparer.Ordinal);
            using (DataSet ds = DacUtil.ExecuteDataSet(ConnectionString, "SELECT SQLID, SQL_XML FROM SS_SQLMAPSTORE"))
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.PreserveWhitespace = true;
                    doc.LoadXml(row["SQL_XML"].ToString());
                    items[row["SQLID"].ToString()] = doc.DocumentElement;
                }
            }
            return items;
        }

        /// <summary>
        /// Stores the &lt;sql&gt; statement under its id attribute, inserting or replacing it.
        /// </summary>
        public void Put(string xml, bool log, string desc)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // The root element must carry an id attribute; without one Attributes["id"] is null
            // and this line throws.
            string sqlid = doc.DocumentElement.Attributes["id"].Value;
            string before = Read(sqlid);
            string query = before == null
                ? "INSERT INTO SS_SQLMAPSTORE (SQLID, SQL_XML) VALUES (@SQLID, @SQL_XML)"
                : "UPDATE SS_SQLMAPSTORE SET SQL_XML = @SQL_XML WHERE SQLID = @SQLID";
            DacUtil.ExecuteQuery(ConnectionString, query, new SqlParameter("@SQLID", sqlid), new SqlParameter("@SQL_XML", xml));
            if (log) Log(sqlid, before == null ? "INSERT" : "UPDATE", desc, before, xml);
        }

        public void Remove(string sqlid, bool log, string desc)
        {
            // When no row has this id, before is null, the DELETE removes nothing, and a DELETE
            // log entry is still written.
            string before = Read(sqlid);
            DacUtil.ExecuteQuery(ConnectionString, "DELETE FROM SS_SQLMAPSTORE WHERE SQLID = @SQLID", new SqlParameter("@SQLID", sqlid));
            if (log) Log(sqlid, "DELETE", desc, before, null);
        }

        private string Read(string sqlid)
        {
            using (DataSet ds = DacUtil.ExecuteDataSet(ConnectionString, "SELECT SQL_XML FROM SS_SQLMAPSTORE WHERE SQLID = @SQLID", new SqlParameter("@SQLID", sqlid)))
            {
                DataRowCollection rows = ds.Tables[0].Rows;
                return rows.Count == 0 ? null : rows[0][0].ToString();
            }
        }

        private void Log(string sqlid, string logType, string desc, string before, string after)
        {
            // The sequence number is one past the largest already logged; on an empty log COALESCE
            // gives 0, so the first entry is 1.
            string query = "INSERT INTO SS_SQLMAPSTORE_LOG (sqc, sqlid, log_type, user_id, log_desc, cdate, log_before, log_after)"
                + " SELECT COALESCE(MAX(sqc), 0) + 1, @sqlid, @log_type, @user_id, @log_desc, @cdate, @log_before, @log_after FROM SS_SQLMAPSTORE_LOG";
            // A null before or after becomes DBNull because a SqlParameter whose Value is null
            // counts as not supplied; cdate is local time as 24-hour text to the second.
            DacUtil.ExecuteQuery(ConnectionString, query,
                new SqlParameter("@sqlid", sqlid),
                new SqlParameter("@log_type", logType),
                new SqlParameter("@user_id", Environment.UserName),
                new SqlParameter("@log_desc", desc),
                new SqlParameter("@cdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                new SqlParameter("@log_before", (object)before ?? DBNull.Value),
                new SqlParameter("@log_after", (object)after ?? DBNull.Value));
        }
    }
}
