/*
 * NUnit parameterized tests fix the expected results of the static validators of TNMCodierung,
 * with one test method per validator. Each TestCase passes an input string and the expected
 * boolean. The method calls the validator once and asserts equality, and the failure message
 * carries the input and the expectation so a failing case identifies itself. Every validator is
 * expected to accept both null and the empty string.
 */
using BRARETIA.IO.TNM;
using NUnit.Framework;


namespace BRARETIA.IO.TNM
{
    [TestFixture]
    public class TNMCodierungTests
    {

        /// <summary>
        /// Inputs starting with is, a, 0 or X are expected to pass. 5abc, b123 and a 41-character
        /// value are expected to fail.
        /// </summary>
        [TestCase(null, true)]
        [TestCase("", true)]
        [TestCase("isSomething", true)]
        [TestCase("a123",true)]
        [TestCase("0abc", true)]
        [TestCase("Xyz", true)]
        [TestCase("5abc", false)]
        [TestCase("b123", false)]
        [TestCase("toolongvalue_exceeding_30_characters_here", false)]
        public void TValueIsValidTests(string input, bool expected)
        {
            bool result = TNMCodierung.TValueIsValid(input);
            Assert.AreEqual(expected, result, $"Test für {nameof(TNMCodierung.TValueIsValid)} mit Eingabe '{input}' (Erwartet: {expected}) ist fehlgeschlagen.");
        }

        /// <summary>
        /// The numeric cases bracket a range from 2 to 999: 2 and 999 pass, while 0, 1 and 1000
        /// fail. m, is or a number may be followed by ,is, but m,abc fails.
        /// </summary>
        [TestCase(null, true)]
        [TestCase("", true)]
        [TestCase("m", true)]
        [TestCase("m,is", true)]
        [TestCase("is", true)]
        [TestCase("2", true)]
        [TestCase("5,is", true)]
        [TestCase("9", true)]
        [TestCase("10", true)]
        [TestCase("99,is", true)]
        [TestCase("123", true)]
        [TestCase("999,is", true)]
        [TestCase("1", false)]
        [TestCase("1000", false)]
        [TestCase("0", false)]
        [TestCase("x", false)]
        [TestCase("m,abc", false)]
        public void TmSymbolIsValidTests(string input, bool expected)
        {
            bool result = TNMCodierung.TmSymbolIsValid(input);
            Assert.AreEqual(expected, result, $"Test für {nameof(TNMCodierung.TmSymbolIsValid)} mit Eingabe '{input}' (Erwartet: {expected}) ist fehlgeschlagen.");
        }

        /// <summary>
        /// These cases vary the leading character: 0 to 3 and X pass, while 4, a and Z fail. The
        /// 41-character value fails as well.
        /// </summary>
        [TestCase(null, true)]
        [TestCase("", true)]
        [TestCase("0abc", true)]
        [TestCase("1xyz", true)]
        [TestCase("2foo", true)]
        [TestCase("3bar", true)]
        [TestCase("Xtest", true)]
        [TestCase("4abc", false)]
        [TestCase("a123", false)]
        [TestCase("Zabc", false)]
        [TestCase("toolongvalue_exceeding_30_characters_here", false)]
        public void NValueIsValidTests(string input, bool expected)
        {
            bool result = TNMCodierung.NValueIsValid(input);
            Assert.AreEqual(expected, result, $"Test für {nameof(TNMCodierung.NValueIsValid)} mit Eingabe '{input}' (Erwartet: {expected}) ist fehlgeschlagen.");
        }


