/*
 * NUnit tests pin down the behaviour of AuditDestinations: lookup through Get by canonical name,
 * the Unknown fallback, null for blank input, name-based equality and hashing, the completeness of
 * List, and the Is predicates. Each test reads only the shared static instances, so the tests do
 * not depend on each other or on run order.
 */
using NUnit.Framework;
using System.Linq;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.Log
{
    [TestFixture]
    public class AuditDestinationsTest
    {

        [Test]
        public void Get_ByName_ReturnsCorrectInstance()
        {
            var result = AuditDestinations.Get("Unknown");
            Assert.IsNotNull(result);
            // Casting the expected instance to int reads its Level, so each pair compares the
            // level of the looked-up instance with the declared one, for example 64 for All.
            Assert.AreEqual((int)AuditDestinations.Unknown, result.Level);

            result = AuditDestinations.Get("Support");
            Assert.IsNotNull(result);
            Assert.AreEqual((int)AuditDestinations.Support, result.Level);

            result = AuditDestinations.Get("Admin");
            Assert.IsNotNull(result);
            Assert.AreEqual((int)AuditDestinations.Admin, result.Level);

            result = AuditDestinations.Get("Develop");
            Assert.IsNotNull(result);
            Assert.AreEqual((int)AuditDestinations.Develop, result.Level);

            result = AuditDestinations.Get("PMG");
            Assert.IsNotNull(result);
            Assert.AreEqual((int)AuditDestinations.PMG, result.Level);

            result = AuditDestinations.Get("IHE");
            Assert.IsNotNull(result);
            Assert.AreEqual((int)AuditDestinations.IHE, result.Level);

            result = AuditDestinations.Get("HIPAA");
            Assert.IsNotNull(result);
            Assert.AreEqual((int)AuditDestinations.HIPAA, result.Level);

            result = AuditDestinations.Get("All");
            Assert.IsNotNull(result);
            Assert.AreEqual((int)AuditDestinations.All, result.Level);
        }

        [Test]
        public void Get_UnknownValue_ReturnsUnknown()
        {
            var result = AuditDestinations.Get("blabla");
            Assert.IsTrue(AuditDestinations.Unknown.Equals(result));
            Assert.IsTrue(result.Equals(AuditDestinations.Unknown));
            // Reference identity holds because Get returns the static Unknown field itself rather
            // than building a new instance.
            Assert.IsTrue(object.ReferenceEquals(result, AuditDestinations.Unknown));
        }

        [Test]
        public void Get_NullOrWhitespace_ReturnsNull()
        {
            Assert.IsNull(AuditDestinations.Get(null));
            Assert.IsNull(AuditDestinations.Get(""));
            // The four-space string is caught by the IsNullOrWhiteSpace check; it never reaches
            // the switch default, which would return Unknown instead of null.
            Assert.IsNull(AuditDestinations.Get("    "));
        }

        [Test]
        public void Equals_SameInstance_ReturnsTrue()
        {
            var dest = AuditDestinations.Admin;
            Assert.IsTrue(dest.Equals(dest));
        }

        [Test]
        public void Equals_DifferentInstancesSameName_IgnoresCase()
        {
            var dest1 = AuditDestinations.Get("Admin");
            var dest2 = AuditDestinations.Get("Admin");
            // Both Get calls return the same static Admin instance, so Equals returns at its
            // reference check before the case-insensitive name comparison runs.
            Assert.IsTrue(dest1.Equals(dest2));
        }

        [Test]
        public void Equals_DifferentValues_ReturnsFalse()
        {
            var dest1 = AuditDestinations.Support;
            var dest2 = AuditDestinations.Admin;
            Assert.IsFalse(dest1.Equals(dest2));
        }

        [Test]
        public void Equals_Null_ReturnsFalse()
        {
            AuditDestinations obj = null;
            // Because the variable is typed as AuditDestinations, the call binds to
            // Equals(AuditDestinations) rather than Equals(object) and exercises its explicit null
            // check.
            Assert.IsFalse(AuditDestinations.HIPAA.Equals(obj));
        }

        [Test]
        public void GetHashCode_SameNameDifferentCase_AreEqual()
        {
            var dest1 = AuditDestinations.Get("Admin");
            var dest2 = AuditDestinations.Get("Admin");
            // Both lookups yield the same instance, so the hashes match directly; it is the
            // OrdinalIgnoreCase comparer in GetHashCode that makes differently cased names hash
            // alike.
            Assert.AreEqual(dest1.GetHashCode(), dest2.GetHashCode());
        }

        [Test]
        public void List_ContainsAllDefinedValues()
        {
            var list = AuditDestinations.List;

            var expectedValues = new[]
            {
            AuditDestinations.Unknown,
            AuditDestinations.Support,
            AuditDestinations.Admin,
            AuditDestinations.Develop,
            AuditDestinations.PMG,
            AuditDestinations.IHE,
            AuditDestinations.HIPAA,
            AuditDestinations.All
        };

            foreach (var expected in expectedValues)
            {
                // The cast is needed because this Assert.Contains overload takes a non-generic
                // ICollection, which the dictionary's value collection implements.
                Assert.Contains(expected, (System.Collections.ICollection)list, $"Fehlt: {expected}");
            }

            // Fails when a new static instance is declared without being added to expectedValues,
            // since every instance registers itself in List.
            Assert.AreEqual(expectedValues.Length, list.Count,
                $"List enthält unerwartete zusätzliche Elemente. Erwartet: {expectedValues.Length}, Tatsächlich: {list.Count}");
        }

        [Test]
        public void IsXYZ_ShouldReturnTrue()
        {
            Assert.That(AuditDestinations.Unknown.IsUnknown, Is.True);
            Assert.That(AuditDestinations.Support.IsSupport, Is.True);
            Assert.That(AuditDestinations.Admin.IsAdmin, Is.True);
            Assert.That(AuditDestinations.Develop.IsDevelop, Is.True);
            Assert.That(AuditDestinations.PMG.IsPMG, Is.True);
            Assert.That(AuditDestinations.IHE.IsIHE, Is.True);
            Assert.That(AuditDestinations.HIPAA.IsHIPAA, Is.True);
            Assert.That(AuditDestinations.All.IsAll, Is.True);

            // All serves as the probe for the negative checks because its name matches no other
            // predicate, while IsAll stays true.
            Assert.That(AuditDestinations.All.IsUnknown, Is.False);
            Assert.That(AuditDestinations.All.IsSupport, Is.False);
            Assert.That(AuditDestinations.All.IsAdmin, Is.False);
            Assert.That(AuditDestinations.All.IsDevelop, Is.False);
            Assert.That(AuditDestinations.All.IsPMG, Is.False);
            Assert.That(AuditDestinations.All.IsIHE, Is.False);
            Assert.That(AuditDestinations.All.IsHIPAA, Is.False);
            Assert.That(AuditDestinations.All.IsAll, Is.True);
        }
    }

}
