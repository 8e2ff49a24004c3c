/*
 * Tests the KBV number types LANR, BSNR, IKNR, Krankenversichertennummer and Versichertenstatus.
 * Each one is split by its constructor and reports Gueltig, has a static IstGueltig check, and has
 * a Validate method that writes messages into a Validation. The code tables Fachgruppen and
 * KVSchluessel are checked by their counts and by look-up.
 */
using System.Linq;
using ACL.Data;
using NUnit.Framework;

namespace BRARETIA.KBV.Tests
{
    /// <summary>
    /// Doctor, practice, IK and insurance numbers, the insurance status and the code tables.
    /// </summary>
    [TestFixture]
    public class NummernTest
    {
        [Test]
        public void LANR_TeileUndValidate()
        {
            // "000032027" splits into the six-digit doctor code, the check digit in the seventh
            // place and the two-digit group "27". Group 27 maps to several possible specialties,
            // one of them with BAR code 524.
            var lanr = new LANR("000032027");
            Assert.IsTrue(lanr.Gueltig);
            Assert.AreEqual("000032", lanr.ArztCode);
            Assert.AreEqual("0", lanr.Pruefziffer);
            Assert.AreEqual("27", lanr.FachgruppenCode);
            Assert.IsTrue(lanr.MoeglicheFachgruppen.Any(fg => fg.BARCode == "524"));

            // group "00" is tolerated with an Info, a wrong check digit fails
            var validation = new Validation();
            // The fourth argument is a prefix placed in front of each message, which is why the
            // Info text starts with "Arzt: ".
            LANR.Validate(validation, "000032000", null, "Arzt: ", null);
            Assert.IsTrue(validation.Ok);
            StringAssert.StartsWith("Arzt: LANR besitzt einen ungültigen Arztgruppenschlüssel", validation.InfoList.Single().Message);
            // Changing only the check digit from 0 to 1 makes the number invalid.
            Assert.IsFalse(LANR.IstGueltig("000032127"));
        }

        [Test]
        public void BSNR_KVSchluessel()
        {
            // The first two digits, "72", are the KV key for Berlin. "22" matches no key, so the
            // list comes back empty, and a letter in the number makes it invalid.
            var bsnr = new BSNR("721234567");
            Assert.IsTrue(bsnr.Gueltig);
            Assert.AreEqual("Berlin", bsnr.KVCodeSchluessel.Single().Name);
            Assert.IsEmpty(new BSNR("221234567").KVCodeSchluessel);
            Assert.IsFalse(BSNR.IstGueltig("72123456a"));
        }

        [Test]
        public void IKNR_KlassifikationRegionPruefziffer()
        {
            // "26" classifies the IK and "12" is the region. The same region digits name another
            // place when the class prefix is "10", as the next assertion shows.
            var ik = new IKNR("261234561");
            Assert.IsTrue(ik.Gueltig);
            Assert.AreEqual("Krankenhäuser, Krankenhausapotheken", ik.IK_KlassifiktationName);
            Assert.AreEqual("Brandenburg", ik.IK_RegionalbereichName);
            // the same region digits mean another place under Anlage 22
            Assert.AreEqual("Dessau", new IKNR("101234561").IK_RegionalbereichName);

            var validation = new Validation();
            // Only the last digit differs from a valid number, and the message names the expected
            // '1' and the given '2'.
            IKNR.Validate(validation, "101234562", null, null, null);
            StringAssert.Contains("sollte eine '1' stehen und nicht '2'", validation.FailText);
        }

        [Test]
        public void Krankenversichertennummer_WaehltEGKOderKVK()
        {
            // A leading letter followed by nine digits selects eGK, and lower case and surrounding
            // spaces are accepted. Six digits select KVK.
            Assert.IsTrue(new Krankenversichertennummer(" a123456780 ").EGK);
            Assert.IsTrue(Krankenversichertennummer.IstGueltig("A123456780"));
            Assert.IsTrue(new Krankenversichertennummer("123456").KVK);
            Assert.IsTrue(Krankenversichertennummer.IstGueltig("123456"));

            var validation = new Validation();
            // A wrong eGK check digit fails with the eGK message, and five digits are too short
            // for KVK.
            Krankenversichertennummer.Validate(validation, "A123456781", null, null, null);
            StringAssert.StartsWith("Prüfziffer der Versichertennummer eGK", validation.FailText);
            validation = new Validation();
            Krankenversichertennummer.Validate(validation, "12345", null, null, null);
            StringAssert.StartsWith("Versichertennummer KVK muss", validation.FailText);

            // a range without its leading letter has only nine digits to weigh
            Assert.AreEqual("7", KrankenversichertennummerEGK.ErmittelKVNRPruefziffer("123456789", false));
        }

        [Test]
        public void Versichertenstatus_Texte()
        {
            // The status is a five-character string, and each text is looked up from its parts. A
            // leading "9" makes the status invalid.
            var status = new Versichertenstatus("30001");
            Assert.AreEqual("F", status.VStatusMFR);
            Assert.AreEqual("Versicherter ohne Stichprobenbeteiligung", status.StichprobenzuordnungText);
            Assert.AreEqual("Versicherter aus alten Bundesländern", status.ErgaenzungText);
            Assert.IsTrue(status.Gueltig);
            Assert.IsFalse(Versichertenstatus.IstGueltig("90001"));
        }

        [Test]
        public void Codetabellen()
        {
            // The tables hold 194 specialties and 78 KV keys. Fachgruppen.Get accepts a null BAR
            // code, and a KV key is found by its name in any case or by its code.
            Assert.AreEqual(194, Fachgruppen.List.Count);
            Assert.AreEqual("23", Fachgruppen.Get("540", "23").FGCode);
            Assert.AreEqual("46", Fachgruppen.Get(null, "46").FGCode);
            Assert.AreEqual(78, KVSchluessel.List.Count);
            Assert.AreEqual("02", KVSchluessel.GetKVSchluessel("hamburg").Code);
            Assert.AreEqual("Berlin", KVSchluessel.GetKVSchluessel("72").Name);
        }
    }
}
