/*
 * Checks three things about the shared logger: its Otel settings and file-name parts come back
 * after a round trip through its own XML, an unknown stack trace level in the XML does not stop
 * logging, and enabling Otel output posts records to a local HTTP collector. Every test works on
 * the single Logger.Current instance, so the TearDown puts back the fields the tests change;
 * otherwise tasks or Otel settings from one test would carry into the next. Load parses an XML
 * string and hands its root element to Logger.Current.LoadXml, the same entry point a
 * configuration file would use.
 */
using System.Xml;
using BRARETIA.IO.DDI;
using BRARETIA.IO.Log;
using Stubs.Servers;
using NUnit.Framework;

namespace BRARETIA.Tests.Log
{
    [TestFixture]
    public class LoggerConfigTests
    {
        [TearDown]
        public void ResetLogger()
        {
            // These are the same fields the tests set, so after each test the logger has no tasks,
            // no Otel output and the Crit stack trace level.
            var logger = Logger.Current;
            logger.TaskList.Clear();
            logger.OutputToOtel = false;
            logger.OtelEndpoint = null;
            logger.OtelAuth = null;
            logger.StackTraceLevel = AuditLevels.Crit;
            logger.XmlCryptoMode = null;
            logger.XmlCryptoPassword = null;
        }

        private static void Load(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            Logger.Current.LoadXml(doc.DocumentElement);
        }

        [Test]
        public void GenXml_ReloadKeepsOtelSettingsAndFileNameParts()
        {
            var logger = Logger.Current;
            logger.OtelEndpoint = "http://127.0.0.1:4318/v1/logs";
            logger.OtelAuth = "u:p";
            logger.AppendTask(new WriteToTextFile(logger) { FileNameStart = "Praxis_", FileNameEnd = ".log", FileNamePeriod = LogPeriods.Hourly });
            logger.AppendTask(new WriteToXmlFile(logger) { FileNameStart = "Audit_", FileNameEnd = ".xaudit" });
            string xml = logger.GenXml();
            // Reset between GenXml and Load so that the assertions below can only pass if Load
            // restored the values, not because they were still set.
            ResetLogger();

            Load(xml);

            Assert.AreEqual("http://127.0.0.1:4318/v1/logs", logger.OtelEndpoint);
            Assert.AreEqual("u:p", logger.OtelAuth);
            var text = logger.TaskList.OfType<WriteToTextFile>().Single();
            Assert.AreEqual("Praxis_", text.FileNameStart);
            Assert.AreEqual(".log", text.FileNameEnd);
            Assert.AreEqual(LogPeriods.Hourly, text.FileNamePeriod);
            var xmlTask = logger.TaskList.OfType<WriteToXmlFile>().Single();
            Assert.AreEqual("Audit_", xmlTask.FileNameStart);
            Assert.AreEqual(".xaudit", xmlTask.FileNameEnd);
        }

        [Test]
        public void UnknownStackTraceLevel_LogCallsStillWork()
        {
            // "unbekannt" matches no AuditLevels name, so the loader has to cope with a level it
            // cannot parse.
            Load("<logger><stacktracelevel>unbekannt</stacktracelevel></logger>");
            DDILogEntry seen = null;

            // Hook returns a disposable, and the using block removes the hook again so that later
            // log calls do not write to seen.
            using (BRARETIA.IO.Log.Log.Hook(e => seen = e))
                Assert.DoesNotThrow(() => BRARETIA.IO.Log.Log.Emergency("trotzdem"));

            Assert.AreEqual("trotzdem", seen.Message);
        }

        [Test]
        public void OutputToOtel_SendsTheRecordsToTheOtlpEndpoint()
        {
            // Lowers the batch log record processor delay to 100 ms, so the record is exported
            // well within the 10-second wait below.
            Environment.SetEnvironmentVariable("OTEL_BLRP_SCHEDULE_DELAY", "100");
            using var collector = new LoopbackHttpServer();
            Load($"<logger><applogid>Praxis</applogid><outputtootel>true</outputtootel><otelendpoint>{collector.Url}v1/logs</otelendpoint><otelauth>u:p</otelauth></logger>");

            BRARETIA.IO.Log.Log.Warning("Otel-Meldung");

            // Waits up to 10000 ms for the collector to receive the first request.
            Assert.IsTrue(collector.Requests.TryTake(out var request, 10000));
            Assert.AreEqual("/v1/logs", request.Path);
            Assert.AreEqual("application/x-protobuf", request.ContentType);
            // "dTpw" is the Base64 form of the bytes of "u:p", so the otelauth value is sent as a
            // Basic credential.
            Assert.AreEqual("Basic dTpw", request.Authorization);
            StringAssert.Contains("Otel-Meldung", request.Text);
        }
    }
}
