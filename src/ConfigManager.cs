using System;
using System.IO;
using System.Xml;

namespace RENRITEC.MES.FW.Configuration
{
    /// <summary>
    /// Settings kept in Config.xml beside the program: one element a section, holding one element a key
    /// whose text is the value.
    /// </summary>
    public class ConfigManager
    {
        public static readonly ConfigManager Default = new ConfigManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml"));

        private readonly string _Path;
        private XmlDocument _Doc;

        public ConfigManager(string path)
        {
            _Path = path;
        }

        /// <summary>
        /// The key's value, or "" when the section or key isn't there. With reload the file is read again first.
        /// </summary>
        public string ReadConfig(string section, string key, bool reload)
        {
            if (reload || _Doc == null) Load();
            XmlNode node = _Doc.DocumentElement.SelectSingleNode(section + "/" + key);
            return node == null ? string.Empty : node.InnerText;
        }

        /// <summary>
        /// Adds or replaces the key's value; with save the file is written at once.
        /// </summary>
        public void WriteConfig(string section, string key, string value, bool save)
        {
            if (_Doc == null) Load();
            XmlElement root = _Doc.DocumentElement;
            XmlNode sec = root.SelectSingleNode(section) ?? root.AppendChild(_Doc.CreateElement(section));
            XmlNode node = sec.SelectSingleNode(key) ?? sec.AppendChild(_Doc.CreateElement(key));
            node.InnerText = value;
            if (save) _Doc.Save(_Path);
        }

        private void Load()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(_Path)) doc.Load(_Path);
            else doc.AppendChild(doc.CreateElement("Config"));
            _Doc = doc;
        }
    }
}
