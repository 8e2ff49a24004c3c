/*
 * Tests LogExporter sending entries by email to a local SMTP server, posting them to a loopback
 * HTTP syslog endpoint, writing them as files, and the logger's timed auto export. Each task has a
 * Level, and entries above it are left out, such as Debug under Warning or Err. All tests share
 * Logger.Current, so the auto-export test puts the task list and interval back afterwards.
 */
using System.Net;
using System.Net.Sockets;
using BRARETIA.IO.DDI;
using BRARETIA.IO.Log;
using Stubs.Servers;
using netDumbster.smtp;
using NUnit.Framework;

namespace BRARETIA.Tests.Log
{
    [TestFixture]
    public class LogExportTests
    {
        private string _Dir;

        [SetUp]
        public void CreateDir() => Directory.CreateDirectory(_Dir = Path.Combine(Path.GetTempPath(), "logexport-" + Guid.NewGuid().ToString("N")));

        [TearDown]
        public void DeleteDir() => Directory.Delete(_Dir, true);

        /// <summary>
        /// Binding port 0 lets the system pick a free port, which is read from the endpoint before
        /// the listener stops.
        /// </summary>
        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// There is one Err entry and one Debug entry, and with a task level of Warning or Err only
        /// "Fehler X" gets through.
        /// </summary>
        private static List<DDILogEntry> Entries() => new List<DDILogEntry>
        {
            new DDILogEntry { Date = DateTime.Now, Level = AuditLevels.Err, Sender = "Test", Message = "Fehler X" },
            new DDILogEntry { Date = DateTime.Now, Level = AuditLevels.Debug, Sender = "Test", Message = "Debug Y" },
        };

        [Test]
        public void ExportToEmail_MailsTheEntriesUpToTheTaskLevel()
        {
            int port = FreePort();
            using var smtp = SimpleSmtpServer.Start(port);
            var task = new SendToEMail(Logger.Current) { SmtpServer = "127.0.0.1:" + port, From = "log@praxis.de", To = "admin@praxis.de", Level = AuditLevels.Warning };

            new LogExporter(Logger.Current).ExportToEmail(task, Entries());

            Assert.AreEqual(1, smtp.ReceivedEmailCount);
            Assert.AreEqual("Logger", smtp.ReceivedEmail[0].Subject);
            string body = smtp.ReceivedEmail[0].MessageParts[0].BodyData;
            StringAssert.Contains("Fehler X", body);
            StringAssert.DoesNotContain("Debug Y", body);
        }

        [Test]
        public void ExportToSyslog_PostsTheStoreRequestAndWritesItAsFile()
        {
            using var server = new LoopbackHttpServer();
            // CalledHost is the full URL of the target, so the request arrives at the path
            // "/syslog".
            var send = new SendToSyslog(Logger.Current) { CalledHost = server.Url + "syslog", CallingAE = "PRAXIS", Level = AuditLevels.Err };
            var write = new WriteToSyslog(Logger.Current) { DirectoryName = _Dir, Level = AuditLevels.Err };

            new LogExporter(Logger.Current).ExportToSyslog(send, Entries());
            new LogExporter(Logger.Current).ExportToSyslog(write, Entries());

            // TryTake waits up to 5000 ms, because the export may finish after ExportToSyslog has
            // returned.
            Assert.IsTrue(server.Requests.TryTake(out var posted, 5000));
            Assert.AreEqual("/syslog", posted.Path);
            StringAssert.Contains("classname=\"DDISyslogStorage\"", posted.Text);
            StringAssert.Contains("callingae=\"PRAXIS\"", posted.Text);
            StringAssert.Contains("Fehler X", posted.Text);
            StringAssert.DoesNotContain("Debug Y", posted.Text);
            string written = File.ReadAllText(Directory.GetFiles(_Dir, "*.xml").Single());
            StringAssert.Contains("DDISyslogStorage", written);
            StringAssert.Contains("Fehler X", written);
        }

        [Test]
        public void ExportToSyslog_TracesADirectoryThatCannotBeCreated()
        {
            // The export runs fire-and-forget on the thread pool, where an exception ends the process.
            string file = Path.Combine(_Dir, "datei");
            File.WriteAllText(file, "");
            // The parent of this directory is a file, so the directory cannot be created.
            var write = new WriteToSyslog(Logger.Current) { DirectoryName = Path.Combine(file, "syslog"), Level = AuditLevels.Err };

            Assert.DoesNotThrow(() => new LogExporter(Logger.Current).ExportToSyslog(write, Entries()));
        }

        [Test]
        public void AutoExport_RunsTheConfiguredTasksUntilStopped()
        {
            var logger = Logger.Current;
            var task = new WriteToSyslog(logger) { DirectoryName = _Dir, Level = AuditLevels.Err };
            logger.AppendTask(task);
            // The loop below polls up to 100 times every 50 ms for a file containing the closing
            // "</DDiXContent>", which is a finished write. An IOException from a file still being
            // written is ignored and the loop tries again.
            logger.AutoExportInterval = 50;
            try
            {
                BRARETIA.IO.Log.Log.Error("Auto-Export-Meldung");
                logger.AutoExportStart();
                string text = null;
                for (int i = 0; i < 100 && text == null; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    try { text = Directory.GetFiles(_Dir).Select(File.ReadAllText).FirstOrDefault(t => t.Contains("</DDiXContent>")); }
                    catch (IOException) { }
                }
                logger.AutoExportStop();

                StringAssert.Contains("Auto-Export-Meldung", text);
                Assert.IsFalse(logger.AutoExportRunning);
            }
            finally
            {
                // The finally block stops the export, removes the task and puts the interval back
                // to 2500, so other tests using Logger.Current are not affected.
                logger.AutoExportStop();
                logger.TaskList.Remove(task);
                logger.AutoExportInterval = 2500;
            }
        }
    }
}
