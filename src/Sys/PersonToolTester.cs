/*
 * NUnit tests that pin down the person and address helpers of PersonTool through tables of inputs
 * and expected results. They cover passport number validation, postal code validation with its
 * exact error messages, and splitting a street line into street and house number. They also cover
 * five phonetic name codings: Soundex, Kölner Phonetik, Phonem, Metaphone and Daitch-Mokotoff.
 * Each table row runs in a loop, with a fresh Validation object wherever one is needed. Many
 * tables pair differently spelled names with one expected code.
 */
using NUnit.Framework;

using System;
using System.Linq;

using ACL.Data;

namespace BRARETIA.Sys;

[TestFixture]
public class PersonToolTester
{
    [Test]
    public void TestValidateReisepassnummer()
    {
        // Null and empty inputs must fail. The other invalid rows are mostly 27 characters long
        // like the two valid ones, with one of 26 and one of 28, so the check cannot rest on
        // length alone.
        var testdata = new[]
        {
            new { Reisepassnummer = (string)null, ExpectedValid = false },
            new { Reisepassnummer = string.Empty, ExpectedValid = false },
            new { Reisepassnummer = "", ExpectedValid = false },
            new { Reisepassnummer = "ABCD12345XD9001012M30010134", ExpectedValid = false },
            new { Reisepassnummer = "ABCD123450D9001012X30010134", ExpectedValid = false },
            new { Reisepassnummer = "ABCD12345D9001012M30010134", ExpectedValid = false },
            new { Reisepassnummer = "ABCDE123450D9001012M30010134", ExpectedValid = false },
            new { Reisepassnummer = "ABCD12345AD90010A2M30010134", ExpectedValid = false },
            new { Reisepassnummer = "ABCD123450D9001012M30010134", ExpectedValid = false },
            new { Reisepassnummer = "A1B2123456D8507314F25073198", ExpectedValid = false },
            new { Reisepassnummer = "Z9X8123459D0002291M99022805", ExpectedValid = false },
            new { Reisepassnummer = "QWER543210D9912317F30010162", ExpectedValid = false },
            new { Reisepassnummer = "1A2B000001D0101010M31123149", ExpectedValid = false },


            new { Reisepassnummer = "ABCD123459D9001011M30010198", ExpectedValid = true },
            new { Reisepassnummer = "TEST000017D8001014F25010170", ExpectedValid = true }
        };

        foreach (var td in testdata)
        {
            // A new Validation per row keeps failures from earlier rows out of this row's result.
            var valid = new Validation();
            // The same number is passed as both the second and the third argument, and the last
            // two arguments are null. The outcome is read only through the Ok flag of the
            // IValidation interface.
            PersonTool.ReisepassEra1.ValidateEra1(valid, td.Reisepassnummer, td.Reisepassnummer, null, null);
            bool val = ((IValidation)valid).Ok;
            // The message names the input and both outcomes, so a failing row can be identified
            // inside the loop.
            Assert.AreEqual(td.ExpectedValid, val, $"{td.Reisepassnummer}: {val}<->{td.ExpectedValid}");
        }
    }

