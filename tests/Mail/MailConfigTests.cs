/*
 * Checks that mail settings and stored mails come back unchanged. SMTP and POP3 config objects are
 * written with GenXml and loaded into fresh instances. A Pop3Mail with one attachment is saved to
 * a temp file and read back. A mail is also loaded whose fields sit inside an AES-encrypted data
 * element.
 */
using System.Xml;
using ACL.Cryptography;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Mail;
using NUnit.Framework;

namespace BRARETIA.Tests.Mail
{
    [TestFixture]
    public class MailConfigTests
    {
        [Test]
        public void SmtpAndPop3Config_WriteAndReadBack()
        {
            // One XmlPosDocument creates the elements for both configs; each GenXml result is
            // loaded straight away.
            var doc = new XmlPosDocument();
            var smtp = new SmtpConfig { Server = "mail.praxis.de:587", Username = "u", Password = "p", EnableSsl = true, From = "praxis@praxis.de", MaxSendingRetries = 3, ProtocolFile = "smtp.log", Autoverschluesselung = true };
            var pop3 = new Pop3Config { Server = "pop.praxis.de", Username = "u", Password = "p", EnableSsl = true, CheckInterval = 60000 };

            var smtp2 = new SmtpConfig();
            smtp2.LoadXml(smtp.GenXml(doc));
            var pop32 = new Pop3Config();
            pop32.LoadXml(pop3.GenXml(doc));

            // Comparing tuples checks every field in one assertion and shows all values if any of
            // them differs.
            Assert.AreEqual(("mail.praxis.de:587", "u", "p", true, "praxis@praxis.de", 3, "smtp.log", true),
                (smtp2.Server, smtp2.Username, smtp2.Password, smtp2.EnableSsl, smtp2.From, smtp2.MaxSendingRetries, smtp2.ProtocolFile, smtp2.Autoverschluesselung));
            // 60000u keeps the tuple element a uint like CheckInterval; an int literal would give
            // a different tuple type, and AreEqual would fail even with equal numbers.
            Assert.AreEqual(("pop.praxis.de", "u", "p", true, 60000u), (pop32.Server, pop32.Username, pop32.Password, pop32.EnableSsl, pop32.CheckInterval));
        }

        [Test]
        public void Pop3Mail_StoresAndReadsBackWithAttachments()
        {
            // A GUID in the name keeps parallel runs from sharing the file, and the finally block
            // removes it even when an assertion fails.
            string path = Path.Combine(Path.GetTempPath(), "pop3-" + Guid.NewGuid().ToString("N") + ".xml");
            var mail = new Pop3Mail { From = "a@praxis.de", To = "b@praxis.de", Subject = "Befund", Body = "Grüße", Received = new DateTime(2025, 3, 4, 5, 6, 7) };
            mail.AppendAttachment(new Pop3Attachment(mail) { FileName = "befund.pdf", MimeType = "application/pdf", Bytes = new byte[] { 0, 10, 255, 37 } });
            try
            {
                mail.GenXml(path);
                var read = new Pop3Mail();
                var v = new Validation();
                read.LoadXmlFile(path, v);

                Assert.IsTrue(v.Ok);
                Assert.AreEqual(("a@praxis.de", "b@praxis.de", "Befund", "Grüße", mail.Received), (read.From, read.To, read.Subject, read.Body, read.Received));
                Assert.AreEqual("befund.pdf", read.FirstAttachment.FileName);
                CollectionAssert.AreEqual(mail.FirstAttachment.Bytes, read.FirstAttachment.Bytes);
                // The attachment bytes 0, 10, 255, 37 written as lowercase hex are "000aff25", so
                // the bytes must be stored in some other form than that plain hex text.
                StringAssert.DoesNotContain("000aff25", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Test]
        public void Pop3Mail_ReadsItsEncryptedDataBlock()
        {
            // Encrypts an XML fragment with AES and password "pw"; the mail gets the same password
            // before loading, so it can decrypt the data element whose cryptomode attribute names
            // aes.
            string secret = CryptoAdapter.TextEncode("<subject>Geheim</subject><from>c@praxis.de</from>", CryptoModes.AES, "pw");
            var mail = new Pop3Mail { XmlCryptoPassword = "pw" };

            mail.LoadXmlText($"<mail><data cryptomode=\"aes\">{secret}</data></mail>", new Validation());

            Assert.AreEqual(("Geheim", "c@praxis.de"), (mail.Subject, mail.From));
        }
    }
}
