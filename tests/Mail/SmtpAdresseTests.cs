/*
 * Checks that SmtpAdresse finds addresses in free text and formats a display name with the
 * address. It also checks that it takes the host from the address, keeps the error for malformed
 * input and compares equal to an EmailAddress.
 */
using BRARETIA.IO.Mail;
using NUnit.Framework;

namespace BRARETIA.Tests.Mail
{
    [TestFixture]
    public class SmtpAdresseTests
    {
        [Test]
        public void OlderSmtpAdresse_FindsAndParsesLikeEmailAddress()
        {
            // "x@y" has no dotted domain, so only the first two addresses count as found.
            var found = SmtpAdresse.FindEmailAdresses("An: anna.muster@praxis.de, kopie: labor-1@klinik.org; kaputt: x@y");
            var named = new SmtpAdresse("anna@praxis.de", "Anna Muster");
            var bad = new SmtpAdresse("kein at");

            CollectionAssert.AreEqual(new[] { "anna.muster@praxis.de", "labor-1@klinik.org" }, found);
            Assert.AreEqual("\"Anna Muster\" <anna@praxis.de>", named.ToString());
            Assert.AreEqual("praxis.de", named.Host);
            Assert.IsNotNull(bad.Exception);
            Assert.IsTrue(new EmailAddress("anna@praxis.de", "Anna Muster").Equals(named));
        }

        [Test]
        public void FindEmailAdresses_KeepsLongTopLevelDomain()
        {
            // Six-letter top-level domains are kept whole, and the full stop after "museum" is not
            // part of the address.
            CollectionAssert.AreEqual(new[] { "tom@web.info", "info@praxis.museum" }, SmtpAdresse.FindEmailAdresses("An tom@web.info und info@praxis.museum."));
        }
    }
}
