/*
 * Builds a small RSS feed and checks two things: the string, file and stream forms of GenXml
 * agree, and the indexers find items. Feed appends the same channel twice, and the tests expect a
 * single channel in the output.
 */
using System;
using System.IO;
using System.Xml;
using NUnit.Framework;

namespace BRARETIA.IO.RSS
{
    [TestFixture]
    public class RSSContentTest
    {
        static RSSContent Feed()
        {
            var content = new RSSContent();
            var channel = new RSSChannel(content, "Befunde", "http://klinik.example/", "Neue Befunde") { Language = "de-de", PubDate = new DateTime(2025, 3, 4, 10, 0, 0) };
            content.AppendChannel(channel);
            channel.AppendItem(new RSSItem(channel, "Befund 1", "http://klinik.example/1", "Zeile1" + Environment.NewLine + "Zeile2") { Guid = "g1" });
            channel.AppendItem(new RSSItem(channel, "Befund 2", "http://klinik.example/2", null));
            // Appending the same channel a second time still leaves one channel: the XML has one
            // channel element and content[1] is null.
            content.AppendChannel(channel);
            return content;
        }

        [Test]
        public void GenXml_StringFileAndStream_WriteTheSameFeed()
        {
            RSSContent content = Feed();
            var fromString = new XmlDocument();
            fromString.LoadXml(content.GenXml());
            string path = Path.GetTempFileName();
            try
            {
                // The temp file is filled with more text than the feed, so the comparison fails if
                // GenXml(path) leaves old bytes behind its own output.
                File.WriteAllText(path, "longer stale content than the feed itself will be, " + new string('x', 4000));
                content.GenXml(path);
                var fromFile = new XmlDocument();
                fromFile.Load(path);
                var stream = new MemoryStream();
                content.GenXml(stream);
                var fromStream = new XmlDocument();
                // The copy is loaded from a fresh MemoryStream over the written bytes rather than
                // from the stream GenXml wrote into.
                fromStream.Load(new MemoryStream(stream.ToArray()));

                Assert.AreEqual(fromString.OuterXml, fromFile.OuterXml, "file");
                Assert.AreEqual(fromString.OuterXml, fromStream.OuterXml, "stream");
            }
            finally { File.Delete(path); }

            Assert.AreEqual("2.0", fromString.DocumentElement.GetAttribute("version"));
            XmlNodeList channels = fromString.SelectNodes("/rss/channel");
            Assert.AreEqual(1, channels.Count);
            // PubDate is written in RFC 1123 form ending in GMT, and the 10:00 set on the channel
            // appears unchanged.
            Assert.AreEqual("Tue, 04 Mar 2025 10:00:00 GMT", channels[0]["pubDate"].InnerText);
            // New lines inside a description are written as <br/>.
            Assert.AreEqual("Zeile1<br/>Zeile2", fromString.SelectSingleNode("//item[guid='g1']/description").InnerText);
            // An item whose description is null writes no description element.
            Assert.IsNull(fromString.SelectSingleNode("//item[title='Befund 2']/description"));
        }

        [Test]
        public void Indexers_ByNumberAndTitle_NullWhenMissing()
        {
            RSSContent content = Feed();
            // content[channel, item] counts from zero, and the title indexer ignores case: BEFUND
            // 1 finds Befund 1.
            Assert.AreEqual("Befund 2", content[0, 1].Title);
            Assert.AreEqual("http://klinik.example/1", content[0, "BEFUND 1"].Link);
            Assert.AreSame(content, content[0, 0].Content);
            Assert.IsNull(content[1]);
            Assert.IsNull(content[0, 2]);
            // Indexes that are negative or past the end give null instead of throwing.
            Assert.IsNull(content[-1, 0]);
            Assert.IsNull(content[0, "Befund 3"]);
        }
    }
}
