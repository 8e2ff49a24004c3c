/*
 * Writes five entries as a text file or an XML file through LogExporter, then reads them back with
 * LogFileViewer. It checks the count per level and a newest-first list that is cut to ShowCount
 * and filtered by ShowLevel.
 */
using BRARETIA.IO.DDI;
using BRARETIA.IO.Log;
using NUnit.Framework;

namespace BRARETIA.Tests.Log
{
    [TestFixture]
    public class LogFileViewerTests
    {
        [TestCase(false)]
        [TestCase(true)]
        public void Viewer_CountsPerLevelAndShowsNewestFirstFiltered(bool xml)
        {
            string dir = Path.Combine(Path.GetTempPath(), "logviewer-" + Guid.NewGuid().ToString("N"));
            var logger = Logger.Current;
            // The dates are i−10 seconds from now, so E4 is the newest. Even i are Err (E0, E2, E4
            // gives 3) and odd i are Info (E1, E3 gives 2).
            var entries = Enumerable.Range(0, 5).Select(i => new DDILogEntry
            {
                Date = DateTime.Now.AddSeconds(i - 10),
                Level = i % 2 == 0 ? AuditLevels.Err : AuditLevels.Info,
                Sender = "Test",
                Message = "E" + i,
            }).ToList();
            try
            {
                LogTask task;
                if (xml)
                    new LogExporter(logger).ExportToXmlFile((WriteToXmlFile)(task = new WriteToXmlFile(logger) { DirectoryName = dir }), entries);
                else
                    new LogExporter(logger).ExportToTextFile((WriteToTextFile)(task = new WriteToTextFile(logger) { DirectoryName = dir }), entries);

                var viewer = new LogFileViewer(task) { ShowCount = 2 };

                Assert.AreEqual(5, viewer.LogEntryCount);
                Assert.AreEqual(3, viewer.CountErr);
                Assert.AreEqual(2, viewer.CountInfo);
                // ShowCount 2 keeps the two newest, E4 and E3. With ShowLevel set to Info only the
                // Info entries remain, so the list becomes E3 and E1.
                CollectionAssert.AreEqual(new[] { "E4", "E3" }, viewer.ShowList.Select(e => e.Message));
                viewer.ShowLevel = AuditLevels.Info;
                CollectionAssert.AreEqual(new[] { "E3", "E1" }, viewer.ShowList.Select(e => e.Message));
            }
            finally
            {
                // The folder is removed even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }
    }
}
