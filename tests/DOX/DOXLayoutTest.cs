/*
 * Reads one display layout from XML in two places. Directly under DDiXContent it becomes a request
 * with class name DOXLayout; inside a response's data it becomes part of the response. The second
 * form is also written back with GenXml and read again. AssertLayout checks the same template,
 * field, source and footer values after each read.
 */
using System.Drawing;
using System.Globalization;
using ACL.Data;
using NUnit.Framework;

namespace BRARETIA.IO.DOX
{
    [TestFixture]
    public class DOXLayoutTest
    {
        [SetUp]
        public void SetUp() => CultureInfo.CurrentCulture = new CultureInfo("de-DE");

        /// <summary>
        /// Under de-DE, rowheight '1,5' uses the comma as decimal separator and reads as 1.5; the
        /// layout color 'clNavy' comes out as Color.Navy for the first field, which sets no color
        /// of its own.
        /// </summary>
        const string Layout = @"<layout name='Studien' color='clNavy' rowheight='1,5'>
              <template name='CT' condtag='0008,0060' condequal='CT'>
               <field r='1' q='2' style='Bold Italic'><source tag='0010,0010' case='upper' vr='PN' prefix='Pat: ' empty='false'/></field>
               <field r='2' q='1' color='Red'><source tag='0008,0020' vr='DA' separator='.'/></field></template>
              <footer height='12' border='1'><top>Oben</top><bottom>Unten</bottom></footer></layout>";

        static void AssertLayout(DOXLayout layout)
        {
            DOXLayoutTemplate template = layout.FirstTemplate;
            Assert.AreEqual("0008,0060", template.ConditionTag);
            // RowHeight is set only on the layout, yet the template reports 1.5.
            Assert.AreEqual(1.5m, template.RowHeight);
            DOXLayoutField first = template.FirstField;
            // The style attribute lists both flags separated by a space.
            Assert.IsTrue(first.IsBold && first.IsItalic);
            Assert.AreEqual(Color.Navy, first.ForegroundColor);
            // The second field's own color Red takes precedence over the layout's navy.
            Assert.AreEqual(Color.Red, template.LastField.ForegroundColor);
            DOXLayoutSource source = first.FirstSource;
            Assert.IsTrue(source.Case.IsUpper);
            Assert.AreEqual(DOXValueRepresentations.PN, source.VR);
            Assert.AreEqual("Pat: ", source.Prefix);
            // empty='false' reads back as a false Empty flag.
            Assert.IsFalse(source.Empty);
            Assert.AreEqual(".", template.LastField.FirstSource.Separator);
            Assert.AreEqual(12m, layout.Footer.Height);
            Assert.AreEqual("Unten", layout.Footer.Bottom);
        }

        [Test]
        public void LayoutOnTopAndInPrimitive_ReadWrittenAndReadBack()
        {
            var top = new DOXContent();
            var validation = new Validation();
            top.LoadXmlText("<DDiXContent>" + Layout + "</DDiXContent>", validation);
            Assert.IsTrue(validation.Ok, validation.FailText);
            Assert.AreEqual(ClassNames.DOXLayout, top.FirstRequest.ClassName);
            AssertLayout(top.RequestFirstLayout);

            // Places the same layout XML inside a response's data.
            var inData = DOXLevelTest.Response(Layout);
            DOXLayout layout = inData.ResponseFirstLayout;
            Assert.AreEqual("Studien", layout.Name);
            AssertLayout(layout);

            var again = new DOXContent();
            again.LoadXmlText(inData.GenXml(), validation);
            Assert.IsTrue(validation.Ok, validation.FailText);
            // After writing and rereading, Color still holds the original text 'clNavy'.
            Assert.AreEqual("clNavy", again.ResponseFirstLayout.Color);
            AssertLayout(again.ResponseFirstLayout);
        }
    }
}
