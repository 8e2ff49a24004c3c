/*
 * Tests DOXCidOrganizer, a static registry of coded-value lists (cids) that is mirrored as files
 * in CidDir. SetUp points CidDir at a new temp directory and clears the registry. TearDown clears
 * it again and resets CidDir before removing the directory, because this static state outlives
 * each test. The test registers versions, lets a response register a newer one and reads the
 * written .cid file. It then resolves a code meaning through an element's cidref and finally
 * deletes everything.
 */
using System;
using System.Globalization;
using System.IO;
using ACL.Data;
using NUnit.Framework;

namespace BRARETIA.IO.DOX
{
    [TestFixture]
    public class DOXCidOrganizerTest
    {
        string _Dir;

        [SetUp]
        public void SetUp()
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            _Dir = Path.Combine(Path.GetTempPath(), "doxcid-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_Dir);
            DOXCidOrganizer.CidDir = _Dir;
            DOXCidOrganizer.DeleteCids();
        }

        [TearDown]
        public void TearDown()
        {
            DOXCidOrganizer.DeleteCids();
            DOXCidOrganizer.CidDir = null;
            Directory.Delete(_Dir, true);
        }

        /// <summary>
        /// Builds CID19 with the single code F-10440, its meaning as element text, and the given
        /// version written day.month.year.
        /// </summary>
        static DOXCid Cid(string version, string meaning)
        {
            var cid = new DOXCid();
            cid.LoadXmlText($"<cid id='CID19' name='Patient Orientation' type='E' version='{version}'><code value='F-10440' schema='SNM3'>{meaning}</code></cid>", new Validation());
            return cid;
        }

        [Test]
        public void RegisterCid_NewerVersionWinsAndIsWrittenToCidDir()
        {
            DOXCidOrganizer.RegisterCid(Cid("04.09.2002", "erect"));
            // The 2001 version registered after the 2002 one does not replace it, so "erect"
            // remains.
            DOXCidOrganizer.RegisterCid(Cid("01.01.2001", "old"));
            Assert.AreEqual("erect", DOXCidOrganizer.GetCid("CID19").FirstCode.Meaning);

            // a newer version arrives inside a response: it replaces the old one, also on disk
            DOXLevelTest.Response("<cid id='CID19' type='E' version='01.02.2010'><code value='F-10440' schema='SNM3'>aufrecht</code></cid>");
            // Lookup by "f-10440" finds the code stored as F-10440, so code values match
            // regardless of case.
            Assert.AreEqual("aufrecht", DOXCidOrganizer.GetCid("CID19").GetCodeByValue("f-10440").Meaning);
            var written = new DOXCid();
            var validation = new Validation();
            // The file is named after the cid id with a .cid extension.
            written.LoadXml(Path.Combine(_Dir, "CID19.cid"), validation);
            Assert.IsTrue(validation.Ok, validation.FailText);
            // "01.02.2010" is read as 1 February 2010, day before month.
            Assert.AreEqual(new DateTime(2010, 2, 1), written.Version);
            Assert.AreEqual("aufrecht", written.FirstCode.Meaning);

            // an element with cidref reads its code meaning from the registered cid
            var element = DOXLevelTest.Response("<study><element tag='0018,5100' cidref='CID19'>F-10440</element></study>").ResponseFirstLevel.FirstElement;
            // cidref names the registered cid, and the element's value F-10440 is looked up in it
            // to give the meaning.
            Assert.AreEqual("aufrecht", element.ValueCodeMeaning);

            DOXCidOrganizer.DeleteCids();
            Assert.IsNull(DOXCidOrganizer.GetCid("CID19"));
            // DeleteCids empties both the registry and the files in CidDir.
            Assert.IsEmpty(Directory.GetFiles(_Dir));
        }
    }
}
