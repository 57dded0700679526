/*
 * Looks a statement up by SQLID in SQLCache, which loads itself on first use, and returns its SQL
 * with the $name placeholders filled from the parameters.
 */
using System;
using System.Collections;
using System.Xml;

namespace RENRITEC.MES.FW.SQLMAP
{
    public static class SQLQueryProvider
    {
        /// <summary>
        /// The stored statement of sqlid, translated with the parameters.
        /// </summary>
        public static string GetQuery(string sqlid, Hashtable parameters)
        {
            XmlNode node;
            // An unknown SQLID throws an exception naming the ID instead of returning an empty
            // query.
            if (!SQLCache.Items.TryGetValue(sqlid, out node))
                throw new ArgumentException(string.Format("SQLID '{0}' is not in the store.", sqlid));
            return SqlTranslator.TransLate(node, parameters);
        }
    }
}
