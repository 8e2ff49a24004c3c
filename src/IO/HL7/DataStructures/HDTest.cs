/*
 * Unit tests pinning how HD joins its three components into a '^'-separated field and how it
 * parses such a field back. Both tests first confirm the default separator codes of a new
 * HL7Message, which the expected strings depend on. TestGetFieldValue changes components on one HD
 * and checks the text after each change, covering null references and components with null or
 * empty text. TestSetFieldValue parses strings into the same HD and checks each component through
 * the private helper. That helper reads NamespaceID and UniversalIDType through CodedValue and
 * UniversalID through StringData.
 */
using BRARETIA.IO.HL7.DataStructures;
using NUnit.Framework;


namespace BRARETIA.IO.HL7.DataStructures
{
    [TestFixture]
    public class HDTest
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
            var hd = new HD();
            Assert.IsNotNull(hd);
            Assert.IsNotNull(hd.NamespaceID);
            Assert.IsNotNull(hd.UniversalID);
            Assert.IsNotNull(hd.UniversalIDType);

            //Kommt zuerst
            var namespaceid = new IS("1");
            hd.NamespaceID = namespaceid;
            // UniversalID and UniversalIDType still hold their constructor defaults here, yet the
            // expected text is just "1", so those defaults add nothing and trailing separators are
            // dropped.
            GetFieldValue(message, hd, "1");

            //Kommt als zweites
            var universalid = new ST("BlaBla");
            hd.UniversalID = universalid;
            GetFieldValue(message, hd, "1^BlaBla");

            //Kommt als drittes
            var universalidtype = new ID("DNS");
            hd.UniversalIDType = universalidtype;
            GetFieldValue(message, hd, "1^BlaBla^DNS");

            //Getestet alle Subcomponents vorhanden,
            //Jetzt wird aber danach die UniversalID auf null gesetzt
            hd.UniversalID = null;
            // Setting a middle component to a null reference leaves its slot empty between two
            // separators, giving "1^^DNS".
            GetFieldValue(message, hd, "1^^DNS");

            //Jetzt wird danach die NamespaceID auf null gesetzt
            hd.NamespaceID = null;
            // Leading empty slots are kept: with NamespaceID also null, the text still starts with
            // two separators, so UniversalIDType stays in the third position.
            GetFieldValue(message, hd, "^^DNS");

            hd.NamespaceID = new IS(string.Empty);
            // Empty text in the first component is expected as two double quotes, which is
            // distinct from the bare empty slot that a null component leaves.
            GetFieldValue(message, hd, "\"\"^^DNS");

            hd.NamespaceID = new IS(string.Empty);
            hd.UniversalID = new ST(string.Empty);
            hd.UniversalIDType = new ID(string.Empty);
            GetFieldValue(message, hd, "\"\"^\"\"^\"\"");

            hd.NamespaceID = new IS(null);
            hd.UniversalID = new ST(null);
            hd.UniversalIDType = new ID(null);
            // All three components are present but hold null text, and the expected result is an
            // empty string, not null.
            GetFieldValue(message, hd, "");
        }

        private void GetFieldValue(HL7Message message, HD hd, string expected)
        {
            var fieldvalue = hd.GetFieldValue(message);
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
            var hd = new HD();
            Assert.IsNotNull(hd);
            Assert.IsNotNull(hd.NamespaceID);
            Assert.IsNotNull(hd.UniversalID);
            Assert.IsNotNull(hd.UniversalIDType);

            // Null or empty input must remove all three components, even though the constructor
            // had created them.
            SetFieldValue(message, hd,
                          null,
                          false, null,
                          false, null,
                          false, null);
            SetFieldValue(message, hd,
                          string.Empty,
                          false, null,
                          false, null,
                          false, null);
            // One separator produces two pieces, so NamespaceID and UniversalID exist with null
            // values while UniversalIDType stays null.
            SetFieldValue(message, hd,
                          "^",
                          true, null,
                          true, null,
                          false, null);
            SetFieldValue(message, hd,
                          "^^",
                          true, null,
                          true, null,
                          true, null);
            // Quoted pairs in the first and last slots read back as empty strings, while the empty
            // middle slot gives a UniversalID with null text.
            SetFieldValue(message, hd,
                          "\"\"^^\"\"",
                          true, string.Empty,
                          true, null,
                          true, string.Empty);
            // Parsing "1" right after a three-component value must null UniversalID and
            // UniversalIDType again, so nothing from the previous call carries over.
            SetFieldValue(message, hd,
                          "1",
                          true, "1",
                          false, null,
                          false, null);
            SetFieldValue(message, hd,
                          "1^BlaBla",
                          true, "1",
                          true, "BlaBla",
                          false, null);
            SetFieldValue(message, hd,
                          "1^BlaBla",
                          true, "1",
                          true, "BlaBla",
                          false, null);
            SetFieldValue(message, hd,
                          "1^BlaBla^DNS",
                          true, "1",
                          true, "BlaBla",
                          true, "DNS");
            SetFieldValue(message, hd,
                          "1^BlaBla^DNS",
                          true, "1",
                          true, "BlaBla",
                          true, "DNS");

            // A quoted first slot followed by real values checks that the empty-text rule still
            // holds next to non-empty components.
            SetFieldValue(message, hd,
                          "\"\"^BlaBla^DNS",
                          true, string.Empty,
                          true, "BlaBla",
                          true, "DNS");
        }

        /// <summary>
        /// The Exists flag decides between a null check and a value check. Coded components compare
        /// CodedValue, and UniversalID compares StringData, against the expected text.
        /// </summary>
        private void SetFieldValue(HL7Message message, HD hd, string fieldvalue,
                                   bool expectedNamespaceIDExists,    string expectedNamespaceID,
                                   bool expectedUniversalIDExists,    string expectedUniversalID,
                                   bool expectedUniversalIDTypeExists,string expectedUniversalIDType)
        {
            hd.SetFieldValue(message, fieldvalue);
            if (expectedNamespaceIDExists)
            {
                Assert.IsNotNull(hd.NamespaceID, "NamespaceID is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(hd.NamespaceID.CodedValue, Is.EqualTo(expectedNamespaceID), "NamespaceID. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(hd.NamespaceID, "NamespaceID is null. Field-Value '" + fieldvalue + "'");
            }

            if (expectedUniversalIDExists)
            {
                Assert.IsNotNull(hd.UniversalID, "UniversalID is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(hd.UniversalID.StringData, Is.EqualTo(expectedUniversalID), "UniversalID. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(hd.UniversalID, "UniversalID is null. Field-Value '" + fieldvalue + "'");
            }

            if (expectedUniversalIDTypeExists)
            {
                Assert.IsNotNull(hd.UniversalIDType, "UniversalIDType is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(hd.UniversalIDType.CodedValue, Is.EqualTo(expectedUniversalIDType), "UniversalIDType. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(hd.UniversalIDType, "UniversalIDType is null. Field-Value '" + fieldvalue + "'");
            }
        }
    }
}
