/*
 * Exercises SmtpService in three setups: delivery to an in-process SMTP server, settings rejected
 * before any connection, and a raw TCP listener that sends a chosen greeting or drops the
 * connection to test retries. SetUp gives each test its own protocol file path, and SendMail
 * writes its protocol there; the tests read it afterwards, and TearDown deletes it. Message builds
 * every mail through BuildMessage with a custom header and a three-byte attachment, and records
 * failures in the validation passed in.
 */
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using ACL.Data;
using BRARETIA.IO.Mail;
using BRARETIA.Tests.Log;
using netDumbster.smtp;
using NUnit.Framework;

namespace BRARETIA.Tests.Mail
{
    [TestFixture]
    public class SmtpServiceTests
    {
        private string _Protocol;

        [SetUp]
        public void SetProtocol() => _Protocol = Path.Combine(Path.GetTempPath(), "smtp-" + Guid.NewGuid().ToString("N") + ".log");

        [TearDown]
        public void DeleteProtocol() => File.Delete(_Protocol);

        /// <summary>
        /// When a recipient is not a valid address, BuildMessage returns null and adds a failure to
        /// v.
        /// </summary>
        private static MailMessage Message(IValidation v, params string[] to) =>
            SmtpService.BuildMessage("praxis@example.org", to.ToList(), null, null, "Befund Müller", "Grüße",
                new System.Collections.Specialized.NameValueCollection { ["X-Praxis"] = "Nord" },
                new List<Attachment> { new Attachment(new MemoryStream(new byte[] { 1, 2, 3 }), "befund.bin") }, v);

        [Test]
        public void SendMail_DeliversToTheServerAndWritesTheProtocol()
        {
            int port = LogExportTests.FreePort();
            using var smtp = SimpleSmtpServer.Start(port);
            var v = new Validation();

            // The server is given as "host:port", so the port comes from the same string as the
            // host.
            bool sent = SmtpService.SendMail(new SmtpConfig { Server = "127.0.0.1:" + port, ProtocolFile = _Protocol }, Message(v, "arzt@example.org"), v);

            Assert.IsTrue(sent);
            Assert.AreEqual(1, smtp.ReceivedEmailCount);
            var mail = smtp.ReceivedEmail[0];
            Assert.AreEqual("Befund Müller", mail.Subject);
            Assert.AreEqual("Nord", mail.Headers["X-Praxis"]);
            Assert.AreEqual("arzt@example.org", mail.ToAddresses.Single().Address);
            StringAssert.Contains("befund.bin", mail.Data);
            string protocol = File.ReadAllText(_Protocol);
            // The protocol lists each recipient in quotes and ends a successful send with an "ok"
            // line.
            StringAssert.Contains("to:      'arzt@example.org'", protocol);
            StringAssert.Contains("--------------- ok ---------------", protocol);
        }

        /// <summary>
        /// Each case is rejected on its own: port 70000 is above 65535, a user name is set without
        /// a password, the server is empty, and the recipient is null.
        /// </summary>
        [TestCase("127.0.0.1:70000", null, null, "arzt@example.org", "Smtp-Port")]
        [TestCase("127.0.0.1:25", "user", null, "arzt@example.org", "Benutzername")]
        [TestCase("", null, null, "arzt@example.org", "kein Smtp-Server")]
        [TestCase("127.0.0.1:25", null, null, null, "kein Empfänger")]
        public void SendMail_RefusesBadSettingsBeforeConnecting(string server, string user, string pwd, string to, string error)
        {
            var v = new Validation();
            var config = new SmtpConfig { Server = server, Username = user, Password = pwd, ProtocolFile = _Protocol };

            // A null to is passed in expanded form as a one-element array holding null, so the
            // message gets a null recipient entry.
            Assert.IsFalse(SmtpService.SendMail(config, Message(v, to), v));

            StringAssert.Contains(error, string.Join("\n", v.FailList.Select(f => f.Message)));
            // Even a send refused before connecting writes an error section to the protocol.
            StringAssert.Contains("-------------- error -------------", File.ReadAllText(_Protocol));
        }

        [Test]
        public void BuildMessage_InvalidRecipient_GivesNullAndAFailure()
        {
            var v = new Validation();

            Assert.IsNull(Message(v, "kein-empfaenger"));
            StringAssert.Contains("Ungültige E-Mail-Adresse im Feld TO", v.FailList.Single().Message);
        }

        /// <summary>A 4xx reply or a dropped connection is retried until MaxSendingRetries is used up, a 5xx reply is final at once.</summary>
        [TestCase("421 busy", 0, true)]
        [TestCase(null, 0, true)]
        [TestCase("554 no service", 3, false)]
        public void SendMail_RetriesTransientErrorsOnly(string greeting, int retries, bool transient)
        {
            // Port 0 lets the system pick a free port, which the next line reads back for the
            // config.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var server = Task.Run(() =>
            {
                using var client = listener.AcceptTcpClient();
                // With no greeting the server closes the connection right after accepting it, so
                // the client sees a dropped connection.
                if (greeting == null) return;
                var stream = client.GetStream();
                stream.Write(Encoding.ASCII.GetBytes(greeting + "\r\n"));
                // Blocking on one byte keeps the connection open after the greeting until the
                // client writes or closes.
                stream.ReadByte();
            });
            var v = new Validation();
            try
            {
                var config = new SmtpConfig { Server = "127.0.0.1:" + port, MaxSendingRetries = retries, ProtocolFile = _Protocol };
                Assert.IsFalse(SmtpService.SendMail(config, Message(v, "arzt@example.org"), v));
            }
            finally
            {
                // Stopping the listener frees the port even if SendMail failed in an unexpected
                // way.
                listener.Stop();
            }

            string protocol = File.ReadAllText(_Protocol);
            // With 0 retries the "421" and dropped cases each log one transient try and then fail
            // as final after 0 repetitions. The "554" case has 3 retries allowed and shows neither
            // text, so a 5xx reply is never retried.
            Assert.AreEqual(transient, protocol.Contains("---- transient error (1. try) ----"));
            Assert.AreEqual(transient, v.FailList.Single().Message.Contains("endgültig nach 0 Wiederholungen"));
        }
    }
}
