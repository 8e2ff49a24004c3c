/*
 * Exercises the DOX level tree. A response document is parsed into typed patient, study, series
 * and image levels whose accessors read their elements. The tree is written with GenXml and
 * reloaded, copied with Copy, and searched with ContainsTag. Further tests check date writing
 * under another culture, the drawn placeholder thumbnails, and grouping of studies by year. SetUp
 * fixes de-DE, and Response builds each test tree inside a response envelope.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using NUnit.Framework;

namespace BRARETIA.IO.DOX
{
    [TestFixture]
    public class DOXLevelTest
    {
        [SetUp]
        public void SetUp() => CultureInfo.CurrentCulture = new CultureInfo("de-DE");

        /// <summary>A response holding the levels; read as DicomQuery reads a gateway answer.</summary>
        internal static DOXContent Response(string levels)
        {
            var content = new DOXContent();
            var validation = new Validation();
            content.LoadXmlText("<DDiXContent><response classname='1.2.840.10008.5.1.4.1.2.1.1'><data>" + levels + "</data></response></DDiXContent>", validation);
            // A failed load stops the test here with FailText, so later steps always work on a
            // valid tree.
            Assert.IsTrue(validation.Ok, validation.FailText);
            return content;
        }

        /// <summary>
        /// One patient and one study with a sequence item. Below it is one SERIES level carrying
        /// two key documents, and two images. The first image has a '|' list of files, 512 rows, a
        /// backslash multi-value window width and one overlay. The second has an empty file name.
        /// The two empty IS elements are the keys that GenXml must leave out.
        /// </summary>
        const string Tree = @"<patient><element tag='0010,0020' vr='LO'>P1</element>
              <study><element tag='0020,000D' vr='UI'>1.1</element><element tag='0020,1206' vr='IS'/>
               <sequence tag='0040,A043'><item><element tag='0008,0104' vr='LO'>Befund</element></item></sequence>
               <level qrlevel='SERIES'><element tag='0020,1209' vr='IS'/><element tag='6873,0012' vr='LO'>k.pdf@2|l.pdf</element>
                <image><element tag='6873,0011' vr='LO'>a.dcm@3|b.dcm</element><element tag='0028,0010' vr='US'>512</element>
                 <element tag='0028,1051' vr='DS'>400\1500</element><element tag='6000,0010' vr='US'>64</element></image>
                <image><element tag='6873,0011' vr='LO'/></image></level></study></patient>";

        [Test]
        public void ResponseTree_TypedLevelsWrittenAndReadBack()
        {
            DOXContent content = Response(Tree);
            var patient = (DOXPatient)content.ResponseFirstLevel;
            var study = (DOXStudy)patient.FirstLevel;
            var series = (DOXSeries)study.FirstLevel;
            var image = (DOXImage)series.FirstLevel;
            Assert.AreEqual("Befund", study.SequenceConceptNameCodeSequence.ItemList[0].FirstElement.Value);
            // PathWithFrame is the first '|' entry of the image's file element, not the whole
            // value.
            Assert.AreEqual("a.dcm@3", image.PathWithFrame);
            Assert.AreEqual("3 of 2", image.FrameInfo);
            Assert.AreEqual(512, image.Rows);
            Assert.AreEqual(new List<int> { 400, 1500 }, image.WindowWidthList);
            Assert.AreEqual(64u, image.OverlayList.Single().Rows);
            // An empty file-name element gives a null Path, not an empty string.
            Assert.IsNull(((DOXImage)series.LastLevel).Path);
            // DOXSeries splits the value on '|', and the entry k.pdf@2 yields Path k.pdf and Frame
            // 2, so '@' separates the path from the frame.
            Assert.AreEqual(new[] { "k.pdf", "l.pdf" }, series.KeyDocumentList.Select(k => k.Path).ToArray());
            Assert.AreEqual(2, series.KeyDocumentList[0].Frame);

            // written and read back: same tree; the empty banned keys (0020,1206 written 0020,1206) are left out
            string xml = content.GenXml();
            StringAssert.DoesNotContain("0020,1206", xml);
            StringAssert.DoesNotContain("0020,1209", xml);
            var again = new DOXContent();
            again.LoadXmlText(xml, new Validation());
            var image2 = (DOXImage)again.ResponseFirstLevel.FirstLevel.FirstLevel.FirstLevel;
            // The reloaded element keeps the full '|' list and its VR, so writing does not cut it
            // down to the first entry.
            Assert.AreEqual("a.dcm@3|b.dcm", image2.ElementFileName.Value);
            Assert.AreEqual(DOXValueRepresentations.US, image2.ElementRows.VR);
            Assert.AreEqual("Befund", again.ResponseFirstLevel.FirstLevel.SequenceList[0].ItemList[0].FirstElement.Value);

            // a banned key with a value must not be sent
            study.GetElementByTag("0020,1206").Value = "1";
            // Once the banned key carries a value, GenXml throws instead of leaving it out as it
            // did for the empty one.
            Assert.Throws<InvalidOperationException>(() => content.GenXml());

            // the key documents taken out again: none is left
            series.ElementKeyDocuments.Value = " ";
            // The whitespace value differs from the cached one, so the series reparses it. Being
            // blank, the value leaves an empty key-document list.
            Assert.IsFalse(series.HasKeyDocuments);
        }

        [Test]
        public void CopyAndContainsTag_KeepTypesAndSearchChildren()
        {
            var patient = Response(Tree).ResponseFirstLevel;
            DOXLevel copy = patient.FirstLevel.Copy();
            // Copy keeps the derived type and the one child series. It creates new element
            // instances and makes the copy the parent of its copied sequence.
            Assert.IsInstanceOf<DOXStudy>(copy);
            Assert.AreEqual(1, copy.LevelList.Count);
            Assert.AreNotSame(patient.FirstLevel.FirstElement, copy.FirstElement);
            Assert.AreEqual("0040,A043", copy.FirstSequence.Tag);
            Assert.AreSame(copy, copy.FirstSequence.Parent);
            // The tag sits on the image level, so ContainsTag searches descendants, and it must
            // match the value as well as the tag.
            Assert.IsTrue(patient.ContainsTag("0028,0010", "512", StringComparison.Ordinal));
            Assert.IsFalse(patient.ContainsTag("0028,0010", "256", StringComparison.Ordinal));
        }

        [Test]
        public void Copy_OfRequestLevel_IsClone()
        {
            var content = new DOXContent();
            content.LoadXmlText("<DDiXContent><request classname='1.2.840.10008.5.1.4.1.2.1.1'><find>" + Tree + "</find></request></DDiXContent>", new Validation());
            DOXLevel copy = content.RequestFirstLevel.Copy();
            Assert.IsInstanceOf<DOXPatient>(copy);
            // A request-level copy shares the original's Parent instead of being detached from it.
            Assert.AreSame(content.RequestFirstLevel.Parent, copy.Parent);
            Assert.AreEqual(1, copy.LevelList.Count);
        }

        [Test]
        public void DateValues_WrittenGregorianUnderAThaiCulture()
        {
            var study = Response("<study><element tag='0008,0020' vr='DA'/><element tag='0008,002A' vr='DT'/></study>").ResponseFirstLevel;
            // The culture switches only after loading, so just the writing is tested. th-TH
            // defaults to a Buddhist calendar, yet DA and DT must carry the Gregorian year 2020.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            study.FirstElement.ValueDA = new DateTime(2020, 3, 5);
            study.ElementList[1].ValueDT = new DateTime(2020, 3, 5, 10, 15, 30, DateTimeKind.Utc);
            Assert.AreEqual("20200305", study.FirstElement.Value);
            StringAssert.StartsWith("20200305101530.000000", study.ElementList[1].Value);
            Assert.AreEqual(new DateTime(2020, 3, 5), DOXApplication.BuildApplication("host", new DateTime(2020, 3, 5, 10, 15, 30), "").SystemDate);
            // DOXFind joins the two study dates with '-', giving 20200305-20200306 here.
            Assert.AreEqual("20200305-20200306", new DOXFind((DOXRequest)null) { StudyDate1 = new DateTime(2020, 3, 5), StudyDate2 = new DateTime(2020, 3, 6) }.StudyDate);
        }

        [Test]
        public void Thumbnails_DrawnPlaceholders()
        {
            var image = (DOXImage)Response("<image/>").ResponseFirstLevel;
            Bitmap noImage = image.Thumbnail.GetImageClone();
            Bitmap pdf = DOXImage.DefaultPDFThumbnail.GetImageClone();
            // Pixel probes: the empty-image placeholder is white at (50,5) and dark gray at (5,5),
            // and the PDF placeholder is dark red at (5,5). Somewhere in x 30 to 69 on row 50, the
            // PDF image has a strongly red pixel, taken as drawn text.
            Assert.AreEqual(DOXImage.ThumbnailSize, noImage.Width);
            Assert.AreEqual(Color.White.ToArgb(), noImage.GetPixel(50, 5).ToArgb());
            Assert.AreEqual(Color.DarkGray.ToArgb(), noImage.GetPixel(5, 5).ToArgb());
            Assert.AreEqual(Color.DarkRed.ToArgb(), pdf.GetPixel(5, 5).ToArgb());
            Assert.IsTrue(Enumerable.Range(30, 40).Any(x => pdf.GetPixel(x, 50).R > 100 && pdf.GetPixel(x, 50).G < 50), "text drawn");
        }

        [Test]
        public void StudyGroup_GroupsByYearWithSums()
        {
            var studies = Response(@"<study><element tag='0020,000D' vr='UI'>1</element><element tag='0008,0020' vr='DA'>20190105</element><element tag='6873,0022' vr='UL'>100</element></study>
                <study><element tag='0020,000D' vr='UI'>2</element><element tag='0008,0020' vr='DA'>20190610</element><element tag='6873,0022' vr='UL'>300</element></study>
                <study><element tag='0020,000D' vr='UI'>3</element><element tag='0008,0020' vr='DA'>20210101</element><element tag='6873,0022' vr='UL'>50</element></study>")
                .ResponseLevelList.Cast<DOXStudy>().ToList();
            // Groups by study year. 2019 holds studies of size 100 and 300, so the sum is 400 and
            // the average 200. 2021 holds one study of 50, which is its maximum. The groups come
            // out in year order.
            List<DOXStudyGroup> groups = DOXStudyGroup.Group(studies, new DOXStudyGroup("Jahr", s => s.StudyDate.Year));
            Assert.AreEqual(new object[] { 2019, 2021 }, groups.Select(g => g.GroupObject).ToArray());
            Assert.AreEqual(2, groups[0].DOXStudyCount);
            Assert.AreEqual(400ul, groups[0].Sum_SizeUncoded);
            Assert.AreEqual(200ul, groups[0].Average_SizeUncoded);
            Assert.AreEqual(50ul, groups[1].Max_SizeUncoded);
        }
    }
}
