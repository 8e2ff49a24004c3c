/*
 * Checks the typed segment layer of HL7Message: parsed segments are replaced by typed classes in
 * the segment list, fields split into repetitions and components with the delimiters declared in
 * MSH, and the v2.5 data type classes escape each component once when writing a field value and
 * unescape it when parsing. It also finds entries of every Table class in the TableDefinitions
 * namespace by code or description, partly through reflection, and checks that a TM value with a
 * time zone offset writes only its clock time.
 */
using System;
using System.Linq;
using System.Reflection;
using BRARETIA.IO.HL7.DataStructures;
using BRARETIA.IO.HL7.TableDefinitions;
using NUnit.Framework;

namespace BRARETIA.IO.HL7.Tests
{
    /// <summary>
    /// Typed segments, field values with escaping, the v2.5 data types and the tables.
    /// </summary>
    [TestFixture]
    public class HL7SegmentTests
    {
        [Test]
        public void TypedSegments_ReplaceTheGenericOnes()
        {
            HL7Message message = HL7ContentTests.Load(HL7ContentTests.Oru).FirstMessage;
            Assert.AreEqual("42", message.MSH.MessageControlID);
            Assert.AreEqual("M\\T\\ller^Hans", message.PID.PatientName);
            // The OBX value keeps its '#' and '>' as text; the indexer [5] reads field 5 of that
            // segment.
            Assert.AreEqual("Wert # Grenze>5", message.OBXList.Single()[5].Value);
            Assert.IsInstanceOf<OBXSegment>(message.SegmentList[3]);
            // The typed PID is the same object that sits in the segment list, not a copy.
            Assert.AreSame(message.PID, message.SegmentList[1]);

            // A typed segment is built over a generic one.
            var generic = new HL7Segment(message);
            generic.LoadBinary("NTE|1||Hinweis", null);
            // ConvertTo builds the typed segment from the generic one's fields, so Comment reads
            // the third field of the NTE.
            Assert.AreEqual("Hinweis", HL7Segment.ConvertTo<NTESegment>(generic).Comment);

            // Two properties never share one field.
            var gp2 = new GP2Segment(message) { CoPayAmount = "10", PayRatePerServiceUnit = "20" };
            Assert.AreEqual("10", gp2.CoPayAmount);
            var pra = new PRASegment(message) { PrimaryKey = "K1", SetID = 2 };
            Assert.AreEqual("K1", pra.PrimaryKey);
            // PrimaryKey is field 1, SetID a later field, and the empty fields between them stay
            // as separators before the closing '\r'.
            Assert.AreEqual("PRA|K1|||||||||||2\r", pra.GenBinary());
        }

        [Test]
        public void Fields_SplitAndEscapeWithTheMessageDelimiters()
        {
            // This MSH declares its own delimiters: '#' separates fields, then '?' components, '%'
            // repetitions, '°' escapes and '!' subcomponents, in the standard order of the
            // encoding characters.
            HL7Message message = HL7ContentTests.Load("MSH#?%°!#A\rPID###1?2%3?4!5\r").FirstMessage;
            HL7Field field = message["PID", 3];
            // Repetitions split on '%' and components on '?', each over the whole field text, so a
            // component can still contain '%'.
            CollectionAssert.AreEqual(new[] { "1?2", "3?4!5" }, field.Repetions);
            CollectionAssert.AreEqual(new[] { "1", "2%3", "4!5" }, field.Components);
            // SetRepetions joins the list with '%', and the trailing empty entry adds no
            // separator, giving "a?b%c".
            Assert.AreEqual("a?b%c", HL7Field.SetRepetions(field, new System.Collections.Generic.List<string> { "a?b", "c", "" }));

            // A line break is escaped on every platform, so it can never end the message.
            Assert.AreEqual("a°.br°b°F°c", message.EscapeText("a\nb#c"));
            // The .br sequence unescapes to "\r\n", and °F° back to the field separator '#'.
            Assert.AreEqual("a\r\nb#c", message.UnescapeText("a°.br°b°F°c"));
            // An escaped escape char never forms a sequence with the letter after it.
            Assert.AreEqual("°F°", message.UnescapeText(message.EscapeText("°F°")));
        }

