/*
 * Unit tests for BankTool's validators of BIC, IBAN, BLZ, WKN and ISIN values, driven by tables of
 * sample inputs. Each case gets its own Validation and passes it, together with the value, an
 * object, a prefix and a tag, to the matching BankTool.Validate method. The test then reads the
 * outcome back through Ok, Error and FailList. Positive tables only require Ok to stay true.
 * Negative tables also require exactly one recorded failure whose message is the prefix followed
 * by the expected German text, so they fix both the wording and which check fires first for each
 * bad input.
 */
using System;
using System.Linq;
using ACL.Data;
using NUnit.Framework;

namespace BRARETIA.Sys
{
    /// <summary>
    /// NUnit fixture; the tests share no fields, so they do not depend on each other or on run
    /// order.
    /// </summary>
    [TestFixture]
    public class BankToolTester
    {
        /// <summary>
        /// Every listed BIC must be accepted, both 8-character codes such as "RBOSGGSX" and
        /// 11-character codes with a branch part such as "MARKDEF1100" or one ending in "XXX".
        /// </summary>
        [Test]
        public void TestBIC()
        {
            // Anonymous records bundle each code with bank, zip and city. The test itself never
            // compares Bank, Zip or City; the whole record is only handed over as the object
            // argument, and empty Zip and City values are included.
            var cases = new[]
            {
                new { Input = "MARKDEF1100", Bank = "Bundesbank", Zip = "10591", City = "Berlin" },
                new { Input = "PBNKDEFF100", Bank = "Postbank", Zip = "10916", City = "Berlin" },
                new { Input = "ESSEDE5F100", Bank = "SEB", Zip = "10789", City = "Berlin" },
                new { Input = "ABNADEFFBER", Bank = "The Royal Bank of Scotland Niederlassung Frankfurt", Zip = "10105", City = "Berlin" },
                new { Input = "AARBDE5W100", Bank = "Aareal Bank", Zip = "10666", City = "Berlin" },
                new { Input = "DXIADEBBXXX", Bank = "Dexia Kommunalbank Deutschland", Zip = "10969", City = "Berlin" },
                new { Input = "BHFBDEFF100", Bank = "BHF-BANK", Zip = "10117", City = "Berlin" },
                new { Input = "BFSWDE33BER", Bank = "Bank für Sozialwirtschaft", Zip = "10178", City = "Berlin" },
                new { Input = "HYVEDEMM488", Bank = "UniCredit Bank - HypoVereinsbank", Zip = "10896", City = "Berlin" },
                new { Input = "BHYPDEB2XXX", Bank = "Berlin-Hannoversche Hypothekenbank", Zip = "10787", City = "Berlin" },
                new { Input = "ABKBDEB1XXX", Bank = "ABK-Kreditbank", Zip = "10115", City = "Berlin" },
                new { Input = "LOEBDEBBXXX", Bank = "Bankhaus Löbbecke", Zip = "10117", City = "Berlin" },
                new { Input = "GENODEF1OGK", Bank = "North Channel Bank", Zip = "55118", City = "Mainz a Rhein" },
                new { Input = "DLGHDEB1XXX", Bank = "Eurocity Bank", Zip = "60311", City = "Frankfurt am Main" },
                new { Input = "SCFBDE33XXX", Bank = "Santander Consumer Bank", Zip = "10439", City = "Berlin" },
                new { Input = "COBADEBBXXX", Bank = "Commerzbank Berlin (West)", Zip = "10891", City = "Berlin" },
                new { Input = "COBADEFFS01", Bank = "Commerzbank, CC SP", Zip = "10877", City = "Berlin" },
                new { Input = "COBADEFF910", Bank = "Commerzbank GF-B48", Zip = "10891", City = "Berlin" },
                new { Input = "COBADEFF060", Bank = "Commerzbank Gf 160", Zip = "10891", City = "Berlin" },
                new { Input = "COBADEFF061", Bank = "Commerzbank Gf 161", Zip = "10891", City = "Berlin" },
                new { Input = "COBADEFF102", Bank = "Commerzbank CC", Zip = "10783", City = "Berlin" },
                new { Input = "COBADEFF103", Bank = "Commerzbank CC", Zip = "10783", City = "Berlin" },
                new { Input = "COBADEFFINT", Bank = "Commerzbank, Gf Web-K", Zip = "10877", City = "Berlin" },
                new { Input = "COBADEFFBZB", Bank = "Commerzbank Service-BZ", Zip = "10785", City = "Berlin" },
                new { Input = "BELADEBEXXX", Bank = "Landesbank Berlin - Berliner Sparkasse", Zip = "10889", City = "Berlin" },
                new { Input = "RBOSGGSX", Bank = "Natwest Offshore Bank auf der Kanalinsel Guernsey in Großbritannien", Zip = "", City = "" },
                new { Input = "RZTIAT22263", Bank = "Raiffeisenbank Kitzbühel (Bankleitzahl: 36263) in Österreich", Zip = "", City = "" },
                new { Input = "BCEELULL", Bank = "Banque et Caisse d'Epargne de l'Etat in Luxemburg", Zip = "", City = "" },
                new { Input = "GENODEF1JEV", Bank = "Volksbank Jever", Zip = "", City = "" },
                new { Input = "UBSWCHZH80A", Bank = "Schweizer Bank UBS AG", Zip = "", City = "" },
                new { Input = "CEDELULLXXX", Bank = "Clearstream Banking S.A., Luxembourg", Zip = "", City = "" },
                new { Input = "HELADEF1RRS", Bank = "Rhön-Rennsteig-Sparkasse zugeordnet. Da sie passive SWIFT-Teilnehmerin ist, werden z. B. Transaktionen nur mit dem 8-stelligen Code HELADEFF der übergeordneten Landesbank Hessen-Thüringen akzeptiert.", Zip = "", City = "" },
                new { Input = "GENODEF1S04", Bank = "SpardaBank München eG zugeordnet. Sie ist somit ebenfalls passive SWIFT-Teilnehmerin", Zip = "", City = "" },
            };

            // Each code is checked on its own, so one rejected code fails the test without
            // affecting the others' setup.
            foreach (var c in cases)
            {
                // A fresh Validation per case keeps a failure recorded for one code from turning
                // the next code's Ok false.
                var validation = new Validation();
                // Prefix and tag are null here, so these cases also expect ValidateBIC to complete
                // without them.
                BankTool.ValidateBIC(validation, c.Input, c, null, null);
                Assert.IsTrue(validation.Ok);
            }
        }

