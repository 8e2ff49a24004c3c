/*
 * Saves a WardConfig to ward.xml in a private temp directory, reloads it and checks the properties
 * built from the loaded fields. These are the one-line and multi-line address, the two footer
 * lines, the logo image read from LogoPath and the Google Maps link. A default instance reports
 * that it has no link. The whole directory is removed afterwards, including the logo and the XML.
 */
using System.Drawing;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Config;
using NUnit.Framework;

namespace BRARETIA.Tests.Config
{
    [TestFixture]
    public class WardConfigTests
    {
        [Test]
        public void WardConfig_LoadsItsFileAndBuildsAddressFooterLogoAndMapsLink()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ward-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string logo = Path.Combine(dir, "logo.png");
                // A real 3x2 PNG is written so the reloaded logo can be checked by its width
                // below; the using statement disposes the bitmap right after saving.
                using (var bitmap = new Bitmap(3, 2)) bitmap.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
                var written = new WardConfig { Name = "Praxis Nord", Doctor = "Dr. Anna Muster", Street = "Hauptstraße 5", Postcode = "12345", City = "Bad Homburg", Telephone = "0611 1", Email = "info@praxis.de", LogoPath = logo };
                var doc = new XmlPosDocument();
                doc.AppendChild(written.GenXml(doc, null));
                doc.Save(Path.Combine(dir, "ward.xml"));

                var ward = new WardConfig();
                var v = new Validation();
                ward.LoadXmlFile(Path.Combine(dir, "ward.xml"), v);

                Assert.IsTrue(v.Ok);
                // Street and "postcode city" are joined with "; " here and with
                // Environment.NewLine in AddressMultiLine; FooterLine1 puts name and doctor first,
                // then ", " before street and town.
                Assert.AreEqual("Hauptstraße 5; 12345 Bad Homburg", ward.Address);
                Assert.AreEqual("Hauptstraße 5" + Environment.NewLine + "12345 Bad Homburg", ward.AddressMultiLine);
                Assert.AreEqual("Praxis Nord Dr. Anna Muster, Hauptstraße 5, 12345 Bad Homburg", ward.FooterLine1);
                Assert.AreEqual("Telefon: 0611 1, E-Mail: info@praxis.de", ward.FooterLine2);
                Assert.AreEqual(3, ward.Logo.GetImageClone().Width);
                // The spaces in "12345 Bad Homburg" appear as plus signs in the link, as in URL
                // query encoding.
                StringAssert.Contains("12345+Bad+Homburg", ward.GoogleMapsLink);
                // A freshly constructed config, with no field set, reports no link.
                Assert.IsFalse(new WardConfig().HasGoogleMapsLink);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
