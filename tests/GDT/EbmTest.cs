/*
 * Reads an EBM fee catalogue from namespaced UTF-8 XML bytes and checks how GetPunkteStationaer
 * picks a value. It takes a fee's kv-specific rating when the fee has a kv entry for the given
 * number, otherwise it falls back to the general ratings.
 */
using System.Linq;
using System.Text;
using NUnit.Framework;

namespace BRARETIA.IO.GDT
{
    [TestFixture]
    public class EbmTest
    {
        private const string Xml = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<ehd xmlns=""urn:ehd/001"" xmlns:go=""urn:ehd/go/001"">
  <body>
    <go:gnr_liste>
      <go:gnr V=""01100"">
        <go:allgemein>
          <go:bewertung_liste>
            <go:bewertung V=""100""/>
            <go:bewertung V=""150""><go:leistungserbringerart V=""2""/></go:bewertung>
            <go:bewertung V=""999"" U=""1""><go:leistungserbringerart V=""2""/></go:bewertung>
          </go:bewertung_liste>
        </go:allgemein>
        <go:kv V=""72"">
          <go:kv_bewertung_liste><go:kv_bewertung V=""200.5""/></go:kv_bewertung_liste>
        </go:kv>
      </go:gnr>
      <go:gnr V=""01101"">
        <go:allgemein>
          <go:bewertung_liste><go:bewertung V=""80""/></go:bewertung_liste>
        </go:allgemein>
      </go:gnr>
    </go:gnr_liste>
  </body>
</ehd>";

        [Test]
        public void Ebm_Read_GetPunkteStationaer()
        {
            // Parses the whole catalogue; gnr_liste keeps document order, as the next assert
            // checks.
            Ebm ebm = Ebm.Read(Encoding.UTF8.GetBytes(Xml));

            Assert.AreEqual(new[] { "01100", "01101" }, ebm.body.gnr_liste.Select(g => g.V).ToArray());
            // Fee 01100 has a kv entry with V=72, so its kv_bewertung 200.5 is returned. In the
            // general ratings used for "17", the 999 entry carrying U="1" is not taken, even
            // though it has the same provider type 2 as the 150.
            Assert.AreEqual(200.5m, ebm.body.gnr_liste[0].GetPunkteStationaer("72"));
            // no KV entry for 17: the general ratings, the matching provider type wins
            Assert.AreEqual(150m, ebm.body.gnr_liste[0].GetPunkteStationaer("17"));
            // a fee without any <kv> element falls back to the general ratings
            Assert.AreEqual(80m, ebm.body.gnr_liste[1].GetPunkteStationaer("72"));
        }
    }
}
