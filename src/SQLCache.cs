using System.Collections.Generic;
using System.Xml;
using RENRITEC.MES.FW.SQLMAP.MSSQL;

namespace RENRITEC.MES.FW.SQLMAP
{
    /// <summary>
    /// The stored statements by SQLID, loaded from Storage on first use and again by ReLoad.
    /// </summary>
    public static class SQLCache
    {
        public static readonly MSSqlStorage Storage = new MSSqlStorage();

        private static SortedDictionary<string, XmlNode> _Items;

        public static SortedDictionary<string, XmlNode> Items
        {
            get
            {
                if (_Items == null) ReLoad();
                return _Items;
            }
        }

        public static void ReLoad()
        {
            _Items = Storage.LoadAll();
        }
    }
}