        /// <summary>
        /// IBANs come from two sources: the example carried by each entry of
        /// BankTool.IBANObject.List, and a fixed list covering many countries and territories.
        /// </summary>
        [Test]
        public void TestIBAN()
        {
            // This loop ties the per-country table to its own sample: if an entry's rules change
            // so that its IBANExample no longer validates, this loop fails.
            foreach (var ibanObject in BankTool.IBANObject.List)
            {
                var validation = new Validation();
                // The IBAN object itself is passed as the object argument, with null prefix and
                // tag.
                BankTool.ValidateIBAN(validation, ibanObject.IBANExample, ibanObject, null, null);
                Assert.IsTrue(validation.Ok);
            }

            // Sample IBANs written without spaces, about one per country or territory, including
            // ones with letters in the account part, such as the French "...13M02606" or the
            // Maltese "...MTLCAST001S".
            var ibans = new[]
            {
                "AL47212110090000000235698741", "AD1200012030200359100100", "AT611904300234573201", "AZ21NABZ00000000137010001944",
                "BH67BMAG00001299123456", "BE68539007547034", "BA391290079401028494", "BR9700360305000010009795493P1",
                "BG80BNBG96611020345678", "CR0515202001026284066", "HR1210010051863000160", "CY17002001280000001200527600",
                "CZ6508000000192000145399", "DK5000400440116243", "FO2000400440116243", "GL2000400440116243",
                "DO28BAGR00000001212453611324", "EE382200221020145685", "FI2112345600000785", "FR1420041010050500013M02606",
                "GF4120041010050500013M02606", "GP1120041010050500013M02606", "MQ5120041010050500013M02606", "RE4220041010050500013M02606",
                "PF5720041010050500013M02606", "TF2120041010050500013M02606", "YT3120041010050500013M02606", "NC8420041010050500013M02606",
                "BL6820041010050500013M02606", "MF8420041010050500013M02606", "PM3620041010050500013M02606", "WF9120041010050500013M02606",
                "GE29NB0000000101904917", "DE89370400440532013000", "GI75NWBK000000007099453", "GR1601101250000000012300695",
                "GT82TRAJ01020000001210029690", "HU42117730161111101800000000", "IS140159260076545510730339", "IE29AIBK93115212345678",
                "IL620108000000099999999", "IT60X0542811101000000123456", "KZ86125KZT5004100100", "KW81CBKU0000000000001234560101",
                "LV80BANK0000435195001", "LB62099900000001001901229114", "LI21088100002324013AA", "LT121000011101001000",
                "LU280019400644750000", "MK07250120000058984", "MT84MALT011000012345MTLCAST001S", "MR1300020001010000123456753",
                "MU17BOMM0101101030300200000MUR", "MD24AG000225100013104168", "MC5811222000010123456789030", "ME25505000012345678951",
                "NL91ABNA0417164300", "NO9386011117947", "PK36SCBL0000001123456702", "PS92PALS000000000400123456702",
                "PL61109010140000071219812874", "PT50000201231234567890154", "RO49AAAA1B31007593840000", "QA58DOHB00001234567890ABCDEFG",
                "SM86U0322509800000000270100", "SA0380000000608010167519", "RS35260005601001611379", "SK3112000000198742637541",
                "SI56191000000123438", "ES9121000418450200051332", "SE4550000000058398257466", "CH9300762011623852957",
                "TN5910006035183598478831", "TR330006100519786457841326", "AE070331234567890123456", "GB29NWBK60161331926819",
                "VG96VPVG0000012345678901",
            };

            // Same check as above for the fixed list; each IBAN must validate on its own fresh
            // Validation.
            foreach (var iban in ibans)
            {
                var validation = new Validation();
                // The string is passed both as the value and as the object argument.
                BankTool.ValidateIBAN(validation, iban, iban, null, null);
                Assert.IsTrue(validation.Ok);
            }
        }

