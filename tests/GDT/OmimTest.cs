/*
 * Reads an OMIM table, semicolon-separated with a header row, into two maps: gene number to gene
 * name, and disease number to disease name. A gene listed on several rows appears once, so three
 * rows give two genes and three diseases. The bytes are Latin-1 so the umlauts survive.
 */
using System.Collections.Generic;
using System.Text;
using NUnit.Framework;

namespace BRARETIA.IO.GDT
{
    [TestFixture]
    public class OmimTest
    {
        [Test]
        public void Omim_Read_GenesAndDiseases()
        {
            string csv = "Prefix-G;OMIM-G;Genname;Prefix-P;OMIM-P;Art der Erkrankung;PMK\r\n"
                       + "*;600185;BRCA2;#;612555;Mammakarzinom, familiär;S\r\n"
                       + "*;600185;BRCA2;#;605724;Fanconi-Anämie;S\r\n"
                       + "*;113705;BRCA1;#;604370;Mammakarzinom;S\r\n";

            Omim.Read(Encoding.Latin1.GetBytes(csv), out Dictionary<string, string> gene, out Dictionary<string, string> erkrankungen);

            Assert.AreEqual(2, gene.Count);
            Assert.AreEqual("BRCA2", gene["600185"]);
            Assert.AreEqual(3, erkrankungen.Count);
            Assert.AreEqual("Fanconi-Anämie", erkrankungen["605724"]);
        }
    }
}
