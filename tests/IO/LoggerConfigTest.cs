/*
 * Works on the shared Logger.Current, so SetUp picks a fresh directory name and empties the entry
 * buffer, and TearDown reloads an empty task list, switches encryption off and deletes the
 * directory. One test logs an entry at each of the eight levels through Log while a scoped hook
 * collects them and the static Logged event sees them. Another configures a text file task and an
 * XML file task from XML, exports, and reads both files back, the XML one as DDiX content. The
 * last writes the settings encrypted with AES and loads them back over other values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ACL.Data;
using BRARETIA.IO.DDI;
using BRARETIA.IO.Log;
using NUnit.Framework;

namespace BRARETIA.IO.Tests
{
    /// <summary>
    /// Log entries through Log, seen by the hooks, exported to the file tasks of a logger that is
    /// configured from XML, and the logger's encrypted settings block.
    /// </summary>
    [TestFixture]
    public class LoggerConfigTest
    {
        private string _Dir;

        [SetUp]
        public void SetUp()
        {
            // The GUID keeps each test's directory apart; only an export creates it, hence the
            // Exists check in TearDown.
            _Dir = Path.Combine(Path.GetTempPath(), "brt-log-" + Guid.NewGuid().ToString("N"));
            // drop entries that other tests left in the buffer
            new LogExporter(Logger.Current);
        }

        [TearDown]
        public void TearDown()
        {
            // Logger.Current outlives this fixture, so the tasks and crypto mode set by a test are
            // cleared here.
            Logger.Current.LoadXml(Xml("<tasks/>"), new Validation());
            Logger.Current.XmlCryptoMode = null;
            if (Directory.Exists(_Dir))
                Directory.Delete(_Dir, true);
        }

        private static System.Xml.XmlNode Xml(string inner)
        {
            // Wraps the inner XML in a logger root and returns that element, the node that
            // Logger.LoadXml reads.
            var doc = new ACL.Sys.XmlPosDocument();
            doc.LoadXml("<logger>" + inner + "</logger>");
            return doc.DocumentElement;
        }

        [Test]
        public void LevelsReachTheHooks()
        {
            var hooked = new List<DDILogEntry>();
            var logged = new List<DDILogEntry>();
            Action<DDILogEntry> onLogged = e => { lock (logged) logged.Add(e); };
            Logger.Logged += onLogged;
            try
            {
                // The hook is active only inside the using block: the entry after it reaches
                // Logged but not the hooked list, which holds exactly eight entries.
                using (BRARETIA.IO.Log.Log.Hook(hooked.Add))
                {
                    BRARETIA.IO.Log.Log.Emergency("m0");
                    BRARETIA.IO.Log.Log.Alert("m1");
                    BRARETIA.IO.Log.Log.Critical("m2", "info2");
                    BRARETIA.IO.Log.Log.Error("m3", new InvalidOperationException("boom"));
                    BRARETIA.IO.Log.Log.Warning("m4");
                    BRARETIA.IO.Log.Log.Notice("m5");
                    BRARETIA.IO.Log.Log.Info("m6");
                    BRARETIA.IO.Log.Log.Debug("m7");
                }
                BRARETIA.IO.Log.Log.Info("after the hook");
            }
            finally
            {
                Logger.Logged -= onLogged;
            }

            // Levels cast to int run from 0 for Emergency to 7 for Debug, in the order logged.
            CollectionAssert.AreEqual(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, hooked.Select(e => (int)e.Level).ToArray());
            Assert.AreEqual("info2", hooked[2].Info);
            // An exception passed to Error ends up in Info with its message.
            StringAssert.Contains("boom", hooked[3].Info);
            // Crit and more severe entries carry the stack trace.
            Assert.IsNotNull(hooked[2].StackTrace);
            Assert.IsNull(hooked[3].StackTrace);
            // Sender ends with the full name of the calling class.
            StringAssert.EndsWith(typeof(LoggerConfigTest).FullName, hooked[0].Sender);
            Assert.IsTrue(logged.Any(e => e.Message == "after the hook"));
        }

        [Test]
        public void ExportsToTheFileTasksOfAnXmlConfiguration()
        {
            var validation = new Validation();
            // The text task is expected to take only Warning and more severe entries, the XML task
            // everything down to Debug; both write into the test directory with the app_ prefix.
            Logger.Current.LoadXml(Xml(
                "<applogid>LogTest</applogid><tasks>" +
                $"<task name=\"writetotextfile\"><level>Warning</level><directoryname>{_Dir}</directoryname><filenamestart>app_</filenamestart><filenameend>.log</filenameend></task>" +
                $"<task name=\"writetoxmlfile\"><level>Debug</level><directoryname>{_Dir}</directoryname><filenamestart>app_</filenamestart><filenameend>.xml</filenameend></task>" +
                "</tasks>"), validation);
            Assert.IsTrue(validation.Ok);
            Assert.AreEqual(2, Logger.Current.TaskList.Count);

            BRARETIA.IO.Log.Log.Error("export error");
            BRARETIA.IO.Log.Log.Debug("export debug");
            // A new exporter over Logger.Current writes the buffered entries to the configured
            // tasks.
            new LogExporter(Logger.Current).ExportByConfig();

            string text = File.ReadAllText(Directory.GetFiles(_Dir, "app_*.log").Single());
            StringAssert.Contains("export error", text);
            StringAssert.DoesNotContain("export debug", text);

            var content = new Content();
            IValidation xmlValidation = new Validation();
            // The XML file is a DDiX envelope whose first request is a syslog storage request
            // holding the log entries.
            content.LoadXmlFile(Directory.GetFiles(_Dir, "app_*.xml").Single(), xmlValidation);
            Assert.IsTrue(xmlValidation.Ok);
            var store = (DDISyslogStorageRequest)content.FirstRequest;
            var messages = store.Primitive.LogEntryList.Select(e => e.Message).ToList();
            // IsSupersetOf allows other entries in the file besides these two.
            CollectionAssert.IsSupersetOf(messages, new[] { "export error", "export debug" });

            // GenXml writes the loaded settings back, including the task directory.
            string written = Logger.Current.GenXml();
            StringAssert.Contains("<applogid>LogTest</applogid>", written);
            StringAssert.Contains($"<directoryname>{_Dir}</directoryname>", written);
        }

        [Test]
        public void EncryptedSettingsReadBack()
        {
            var logger = Logger.Current;
            logger.LoadXml(Xml("<applogid>Geheim</applogid><autoexportinterval>1234</autoexportinterval>"), new Validation());
            logger.XmlCryptoMode = ACL.Cryptography.CryptoModes.AES;
            logger.XmlCryptoPassword = "pw";
            // With a mode and password set, GenXml marks the block with cryptomode="aes", and the
            // plain app log id no longer appears in the text.
            string written = logger.GenXml();
            StringAssert.Contains("cryptomode=\"aes\"", written);
            StringAssert.DoesNotContain("Geheim", written);

            // Loading other plain values first proves that the later values come from decrypting
            // the written block, with the password still set on the logger.
            logger.LoadXml(Xml("<applogid>Offen</applogid><autoexportinterval>1</autoexportinterval>"), new Validation());
            var doc = new ACL.Sys.XmlPosDocument();
            doc.LoadXml(written);
            logger.LoadXml(doc.DocumentElement, new Validation());
            Assert.AreEqual("Geheim", logger.AppLogId);
            Assert.AreEqual(1234u, logger.AutoExportInterval);
            // Both values are set back by hand, since TearDown resets only the tasks and the
            // crypto mode.
            logger.AppLogId = "AppLogId";
            logger.AutoExportInterval = 2500;
        }
    }
}
