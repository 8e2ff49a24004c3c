/*
 * NUnit tests that pin down how PolicyBox stores entries and how the derived patterns behave. Both
 * lists start empty, appending stores the raw value beside its regex pattern, and duplicates are
 * ignored. MatchIP is checked against exact hosts, a match-all entry, prefix and suffix wildcards,
 * and inner wildcards. Each case builds a fresh box, so entries from earlier cases cannot leak
 * into later assertions.
 */
namespace BRARETIA.IO.Policing
{
  using ACL.Sys;
  using NUnit.Framework;
  using System.Linq;

  [TestFixture]
  public class PolicyBoxTest
  {
    [Test]
    public void Konstruktor()
    {
      PolicyBox policyBox = new PolicyBox();
      Assert.IsNotNull(policyBox);
      Assert.IsNotNull(policyBox.AEList);
      // Both lists exist and are empty from construction on, so HasAEs and HasIPs are false before
      // any append.
      Assert.AreEqual(0, policyBox.AEList.Count);
      Assert.IsNotNull(policyBox.IPList);
      Assert.AreEqual(0, policyBox.IPList.Count);
    }

    [Test]
    public void AppendAE()
    {
      PolicyBox policyBox = new PolicyBox();
      Assert.IsNotNull(policyBox);
      Assert.IsNotNull(policyBox.AEList);
      Assert.AreEqual(0, policyBox.AEList.Count);
      Assert.IsNotNull(policyBox.IPList);
      Assert.AreEqual(0, policyBox.IPList.Count);

      // 1. insert AE
      policyBox.AppendAE("ExactAE");
      Assert.AreEqual(1, policyBox.AEList.Count);
      Assert.AreEqual(0, policyBox.IPList.Count);

      // 1.1 überprüfen das ae korrekt eingefügt wird
      PolicyMatch policyMatch = policyBox.AEList.FirstOrDefault();
      Assert.AreEqual("ExactAE", policyMatch.Value);
      // An exact value is anchored on both ends, so it has to equal the whole input.
      Assert.AreEqual("^ExactAE$", policyMatch.Pattern);
      Assert.IsNotNull(policyMatch.Regex);

      // 2. insert AE*
      policyBox.AppendAE("StartAE*");
      Assert.AreEqual(2, policyBox.AEList.Count);
      Assert.AreEqual(0, policyBox.IPList.Count);

      // 2.1 überprüfen das ae korrekt eingefügt wird
      policyMatch = policyBox.AEList[1];
      Assert.AreEqual("StartAE*", policyMatch.Value);
      // A trailing '*' is removed and leaves no '$', which turns the entry into a prefix match.
      Assert.AreEqual("^StartAE", policyMatch.Pattern);
      Assert.IsNotNull(policyMatch.Regex);

      // 3. double insert
      policyBox.AppendAE("ExactAE");
      // Appending an existing value returns the stored entry, so the count stays at two.
      Assert.AreEqual(2, policyBox.AEList.Count);
      Assert.AreEqual(0, policyBox.IPList.Count);
    }

    [Test]
    public void AppendIP()
    {
      PolicyBox policyBox = new PolicyBox();
      Assert.IsNotNull(policyBox);
      Assert.IsNotNull(policyBox.AEList);
      Assert.AreEqual(0, policyBox.AEList.Count);
      Assert.IsNotNull(policyBox.IPList);
      Assert.AreEqual(0, policyBox.IPList.Count);

      // 1. einfügen
      policyBox.AppendIP("192.168.100.1");
      Assert.AreEqual(0, policyBox.AEList.Count);
      Assert.AreEqual(1, policyBox.IPList.Count);

      // 1.1 überprüfen das IPList reguläre Ausdrücke korrekt eingefügt wird
      PolicyMatch policyMatch = policyBox.IPList.FirstOrDefault();
      Assert.AreEqual("192.168.100.1", policyMatch.Value);
      // Dots are escaped, so they match only a literal dot and not any character.
      Assert.AreEqual((@"^192\.168\.100\.1$"), policyMatch.Pattern);
      Assert.IsNotNull(policyMatch.Regex);

      // 2. einfügen
      policyBox.AppendIP("192.168.100.*");
      Assert.AreEqual(0, policyBox.AEList.Count);
      Assert.AreEqual(2, policyBox.IPList.Count);

      // 2.1 überprüfen das IPList reguläre Ausdrücke korrekt eingefügt wird
      policyMatch = policyBox.IPList[1];
      Assert.AreEqual("192.168.100.*", policyMatch.Value);
      // The prefix pattern ends at the escaped dot, so '192.168.100.*' accepts any last octet.
      Assert.AreEqual((@"^192\.168\.100\."), policyMatch.Pattern);
      Assert.IsNotNull(policyMatch.Regex);

      // 3. doppelt einfügen
      policyBox.AppendIP("192.168.100.1");
      Assert.AreEqual(0, policyBox.AEList.Count);
      Assert.AreEqual(2, policyBox.IPList.Count);
    }

