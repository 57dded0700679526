using System.Collections;
using System.Text.RegularExpressions;
using System.Xml;

namespace RENRITEC.MES.FW.SQLMAP
{
    public static class SqlTranslator
    {
        /// <summary>
        /// The SQL of a &lt;sql&gt; node: its text without XML comments, each $name or $name$ replaced by
        /// that parameter's value. @name stays a bind parameter; a $name with no value stays as it is.
        /// </summary>
        public static string TransLate(XmlNode sqlNode, Hashtable parameters)
        {
            // InnerText joins the text nodes only, so comments are left out.
            return Regex.Replace(sqlNode.InnerText.Trim(), @"\$(\w+)\$?", delegate(Match m)
            {
                string name = m.Groups[1].Value;
                return parameters != null && parameters.ContainsKey(name) ? parameters[name].ToString() : m.Value;
            });
        }
    }
}
