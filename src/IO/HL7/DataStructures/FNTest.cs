/*
 * Unit tests pinning how FN writes its five components as one '^'-joined field and how it reads
 * such a field back. After checking the default separator codes of a fresh HL7Message,
 * TestGetFieldValue assigns the components in order on one FN and checks the output after each
 * step. It then covers components holding null text versus empty text. TestSetFieldValue parses a
 * series of strings into the same FN and uses the private helper to check each component's
 * presence and text.
 */
using BRARETIA.IO.HL7.DataStructures;
using NUnit.Framework;

namespace BRARETIA.IO.HL7.DataStructures
{
    [TestFixture]
    public class FNTest
    {
        [Test]
        public void TestGetFieldValue()
        {
            var message = new HL7Message();
            Assert.IsNotNull(message);
            Assert.That((int)HL7Message.BinaryMessageSeparator, Is.EqualTo(10));
            Assert.That((int)HL7Message.BinarySegmentSeparator, Is.EqualTo(13));
            Assert.That((int)message.BinaryFieldSeparator, Is.EqualTo(124));
            Assert.That((int)message.BinaryComponentSeparator, Is.EqualTo(94));
            Assert.That((int)message.BinaryRepetionSeparator, Is.EqualTo(126));
            Assert.That((int)message.BinaryEscapeChar, Is.EqualTo(92));
            Assert.That((int)message.BinarySubComponentSeparator, Is.EqualTo(38));
            var fn = new FN();
            Assert.IsNotNull(fn);
            // Unlike the AUI and HD fixtures, a fresh FN holds only Surname; the four other
            // components start as null references.
            Assert.IsNotNull(fn.Surname);
            Assert.IsNull(fn.OwnSurnamePrefix);
            Assert.IsNull(fn.OwnSurname);
            Assert.IsNull(fn.PartnerSurnamePrefix);
            Assert.IsNull(fn.PartnerSurname);

            //Kommt zuerst
            fn.Surname = new ST("Bauer");
            // Only Surname is set and the rest are null references, so the expected text contains
            // no separator at all.
            GetFieldValue(message, fn, "Bauer");

            //Kommt als zweites
            fn.OwnSurnamePrefix = new ST("Dr.");
            GetFieldValue(message, fn, "Bauer^Dr.");

            //Kommt als drittes
            fn.OwnSurname = new ST("Bauer");
            GetFieldValue(message, fn, "Bauer^Dr.^Bauer");

            //Kommt als viertes
            fn.PartnerSurnamePrefix = new ST("Prof.");
            GetFieldValue(message, fn, "Bauer^Dr.^Bauer^Prof.");

            //Kommt zuletzt
            fn.PartnerSurname = new ST("Mustermann");
            GetFieldValue(message, fn, "Bauer^Dr.^Bauer^Prof.^Mustermann");

            //Getestet alle Subcomponents vorhanden,
            //Jetzt wird aber danach die OwnSurnamePrefix auf null gesetzt
            fn.OwnSurnamePrefix = new ST(null);
            // A component wrapping null text writes nothing into its slot, but the separators
            // around it remain, so every later component keeps its position.
            GetFieldValue(message, fn, "Bauer^^Bauer^Prof.^Mustermann");

            //Jetzt wird danach die PartnerSurnamePrefix auf string.Empty gesetzt
            fn.PartnerSurnamePrefix = new ST(string.Empty);
            // Empty text, unlike null text, is expected as two double-quote characters in its
            // slot, which keeps the two cases distinguishable in the output.
            GetFieldValue(message, fn, "Bauer^^Bauer^\"\"^Mustermann");

            fn.Surname = new ST(string.Empty);
            fn.OwnSurnamePrefix = new ST(string.Empty);
            fn.OwnSurname = new ST(string.Empty);
            fn.PartnerSurnamePrefix = new ST(string.Empty);
            fn.PartnerSurname = new ST(string.Empty);
            // Five components with empty text give five quoted pairs joined by four separators; no
            // trimming applies because no slot is empty.
            GetFieldValue(message, fn, "\"\"^\"\"^\"\"^\"\"^\"\"");

            fn.Surname = new ST(null);
            fn.OwnSurnamePrefix = new ST(null);
            fn.OwnSurname = new ST(null);
            fn.PartnerSurnamePrefix = new ST(null);
            fn.PartnerSurname = new ST(null);
            // With all five components present but holding null text, the expected result is an
            // empty string rather than null: every slot is empty and the trailing separators are
            // dropped.
            GetFieldValue(message, fn, "");
        }

        private void GetFieldValue(HL7Message message, FN fn, string expected)
        {
            var fieldvalue = fn.GetFieldValue(message);
            Assert.That(fieldvalue, Is.EqualTo(expected));
        }

