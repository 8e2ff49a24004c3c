/*
 * Checks how PolicyMatch turns a wildcard string into an anchored regular expression and then
 * matches input against it. A '*' at the start removes the '^' anchor, and a '*' at the end
 * removes the '$' anchor. A '*' in the middle becomes '.*'. Other regex metacharacters in the
 * value are escaped, so they match literally. Each case first checks the Value, Pattern and Regex
 * that the constructor builds, then checks Match results on both sides of every anchor and
 * wildcard.
 */
using NUnit.Framework;
using BRARETIA.IO.Policing;

namespace BRARETIA.IO.Policing {

    [TestFixture]
    public class PolicyMatchTest {

		/// <summary>
		/// Calls the static pattern builder directly, without building a PolicyMatch, covering all
		/// eight mixes of a leading, inner and trailing '*'.
		/// </summary>
		[Test]
		public void GetPattern() {
			// With no '*' at all, both anchors stay, so only the whole string can match.
			Assert.AreEqual("^ExactAE$", PolicyMatch.GetPattern("ExactAE"));
			Assert.AreEqual("^StartAE", PolicyMatch.GetPattern("StartAE*"));
			Assert.AreEqual("EndAE$", PolicyMatch.GetPattern("*EndAE"));
			// With both ends starred, neither anchor is left, so the bare literal matches anywhere
			// as a substring.
			Assert.AreEqual("PartAE", PolicyMatch.GetPattern("*PartAE*"));
			// An inner '*' becomes '.*', while the ends without a star keep their anchors.
			Assert.AreEqual("^Part.*AE$", PolicyMatch.GetPattern("Part*AE"));
			Assert.AreEqual("Part.*AE$", PolicyMatch.GetPattern("*Part*AE"));
			Assert.AreEqual("^Part.*AE", PolicyMatch.GetPattern("Part*AE*"));
			Assert.AreEqual("Part.*AE", PolicyMatch.GetPattern("*Part*AE*"));
		}