    [Test]
    public void TestValidatePLZ()
    {
        // A missing postal code, whether null or empty, must give the "missing" message rather
        // than any length or digit message.
        var testdata = new[]
        {
            new { PLZ = (string)null,  ExpectedMessage = "Postleitzahl fehlt" },
            new { PLZ = string.Empty,  ExpectedMessage = "Postleitzahl fehlt" },
            new { PLZ = "",  ExpectedMessage = "Postleitzahl fehlt" }
        };
        foreach (var td in testdata)
        {
            IValidation validation = new Validation();
            object obj = "Obj";
            string preMessage = "Pre: ";
            string tag = "Tag";
            // obj and tag are passed through but never asserted on. Only Error, Ok and the single
            // FailList entry are checked.
            PersonTool.ValidatePLZ(validation, td.PLZ, obj, preMessage, tag);
            Assert.IsTrue(validation.Error);
            Assert.IsFalse(validation.Ok);
            Assert.AreEqual(1, validation.FailList.Count);
            IValidationEntry entry = validation.FailList.FirstOrDefault();
            // The stored message must be the prefix passed in followed directly by the fixed text,
            // for example "Pre: Postleitzahl fehlt".
            Assert.AreEqual(preMessage + td.ExpectedMessage, entry.Message);
        }

        // Each row here breaks one rule: fewer than five characters, more than five, a non-digit
        // in a five-character code, or one of the leading pairs 00, 05, 43 or 62. Exactly one
        // failure is expected per row, and its text must match the rule that was broken.
        foreach (var td in new[]
        {
            new { PLZ = "0",  ExpectedMessage = "Postleitzahl ist zu kurz" },
            new { PLZ = "01",  ExpectedMessage = "Postleitzahl ist zu kurz" },
            new { PLZ = "012",  ExpectedMessage = "Postleitzahl ist zu kurz" },
            new { PLZ = "0123",  ExpectedMessage = "Postleitzahl ist zu kurz" },
            new { PLZ = "012345",  ExpectedMessage = "Postleitzahl ist zu lang" },
            new { PLZ = "0123456",  ExpectedMessage = "Postleitzahl ist zu lang" },
            new { PLZ = "01234567",  ExpectedMessage = "Postleitzahl ist zu lang" },
            new { PLZ = "012345678",  ExpectedMessage = "Postleitzahl ist zu lang" },
            new { PLZ = "ABCDE",  ExpectedMessage = "Postleitzahl darf nur Ziffern enthalten" },
            new { PLZ = "A1234",  ExpectedMessage = "Postleitzahl darf nur Ziffern enthalten" },
            new { PLZ = "1234S",  ExpectedMessage = "Postleitzahl darf nur Ziffern enthalten" },
            new { PLZ = "23U56",  ExpectedMessage = "Postleitzahl darf nur Ziffern enthalten" },
            new { PLZ = "347K9",  ExpectedMessage = "Postleitzahl darf nur Ziffern enthalten" },
            new { PLZ = "00234",  ExpectedMessage = "Postleitzahl die mit 00, 05, 43 oder 62 beginnen sind ungültig." },
            new { PLZ = "43234",  ExpectedMessage = "Postleitzahl die mit 00, 05, 43 oder 62 beginnen sind ungültig." },
            new { PLZ = "05234",  ExpectedMessage = "Postleitzahl die mit 00, 05, 43 oder 62 beginnen sind ungültig." },
            new { PLZ = "62980",  ExpectedMessage = "Postleitzahl die mit 00, 05, 43 oder 62 beginnen sind ungültig." },
        })
        {
            IValidation validation = new Validation();
            object obj = "Obj";
            string preMessage = "Pre: ";
            string tag = "Tag";
            PersonTool.ValidatePLZ(validation, td.PLZ, obj, preMessage, tag);
            // Error and Ok must be opposite, and FailList must hold a single entry.
            Assert.IsTrue(validation.Error);
            Assert.IsFalse(validation.Ok);
            Assert.AreEqual(1, validation.FailList.Count);
            IValidationEntry entry = validation.FailList.FirstOrDefault();
            Assert.AreEqual(preMessage + td.ExpectedMessage, entry.Message);
        }

        // The valid codes include 01550 and 04808, so a leading zero is allowed and only the
        // listed pairs are rejected. Each must leave Ok true, Error false and FailList empty.
        foreach (string plz in new[] { "12556", "01550", "80796", "04808", "12489", "12277" })
        {
            IValidation validation = new Validation();
            object obj = "Obj";
            string preMessage = "Pre: ";
            string tag = "Tag";
            PersonTool.ValidatePLZ(validation, plz, obj, preMessage, tag);
            Assert.IsFalse(validation.Error);
            Assert.IsTrue(validation.Ok);
            Assert.AreEqual(0, validation.FailList.Count);
        }
    }