    [Test]
    public void MatchIP()
    {
      // empty box
      PolicyBox box = new PolicyBox();
      Assert.AreEqual(0, box.IPList.Count);
      // With no entries Match has nothing to try, so it returns false for every input.
      Assert.IsFalse(box.MatchIP("192.168.100.0"));
      Assert.IsFalse(box.MatchIP("x"));
      Assert.IsFalse(box.MatchIP("   "));

      // leerer wert => alle IPs sind erlaubt
      box = new PolicyBox();
      // A null value yields the pattern '.*', which accepts any input, even blanks.
      box.AppendIP(null);
      Assert.AreEqual(1, box.IPList.Count);
      Assert.IsTrue(box.MatchIP("192.168.100.0"));
      Assert.IsTrue(box.MatchIP("x"));
      Assert.IsTrue(box.MatchIP("   "));

      // Einzelhostfreigaben (keine subnetze)
      box = new PolicyBox();
      box.AppendIP("192.168.100.0");
      box.AppendIP("192.168.100.1");
      box.AppendIP("192.168.100.2");
      box.AppendIP("192.168.100.3");
      box.AppendIP("192.168.100.4");
      box.AppendIP("192.168.100.5");
      Assert.AreEqual(6, box.IPList.Count);
      Assert.IsTrue(box.MatchIP("192.168.100.0"));
      Assert.IsTrue(box.MatchIP("192.168.100.1"));
      Assert.IsTrue(box.MatchIP("192.168.100.2"));
      Assert.IsTrue(box.MatchIP("192.168.100.3"));
      Assert.IsTrue(box.MatchIP("192.168.100.4"));
      Assert.IsTrue(box.MatchIP("192.168.100.5"));
      Assert.IsFalse(box.MatchIP("192.168.100.6"));
      Assert.IsFalse(box.MatchIP("192.168.101.1"));
      Assert.IsFalse(box.MatchIP("192.164.100.2"));
      Assert.IsFalse(box.MatchIP("191.168.100.3"));
      Assert.IsFalse(box.MatchIP("192.168.100.255"));
      Assert.IsFalse(box.MatchIP("192.168.100.12"));

      // 1. Beispiel: ein wert mit '*' am ende, ein wert mit '*' am anfang
      box = new PolicyBox();
      box.AppendIP("192.168.100.*");
      box.AppendIP("*.168.100.0");
      Assert.AreEqual(2, box.IPList.Count);
      Assert.IsTrue(box.MatchIP("192.168.100.0"));
      Assert.IsTrue(box.MatchIP("192.168.100.1"));
      Assert.IsTrue(box.MatchIP("192.168.100.255"));
      Assert.IsTrue(box.MatchIP("193.168.100.0"));
      Assert.IsTrue(box.MatchIP("1.168.100.0"));
      Assert.IsTrue(box.MatchIP("255.168.100.0"));
      Assert.IsFalse(box.MatchIP("192.168.110.0"));
      Assert.IsFalse(box.MatchIP("192.118.100.1"));
      Assert.IsFalse(box.MatchIP("192.168.12.255"));
      Assert.IsFalse(box.MatchIP("192.168.110.0"));
      Assert.IsFalse(box.MatchIP("1.161.100.0"));
      Assert.IsFalse(box.MatchIP("255.168.110.0"));

      // 2. Beispiel
      box = new PolicyBox();
      // Inner stars keep both anchors, giving the pattern '^192\..*\..*\.1$'. The first and last
      // octets are fixed, and each '.*' can take any text.
      box.AppendIP("192.*.*.1");
      Assert.AreEqual(1, box.IPList.Count);
      Assert.IsTrue(box.MatchIP("192.168.100.1"));
      Assert.IsTrue(box.MatchIP("192.1.1.1"));
      Assert.IsTrue(box.MatchIP("192.45.168.1"));
      Assert.IsFalse(box.MatchIP("191.168.100.1"));
      Assert.IsFalse(box.MatchIP("192.1.1.3"));
      Assert.IsFalse(box.MatchIP("1.45.168.1"));
    }
  }
}