        /// <summary>
        /// Unlike the N cases, 2 and 3 fail here, which leaves 0, 1 and X as the accepted leading
        /// characters.
        /// </summary>
        [TestCase(null, true)]
        [TestCase("", true)]
        [TestCase("0abc", true)]
        [TestCase("1xyz", true)]
        [TestCase("Xtest", true)] 
        [TestCase("2abc", false)]
        [TestCase("3foo", false)]
        [TestCase("a123", false)]
        [TestCase("Zabc", false)]
        [TestCase("toolongvalue_exceeding_30_characters_here", false)]
        public void MValueIsValidTests(string input, bool expected)
        {
            bool result = TNMCodierung.MValueIsValid(input);
            Assert.AreEqual(expected, result, $"Test für {nameof(TNMCodierung.MValueIsValid)} mit Eingabe '{input}' (Erwartet: {expected}) ist fehlgeschlagen.");
        }


        /// <summary>
        /// Here the value is a single character: 0 to 3 and X pass. The two-character inputs 01 and
        /// XX fail, although each of their characters passes alone.
        /// </summary>
        [TestCase(null, true)]
        [TestCase("", true)]
        [TestCase("0", true)]
        [TestCase("1", true)]
        [TestCase("2", true)]
        [TestCase("3", true)]
        [TestCase("X", true)]
        [TestCase("4", false)]
        [TestCase("a", false)]
        [TestCase("Y", false)]
        [TestCase("01", false)]
        [TestCase("XX", false)]
        public void SValueIsValidTests(string input, bool expected)
        {
            bool result = TNMCodierung.SValueIsValid(input);
            Assert.AreEqual(expected, result, $"Test für {nameof(TNMCodierung.SValueIsValid)} mit Eingabe '{input}' (Erwartet: {expected}) ist fehlgeschlagen.");
        }


        /// <summary>
        /// Lower-case x fails while X passes, so the check is expected to be case-sensitive. 2 is
        /// the lowest digit that is rejected.
        /// </summary>
        [TestCase(null, true)]
        [TestCase("", true)]
        [TestCase("0", true)]
        [TestCase("1", true)]
        [TestCase("X", true)]
        [TestCase("a", false)]
        [TestCase("2", false)]
        [TestCase("x", false)]
        [TestCase("01", false)]
        [TestCase("XX", false)]
        public void LValueIsValidTests(string input, bool expected)
        {
            bool result = TNMCodierung.LValueIsValid(input);
            Assert.AreEqual(expected, result, $"Test für {nameof(TNMCodierung.LValueIsValid)} mit Eingabe '{input}' (Erwartet: {expected}) ist fehlgeschlagen.");
        }


        /// <summary>
        /// These cases have the same shape as the L cases, but 2 is accepted and 3 is the lowest
        /// digit that is rejected.
        /// </summary>
        [TestCase(null, true)]
        [TestCase("", true)]
        [TestCase("0", true)]
        [TestCase("1", true)]
        [TestCase("2", true)]
        [TestCase("X", true)]
        [TestCase("a", false)]
        [TestCase("3", false)]
        [TestCase("x", false)]
        [TestCase("01", false)]
        [TestCase("XX", false)]
        public void VValueIsValidTests(string input, bool expected)
        {
            bool result = TNMCodierung.VValueIsValid(input);
            Assert.AreEqual(expected, result, $"Test für {nameof(TNMCodierung.VValueIsValid)} mit Eingabe '{input}' (Erwartet: {expected}) ist fehlgeschlagen.");
        }


        /// <summary>
        /// Expects exactly the L set: only 0, 1 and X pass as single characters, and lower-case x
        /// and two-character inputs fail.
        /// </summary>
        [TestCase(null, true)]
        [TestCase("", true)]
        [TestCase("0", true)]
        [TestCase("1", true)]
        [TestCase("X", true)]
        [TestCase("a", false)]
        [TestCase("2", false)]
        [TestCase("x", false)]
        [TestCase("01", false)]
        [TestCase("XX", false)]
        public void PnValueIsValidTests(string input, bool expected)
        {
            bool result = TNMCodierung.PnValueIsValid(input);
            Assert.AreEqual(expected, result, $"Test für {nameof(TNMCodierung.PnValueIsValid)} mit Eingabe '{input}' (Erwartet: {expected}) ist fehlgeschlagen.");
        }

    }
}
