/*
 * Checks DOXBuilder's query factories. Each one returns a DOXContent whose first request has a
 * class name and a DOXFind primitive. ReadBack serialises that content and reloads it, so the find
 * fields are checked as they come out of the XML. Ad-hoc queries come as free text or as separate
 * fields. The orderplacer, image-storage, history, patient-root and study-root queries are checked
 * for class name, root flags, Id and find values.
 */
using System;
using System.Globalization;
using ACL.Data;
using NUnit.Framework;

namespace BRARETIA.IO.DOX
{
    [TestFixture]
    public class DOXBuilderTest
    {
        [SetUp]
        public void SetUp() => CultureInfo.CurrentCulture = new CultureInfo("de-DE");

        /// <summary>
        /// The cast throws if the reloaded first request's primitive is not a DOXFind, which fails
        /// the test.
        /// </summary>
        static DOXFind ReadBack(DOXContent content)
        {
            var read = new DOXContent();
            var validation = new Validation();
            read.LoadXmlText(content.GenXml(), validation);
            Assert.IsTrue(validation.Ok, validation.FailText);
            return (DOXFind)read.FirstRequest.Primitive;
        }

        [Test]
        public void AdHocQuery_TextAndFields_ReadBackFromXml()
        {
            // In the free-text form, the whole string "Muster 1950" comes back as the find Value,
            // and the class name is DOXAdHoc.
            var text = DOXBuilder.CreateRequest_DDIAdHocQuery("Muster 1950", 7, DOXOptions.Study, true, "JPView", "D-Icom");
            Assert.AreEqual(ClassNames.DOXAdHoc, text.FirstRequest.ClassName);
            Assert.AreEqual("Muster 1950", ReadBack(text).Value);

            // In the field form, the name "Muster^Max" is split at the caret, so its second part
            // reads back as Max. The birth date is written as yyyyMMdd, here 19500301.
            var fields = DOXBuilder.CreateRequest_DDIAdHocQuery("K1", "Muster^Max", new DateTime(1950, 3, 1), "F1", "CT", "S1", "1.2", "Thorax", "3", "Akte", null, 8, null, false, "JPView", "D-Icom");
            DOXFind find = ReadBack(fields);
            Assert.AreEqual("Max", find.PatientNamePN2);
            Assert.AreEqual(new DateTime(1950, 3, 1), find.BirthDate1);
            Assert.AreEqual("CT", find.Modality);
            Assert.AreEqual("Akte", find.FileAs);
            StringAssert.Contains("<birthdate>19500301</birthdate>", fields.GenXml());
        }

        [Test]
        public void OrderplacerIMAndRootQueries_ClassNamesAndFind()
        {
            // The find is created without a request; the builder attaches it, so afterwards
            // find.Request is the new first request.
            var find = new DOXFind((DOXRequest)null) { Orderplacer = "OP-4711" };
            var orderplacer = DOXBuilder.CreateRequest_DDIOrderplacerQuery(find, 2, null, true, "A", "B");
            Assert.AreSame(orderplacer.FirstRequest, find.Request);
            Assert.AreEqual("OP-4711", ReadBack(orderplacer).Orderplacer);

            var im = DOXBuilder.CreateRequest_DDIIMQuery_StudyRoot(3, null, true, "A", "B");
            Assert.AreEqual(ClassNames.DOXIMStorage, im.FirstRequest.ClassName);
            // The IM study-root query puts the DOXStudyRoot code into the find Value, and the
            // history variant does the same with the DOXHistoryQuery code.
            Assert.AreEqual(ClassNames.DOXStudyRoot.Code, ReadBack(im).Value);
            Assert.AreEqual(ClassNames.DOXHistoryQuery.Code, ((DOXFind)DOXBuilder.CreateRequest_DDIIMQuery_HistoryQuery(null, true, "A", "B").FirstRequest.Primitive).Value);

            Assert.IsTrue(DOXBuilder.CreateRequest_DDIPatientRoot(null, true, "A", "B").FirstRequest.IsPatientRoot);
            Assert.IsTrue(DOXBuilder.CreateRequest_DDIStudyRoot(null, true, "A", "B").FirstRequest.IsStudyRoot);
            var history = DOXBuilder.CreateRequest_DDIHistoryQuery(9, DOXOptions.Series, true, "A", "B");
            Assert.IsTrue(history.FirstRequest.IsHistoryQuery);
            // The first argument, 9, becomes the request Id.
            Assert.AreEqual(9u, history.FirstRequest.Id);
            Assert.IsInstanceOf<DOXFind>(history.FirstRequest.Primitive);
        }
    }
}
