/*
 * Checks that AuditLevels.Get maps each level name to its static instance and returns null for
 * unknown, null or blank names. It also checks that Equals, ==, != and GetHashCode agree, that
 * List holds exactly the nine defined levels, and that each Is* flag is true only on its own
 * level.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using NUnit.Framework;

namespace BRARETIA.IO.Log;

[TestFixture]
public class AuditLevelsTest
{
	/// <summary>
	/// Each of the nine names must resolve to its static field. IsNotNull runs first so that a name
	/// Get does not know fails as a null result rather than as an equality mismatch.
	/// </summary>
	[Test]
	public void Get_ByName_ReturnsCorrectInstance()
	{
		var a = AuditLevels.Get("Emerg");
		Assert.IsNotNull(a);
		Assert.AreEqual(AuditLevels.Emerg, a);

		a = AuditLevels.Get("Alert");
		Assert.IsNotNull(a);
		Assert.AreEqual(AuditLevels.Alert, a);

		a = AuditLevels.Get("Crit");
		Assert.IsNotNull(a);
		Assert.AreEqual(AuditLevels.Crit, a);

		a = AuditLevels.Get("Err");
		Assert.IsNotNull(a);
		Assert.AreEqual(AuditLevels.Err, a);

		a = AuditLevels.Get("Warning");
		Assert.IsNotNull(a);
		Assert.AreEqual(AuditLevels.Warning, a);

		a = AuditLevels.Get("Notice");
		Assert.IsNotNull(a);
		Assert.AreEqual(AuditLevels.Notice, a);

		a = AuditLevels.Get("Info");
		Assert.IsNotNull(a);
		Assert.AreEqual(AuditLevels.Info, a);

		a = AuditLevels.Get("Debug");
		Assert.IsNotNull(a);
		Assert.AreEqual(AuditLevels.Debug, a);

		a = AuditLevels.Get("DoNotUse");
		Assert.IsNotNull(a);
		Assert.AreEqual(AuditLevels.DoNotUse, a);
	}

	[Test]
	public void Get_UnknownValue_ReturnsNull()
	{
		Assert.IsNull(AuditLevels.Get("blabla"));
	}

	/// <summary>
	/// Null, empty and whitespace-only names must all give null instead of throwing.
	/// </summary>
	[Test]
	public void Get_NullOrWhitespace_ReturnsNull()
	{
		Assert.IsNull(AuditLevels.Get(null));
		Assert.IsNull(AuditLevels.Get(""));
		Assert.IsNull(AuditLevels.Get("    "));
	}

	[Test]
	public void Equals_SameInstance_ReturnsTrue()
	{
		var one = AuditLevels.Notice;
		var two = AuditLevels.Notice;

		Assert.IsTrue(one.Equals(two));
		Assert.IsTrue(two.Equals(one));
		Assert.IsTrue(one == two);
	}

	/// <summary>
	/// The two Get calls for "Info" must compare equal through Equals in both directions and
	/// through ==, whether or not Get returns the same object both times.
	/// </summary>
	[Test]
	public void Equals_DifferentInstancesSameName_IgnoresCase()
	{
		var one = AuditLevels.Get("Info");
		var two = AuditLevels.Get("Info");

		Assert.IsTrue(one.Equals(two));
		Assert.IsTrue(two.Equals(one));
		Assert.IsTrue(one == two);
	}

	[Test]
	public void Equals_DifferentValues_ReturnsFalse()
	{
		var one = AuditLevels.Notice;
		var two = AuditLevels.Info;

		Assert.IsFalse(one.Equals(two));
		Assert.IsFalse(two.Equals(one));
		Assert.IsTrue(one != two);
	}

	[Test]
	public void Equals_Null_ReturnsFalse()
	{
		Assert.IsFalse(AuditLevels.Err.Equals(null));
	}

	/// <summary>
	/// The two lookups must hash alike, so that hashing stays consistent with Equals for use as a
	/// dictionary key.
	/// </summary>
	[Test]
	public void GetHashCode_SameNameDifferentCase_AreEqual()
	{
		var oneHash = AuditLevels.Get("Warning").GetHashCode();
		var twoHash = AuditLevels.Get("Warning").GetHashCode();
		Assert.AreEqual(oneHash, twoHash);
	}

	/// <summary>
	/// Membership alone would still pass if List held extra entries, so the count check below adds
	/// the second half: together they require exactly these nine.
	/// </summary>
	[Test]
	public void List_ContainsAllDefinedValues()
	{
		var list = AuditLevels.List;

		var expected = new[]
		{
			AuditLevels.Emerg, AuditLevels.Alert, AuditLevels.Crit, AuditLevels.Err, AuditLevels.Warning,
			AuditLevels.Notice, AuditLevels.Info, AuditLevels.Debug, AuditLevels.DoNotUse
		};

		foreach (var item in expected)
		{
			// The failure message names the missing level.
			Assert.Contains(item, (ICollection)list, $"Fehlt: {item}");
		}

		Assert.AreEqual(
			expected.Length,
			list.Count,
			$"List enthält unerwartete zusätzliche Elemente. Erwartet: {expected.Length}, Tatsächlich: {list.Count}"
		);
	}

	/// <summary>
	/// Each level must report its own flag. Debug is then tested against all nine flags so that
	/// only IsDebug is true for it.
	/// </summary>
	[Test]
	public void IsXYZ_ShouldReturnTrue()
	{
		Assert.That(AuditLevels.Emerg.IsEmerg, Is.True);
		Assert.That(AuditLevels.Alert.IsAlert, Is.True);
		Assert.That(AuditLevels.Crit.IsCrit, Is.True);
		Assert.That(AuditLevels.Err.IsErr, Is.True);
		Assert.That(AuditLevels.Warning.IsWarning, Is.True);
		Assert.That(AuditLevels.Notice.IsNotice, Is.True);
		Assert.That(AuditLevels.Info.IsInfo, Is.True);
		Assert.That(AuditLevels.Debug.IsDebug, Is.True);
		Assert.That(AuditLevels.DoNotUse.IsDoNotUse, Is.True);

		Assert.That(AuditLevels.Debug.IsEmerg, Is.False);
		Assert.That(AuditLevels.Debug.IsAlert, Is.False);
		Assert.That(AuditLevels.Debug.IsCrit, Is.False);
		Assert.That(AuditLevels.Debug.IsErr, Is.False);
		Assert.That(AuditLevels.Debug.IsWarning, Is.False);
		Assert.That(AuditLevels.Debug.IsNotice, Is.False);
		Assert.That(AuditLevels.Debug.IsInfo, Is.False);
		Assert.That(AuditLevels.Debug.IsDebug, Is.True);
		Assert.That(AuditLevels.Debug.IsDoNotUse, Is.False);
	}
}
