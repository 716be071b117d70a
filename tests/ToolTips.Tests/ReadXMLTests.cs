/*
 * Checks ReadXML against XML files written in a fresh temporary folder. It covers creating a
 * file-list config and reading it back, and reading and updating nested elements by a path of
 * names. It also covers empty results for missing files or nodes, and a read that returns a node's
 * own value.
 */
using System;
using System.IO;
using Xunit;

namespace ToolTips.Tests
{
    // Each test works on files that it writes in a fresh temporary folder.
    public class ReadXMLTests : IDisposable
    {
        /// <summary>
        /// A GUID in N format gives 32 hex digits, so each test instance gets its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        private readonly string config;

        public ReadXMLTests()
        {
            Directory.CreateDirectory(this.folder);
            this.config = Path.Combine(this.folder, "nested.xml");
            // The nesting is config > db > server > host and port, config > db > name, and config
            // > title. The db element has no port of its own, which the missing-node cases rely
            // on.
            File.WriteAllText(this.config, "<config><db><server><host>h1</host><port>80</port></server><name>main</name></db><title>T</title></config>");
        }

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void CreateXmlWritesFileListThatReadsBack()
        {
            // CreateXML writes Config.xml into the folder. As the reads below show, the six values
            // map in order to STClient, STManage, CSSOFT, DATA, SERVICES and STUpdate.
            Assert.True(new ReadXML().CreateXML(this.folder, "client", "manage", "soft", "data", "services", "update"));

            ReadXML reader = new ReadXML(Path.Combine(this.folder, "Config.xml"));
            Assert.Equal("client", reader.GetXmlNode("fileList", "STClient"));
            Assert.Equal("manage", reader.GetXmlNode("fileList", "STManage"));
            Assert.Equal("update", reader.GetXmlNode("fileList", "STUpdate"));
            Assert.Equal("soft", reader.GetXmlNode("fileList", "CSSOFT"));
            Assert.Equal("data", reader.GetXmlNode("fileList", "DATA"));
            Assert.Equal("services", reader.GetXmlNode("fileList", "SERVICES"));
            // A folder that does not exist makes CreateXML return false rather than throw.
            Assert.False(new ReadXML().CreateXML(Path.Combine(this.folder, "missing"), "a", "b", "c", "d", "e", "f"));
        }

        [Fact]
        public void NestedNodesReadAndUpdate()
        {
            ReadXML reader = new ReadXML(this.config);
            Assert.Equal("main", reader.GetXmlNode("config", "db", "name"));
            Assert.Equal("h1", reader.GetXmlNode("config", "db", "server", "host"));

            Assert.True(reader.UpdateXmlNode("config", "db", "name", "backup"));
            // A new reader checks that the update was saved to the file, not only kept in memory.
            Assert.Equal("backup", new ReadXML(this.config).GetXmlNode("config", "db", "name"));
            // The port element exists only under server, so db/port is not found and the update
            // returns false.
            Assert.False(reader.UpdateXmlNode("config", "db", "port", "1"));
            Assert.False(new ReadXML(Path.Combine(this.folder, "none.xml")).UpdateXmlNode("config", "db", "name", "x"));
        }

        [Fact]
        public void MissingFileOrNodeReadsEmpty()
        {
            Assert.Equal("", new ReadXML(Path.Combine(this.folder, "none.xml")).GetXmlNode("config", "title"));
            // Only the named path is followed, so the port under server does not answer for
            // db/port.
            Assert.Equal("", new ReadXML(this.config).GetXmlNode("config", "db", "port"));
        }

        [Fact]
        public void GetXmlNodeValueReadsTextNodesOnly()
        {
            ReadXML reader = new ReadXML(this.config);
            // The title element's own value is empty. Selecting text() under config/title reaches
            // the text node, whose value is T.
            Assert.Equal("", reader.GetXmlNodeValue("config", "title"));
            Assert.Equal("T", reader.GetXmlNodeValue("config/title", "text()"));
        }
    }
}
