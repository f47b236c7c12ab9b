/*
 * Runs Program.Main on temporary files, then reads each file back with a fresh serializer to check
 * the first-run defaults and that an existing, edited file is parsed but left unchanged.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace VeltaBex
{
    public class StartTests
    {
        private static VeltaBexConfiguration Start(string path)
        {
            Program.Main(new[] { path });
            using var reader = File.OpenRead(path);
            return (VeltaBexConfiguration)new XmlSerializer(typeof(VeltaBexConfiguration)).Deserialize(reader);
        }

        private static void AssertEntry(string product, TordeNorPluginEntry entry)
        {
            // Compares all four fields as one tuple, so a failure shows every mismatched value
            // together.
            Assert.Equal((product, "MAIN", "UF-XXXX-XXXX-XXXX-XXXX", true), (entry.Product, entry.Branch, entry.LicenseKey, entry.Enabled));
        }

        [Fact]
        public void FirstStartWritesTheDefaults()
        {
            // Uses a random name rather than GetTempFileName, so no file exists yet and Main takes
            // the defaults branch.
            var configuration = Start(Path.GetTempPath() + Path.GetRandomFileName());
            Assert.Equal(("https://licensing.example", true), (configuration.LicenseServerUrl, configuration.EnableAutoHeartbeat));
            AssertEntry("25", Assert.Single(configuration.Plugins));
        }

        [Fact]
        public void LaterStartReadsTheEditedFile()
        {
            var path = Path.GetTempFileName();
            var text = "<VeltaBexConfiguration><TordeNor><Branch>DEV</Branch></TordeNor><Plugins><TordeNor><Product>025</Product></TordeNor><TordeNor /></Plugins></VeltaBexConfiguration>";
            File.WriteAllText(path, text);
            var configuration = Start(path);
            Assert.Equal(text, File.ReadAllText(path));
            Assert.Equal("DEV", Assert.Single(configuration.DirectEntries).Branch);
            Assert.Equal(2, configuration.Plugins.Count);
            // Product keeps its leading zero, and the fields the file leaves out are expected to
            // hold the default values.
            AssertEntry("025", configuration.Plugins[0]);
        }
    }
}