        /// <summary>
        /// Three tables fix the BLZ rules: exactly 8 characters, digits only, and a first digit
        /// from 1 to 8; missing values get their own message.
        /// </summary>
        [Test]
        public void TestValidateBLZ()
        {
            // Null and empty both count as missing and must give "Bankleitzahl fehlt".
            var missing = new[]
            {
                new { BLZ = (string)null, ExpectedMessage = "Bankleitzahl fehlt" },
                new { BLZ = string.Empty, ExpectedMessage = "Bankleitzahl fehlt" },
                new { BLZ = "", ExpectedMessage = "Bankleitzahl fehlt" },
            };

            // Every missing variant must produce the same single failure.
            foreach (var c in missing)
            {
                // Typed as IValidation, so the assertions go through the interface members Error,
                // Ok and FailList.
                IValidation validation = new Validation();
                // Obj, prefix and tag are fixed values; only the prefix shows up in the asserted
                // message, and obj and tag are never checked.
                object obj = "Obj";
                string prefix = "Pre: ";
                string tag = "Tag";
                BankTool.ValidateBLZ(validation, c.BLZ, obj, prefix, tag);
                // A missing BLZ must set Error and clear Ok at the same time.
                Assert.IsTrue(validation.Error);
                Assert.IsFalse(validation.Ok);
                // Exactly one entry means a missing value must stop validation before the length
                // and digit checks can add more failures.
                Assert.AreEqual(1, validation.FailList.Count);
                var entry = validation.FailList.FirstOrDefault();
                // The message is expected as the prefix and text joined with nothing between, e.g.
                // "Pre: Bankleitzahl fehlt".
                Assert.AreEqual(prefix + c.ExpectedMessage, entry.Message);
            }

            // Digit strings of length 1 to 7 are "zu kurz" and 9 to 16 are "zu lang". "ABCDEFGH"
            // has length 8 and fails only the digit rule. "02345678" and "92345678" are 8 digits
            // and fail only the first-digit rule, so 0 and 9 are the rejected leading digits.
            var invalid = new[]
            {
                new { BLZ = "0", ExpectedMessage = "Bankleitzahl ist zu kurz" },
                new { BLZ = "01", ExpectedMessage = "Bankleitzahl ist zu kurz" },
                new { BLZ = "012", ExpectedMessage = "Bankleitzahl ist zu kurz" },
                new { BLZ = "0123", ExpectedMessage = "Bankleitzahl ist zu kurz" },
                new { BLZ = "01234", ExpectedMessage = "Bankleitzahl ist zu kurz" },
                new { BLZ = "012345", ExpectedMessage = "Bankleitzahl ist zu kurz" },
                new { BLZ = "0123456", ExpectedMessage = "Bankleitzahl ist zu kurz" },
                new { BLZ = "012345678", ExpectedMessage = "Bankleitzahl ist zu lang" },
                new { BLZ = "0123456789", ExpectedMessage = "Bankleitzahl ist zu lang" },
                new { BLZ = "01234567890", ExpectedMessage = "Bankleitzahl ist zu lang" },
                new { BLZ = "012345678901", ExpectedMessage = "Bankleitzahl ist zu lang" },
                new { BLZ = "0123456789012", ExpectedMessage = "Bankleitzahl ist zu lang" },
                new { BLZ = "01234567890123", ExpectedMessage = "Bankleitzahl ist zu lang" },
                new { BLZ = "012345678901234", ExpectedMessage = "Bankleitzahl ist zu lang" },
                new { BLZ = "0123456789012345", ExpectedMessage = "Bankleitzahl ist zu lang" },
                new { BLZ = "ABCDEFGH", ExpectedMessage = "Bankleitzahl darf nur Ziffern enthalten" },
                new { BLZ = "A1234567", ExpectedMessage = "Bankleitzahl darf nur Ziffern enthalten" },
                new { BLZ = "1234S678", ExpectedMessage = "Bankleitzahl darf nur Ziffern enthalten" },
                new { BLZ = "2345678Z", ExpectedMessage = "Bankleitzahl darf nur Ziffern enthalten" },
                new { BLZ = "34567U90", ExpectedMessage = "Bankleitzahl darf nur Ziffern enthalten" },
                new { BLZ = "02345678", ExpectedMessage = "Die erste Ziffer der Bankleitzahl muss zwischen 1 und 8 liegen" },
                new { BLZ = "92345678", ExpectedMessage = "Die erste Ziffer der Bankleitzahl muss zwischen 1 und 8 liegen" },
            };

            // One failure per input also pins down the check order: "0" breaks both the length and
            // the first-digit rule but must yield only "zu kurz", so length is checked first and
            // validation stops there.
            foreach (var c in invalid)
            {
                IValidation validation = new Validation();
                object obj = "Obj";
                string prefix = "Pre: ";
                string tag = "Tag";
                BankTool.ValidateBLZ(validation, c.BLZ, obj, prefix, tag);
                Assert.IsTrue(validation.Error);
                Assert.IsFalse(validation.Ok);
                // A second failure for the same input would break this count even if the first
                // message is right.
                Assert.AreEqual(1, validation.FailList.Count);
                var entry = validation.FailList.FirstOrDefault();
                Assert.AreEqual(prefix + c.ExpectedMessage, entry.Message);
            }

            // One valid BLZ for each allowed leading digit, 1 through 8.
            var valid = new[] { "12345678", "22345678", "32345678", "42345678", "52345678", "62345678", "72345678", "82345678" };

            // Each well-formed BLZ must pass with the same prefix and tag that the failing cases
            // use.
            foreach (var blz in valid)
            {
                IValidation validation = new Validation();
                object obj = "Obj";
                string prefix = "Pre: ";
                string tag = "Tag";
                BankTool.ValidateBLZ(validation, blz, obj, prefix, tag);
                // A valid BLZ must leave Error false and FailList empty, not just Ok true.
                Assert.IsFalse(validation.Error);
                Assert.IsTrue(validation.Ok);
                Assert.AreEqual(0, validation.FailList.Count);
            }
        }

