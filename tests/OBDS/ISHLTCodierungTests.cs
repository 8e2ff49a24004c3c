using BRARETIA.IO.ISHLT;
using NUnit.Framework;

namespace BRARETIA.Tests.OBDS
{
    [TestFixture]
    public class ISHLTCodierungTests
    {
        /// <summary>
        /// Read takes the parts in A to E order; a part out of order ends the reading.
        /// </summary>
        [TestCase("A0 B1R C0 D0 E0", "A0 B1R C0 D0 E0", "1R")]
        [TestCase("A2  B2R C1 D1 E2", "A2 B2R C1 D1 E2", "2R")]
        [TestCase("B1R A1", "B1R", "1R")]
        [TestCase(" ", "", null)]
        public void Read_GivesParts(string input, string expected, string b1)
        {
            var ishlt = ISHLTCodierung.Read(input);
            Assert.AreEqual(expected, ishlt.ISHLT);
            Assert.AreEqual(b1, ishlt.B1);
        }
    }
}