        [Test]
        public void DataTypes_EscapeOncePerComponent()
        {
            var message = new HL7Message();
            var ce = new CE("A^B", "T&x", "L");
            // Each constructor argument is one component; with the default delimiters '^' inside a
            // value is escaped as \S\ and '&' as \T\.
            Assert.AreEqual("A\\S\\B^T\\T\\x^L", ce.GetFieldValue(message));
            // Parsing unescapes each component, so \S\ turns back into '^' inside the identifier.
            ce.SetFieldValue(message, "A\\S\\B^t");
            Assert.AreEqual("A^B", ce.Identifier.StringData);

            var xad = new XAD { StreetAddress = new SAD("Weg 1", "Weg & Co", "1"), City = new ST("Berlin^Mitte") };
            string text = xad.GetFieldValue(message);
            // The SAD parts are joined by '&' as subcomponents, and the empty component between
            // street address and city stays as "^^".
            Assert.AreEqual("Weg 1&Weg \\T\\ Co&1^^Berlin\\S\\Mitte", text);
            var back = new XAD();
            back.SetFieldValue(message, text);
            Assert.AreEqual("Weg & Co", back.StreetAddress.StreetName.StringData);
            Assert.AreEqual("Berlin^Mitte", back.City.StringData);
            // The address identifier and the BSNR after it each keep their own slot.
            xad.AddressIdentifier = new EI("A1");
            xad.BSNR = new CE("123456789");
            back.SetFieldValue(message, xad.GetFieldValue(message));
            Assert.AreEqual("A1", back.AddressIdentifier.EntityIdentifier.StringData);
            Assert.AreEqual("123456789", back.BSNR.Identifier.StringData);

            var xpn = new XPN();
            // XPN stores the unescaped surname and escapes it again on output, so the field text
            // round-trips unchanged.
            xpn.SetFieldValue(message, "M\\T\\ller^Hans");
            Assert.AreEqual("M&ller", xpn.FamilyName.Surname.StringData);
            Assert.AreEqual("M\\T\\ller^Hans", xpn.GetFieldValue(message));
        }

        [Test]
        public void DataTypes_EmptyNestedPartWritesNothing()
        {
            // The empty name parsed from the first component is written as an empty component.
            var message = new HL7Message();
            var ndl = new NDL();
            ndl.SetFieldValue(message, "^^^^R1");
            // The four leading '^' survive the round trip, which keeps R1 in its own component.
            Assert.AreEqual("^^^^R1", ndl.GetFieldValue(message));
        }

        [Test]
        public void Tables_FindEntriesByCodeOrDescription()
        {
            // Lookup ignores case and accepts either the code "f" or the description "MALE".
            Assert.AreSame(Table0001.F, Table0001.GetTable0001("f"));
            Assert.AreSame(Table0001.M, Table0001.GetTable0001("MALE"));
            // Text that matches no entry gives null.
            Assert.IsNull(Table0001.GetTable0001("xx"));
            Assert.AreSame(Table0550.CHEST, Table0550.GetTable0550("CHEST"));
            Assert.AreSame(Table0550.STOMA, Table0550.GetTable0550("stoma"));
            Assert.AreSame(Table0487.BONE, Table0487.GetTable0487("BONE"));
            // The entry is found by its code "137", not by the name of its field.
            Assert.AreSame(Table0496.CT1137, Table0496.GetTable0496("137"));

            // Every type named Table* in that namespace must have a static List field and a static
            // Get<TypeName>(string) method, and each table's first entry must be found again by
            // its ToString text.
            foreach (Type type in typeof(Table0001).Assembly.GetTypes().Where(t => t.Namespace == typeof(Table0001).Namespace && t.Name.StartsWith("Table")))
            {
                var list = (System.Collections.IEnumerable)type.GetField("List").GetValue(null);
                object first = list.Cast<object>().First();
                Assert.AreSame(first, type.GetMethod("Get" + type.Name, new[] { typeof(string) }).Invoke(null, new object[] { first.ToString() }), type.Name);
            }
        }

        [Test]
        public void DataTypes_TimeWithOffsetKeepsItsClockTime()
        {
            var message = new HL7Message();
            var tm = new TM();
            tm.SetFieldValue(message, "120000+0200");
            // The offset is parsed but not written back, leaving only the clock time 120000.
            Assert.AreEqual("120000", tm.GetFieldValue(message));
        }
    }
}