        /// <summary>
        /// The WKN tables fix these rules: exactly 6 characters, letters or digits only, and no
        /// special characters; missing values get their own message.
        /// </summary>
        [Test]
        public void TestValidateWKN()
        {
            // Null and empty both count as missing and must give the same single message.
            var missing = new[]
            {
                new { WKN = (string)null, ExpectedMessage = "Wertpapierkennnummer (WKN) fehlt" },
                new { WKN = string.Empty, ExpectedMessage = "Wertpapierkennnummer (WKN) fehlt" },
                new { WKN = "", ExpectedMessage = "Wertpapierkennnummer (WKN) fehlt" },
            };

            // Same harness as the BLZ tests: a fresh Validation, a fixed prefix, and one expected
            // failure each.
            foreach (var c in missing)
            {
                IValidation validation = new Validation();
                object obj = "Obj";
                string prefix = "Pre: ";
                string tag = "Tag";
                BankTool.ValidateWKN(validation, c.WKN, obj, prefix, tag);
                Assert.IsTrue(validation.Error);
                Assert.IsFalse(validation.Ok);
                Assert.AreEqual(1, validation.FailList.Count);
                var entry = validation.FailList.FirstOrDefault();
                Assert.AreEqual(prefix + c.ExpectedMessage, entry.Message);
            }

            // Lengths 1 to 5 are too short and 7 to 10 too long. The special-character cases all
            // have length 6, so they pass the length check and reach the character check. Their
            // message quotes the offending WKN itself, e.g. "'AB??EF'", and "€3456$" shows that
            // symbols outside plain letters and digits are rejected.
            var invalid = new[]
            {
                new { WKN = "0", ExpectedMessage = "Wertpapierkennnummer (WKN) ist zu kurz" },
                new { WKN = "01", ExpectedMessage = "Wertpapierkennnummer (WKN) ist zu kurz" },
                new { WKN = "012", ExpectedMessage = "Wertpapierkennnummer (WKN) ist zu kurz" },
                new { WKN = "0123", ExpectedMessage = "Wertpapierkennnummer (WKN) ist zu kurz" },
                new { WKN = "01234", ExpectedMessage = "Wertpapierkennnummer (WKN) ist zu kurz" },
                new { WKN = "0123456", ExpectedMessage = "Wertpapierkennnummer (WKN) ist zu lang" },
                new { WKN = "01234567", ExpectedMessage = "Wertpapierkennnummer (WKN) ist zu lang" },
                new { WKN = "012345678", ExpectedMessage = "Wertpapierkennnummer (WKN) ist zu lang" },
                new { WKN = "0123456789", ExpectedMessage = "Wertpapierkennnummer (WKN) ist zu lang" },
                new { WKN = "AB??EF", ExpectedMessage = "Wertpapierkennnummer (WKN) 'AB??EF' darf nur Buchstaben oder Ziffern aber KEINE Sonderzeichen (z.B. * oder ?) enthalten." },
                new { WKN = "ABC!EF", ExpectedMessage = "Wertpapierkennnummer (WKN) 'ABC!EF' darf nur Buchstaben oder Ziffern aber KEINE Sonderzeichen (z.B. * oder ?) enthalten." },
                new { WKN = "12347*", ExpectedMessage = "Wertpapierkennnummer (WKN) '12347*' darf nur Buchstaben oder Ziffern aber KEINE Sonderzeichen (z.B. * oder ?) enthalten." },
                new { WKN = "€3456$", ExpectedMessage = "Wertpapierkennnummer (WKN) '€3456$' darf nur Buchstaben oder Ziffern aber KEINE Sonderzeichen (z.B. * oder ?) enthalten." },
            };

            // Each bad WKN must produce exactly one failure whose message is the prefix plus the
            // expected text.
            foreach (var c in invalid)
            {
                IValidation validation = new Validation();
                object obj = "Obj";
                string prefix = "Pre: ";
                string tag = "Tag";
                BankTool.ValidateWKN(validation, c.WKN, obj, prefix, tag);
                Assert.IsTrue(validation.Error);
                Assert.IsFalse(validation.Ok);
                Assert.AreEqual(1, validation.FailList.Count);
                var entry = validation.FailList.FirstOrDefault();
                Assert.AreEqual(prefix + c.ExpectedMessage, entry.Message);
            }

            // Valid WKNs mix digits with uppercase letters, e.g. "323WER" and "52FF56", so letters
            // are accepted in any position.
            var valid = new[] { "123456", "234567", "323WER", "423456", "52FF56", "623456", "723456", "823456", "823ABC" };

            // Each well-formed WKN must leave Error false, Ok true and FailList empty.
            foreach (var wkn in valid)
            {
                IValidation validation = new Validation();
                object obj = "Obj";
                string prefix = "Pre: ";
                string tag = "Tag";
                BankTool.ValidateWKN(validation, wkn, obj, prefix, tag);
                Assert.IsFalse(validation.Error);
                Assert.IsTrue(validation.Ok);
                Assert.AreEqual(0, validation.FailList.Count);
            }
        }

