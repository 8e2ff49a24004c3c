/*
 * NUnit checks of the level catalogue: that the main levels are registered, that their Name and
 * Code strings are exactly what display and XML use, and that Get resolves text in any letter
 * case. A changed Code or Name string makes Constants fail.
 */
using NUnit.Framework;
using System.Linq;

namespace BRARETIA.IO.ISP
{
    [TestFixture]
    public class ISPQRLevelsTest
    {
        [Test]
        public void List()
        {
            // Copied to a list because List is a view over the dictionary values; Assert.Contains
            // checks membership with Equals, which compares by Name.
            var list = ISPQRLevels.List.ToList();
            // Eight of the fifteen levels are asserted; Dokument, OrderPlacer, Krankenkasse and
            // the other code levels are not checked here.
            Assert.Contains(ISPQRLevels.Patient, list);
            Assert.Contains(ISPQRLevels.Fall, list);
            Assert.Contains(ISPQRLevels.Probe, list);
            Assert.Contains(ISPQRLevels.Praeparat, list);
            Assert.Contains(ISPQRLevels.Schnitt, list);
            Assert.Contains(ISPQRLevels.SeitenCode, list);
            Assert.Contains(ISPQRLevels.PatientClass, list);
            Assert.Contains(ISPQRLevels.PatientCharge, list);
        }

        [Test]
        public void Constants()
        {
            // The pairs show where Name and Code differ: Praeparat ("Präparat" vs "Praeparat") and
            // the slash-joined names of SeitenCode, PatientClass and PatientCharge.
            Assert.AreEqual("Patient", ISPQRLevels.Patient.Code);
            Assert.AreEqual("Patient", ISPQRLevels.Patient.Name);
            Assert.AreEqual("Fall", ISPQRLevels.Fall.Code);
            Assert.AreEqual("Fall", ISPQRLevels.Fall.Name);
            Assert.AreEqual("Probe", ISPQRLevels.Probe.Code);
            Assert.AreEqual("Probe", ISPQRLevels.Probe.Name);
            Assert.AreEqual("Praeparat", ISPQRLevels.Praeparat.Code);
            Assert.AreEqual("Präparat", ISPQRLevels.Praeparat.Name);
            Assert.AreEqual("Schnitt", ISPQRLevels.Schnitt.Code);
            Assert.AreEqual("Schnitt", ISPQRLevels.Schnitt.Name);
            Assert.AreEqual("SeitenCode", ISPQRLevels.SeitenCode.Code);
            Assert.AreEqual("SeitenCode/BodySite", ISPQRLevels.SeitenCode.Name);
            Assert.AreEqual("PatientClass", ISPQRLevels.PatientClass.Code);
            Assert.AreEqual("PatientClass/Aufnahmeart", ISPQRLevels.PatientClass.Name);
            Assert.AreEqual("PatientCharge", ISPQRLevels.PatientCharge.Code);
            Assert.AreEqual("PatientCharge/Abrechnungsart", ISPQRLevels.PatientCharge.Name);
        }

        [Test]
        public void GetISPQRLevel()
        {
            // Patient's Name and Code are identical, so these resolve in the first, name-based
            // lookup; mixed case works because both tables use OrdinalIgnoreCase.
            Assert.AreEqual(ISPQRLevels.Patient, ISPQRLevels.Get("patient"));
            Assert.AreEqual(ISPQRLevels.Patient, ISPQRLevels.Get("Patient"));
            Assert.AreEqual(ISPQRLevels.Patient, ISPQRLevels.Get("PATIENT"));
            Assert.AreEqual(ISPQRLevels.Patient, ISPQRLevels.Get("paTIent"));
            Assert.AreEqual(ISPQRLevels.Fall, ISPQRLevels.Get("fall"));
            Assert.AreEqual(ISPQRLevels.Fall, ISPQRLevels.Get("Fall"));
            Assert.AreEqual(ISPQRLevels.Fall, ISPQRLevels.Get("FALL"));
            Assert.AreEqual(ISPQRLevels.Fall, ISPQRLevels.Get("fALl"));
            Assert.AreEqual(ISPQRLevels.Probe, ISPQRLevels.Get("probe"));
            Assert.AreEqual(ISPQRLevels.Probe, ISPQRLevels.Get("Probe"));
            Assert.AreEqual(ISPQRLevels.Probe, ISPQRLevels.Get("PROBE"));
            Assert.AreEqual(ISPQRLevels.Probe, ISPQRLevels.Get("pRObe"));
            // "praeparat" cannot match the Name "Präparat", so Get falls through to the code table
            // and matches "Praeparat".
            Assert.AreEqual(ISPQRLevels.Praeparat, ISPQRLevels.Get("praeparat"));
            Assert.AreEqual(ISPQRLevels.Praeparat, ISPQRLevels.Get("Praeparat"));
            Assert.AreEqual(ISPQRLevels.Praeparat, ISPQRLevels.Get("PRAEPARAT"));
            Assert.AreEqual(ISPQRLevels.Praeparat, ISPQRLevels.Get("praEParat"));
            // SeitenCode's Name is "SeitenCode/BodySite", so every input here is resolved by the
            // code lookup, not the name lookup.
            Assert.AreEqual(ISPQRLevels.SeitenCode, ISPQRLevels.Get("seitenCode"));
            Assert.AreEqual(ISPQRLevels.SeitenCode, ISPQRLevels.Get("SEITENcode"));
            Assert.AreEqual(ISPQRLevels.SeitenCode, ISPQRLevels.Get("SEITENCODE"));
            Assert.AreEqual(ISPQRLevels.SeitenCode, ISPQRLevels.Get("seitENCodE"));
            // Same for PatientClass and PatientCharge: their Names carry a German suffix after a
            // slash, so only the Code can match these inputs.
            Assert.AreEqual(ISPQRLevels.PatientClass, ISPQRLevels.Get("patientclass"));
            Assert.AreEqual(ISPQRLevels.PatientClass, ISPQRLevels.Get("patientClass"));
            Assert.AreEqual(ISPQRLevels.PatientClass, ISPQRLevels.Get("patientCLASs"));
            Assert.AreEqual(ISPQRLevels.PatientClass, ISPQRLevels.Get("PATIENTclass"));
            Assert.AreEqual(ISPQRLevels.PatientCharge, ISPQRLevels.Get("PatientCharge"));
            Assert.AreEqual(ISPQRLevels.PatientCharge, ISPQRLevels.Get("patientCharge"));
            Assert.AreEqual(ISPQRLevels.PatientCharge, ISPQRLevels.Get("Patientcharge"));
            Assert.AreEqual(ISPQRLevels.PatientCharge, ISPQRLevels.Get("patientcharge"));
        }
    }
}
