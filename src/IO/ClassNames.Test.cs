/*
 * NUnit tests that check how ClassNames resolves text through Get, by name or by code and ignoring
 * case, and that blank or unknown input gives null. They also pin down equality and hashing, which
 * compare names without regard to case. Finally they check that List holds exactly the declared
 * static instances.
 */
using System.Collections;
using NUnit.Framework;

namespace BRARETIA.IO;

[TestFixture]
public class ClassNamesTest
{
    [Test]
    public void Get_ByName_ReturnsCorrectInstance()
    {
        // "HL7Message" is both the name and the code of one instance, so this passes whichever of
        // Get's two dictionaries answers.
        var result = ClassNames.Get("HL7Message");
        Assert.IsNotNull(result);
        Assert.AreEqual(ClassNames.HL7Message, result);

        result = ClassNames.Get("HL7Send");
        Assert.IsNotNull(result);
        Assert.AreEqual(ClassNames.HL7Send, result);

        result = ClassNames.Get("HL7Store");
        Assert.IsNotNull(result);
        Assert.AreEqual(ClassNames.HL7Store, result);
    }

    [Test]
    public void Get_ByCode_ReturnsCorrectInstance()
    {
        // The dotted string is DDIVerification's code, while its name is "EchoRQ", so the match
        // comes from Get's second lookup, the one by code.
        var result = ClassNames.Get("1.2.840.10008.1.1");
        Assert.IsNotNull(result);
        Assert.AreEqual(ClassNames.DDIVerification, result);
    }

    [Test]
    public void Get_IsCaseInsensitive()
    {
        // Lower-case input still matches because both lookup dictionaries use an ordinal
        // case-insensitive comparer.
        var result = ClassNames.Get("hl7message");
        Assert.IsNotNull(result);
        Assert.AreEqual(ClassNames.HL7Message, result);
    }

    [Test]
    public void Get_UnknownValue_ReturnsNull()
    {
        var result = ClassNames.Get("Unknown");
        Assert.IsNull(result);
    }

    [Test]
    public void Get_NullOrWhitespace_ReturnsNull()
    {
        // The null-forgiving operator only silences the nullable warning. Get returns null at its
        // blank check, before a null key could reach a dictionary lookup.
        Assert.IsNull(ClassNames.Get(null!));
        Assert.IsNull(ClassNames.Get(""));
        Assert.IsNull(ClassNames.Get("   "));
    }

    [Test]
    public void Equals_SameInstance_ReturnsTrue()
    {
        var a = ClassNames.HL7Query;
        var b = ClassNames.HL7Query;
        // Both reads give the same static instance, so Equals succeeds at its reference check.
        Assert.IsTrue(a.Equals(b));
    }

    [Test]
    public void Equals_DifferentInstancesSameName_IgnoresCase()
    {
        var a = ClassNames.Get("HL7Message");
        var b = ClassNames.Get("hl7message");
        // Both lookups resolve to the one registered instance, so this holds by identity as well
        // as by the case-insensitive name comparison.
        Assert.IsTrue(a!.Equals(b));
    }

    [Test]
    public void Equals_DifferentValues_ReturnsFalse()
    {
        var a = ClassNames.HL7Message;
        var b = ClassNames.HL7Send;
        Assert.IsFalse(a.Equals(b));
    }

    [Test]
    public void Equals_Null_ReturnsFalse()
    {
        // A null literal binds to the more specific Equals(ClassNames?) overload, which returns
        // false at its null check.
        Assert.IsFalse(ClassNames.HL7Message.Equals(null));
    }

    [Test]
    public void GetHashCode_SameNameDifferentCase_AreEqual()
    {
        var a = ClassNames.Get("HL7Message");
        var b = ClassNames.Get("hl7message");
        // GetHashCode hashes Name with the same case-insensitive comparer that Equals uses.
        Assert.AreEqual(a!.GetHashCode(), b!.GetHashCode());
    }

    [Test]
    public void List_ContainsAllDefinedValues()
    {
        var all = ClassNames.List;
        var expected = new[]
        {
            // HL7
            ClassNames.HL7Message, ClassNames.HL7Send, ClassNames.HL7Store, ClassNames.HL7Query,

            // DDI
            ClassNames.DDIStorageInformation, ClassNames.DDISyslogStorage,
            ClassNames.DDISystemInformation, ClassNames.DDITaskManagement, ClassNames.DDISystemProtocol,
            ClassNames.DDIVerification, ClassNames.DDIPing, ClassNames.DDIManagement,

            // DOX
            ClassNames.DOXAdHoc, ClassNames.DOXIMStorage, ClassNames.DOXPatientRoot, ClassNames.DOXStudyRoot,
            ClassNames.DOXPatientStudyOnly, ClassNames.DOXHistoryQuery, ClassNames.DOXLayout,

            // ISG
            ClassNames.ISGDataQuery,

            // ISP
            ClassNames.ISPDataQuery, ClassNames.ISPDataUpdate, ClassNames.ISPDataImport, ClassNames.ISPDataStorage,
            ClassNames.ISPReportQuery, ClassNames.ISPReportRetrieve, ClassNames.ISPBBIDQuery,
            ClassNames.ISPBBCaseQuery, ClassNames.ISPIDCardQuery,

            // RIS
            ClassNames.RISGeneratePDF,

            // WIA
            ClassNames.WIAImageScan, ClassNames.WIADeviceList
        };

        // Assert.Contains takes an ICollection, hence the cast of the read-only collection that
        // List returns.
        foreach (var item in expected)
        {
            Assert.Contains(item, (ICollection)all, $"Fehlt: {item}");
        }

        // The count check catches extra entries. It also catches a shortfall if two instances
        // shared a Name, since List is keyed by name and a later instance replaces an earlier one.
        // The expected count is 32.
        Assert.AreEqual(expected.Length, all.Count,
            $"List enthält unerwartete zusätzliche Elemente. Erwartet: {expected.Length}, Tatsächlich: {all.Count}");
    }
}
