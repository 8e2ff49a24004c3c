/*
 * Checks the views built from response studies and a single study's report text. The level matrix
 * has one row per study and one column per shown element. The timebar spans whole years, with one
 * tile per year, one per dated study and one per group of studies sharing a date. It places the
 * year tiles across its own rectangle. For a study, UIInfoPatient and UIInfo give short summaries,
 * and GenSR renders a report either as a string or into a file.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using ACL.UI.Manager;
using NUnit.Framework;

namespace BRARETIA.IO.DOX
{
    [TestFixture]
    public class DOXViewTest
    {
        [SetUp]
        public void SetUp() => CultureInfo.CurrentCulture = new CultureInfo("de-DE");

        /// <summary>
        /// Studies 1 and 2 share the date 2019-01-05. Study 3 has a date in 2021 and the time 1430,
        /// and study 4 has only a UID.
        /// </summary>
        const string Studies = @"<study><element tag='0020,000D' vr='UI'>1</element><element tag='0008,0020' vr='DA'>20190105</element><element tag='0008,1030' vr='LO'>Thorax</element></study>
            <study><element tag='0020,000D' vr='UI'>2</element><element tag='0008,0020' vr='DA'>20190105</element><element tag='0008,1030' vr='LO'>Knie</element></study>
            <study><element tag='0020,000D' vr='UI'>3</element><element tag='0008,0020' vr='DA'>20210701</element><element tag='0008,0030' vr='TM'>1430</element></study>
            <study><element tag='0020,000D' vr='UI'>4</element></study>";

        [Test]
        public void MatrixAndTimebar_OfResponseStudies()
        {
            DOXContent content = DOXLevelTest.Response(Studies);
            IMatrix matrix = content.ResponseLevelMatrix;
            Assert.AreEqual(4, matrix.RowKeys.Count);
            // Only the date and description tags become columns; the UI tag 0020,000D and study
            // 3's time tag 0008,0030 are not columns.
            Assert.AreEqual(new[] { "0008,0020", "0008,1030" }, matrix.ColKeys.Cast<DOXElement>().Select(e => e.Tag).ToArray(), "UI keys are not shown");
            Assert.AreEqual("Knie", ((DOXElement)matrix[matrix.RowKeys[1], matrix.ColKeys[1]]).Value);
            // Study 4 has no description, so its cell is null rather than an empty element.
            Assert.IsNull(matrix[matrix.RowKeys[3], matrix.ColKeys[1]]);

            DOXLevelTimebar timebar = content.ResponseLevelTimebar;
            // The range is widened to whole years, from 1 January 2019 to the last tick of 2021.
            // That gives three year tiles, though 2020 has no study.
            Assert.AreEqual(new DateTime(2019, 1, 1), timebar.MinDate);
            Assert.AreEqual(new DateTime(2022, 1, 1).AddTicks(-1), timebar.MaxDate);
            Assert.AreEqual(3, timebar.ObjectTileList.Count, "one tile a year");
            Assert.AreEqual(3, timebar.LevelTileList.Count, "the study without date is left out");
            // Two same-date groups: studies 1 and 2 on 2019-01-05, and study 3 alone.
            Assert.AreEqual(2, timebar.LevelListTileList.Count);
            Assert.AreEqual(2, timebar.LevelListTileList[0].LevelList.Count);
            // The TM value 1430 is added to the date as 14:30.
            Assert.AreEqual(new DateTime(2021, 7, 1, 14, 30, 0), timebar.LevelTileList[2].Date);

            timebar.LocationRect = new Rectangle(0, 0, 300, 20);
            DOXObjectTile year2020 = timebar.ObjectTileList[1];
            year2020.LocationRect = new Rectangle(7, 7, 10, 5);
            // The assigned position is replaced. The tile keeps its width of 10 but takes the
            // timebar's full height of 20. The X of 99 matches 2020's start as a share of time:
            // 365 of the 1096 days, times 300 px, is 99.9, cut to 99.
            Assert.AreEqual(new Rectangle(99, 0, 10, 20), year2020.LocationRect);
            Assert.AreEqual(0, timebar.ObjectTileList[0].LocationRect.X);
        }

        [Test]
        public void GenSRAndUIInfo_PatientHeaderAndHeadings()
        {
            var study = (DOXStudy)DOXLevelTest.Response(@"<study><element tag='0010,0010' vr='PN'>Muster^Max</element><element tag='0010,0020' vr='LO'>P1</element>
                <element tag='0010,0040' vr='CS'>M</element><element tag='0010,0030' vr='DA'>19500301</element><element tag='0008,0090' vr='PN'>Doc^Eva</element>
                <element tag='0008,0020' vr='DA'>20200304</element><element tag='0020,0010' vr='SH'>S1</element><element tag='0008,0023' vr='DA'>20200305</element><element tag='0008,0033' vr='TM'>101500</element>
                <sequence tag='0040,A043'><item><element tag='0008,0104' vr='LO'>Befund &amp; Beurteilung</element></item></sequence></study>").ResponseFirstLevel;

            // The PN value "Muster^Max" is shown as given name then family name, followed by sex,
            // birth date as yyyy-MM-dd and the patient ID prefixed with #.
            Assert.AreEqual("Max Muster (M, 1950-03-01, #P1)", study.UIInfoPatient);
            // UIInfo joins patient ID, study date and study ID with " , ".
            Assert.AreEqual("#P1 , 2020-03-04 , S1", study.UIInfo);

            string sr = study.GenSR();
            StringAssert.Contains("<title />", sr);
            StringAssert.Contains("<tr><td><b>Patient:</b></td><td>Max Muster (M, 1950-03-01, #P1)</td></tr>", sr);
            StringAssert.Contains("<td>Eva Doc</td>", sr);
            // The content date 0008,0023 and time 0008,0033 are combined as 2020-03-05 10:15:00.
            StringAssert.Contains("<td>2020-03-05 10:15:00</td>", sr);
            // The heading comes from the item in the 0040,A043 sequence. It follows a horizontal
            // rule at the end of the body, and its ampersand stays escaped.
            StringAssert.Contains("<hr /><h1>Befund &amp; Beurteilung</h1></body>", sr);

            string path = Path.GetTempFileName();
            try
            {
                // The overload taking a path writes the report text into that file.
                study.GenSR(path);
                StringAssert.Contains("<h1>Befund &amp; Beurteilung</h1>", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