		/// <summary>
		/// The constructor keeps the raw text in Value, stores the derived pattern in Pattern and
		/// compiles it into Regex, so all three are filled once construction returns.
		/// </summary>
		[Test]
		public void Konstruktor() {
			var policyMatch = new PolicyMatch("ExactAE");
			Assert.AreEqual("ExactAE", policyMatch.Value);
			Assert.AreEqual("^ExactAE$", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			policyMatch = new PolicyMatch("StartAE*");
			Assert.AreEqual("StartAE*", policyMatch.Value);
			Assert.AreEqual("^StartAE", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			policyMatch = new PolicyMatch("*EndAE");
			Assert.AreEqual("*EndAE", policyMatch.Value);
			Assert.AreEqual("EndAE$", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			policyMatch = new PolicyMatch("*PartAE*");
			Assert.AreEqual("*PartAE*", policyMatch.Value);
			Assert.AreEqual("PartAE", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			policyMatch = new PolicyMatch("Part*AE");
			Assert.AreEqual("Part*AE", policyMatch.Value);
			Assert.AreEqual("^Part.*AE$", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			policyMatch = new PolicyMatch("*Part*AE");
			Assert.AreEqual("*Part*AE", policyMatch.Value);
			Assert.AreEqual("Part.*AE$", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			policyMatch = new PolicyMatch("Part*AE*");
			Assert.AreEqual("Part*AE*", policyMatch.Value);
			Assert.AreEqual("^Part.*AE", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			policyMatch = new PolicyMatch("*Part*AE*");
			Assert.AreEqual("*Part*AE*", policyMatch.Value);
			Assert.AreEqual("Part.*AE", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);
		}

		/// <summary>
		/// Each block repeats the constructor checks and then probes Match with inputs that differ
		/// only at the start, the end or the middle.
		/// </summary>
		[Test]
		public void Match() {
			var policyMatch = new PolicyMatch("ExactAE");
			Assert.AreEqual("ExactAE", policyMatch.Value);
			Assert.AreEqual("^ExactAE$", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			Assert.IsTrue(policyMatch.Match("ExactAE"));
			// Any extra character before, after or inside the value fails, because both '^' and
			// '$' are present.
			Assert.IsFalse(policyMatch.Match("1ExactAE"));
			Assert.IsFalse(policyMatch.Match("ExactAE1"));
			Assert.IsFalse(policyMatch.Match("1ExactAE1"));
			Assert.IsFalse(policyMatch.Match("1Exa1ctAE1"));
			Assert.IsFalse(policyMatch.Match("Exa1ctAE"));

			policyMatch = new PolicyMatch("StartAE*");
			Assert.AreEqual("StartAE*", policyMatch.Value);
			Assert.AreEqual("^StartAE", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			Assert.IsTrue(policyMatch.Match("StartAE"));
			Assert.IsTrue(policyMatch.Match("StartAE1"));
			// With no '$', anything after the prefix, including spaces and other words, still
			// matches.
			Assert.IsTrue(policyMatch.Match("StartAE "));
			Assert.IsTrue(policyMatch.Match("StartAE bla bvlsladk"));
			Assert.IsFalse(policyMatch.Match("1StartAE"));
			Assert.IsFalse(policyMatch.Match("1StartAE1"));
			Assert.IsFalse(policyMatch.Match("1Start1AE1"));
			Assert.IsFalse(policyMatch.Match("Start1AE"));

			policyMatch = new PolicyMatch("*EndAE");
			Assert.AreEqual("*EndAE", policyMatch.Value);
			Assert.AreEqual("EndAE$", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			Assert.IsTrue(policyMatch.Match("EndAE"));
			Assert.IsTrue(policyMatch.Match("1EndAE"));
			Assert.IsTrue(policyMatch.Match(" EndAE"));
			Assert.IsTrue(policyMatch.Match("vsd jf EndAE"));
			Assert.IsFalse(policyMatch.Match("EndAE1"));
			// Here '$' is present, so even one trailing space after "EndAE" makes the match fail.
			Assert.IsFalse(policyMatch.Match("EndAE "));
			Assert.IsFalse(policyMatch.Match("EndAE bla bvlsladk"));
			Assert.IsFalse(policyMatch.Match("1EndAE1"));
			Assert.IsFalse(policyMatch.Match("1End1AE1"));
			Assert.IsFalse(policyMatch.Match("End1AE"));

			policyMatch = new PolicyMatch("*PartAE*");
			Assert.AreEqual("*PartAE*", policyMatch.Value);
			Assert.AreEqual("PartAE", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			Assert.IsTrue(policyMatch.Match("PartAE"));
			Assert.IsTrue(policyMatch.Match("1PartAE"));
			Assert.IsTrue(policyMatch.Match(" PartAE"));
			Assert.IsTrue(policyMatch.Match("vsd jf PartAE"));
			Assert.IsTrue(policyMatch.Match("PartAE1"));
			Assert.IsTrue(policyMatch.Match("PartAE "));
			Assert.IsTrue(policyMatch.Match("PartAE bla bvlsladk"));
			Assert.IsTrue(policyMatch.Match("1PartAE"));
			Assert.IsTrue(policyMatch.Match("1PartAE1"));
			// An unanchored pattern still needs "PartAE" to appear as one unbroken run, so a '1'
			// between "Part" and "AE" fails.
			Assert.IsFalse(policyMatch.Match("1Part1AE1"));
			Assert.IsFalse(policyMatch.Match("Part1AE"));

			policyMatch = new PolicyMatch("Part*AE");
			Assert.AreEqual("Part*AE", policyMatch.Value);
			Assert.AreEqual("^Part.*AE$", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			// '.*' can match zero characters, so "PartAE" satisfies "Part*AE" just as "Part1AE"
			// does.
			Assert.IsTrue(policyMatch.Match("PartAE"));
			Assert.IsTrue(policyMatch.Match("Part1AE"));
			Assert.IsFalse(policyMatch.Match("1PartAE"));
			Assert.IsFalse(policyMatch.Match(" PartAE"));
			Assert.IsFalse(policyMatch.Match("vsd jf PartAE"));
			Assert.IsFalse(policyMatch.Match("PartAE1"));
			Assert.IsFalse(policyMatch.Match("PartAE "));
			Assert.IsFalse(policyMatch.Match("PartAE bla bvlsladk"));
			Assert.IsFalse(policyMatch.Match("1PartAE"));
			Assert.IsFalse(policyMatch.Match("1PartAE1"));
			Assert.IsFalse(policyMatch.Match("1Part1AE1"));
			// "Part11E" lacks the literal "AE", so the inner wildcard cannot make up for it.
			Assert.IsFalse(policyMatch.Match("Part11E"));

			policyMatch = new PolicyMatch("*Part*AE");
			Assert.AreEqual("*Part*AE", policyMatch.Value);
			Assert.AreEqual("Part.*AE$", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			Assert.IsTrue(policyMatch.Match("PartAE"));
			Assert.IsTrue(policyMatch.Match("Part1AE"));
			Assert.IsTrue(policyMatch.Match("1PartAE"));
			Assert.IsTrue(policyMatch.Match(" PartAE"));
			Assert.IsTrue(policyMatch.Match("1PartAE"));
			Assert.IsTrue(policyMatch.Match("vsd jf PartAE"));
			Assert.IsFalse(policyMatch.Match("PartAE1"));
			Assert.IsFalse(policyMatch.Match("PartAE "));
			Assert.IsFalse(policyMatch.Match("PartAE bla bvlsladk"));
			Assert.IsFalse(policyMatch.Match("1PartAE1"));
			Assert.IsFalse(policyMatch.Match("1Part1AE1"));
			Assert.IsFalse(policyMatch.Match("Part11E"));

			policyMatch = new PolicyMatch("Part*AE*");
			Assert.AreEqual("Part*AE*", policyMatch.Value);
			Assert.AreEqual("^Part.*AE", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			Assert.IsTrue(policyMatch.Match("PartAE"));
			Assert.IsTrue(policyMatch.Match("Part1AE"));
			Assert.IsTrue(policyMatch.Match("PartAE1"));
			Assert.IsTrue(policyMatch.Match("PartAE "));
			Assert.IsTrue(policyMatch.Match("PartAE bla bvlsladk"));
			Assert.IsFalse(policyMatch.Match("1PartAE"));
			Assert.IsFalse(policyMatch.Match(" PartAE"));
			Assert.IsFalse(policyMatch.Match("vsd jf PartAE"));
			Assert.IsFalse(policyMatch.Match("1PartAE"));
			Assert.IsFalse(policyMatch.Match("1PartAE1"));
			Assert.IsFalse(policyMatch.Match("1Part1AE1"));
			Assert.IsFalse(policyMatch.Match("Part11E"));

			policyMatch = new PolicyMatch("*Part*AE*");
			Assert.AreEqual("*Part*AE*", policyMatch.Value);
			Assert.AreEqual("Part.*AE", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			Assert.IsTrue(policyMatch.Match("PartAE"));
			Assert.IsTrue(policyMatch.Match("Part1AE"));
			Assert.IsTrue(policyMatch.Match("PartAE1"));
			Assert.IsTrue(policyMatch.Match("PartAE "));
			Assert.IsTrue(policyMatch.Match("PartAE bla bvlsladk"));
			Assert.IsTrue(policyMatch.Match("1PartAE"));
			Assert.IsTrue(policyMatch.Match(" PartAE"));
			Assert.IsTrue(policyMatch.Match("vsd jf PartAE"));
			Assert.IsTrue(policyMatch.Match("1PartAE"));
			Assert.IsTrue(policyMatch.Match("1PartAE1"));
			// With no anchors, "Part.*AE" finds "Part1AE" inside "1Part1AE1", so this matches,
			// unlike with the three anchored forms above.
			Assert.IsTrue(policyMatch.Match("1Part1AE1"));
			Assert.IsFalse(policyMatch.Match("Part11E"));

			// Trace: the trailing '*' is dropped along with '$', the dots are escaped and the
			// inner '*' becomes '.*', giving "^127\.0\..*\.". The final literal dot is still
			// required.
			policyMatch = new PolicyMatch("127.0.*.*");
			Assert.AreEqual("127.0.*.*", policyMatch.Value);
			Assert.AreEqual(@"^127\.0\..*\.", policyMatch.Pattern);
			Assert.IsNotNull(policyMatch.Regex);

			Assert.IsTrue(policyMatch.Match("127.0.0.0"));
			Assert.IsTrue(policyMatch.Match("127.0.0.1"));
			Assert.IsTrue(policyMatch.Match("127.0.0.255"));
			Assert.IsTrue(policyMatch.Match("127.0.26.0"));
			Assert.IsTrue(policyMatch.Match("127.0.125.1"));
			Assert.IsTrue(policyMatch.Match("127.0.255.255"));
			Assert.IsFalse(policyMatch.Match("127.1.255.255"));
			Assert.IsFalse(policyMatch.Match("128.0.0.0"));
			// "127.0.0" fails because, after "127.0.", the '.*' still has to be followed by a
			// literal dot, and the remaining "0" contains none.
			Assert.IsFalse(policyMatch.Match("127.0.0"));
			// An empty input cannot satisfy the leading "^127".
			Assert.IsFalse(policyMatch.Match(string.Empty));

			// The backslash is escaped, so "\t" is not read as a tab escape. That is why "C:Xtemp"
			// fails, since it lacks the literal backslash.
			policyMatch = new PolicyMatch(@"C:\temp");
			Assert.AreEqual(@"^C:\\temp$", policyMatch.Pattern);
			Assert.IsTrue(policyMatch.Match(@"C:\temp"));
			Assert.IsFalse(policyMatch.Match(@"C:Xtemp"));

			// The braces are escaped, so "{2}" is not a repeat count, and "aa" does not match.
			policyMatch = new PolicyMatch(@"a{2}");
			Assert.AreEqual(@"^a\{2\}$", policyMatch.Pattern);
			Assert.IsTrue(policyMatch.Match(@"a{2}"));
			Assert.IsFalse(policyMatch.Match(@"aa"));

			// The '|' is escaped, so there is no alternation, and "a" alone does not match.
			policyMatch = new PolicyMatch(@"a|b");
			Assert.AreEqual(@"^a\|b$", policyMatch.Pattern);
			Assert.IsTrue(policyMatch.Match(@"a|b"));
			Assert.IsFalse(policyMatch.Match(@"a"));


			// A '^' inside the value is escaped, so only the added leading '^' acts as an anchor.
			policyMatch = new PolicyMatch(@"a^b");
			Assert.AreEqual(@"^a\^b$", policyMatch.Pattern);
			Assert.IsTrue(policyMatch.Match(@"a^b"));
			Assert.IsFalse(policyMatch.Match(@"ab"));

			// Wildcard expansion and escaping apply together: '*' becomes '.*' while the braces
			// stay literal.
			policyMatch = new PolicyMatch(@"Start*{AE}");
			Assert.AreEqual(@"^Start.*\{AE\}$", policyMatch.Pattern);
			Assert.IsTrue(policyMatch.Match(@"StartX{AE}"));
		}
	}
}
