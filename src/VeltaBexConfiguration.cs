using System.Xml.Serialization;
using Rocket.API;
using System.Collections.Generic;

namespace VeltaBex
{
    public class TordeNorPluginEntry
    {
        /// <summary>
        /// Product is kept as text, so it stays "25" as written in the file.
        /// </summary>
        [XmlElement("Product")]
        public string Product { get; set; } = "25";

        [XmlElement("Branch")]
        public string Branch { get; set; } = "MAIN";

        [XmlElement("LicenseKey")]
        public string LicenseKey { get; set; } = "UF-XXXX-XXXX-XXXX-XXXX";

        [XmlElement("Enabled")]
        public bool Enabled { get; set; } = true;
    }

    public class VeltaBexConfiguration : IRocketPluginConfiguration
    {
        /// <summary>
        /// Reads TordeNor elements placed directly under the root, unlike Plugins, which wraps them
        /// in a Plugins element. LoadDefaults never sets this list.
        /// </summary>
        [XmlElement("TordeNor")]
        public List<TordeNorPluginEntry> DirectEntries { get; set; }

        // Default values loaded when creating the XML file for the first time
        public void LoadDefaults()
        {
            LicenseServerUrl = "https://licensing.example";
            EnableAutoHeartbeat = true;
            // Replaces the whole list, so a fresh file starts with exactly one entry.
            Plugins = new List<TordeNorPluginEntry>
            {
                new TordeNorPluginEntry
                {
                    Product = "25",
                    Branch = "MAIN",
                    LicenseKey = "UF-XXXX-XXXX-XXXX-XXXX",
                    Enabled = true
                }
            };
        }

        public string LicenseServerUrl { get; set; } = "https://licensing.example";

        public bool EnableAutoHeartbeat { get; set; } = true;

        /// <summary>
        /// Each entry is written as a TordeNor element inside a single Plugins element.
        /// </summary>
        [XmlArray("Plugins")]
        [XmlArrayItem("TordeNor")]
        public List<TordeNorPluginEntry> Plugins { get; set; } = new List<TordeNorPluginEntry>();
    }
}
