using BRARETIA.IO.TNM;
using NUnit.Framework;

namespace BRARETIA.Tests.TNM
{
    [TestFixture]
    public class TNMCodierungReadTests
    {
        /// <summary>
        /// Read parses the staging text so that TNM rebuilds it; S sits between G and L as in
        /// GSLVPnRRis. Spaces inside a part are read only with allowWC.
        /// </summary>
        [TestCase("pT2a pN1a(2/14) cM0 G2 S1 L0 V0 Pn0 R0", false, "pT2a pN1a(2/14) cM0 G2 S1 L0 V0 Pn0 R0")]
        [TestCase("ypT1b(m) N0(0/12) M1(PUL,OSS)", false, "ypT1b(m) N0(0/12) M1(PUL,OSS)")]
        [TestCase("pTis PU N0", false, "pTis(pu) N0")]
        [TestCase("T X N X M X", false, "")]
        [TestCase("T X N X M X", true, "TX NX MX")]
        [TestCase("garbage T2", false, "")]
        [TestCase("pT1 N0 M1cy+ G2", false, "pT1 N0 M1cy+ G2")]
        public void Read_RebuildsText(string input, bool allowWC, string expected)
        {
            Assert.AreEqual(expected, TNMCodierung.Read(input, allowWC).TNM);
        }

        /// <summary>
        /// The M sites go into their flags and back in list order; unknown sites are dropped.
        /// </summary>
        [Test]
        public void MZusatz_SetsFlags()
        {
            var tnm = new TNMCodierung { MZusatz = "(oss,XYZ,pul)" };
            Assert.IsTrue(tnm.MZusatzPUL && tnm.MZusatzOSS && !tnm.MZusatzHEP);
            Assert.AreEqual("(PUL,OSS)", tnm.MZusatz);
        }
    }
}
