using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace DotSetup
{
    /// <summary>
    /// Reads the installer's XML config. GetConfig shares one instance, which LoadConfig fills.
    /// </summary>
    public class ConfigParser
    {
        private static ConfigParser _configParser;
        private XmlDocument config = new XmlDocument();

        public static ConfigParser GetConfig()
        {
            if (_configParser == null)
            {
                _configParser = new ConfigParser();
            }
            return _configParser;
        }

        /// <summary>
        /// False when the file is missing or unreadable, which leaves the last config in place.
        /// </summary>
        public bool LoadConfig(string path)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(path);
            }
            catch (Exception e) when (e is IOException || e is XmlException || e is UnauthorizedAccessException)
            {
                return false;
            }
            config = document;
            return true;
        }

        public string GetStringValue(string xpath, string defaultValue)
        {
            XmlNode node = config.SelectSingleNode(xpath);
            return node == null ? defaultValue : node.InnerText.Trim();
        }

        /// <summary>
        /// A colour written as #RRGGBB or by name; Color.Empty where the value is missing.
        /// </summary>
        public Color GetColorValue(string xpath)
        {
            return ColorTranslator.FromHtml(GetStringValue(xpath, ""));
        }

        /// <summary>
        /// The products that xpath selects, from their Name and URL attributes.
        /// </summary>
        public List<ProductSettings> GetProducts(string xpath)
        {
            List<ProductSettings> products = new List<ProductSettings>();
            foreach (XmlElement product in config.SelectNodes(xpath))
            {
                products.Add(new ProductSettings { Name = product.GetAttribute("Name"), URL = product.GetAttribute("URL") });
            }
            return products;
        }
    }

    /// <summary>
    /// A product of the config: the name that the user sees and where it is downloaded from.
    /// </summary>
    public class ProductSettings
    {
        public string Name;
        public string URL;
    }
}