        [Test]
        public void TestSetFieldValue()
        {
            var message = new HL7Message();
            Assert.IsNotNull(message);
            Assert.That((int)HL7Message.BinaryMessageSeparator, Is.EqualTo(10));
            Assert.That((int)HL7Message.BinarySegmentSeparator, Is.EqualTo(13));
            Assert.That((int)message.BinaryFieldSeparator, Is.EqualTo(124));
            Assert.That((int)message.BinaryComponentSeparator, Is.EqualTo(94));
            Assert.That((int)message.BinaryRepetionSeparator, Is.EqualTo(126));
            Assert.That((int)message.BinaryEscapeChar, Is.EqualTo(92));
            Assert.That((int)message.BinarySubComponentSeparator, Is.EqualTo(38));
            var fn = new FN();
            Assert.IsNotNull(fn);
            Assert.IsNotNull(fn.Surname);
            Assert.IsNull(fn.OwnSurnamePrefix);
            Assert.IsNull(fn.OwnSurname);
            Assert.IsNull(fn.PartnerSurnamePrefix);
            Assert.IsNull(fn.PartnerSurname);

            // Null and empty input must also clear Surname, which the constructor had created, and
            // leave the other four null.
            SetFieldValue(message, fn,
                          null,
                          false, null,
                          false, null,
                          false, null,
                          false, null,
                          false, null);
            SetFieldValue(message, fn,
                          string.Empty,
                          false, null,
                          false, null,
                          false, null,
                          false, null,
                          false, null);
            // Each separator adds one piece: "^" yields two, so Surname and OwnSurnamePrefix exist
            // with null text and the last three stay null. Each following case adds one separator
            // and therefore one more existing component.
            SetFieldValue(message, fn,
                          "^",
                          true, null,
                          true, null,
                          false, null,
                          false, null,
                          false, null);
            SetFieldValue(message, fn,
                          "^^",
                          true, null,
                          true, null,
                          true, null,
                          false, null,
                          false, null);
            SetFieldValue(message, fn,
                          "^^^",
                          true, null,
                          true, null,
                          true, null,
                          true, null,
                          false, null);
            SetFieldValue(message, fn,
                          "^^^^",
                          true, null,
                          true, null,
                          true, null,
                          true, null,
                          true, null);
            // A pair of double quotes reads back as empty text, not null, mirroring the output
            // rule above; the empty middle slots still create components, with null text.
            SetFieldValue(message, fn,
                          "\"\"^^^^\"\"",
                          true, string.Empty,
                          true, null,
                          true, null,
                          true, null,
                          true, string.Empty);
        }

        /// <summary>
        /// Takes one Exists flag and one expected text per component, in field order. A false flag
        /// asserts that the property is null; a true flag asserts that it exists and that its
        /// StringData matches, where an expected null means present but without text.
        /// </summary>
        private void SetFieldValue(HL7Message message, FN fn, string fieldvalue,
                                   bool expectedSurnameExists,              string expectedSurname,
                                   bool expectedOwnSurnamePrefixExists,     string expectedOwnSurnamePrefix,
                                   bool expectedOwnSurnameExists,           string expectedOwnSurname,
                                   bool expectedPartnerSurnamePrefixExists, string expectedPartnerSurnamePrefix,
                                   bool expectedPartnerSurnameExists,       string expectedPartnerSurname)
        {
            fn.SetFieldValue(message, fieldvalue);
            if (expectedSurnameExists)
            {
                Assert.IsNotNull(fn.Surname, "Surname is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(fn.Surname.StringData, Is.EqualTo(expectedSurname), "Surname. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(fn.Surname, "Surname is null. Field-Value '" + fieldvalue + "'");
            }

            if (expectedOwnSurnamePrefixExists)
            {
                Assert.IsNotNull(fn.OwnSurnamePrefix, "OwnSurnamePrefix is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(fn.OwnSurnamePrefix.StringData, Is.EqualTo(expectedOwnSurnamePrefix), "OwnSurnamePrefix. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(fn.OwnSurnamePrefix, "OwnSurnamePrefix is null. Field-Value '" + fieldvalue + "'");
            }

            if (expectedOwnSurnameExists)
            {
                Assert.IsNotNull(fn.OwnSurname, "OwnSurname is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(fn.OwnSurname.StringData, Is.EqualTo(expectedOwnSurname), "OwnSurname. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(fn.OwnSurname, "OwnSurname is null. Field-Value '" + fieldvalue + "'");
            }

            if (expectedPartnerSurnamePrefixExists)
            {
                Assert.IsNotNull(fn.PartnerSurnamePrefix, "PartnerSurnamePrefix is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(fn.PartnerSurnamePrefix.StringData, Is.EqualTo(expectedPartnerSurnamePrefix), "PartnerSurnamePrefix. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(fn.PartnerSurnamePrefix, "PartnerSurnamePrefix is null. Field-Value '" + fieldvalue + "'");
            }

            if (expectedPartnerSurnameExists)
            {
                Assert.IsNotNull(fn.PartnerSurname, "PartnerSurname is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(fn.PartnerSurname.StringData, Is.EqualTo(expectedPartnerSurname), "PartnerSurname. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(fn.PartnerSurname, "PartnerSurname is null. Field-Value '" + fieldvalue + "'");
            }
        }
    }
}
