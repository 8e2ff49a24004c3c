/*
 * NUnit tests for the static helpers of EmailAddress. A TestCase table feeds IsValidEmail inputs
 * on both sides of each length and character rule, and two tests check that FindEmailAddresses
 * keeps only valid tokens from mixed text.
 */
using NUnit.Framework;
using System.Collections.Generic;
namespace BRARETIA.IO.Mail
{
    [TestFixture]
    public class EmailAddressTests
    {

        [TestCase("p.tester@clinic.example", true)]
        [TestCase("user.name+tag@example.com", true)]
        [TestCase("first_last@sub.domain.org", true)]
        [TestCase("abc@xyz.de", true)]
        [TestCase("name@domain.photography", true)]
        [TestCase("user!#$%&'*+-/=?^_`{|}~@domain.com", true)]
        [TestCase("äöü@domain.com", true)]

        [TestCase("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa64@example.com", true)] //64   LocalPart   (before @)

        [TestCase(
                    "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa@example.bbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbb320", true
        )]
        [TestCase("", false)]
        [TestCase("plainaddress", false)]
        [TestCase("@missinglocal.com", false)]
        [TestCase("user@.com", false)]
        [TestCase("user@domain..com", false)]
        [TestCase("user@domain.c", false)]
        [TestCase("user@domain.thisiswaytoolongtldtotestthelimitwhichshoulddefinitelyfail1234567890", false)] // TLD too long?
        [TestCase("user@thisiswaytoolongtldtotestthelimitwhichshoulddefinitelyfail1234567890.domain", false)] // Länge wäre zu lang
        [TestCase("user@domain", false)]
        [TestCase("user@@domain.com", false)]
        [TestCase(".user@domain.com", false)]
        [TestCase("user.@domain.com", false)]
        [TestCase("us..er@domain.com", false)]
        [TestCase("user@-domain.com", false)]
        [TestCase("user@domain-.com", false)]
        [TestCase("user@do!main.com", false)]
        [TestCase("user@doä.com", true)]
        [TestCase("user name@domain.com", false)]
        [TestCase("user@domain .com", false)]
        [TestCase("user@domain..com", false)]
        [TestCase("user@domain!.com", false)]

        [TestCase("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa@example.com", false)]  // 65 	LocalPart   (before @)

        [TestCase(
                    "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa@example.bbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbb.bbbbbbbbbbbbbbbb321", false
        )]  // 321	Total length of the domain and the local part
        // The maximum length of the full email address excluding any display names is 320 octets.
        public void IsValidEmailTests(string input, bool expected)
        {
            // Arrange
            const string methodName = nameof(EmailAddress.IsValidEmail);

            // Act
            var actual = EmailAddress.IsValidEmail(input);

            // Assert
            Assert.AreEqual(expected, actual,
                $"Test für {methodName} mit Eingabe '{input}' (Erwartet: {expected}) ist fehlgeschlagen."
            );
        }



        [Test]
        public void FindEmailAddressesTest_PositiveAndNegativeCases()
        {
            // Arrange
            string textWithEmails = "Kontakte: p.tester@clinic.example, test.user@example.com; ungültig: notanemail, user@domain, another@domain.c";
            // AreEquivalent ignores order but not counts, so the expected list must match the
            // found addresses exactly as a multiset.
            List<string> expected = new List<string>
        {
            "p.tester@clinic.example",
            "test.user@example.com"
        };

            // Act
            List<string> actual = EmailAddress.FindEmailAddresses(textWithEmails);

            // Assert
            CollectionAssert.AreEquivalent(expected, actual, "Gefundene E-Mail-Adressen stimmen nicht mit den Erwartungen überein.");
        }

        [Test]
        public void FindEmailAddressesTest_TextWithOnlyInvalidEmails_ReturnsEmptyList()
        {
            // Arrange
            string textWithInvalidEmails = "ungültig: @domain.com, user@domain, user@domain.c";

            // Act
            List<string> actual = EmailAddress.FindEmailAddresses(textWithInvalidEmails);

            // Assert
            Assert.IsEmpty(actual, "Text ohne gültige E-Mails sollte eine leere Liste zurückgeben.");
        }
    }
}
