using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using Elsazo.MatrixMobile.CF.Configuration;
using System.Collections.Generic;

namespace Elsazo.MatrixMobile.CF.Configuration
{
    /// <summary>
    /// Defines the handling of a custom configuration section.
    /// </summary>
    public static class ProxyConfigurationSectionHandler
    {
        #region Constructors
        /// <summary>
        /// Static constructor.
        /// </summary>
        static ProxyConfigurationSectionHandler()
        {
            // When instantiated, create an xmlSerializer for ProxyConfiguration instances.
            m_ProxyConfigurationSerializer = new XmlSerializer(typeof(ProxyConfiguration));
        }
        #endregion

        #region Private members
        // Serializer for ProxyConfiguration-s.
        private static XmlSerializer m_ProxyConfigurationSerializer;
        #endregion

        #region Public members
        /// <summary>
        /// Reads the configuration for ProxyObjects.
        /// </summary>
        public static ProxyConfiguration[] ReadConfiguration(XmlNode proxyConfigurationSection)
        {
            // Any failure, including a null section or bad XML in a child element, makes this
            // return null rather than throw.
            try
            {
                // Check that a valid section name is given.
                if (proxyConfigurationSection.Name != "ProxyConfigurations")
                    return null;

                // Create a list to store the proxy configurations.
                List<ProxyConfiguration> config = new List<ProxyConfiguration>();

                // Iterate over the child nodes.
                foreach(XmlNode childNode in proxyConfigurationSection.ChildNodes)
                {
                    // Process elements only.
                    XmlElement element = childNode as XmlElement;
                    // Other elements, comments and text nodes are skipped; each matching element
                    // is deserialized on its own from its outer XML.
                    if (element != null && element.Name == "ProxyConfiguration")
                    {
                        // Convert info to xml for the configuration deserializer.
                        StringReader literalReader = new StringReader(element.OuterXml);

                        // Deserialize the ProxyConfiguration node data from the xml string.
                        ProxyConfiguration config_node =
                            (ProxyConfiguration)m_ProxyConfigurationSerializer.Deserialize(literalReader);

                        // Add it to the config table.
                        config.Add(config_node);
                    }
                }

                // Return config as array.
                return config.ToArray();
            }
            catch
            {
                // One bad ProxyConfiguration element discards the whole list, not just that entry.
                return null;
            }
        }

        /// <summary>
        /// Reads the configuration for ProxyObjects and retrieves the configuration for a specific object, if any.
        /// </summary>
        public static ProxyConfiguration ReadConfigurationAndFindByName(XmlNode proxyConfigurationSection, string name)
        {
            // Read the complete configuration.
            ProxyConfiguration[] config = ReadConfiguration(proxyConfigurationSection);

            // If a valid configuration is given, find the proxy with the given name.
            if (config != null)
                foreach (ProxyConfiguration c in config)
                    if (c.Name == name)
                        return c;

            // If no object was found, return null.
            return null;
        }

        #endregion


    }
}
