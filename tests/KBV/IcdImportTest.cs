/*
 * Tests IcdImport.Import on a small ICD-10 master file in ehd XML. The import returns a Validation
 * and hands over the parsed IcdStamm through an out parameter. The IcdStamm looks codes up by
 * their code text and searches names and thesaurus terms.
 */
using System.Linq;
using System.Text;
using BRARETIA.KBV.ICD;
using BRARETIA.KBV.Import;
using NUnit.Framework;

namespace BRARETIA.KBV.Tests
{
    /// <summary>
    /// The KBV ICD-10 master file: import, look-up by code and search.
    /// </summary>
    [TestFixture]
    public class IcdImportTest
    {
        /// <summary>
        /// The file has one chapter and one group, holding A00 with A00.0 nested under it, and
        /// every value sits in a V attribute. A00 has abrechenbar "n", while A00.0 has "j", a lower
        /// age limit of 1 and one thesaurus term.
        /// </summary>
        private const string Datei =
            "<ehd xmlns=\"urn:ehd/001\"><body><icd_stammdaten><kapitel_liste><kapitel><nummer V=\"1\"/><von_icd_code V=\"A00\"/><bis_icd_code V=\"B99\"/><bezeichnung V=\"Infektionen\"/>" +
            "<gruppen_liste><gruppe><von_icd_code V=\"A00\"/><bis_icd_code V=\"A09\"/><bezeichnung V=\"Darm\"/><diagnosen_liste>" +
            "<diagnose><icd_code V=\"A00\"/><bezeichnung V=\"Cholera\"/><abrechenbar V=\"n\"/><diagnosen_liste>" +
            "<diagnose><icd_code V=\"A00.0\"/><bezeichnung V=\"Cholera durch Vibrio\"/><abrechenbar V=\"j\"/><untere_altersgrenze V=\"1\" U=\"j\"/>" +
            "<diagnosethesaurus_liste><diagnosethesaurus V=\"Brechruhr\"><arztgruppen_liste><arztgruppe V=\"x\" DN=\"1\"/></arztgruppen_liste></diagnosethesaurus></diagnosethesaurus_liste>" +
            "</diagnose></diagnosen_liste></diagnose></diagnosen_liste></gruppe></gruppen_liste></kapitel></kapitel_liste></icd_stammdaten></body></ehd>";

        [Test]
        public void Import_CodeUndSuche()
        {
            var validation = IcdImport.Import(Encoding.UTF8.GetBytes(Datei), out IcdStamm stamm);

            Assert.IsTrue(validation.Ok);
            // The nested diagnosis counts as well, so A00 and A00.0 give a CodeCount of 2.
            Assert.AreEqual(2, stamm.CodeCount);
            var code = stamm["A00.0"];
            Assert.AreEqual(true, code.Abrechenbar);
            Assert.AreEqual(1, code.UntereAltersgrenze.Value);
            Assert.IsNull(stamm["B00"]);
            // The search ignores case. The selector gets each matching code together with the
            // matched text: the thesaurus term leads to A00.0, and the name "Cholera" matches both
            // codes.
            Assert.AreEqual(new[] { "A00.0/Brechruhr" }, stamm.SearchCode("brechRUHR", (c, t) => c.Code + "/" + t).ToArray());
            Assert.AreEqual(new[] { "A00", "A00.0" }, stamm.SearchCode("cholera", (c, t) => c.Code).ToArray());
        }

        [Test]
        public void Import_Fehler()
        {
            // Replacing every V="j" with V="x" leaves an abrechenbar value that is neither j nor
            // n. The import then fails and sets stamm to null, and empty input fails as well.
            var validation = IcdImport.Import(Encoding.UTF8.GetBytes(Datei.Replace("V=\"j\"", "V=\"x\"")), out IcdStamm stamm);
            Assert.IsFalse(validation.Ok);
            Assert.IsNull(stamm);
            Assert.IsFalse(IcdImport.Import(new byte[0], out stamm).Ok);
        }
    }
}