    [Test]
    public void TestSplittStrasse()
    {
        // Null and empty input give null for both parts. A line without any digit keeps the
        // trimmed street and returns a null number. Otherwise the rows expect the split where the
        // first digit starts, with outer and separating spaces removed and the rest kept whole.
        // For example, " Hauptstraße   17 b " gives "Hauptstraße" and "17 b", and "Hauptstraße 17
        // 1.Stock" gives "17 1.Stock".
        var testdata = new[]
        {
            new { Input = (string)null,                     ExpectedStrasse = (string)null,       ExpectedNr = (string)null },
            new { Input = string.Empty,                     ExpectedStrasse = (string)null,       ExpectedNr = (string)null },
            new { Input = "Mustermannstr. ",                ExpectedStrasse = "Mustermannstr.",    ExpectedNr = (string)null },
            new { Input = "Mustermannstr.  ",               ExpectedStrasse = "Mustermannstr.",    ExpectedNr = (string)null },
            new { Input = "Mustermannstr.5",                ExpectedStrasse = "Mustermannstr.",    ExpectedNr = "5"  },
            new { Input = "Max Mustermann Strasse 5",       ExpectedStrasse = "Max Mustermann Strasse",    ExpectedNr = "5"  },
            new { Input = "Mustermannstr.5a",               ExpectedStrasse = "Mustermannstr.",    ExpectedNr = "5a" },
            new { Input = "Mustermannstr 5 a",              ExpectedStrasse = "Mustermannstr",     ExpectedNr = "5 a" },
            new { Input = "Hauptstraße 17",                 ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17" },
            new { Input = "Hauptstraße 17a",                ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17a" },
            new { Input = "Hauptstraße 17 b",               ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17 b" },
            new { Input = "Haupt Straße 17 b",              ExpectedStrasse =  "Haupt Straße",     ExpectedNr = "17 b" },
            new { Input = "Hauptstraße 17 B1",              ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17 B1" },
            new { Input = "Hauptstr.17",                    ExpectedStrasse =  "Hauptstr.",        ExpectedNr = "17" },
            new { Input = " Hauptstraße 17",                ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17" },
            new { Input = " Hauptstraße 17a",               ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17a" },
            new { Input = " Hauptstraße 17 b",              ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17 b" },
            new { Input = " Haupt Straße 17 b",             ExpectedStrasse =  "Haupt Straße",     ExpectedNr = "17 b" },
            new { Input = " Hauptstraße 17 B1",             ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17 B1" },
            new { Input = " Hauptstr.17",                   ExpectedStrasse =  "Hauptstr.",        ExpectedNr = "17" },
            new { Input = " Hauptstraße 17 ",               ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17" },
            new { Input = " Hauptstraße 17a ",              ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17a" },
            new { Input = " Hauptstraße 17 b ",             ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17 b" },
            new { Input = " Haupt Straße 17 b ",            ExpectedStrasse =  "Haupt Straße",     ExpectedNr = "17 b" },
            new { Input = " Hauptstraße 17 B1 ",            ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17 B1" },
            new { Input = " Hauptstr.17 ",                  ExpectedStrasse =  "Hauptstr.",        ExpectedNr = "17" },
            new { Input = " Hauptstraße   17 ",             ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17" },
            new { Input = " Hauptstraße   17a ",            ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17a" },
            new { Input = " Hauptstraße   17 b ",           ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17 b" },
            new { Input = " Haupt Straße   17 b ",          ExpectedStrasse =  "Haupt Straße",     ExpectedNr = "17 b" },
            new { Input = " Hauptstraße   17 B1 ",          ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17 B1" },
            new { Input = " Hauptstr.    17 ",              ExpectedStrasse =  "Hauptstr.",        ExpectedNr = "17" },
            new { Input = "Hauptstraße 10 App. 123",        ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "10 App. 123" },
            new { Input = "Hauptstraße 17 1.Stock",         ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17 1.Stock" },
            new { Input = "Hauptstraße 17 2. Stock",        ExpectedStrasse =  "Hauptstraße",      ExpectedNr = "17 2. Stock" },
            new { Input = "An der Schleuse 18 ",            ExpectedStrasse =  "An der Schleuse",  ExpectedNr = "18" },
        };

        foreach (var td in testdata)
        {
            string strasse = null;
            string nr = null;
            // Both parts come back through out parameters, so each row checks the street and the
            // number separately.
            PersonTool.SplitStrasse(td.Input, out strasse, out nr);

            Assert.AreEqual(td.ExpectedStrasse, strasse);
            Assert.AreEqual(td.ExpectedNr, nr);
        }
    }

    [Test]
    public void TestSoundex()
    {
        // Codes are one uppercase letter followed by three digits, padded with zeros for short
        // names as in Zach → Z200. Cammmppppbbbeeelll must equal Campbel, so repeated letters add
        // no extra digits. Hoffmann and hoffmann must agree, so case is ignored. Lowercase or
        // umlaut input such as müller still yields an uppercase first letter, as in M460.
        var testdata = new[]
        {
            new { Input = "Donald",     ExpectedOutput = "D543" },
            new { Input = "Hoffmann",   ExpectedOutput = "H155" },
            new { Input = "Zach",       ExpectedOutput = "Z200" },
            new { Input = "Campbel",    ExpectedOutput = "C514" },
            new { Input = "Cammmppppbbbeeelll", ExpectedOutput = "C514" },
            new { Input = "David",      ExpectedOutput = "D130" },
            new { Input = "Pfister",    ExpectedOutput = "P236" },
            new { Input = "Lloyd",      ExpectedOutput = "L300" },
            new { Input = "Schneider",  ExpectedOutput = "S536" },
            new { Input = "Schmit",     ExpectedOutput = "S530" },
            new { Input = "müller",     ExpectedOutput = "M460" },
            new { Input = "fischer",    ExpectedOutput = "F260" },
            new { Input = "weber",      ExpectedOutput = "W160" },
            new { Input = "meyer",      ExpectedOutput = "M600" },
            new { Input = "wagner",     ExpectedOutput = "W256" },
            new { Input = "becker",     ExpectedOutput = "B260" },
            new { Input = "hoffmann",   ExpectedOutput = "H155" }  // Test case-sensitifity
        };

        foreach (var td in testdata)
        {
            var soundex = PersonTool.SoundexCode(td.Input);
            Assert.AreEqual(td.ExpectedOutput, soundex);
        }

        // Each group lists differently spelled words that must share one code. Capitalised and
        // lowercase forms of the same word appear side by side.
        var wordGroups = new[]
        {
            new { Soundex = "A626", Words = new[] { "archer", "Archer", "arguer", "aircrew", "archers", "archery", "arguers", "aerogram" } },
            new { Soundex = "D561", Words = new[] { "dimorphic", "downriver", "dimorphism" } },
            new { Soundex = "D236", Words = new[] { "Dexter", "doctor", "Doctor", "duster", "dastard", "Decatur", "decider", "decoder" } },
            new { Soundex = "G230", Words = new[] { "gist", "gust", "gaged", "gazed", "ghost", "guest", "gusto", "gusty" } }
        };

        foreach (var group in wordGroups)
        {
            // Every word of a group is checked against that group's shared code.
            foreach (string word in group.Words)
            {
                var soundex = PersonTool.SoundexCode(word);
                Assert.AreEqual(group.Soundex, soundex);
            }
        }
    }


    [Test]
    public void TestKoelnerPhonetik()
    {
        // Kölner codes are digit strings of varying length and may start with 0, as in 0684586, so
        // they are compared as strings. Heinz Classen and HeinzClassen expect different codes, so
        // a space affects the result. Spelling variants such as Meyer and Meier, Cairo and Kairo,
        // or Moritz Müller and Moriz Müler must agree. Hyphenated and two-word names are coded as
        // one string.
        var testdata = new[]
        {
            new { Input = "Müller-Lüdenscheidt" , ExpectedOutput = "65752682" },
            new { Input = "Heinz Classen", ExpectedOutput = "0684586" },
            new { Input = "HeinzClassen", ExpectedOutput = "068586" },
            new { Input = "Moritz Müller", ExpectedOutput = "678657" },
            new { Input = "Moriz Müler", ExpectedOutput = "678657" },
            new { Input = "Laura Mayer" , ExpectedOutput = "5767" },
            new { Input = "Laura Meier", ExpectedOutput = "5767" },
            new { Input = "Leben" , ExpectedOutput = "516" },
            new { Input = "Lübyien", ExpectedOutput = "516" },
            new { Input = "Lybien", ExpectedOutput = "516" },
            new { Input = "CRESZEW" , ExpectedOutput = "4783" },
            new { Input = "Cairo", ExpectedOutput = "47" },
            new { Input = "Kairo", ExpectedOutput = "47" },
            new { Input = "Sultan" , ExpectedOutput = "8526" },
            new { Input = "Golden", ExpectedOutput = "4526" },
            new { Input = "Hangover" , ExpectedOutput = "06437" },
            new { Input = "Höngower", ExpectedOutput = "06437" },
            new { Input = "Palladium" , ExpectedOutput = "1526" },
            new { Input = "Hilton Hua Hin", ExpectedOutput = "05266" },
            new { Input = "Hilton Hua Hin", ExpectedOutput = "05266" },
            new { Input = "müller",     ExpectedOutput = "657" },
            new { Input = "schneider",  ExpectedOutput = "8627" },
            new { Input = "fischer",    ExpectedOutput = "387" },
            new { Input = "weber",      ExpectedOutput = "317" },
            new { Input = "meyer",      ExpectedOutput = "67" },
            new { Input = "wagner",     ExpectedOutput = "3467" },
            new { Input = "schulz",  ExpectedOutput = "858" },
            new { Input = "becker",     ExpectedOutput = "147" },
            new { Input = "hoffmann",   ExpectedOutput = "0366" },
            new { Input = "schäfer",     ExpectedOutput = "837" },
        };

        foreach (var td in testdata)
        {
            var code = PersonTool.KoelnerPhonetikCode(td.Input);
            Assert.AreEqual(td.ExpectedOutput, code);
        }
    }

    [Test]
    public void TestPhonem()
    {
        // Phonem codes are uppercase letter strings without digits, usually shorter than the
        // input. The rows include umlaut input such as müller and schäfer, and all inputs are
        // lowercase.
        var testdata = new[]
        {
            new { Input = "müller", ExpectedOutput = "MYLR" },
            new { Input = "schmidt", ExpectedOutput = "CMYD" },
            new { Input = "schneider", ExpectedOutput = "CNAYDR" },
            new { Input = "fischer", ExpectedOutput = "VYCR" },
            new { Input = "weber", ExpectedOutput = "VBR" },
            new { Input = "meyer", ExpectedOutput = "MAYR" },
            new { Input = "wagner", ExpectedOutput = "VACNR" },
            new { Input = "schulz", ExpectedOutput = "CULC" },
            new { Input = "becker", ExpectedOutput = "BCR" },
            new { Input = "hoffmann", ExpectedOutput = "OVMAN" },
            new { Input = "schäfer", ExpectedOutput = "CVR" },
        };

        foreach (var td in testdata)
        {
            var code = PersonTool.PhonemCode(td.Input);
            Assert.AreEqual(td.ExpectedOutput, code);
        }
    }


    [Test]
    public void TestMetaphone()
    {
        // Metaphone codes here are uppercase letter strings without digits. Umlaut input must also
        // code, as in müller → MLR and schäfer → SKFR.
        var testdata = new[]
        {
            new { Input = "müller", ExpectedOutput = "MLR" },
            new { Input = "schmidt", ExpectedOutput = "SKMTT" },
            new { Input = "schneider", ExpectedOutput = "SKNTR" },
            new { Input = "fischer", ExpectedOutput = "FSKR" },
            new { Input = "weber", ExpectedOutput = "WBR" },
            new { Input = "meyer", ExpectedOutput = "MYR" },
            new { Input = "wagner", ExpectedOutput = "WKNR" },
            new { Input = "schulz", ExpectedOutput = "SKLS" },
            new { Input = "hoffmann", ExpectedOutput = "HFMN" },
            new { Input = "schäfer", ExpectedOutput = "SKFR" },
        };

        foreach (var td in testdata)
        {
            var code = PersonTool.MetaphoneCode(td.Input);
            Assert.AreEqual(td.ExpectedOutput, code);
        }
    }

    [Test]
    public void TestDaitchMokotoff()
    {
        // Every expected Daitch-Mokotoff code in this table has six digits, padded with trailing
        // zeros as in müller → 689000, and a code may begin with 0 as in Augsburg → 054795.
        // AUERBACH and OHRBACH must share a code, as must LEWINSKY and LEVINSKI. Inputs in upper
        // and in lower case are both used.
        var testdata = new[]
        {
            new { Input = "müller", ExpectedOutput = "689000" },
            new { Input = "schmidt", ExpectedOutput = "463000" },
            new { Input = "schneider", ExpectedOutput = "463900" },
            new { Input = "fischer", ExpectedOutput = "749000" },
            new { Input = "weber", ExpectedOutput = "779000" },
            new { Input = "meyer", ExpectedOutput = "619000" },
            new { Input = "wagner", ExpectedOutput = "756900" },
            new { Input = "schulz", ExpectedOutput = "484000" },
            new { Input = "becker", ExpectedOutput = "759000" },
            new { Input = "hoffmann", ExpectedOutput = "576600" },
            new { Input = "schäfer", ExpectedOutput = "479000" },
            new { Input = "Augsburg", ExpectedOutput = "054795" },
            new { Input = "Breuer", ExpectedOutput = "791900" },
            new { Input = "Halberstadt", ExpectedOutput = "587943" },
            new { Input = "Mannheim", ExpectedOutput = "665600" },
            new { Input = "Chernowitz", ExpectedOutput = "596740" },
            new { Input = "Cherkassy", ExpectedOutput = "595400" },
            new { Input = "Kleinman", ExpectedOutput = "586660" },
            new { Input = "AUERBACH", ExpectedOutput = "097500" },
            new { Input = "OHRBACH", ExpectedOutput = "097500" },
            new { Input = "LEWINSKY", ExpectedOutput = "876450" },
            new { Input = "LEVINSKI", ExpectedOutput = "876450" }
        };

        foreach (var td in testdata)
        {
            // Only the returned string is compared, so formatting such as padding and leading
            // zeros must match exactly.
            var code = PersonTool.DaitchMokotoffCode(td.Input);
            Assert.AreEqual(td.ExpectedOutput, code);
        }
    }
}
