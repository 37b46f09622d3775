using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Velbelix.Utility
{
    /// <summary>
    /// Reads and writes setting.xml, which holds the user id and password (tags in camel case).
    /// </summary>
    public class SettingXMLManager
    {
        public string UserId { get; set; }

        public string UserPassword { get; set; }

        /// <summary>
        /// Loads the values; false when the file is missing, unreadable or lacks a value.
        /// </summary>
        public bool read(string path)
        {
            try
            {
                XElement root = XDocument.Load(path).Root;
                UserId = (string)root.Element("userId");
                UserPassword = (string)root.Element("userPassword");
                return UserId != null && UserPassword != null;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
            catch (XmlException) { return false; }
        }

        /// <summary>
        /// Writes the values; the password is stored as entered.
        /// </summary>
        public void write(string path)
        {
            new XDocument(new XElement("setting",
                new XElement("userId", UserId ?? ""),
                new XElement("userPassword", UserPassword ?? ""))).Save(path);
        }
    }
}