        /// <summary>
        /// ISINs are checked against length 12, format (two-letter country code, nine alphanumeric
        /// characters, a check digit), a known country code, and the check digit.
        /// </summary>
        [Test]
        public void TestISIN()
        {
            // Valid ISINs from many issuers, including the prefixes "EU" and "XS", which must be
            // accepted as country codes, and letters inside the national part, such as
            // "DE000BAY0017".
            var valid = new[]
            {
                "EU0009658145", "EU0009652627", "EU000A0T74M4", "AU0000XVGZA3", "DE1234567896", "DE0005752000", "DE000BAY0017", "DE000A1J3AM3",
                "LU0068578508", "LU0235200952", "FR0000170060", "FR0007051040", "US4642881829", "US4642882082", "XS0029435491", "DE000A0MFXS6",
                "GB00B15KXS04", "XS0090348979", "AEDFXA0M6V00", "US65537XAA00", "AU000000BXB1", "GG00B2QYXB13", "IE00B8XB7377", "IE00B96XB022",
                "KZ000A1AXB25", "TJ000A1C4XB0", "AT0000A0DXC2", "IM00B1XCMK33", "AT0000A12XD6", "JE00B2PXDB91", "KZ000A0TZXF6", "IM00B1H1XF89",
                "IE00B4XGY116", "AT0000A0XG42", "IM00B1HYQS19", "DE000A0DPQS8", "US912828QT05", "GB00B10QTX02", "BMG2952Q1419", "CA50015Q1000",
                "CNE1000002Q2", "GB00B01QGK86", "GG00B1YQ6Y64", "IE00B0M62Q58", "IM00B1HYQS19", "JE00B2NFTQ41", "KYG0535Q1331", "KZ000A0KEZQ2",
                "MHY2109Q1017", "LU0006061336", "PLPAQUA00018", "PTAQW9AE0006", "SC000A0Q9YD6", "TRAALARK91Q0", "US00162Q7189", "VGG3722Q1147",
                "XS0287015787", "ZAE000109815", "JP3460000007", "CH0012332372", "MC0000031187", "ROCHIOACNOR3", "HU0000074851", "NL0000102234",
                "BE0003760742", "BYC000000134", "GRS102003001", "HK0351013476", "VGG393201170", "UA1001371004", "NO0003146904", "FI0001005407",
                "ES00000120G4", "PLELPO000016", "PTBEMPOE0018", "RONAPOACNOR0", "AT0000APOST4", "LI0029219230", "BRPETRACNOR9", "TRETAVH00018",
                "CY0000200119", "UA0507291005", "SG9999000020", "NO0003078107", "EGS74081C018", "VI02153X1080", "ATCAIMMOINT5", "AGP8696W1045",
                "ARARGE03E097", "AM000A0Q3Y78", "AZ1001000970", "AU000000AGK9", "BSP477251099", "BH0008794115", "BBP8264S1054", "BY000A0NE5H6",
                "BE0000262684", "BMG0030Z1095", "BRBBDCACNPR8", "CLP0939W1081", "CNE1000001Z5", "DK0010218429", "EE3100030594", "FI0001006066",
                "FR0000001687", "GA0000121459", "GE1100000029", "GI000A0NAYC1", "GR0114023485", "GG00B1DVQL92", "HK0000035391", "INE081A01012",
                "ID1000057003", "IM00B1HYQS19", "IE0001827041", "IS0000013175", "IL0010824113", "IT0000068285", "JP3039710003", "JE00B1VS3770",
                "JO1100411015", "KYG0070K1031", "CA04317T1066", "KZ0009089728", "KG000A1W3CA6", "KR7011200003", "HRKORFRA0007", "LV0000101012",
                "LR0008764684", "LI0026804349", "LT0000111676", "LU0006277635", "MYA004433001", "MT7000003109", "MH69913R4083", "MU0295S00016",
                "MXP320321310", "MC0000031187", "NZKMDE0001S3", "NL0000009132", "AN8068571086", "NO0003035305", "AT00000ATEC9", "PK0053401011",
                "PA5800371096", "PG0008974597", "PHY0632B1128", "PLBUDMX00013", "PTALT0AE0002", "PR25811P8521", "ROAZOMACNOR1", "SE0000108656",
                "CH0000967031", "RSNISHE79420", "CS0008416251", "SC000A0Q9YD6", "SG7X03960508", "SI0002102349", "ES00000121G2", "ZAE000005443",
                "TJ000A1C4XB0", "TW0002002003", "CZ0009093209", "TRAAKBNK91N6", "UA030040AA07", "HU0000096409", "USY9489R1125", "GB00B7ZNL872",
                "CY0101292114", "EU000A0VUCF1",
            };

            // Each valid ISIN must validate with null prefix and tag, the value itself serving as
            // the object argument.
            foreach (var isin in valid)
            {
                var validation = new Validation();
                BankTool.ValidateISIN(validation, isin, isin, null, null);
                Assert.IsTrue(validation.Ok);
            }

            // Expected texts shared by several table rows below; const so the anonymous records
            // can embed them directly.
            const string formatMessage = "Format (ISO 6166) der ISIN stimmt nicht. Zwei Buchstaben als Ländercode, neunstellige alphanumerische NSIN (National Securities Identifying Number) und eine Prüfziffer.";
            // In the table the check-digit text is followed by a newline and an "Aktuell: x.
            // Erwartet: y." line naming the actual and the computed digit.
            const string checkDigitMessage = "Prüfziffer der ISIN stimmt nicht.";

            // Rows run from missing, through length (1 to 11 short, 13 to 16 long) and format (a
            // letter as last character, or a digit in the first two positions), to country code.
            // "XX", "YY" and "ZZ" are well-formed but not accepted. The last rows are the valid
            // "EU000A0VUCF1" with its final digit changed to 2 through 6, so the expected digit is
            // always 1, e.g. "EU000A0VUCF4" gives "Aktuell: 4. Erwartet: 1.".
            var invalid = new[]
            {
                new { ISIN = "", ExpectedMessage = "ISIN fehlt" },
                new { ISIN = string.Empty, ExpectedMessage = "ISIN fehlt" },
                new { ISIN = "0", ExpectedMessage = "ISIN ist zu kurz" },
                new { ISIN = "01", ExpectedMessage = "ISIN ist zu kurz" },
                new { ISIN = "012", ExpectedMessage = "ISIN ist zu kurz" },
                new { ISIN = "0123", ExpectedMessage = "ISIN ist zu kurz" },
                new { ISIN = "01234567", ExpectedMessage = "ISIN ist zu kurz" },
                new { ISIN = "012345678", ExpectedMessage = "ISIN ist zu kurz" },
                new { ISIN = "0123456789", ExpectedMessage = "ISIN ist zu kurz" },
                new { ISIN = "01234567890", ExpectedMessage = "ISIN ist zu kurz" },
                new { ISIN = "0123456789012", ExpectedMessage = "ISIN ist zu lang" },
                new { ISIN = "01234567890123", ExpectedMessage = "ISIN ist zu lang" },
                new { ISIN = "012345678901234", ExpectedMessage = "ISIN ist zu lang" },
                new { ISIN = "0123456789012345", ExpectedMessage = "ISIN ist zu lang" },
                new { ISIN = "EU000A0VUCFA", ExpectedMessage = formatMessage },
                new { ISIN = "EU000A0VUCFD", ExpectedMessage = formatMessage },
                new { ISIN = "EU000A0VUCFE", ExpectedMessage = formatMessage },
                new { ISIN = "E1000A0VUCF1", ExpectedMessage = formatMessage },
                new { ISIN = "1U000A0VUCF1", ExpectedMessage = formatMessage },
                new { ISIN = "11000A0VUCF1", ExpectedMessage = formatMessage },
                new { ISIN = "XX0101292114", ExpectedMessage = "ISIN Stelle 1-2 'XX' hat einen ungültigen ISO3166-Ländercode" },
                new { ISIN = "YY0101292114", ExpectedMessage = "ISIN Stelle 1-2 'YY' hat einen ungültigen ISO3166-Ländercode" },
                new { ISIN = "ZZ0101292114", ExpectedMessage = "ISIN Stelle 1-2 'ZZ' hat einen ungültigen ISO3166-Ländercode" },
                new { ISIN = "EU000A0VUCF2", ExpectedMessage = checkDigitMessage + Environment.NewLine + "Aktuell: 2. Erwartet: 1." },
                new { ISIN = "EU000A0VUCF3", ExpectedMessage = checkDigitMessage + Environment.NewLine + "Aktuell: 3. Erwartet: 1." },
                new { ISIN = "EU000A0VUCF4", ExpectedMessage = checkDigitMessage + Environment.NewLine + "Aktuell: 4. Erwartet: 1." },
                new { ISIN = "EU000A0VUCF5", ExpectedMessage = checkDigitMessage + Environment.NewLine + "Aktuell: 5. Erwartet: 1." },
                new { ISIN = "EU000A0VUCF6", ExpectedMessage = checkDigitMessage + Environment.NewLine + "Aktuell: 6. Erwartet: 1." },
            };

            // Every bad ISIN goes through the same harness as the BLZ and WKN failures.
            foreach (var c in invalid)
            {
                IValidation validation = new Validation();
                object obj = "Obj";
                string prefix = "Pre: ";
                string tag = "Tag";
                BankTool.ValidateISIN(validation, c.ISIN, obj, prefix, tag);
                Assert.IsTrue(validation.Error);
                Assert.IsFalse(validation.Ok);
                // One failure per input means each bad ISIN is reported only by the first check it
                // breaks, e.g. "0" gives only the length message.
                Assert.AreEqual(1, validation.FailList.Count);
                var entry = validation.FailList.FirstOrDefault();
                Assert.AreEqual(prefix + c.ExpectedMessage, entry.Message);
            }
        }
    }
}
