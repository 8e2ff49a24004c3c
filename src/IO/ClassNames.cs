/*
 * Defines a fixed set of identifiers, each with a Name, a Code and a Schema group. Every instance
 * adds itself to two case-insensitive dictionaries as its static field is initialized. Get
 * resolves text against those dictionaries, trying name before code. Equality and hashing rely
 * only on Name, ignoring case.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.IO;

public class ClassNames : IEquatable<ClassNames>
{
    /// <summary>
    /// This must be declared above the instance fields. Static initializers run in text order and
    /// each constructor writes into this dictionary, which would otherwise still be null.
    /// </summary>
    private static readonly Dictionary<string, ClassNames> _ByName =
        new Dictionary<string, ClassNames>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Keyed by Code. Some codes are dotted numeric strings, and many others equal the Name.
    /// </summary>
    private static readonly Dictionary<string, ClassNames> _ByCode =
        new Dictionary<string, ClassNames>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Name is the value ToString returns and the sole basis of equality and hashing.
    /// </summary>
    public readonly string Name;
    public readonly string Code;
    /// <summary>
    /// Schema groups instances (HL7, DDI, DOX and so on) and plays no part in lookup or equality.
    /// </summary>
    public readonly string Schema;

    public static readonly ClassNames HL7Message = new ClassNames("HL7Message", "HL7Message", "HL7");
    public static readonly ClassNames HL7Send = new ClassNames("HL7Send", "HL7Send", "HL7");
    public static readonly ClassNames HL7Store = new ClassNames("HL7Store", "HL7Store", "HL7");
    public static readonly ClassNames HL7Query = new ClassNames("HL7Query", "HL7Query", "HL7");

    public static readonly ClassNames DDIStorageInformation = new ClassNames("StorageInformation", "DDIStorageInformation", "DDI");
    public static readonly ClassNames DDISyslogStorage = new ClassNames("SyslogStorage", "DDISyslogStorage", "DDI");
    public static readonly ClassNames DDISystemInformation = new ClassNames("SystemInformation", "DDISystemInformation", "DDI");
    public static readonly ClassNames DDITaskManagement = new ClassNames("TaskManagement", "DDITaskManagement", "DDI");
    public static readonly ClassNames DDISystemProtocol = new ClassNames("SystemProtocol", "DDISystemProtocol", "DDI");
    /// <summary>
    /// Name and Code differ here, so Get finds this instance both by "EchoRQ" and by the dotted
    /// code.
    /// </summary>
    public static readonly ClassNames DDIVerification = new ClassNames("EchoRQ", "1.2.840.10008.1.1", "DDI");
    public static readonly ClassNames DDIPing = new ClassNames("Ping", "DDIPing", "DDI");
    public static readonly ClassNames DDIManagement = new ClassNames("Management", "DDIManagement", "DDI");

    public static readonly ClassNames DOXAdHoc = new ClassNames("AdHocQuery", "DDIAdHocQuery", "DOX");
    /// <summary>
    /// Names may contain spaces or hyphens. Get does not trim its input, so "IM-Storage" must match
    /// exactly apart from case.
    /// </summary>
    public static readonly ClassNames DOXIMStorage = new ClassNames("IM-Storage", "DDIIMQuery", "DOX");
    public static readonly ClassNames DOXPatientRoot = new ClassNames("Patient Root", "1.2.840.10008.5.1.4.1.2.1.1", "DOX");
    public static readonly ClassNames DOXStudyRoot = new ClassNames("Study Root", "1.2.840.10008.5.1.4.1.2.2.1", "DOX");
    public static readonly ClassNames DOXPatientStudyOnly = new ClassNames("Patient Study Only", "1.2.840.10008.5.1.4.1.2.3.1", "DOX");
    public static readonly ClassNames DOXHistoryQuery = new ClassNames("History Query", "DDIHistoryQuery", "DOX");
    public static readonly ClassNames DOXLayout = new ClassNames("Layout", "Layout", "DOX");

    public static readonly ClassNames ISGDataQuery = new ClassNames("ISGDataQuery", "ISGDataQuery", "ISG");

    public static readonly ClassNames ISPDataQuery = new ClassNames("ISPDataQuery", "ISPDataQuery", "ISP");
    public static readonly ClassNames ISPDataUpdate = new ClassNames("ISPDataUpdate", "ISPDataUpdate", "ISP");
    public static readonly ClassNames ISPDataImport = new ClassNames("ISPDataImport", "ISPDataImport", "ISP");
    public static readonly ClassNames ISPDataStorage = new ClassNames("ISPDataStorage", "ISPDataStorage", "ISP");
    public static readonly ClassNames ISPReportQuery = new ClassNames("ISPReportQuery", "ISPReportQuery", "ISP");
    public static readonly ClassNames ISPReportRetrieve = new ClassNames("ISPReportRetrieve", "ISPReportRetrieve", "ISP");
    public static readonly ClassNames ISPBBIDQuery = new ClassNames("ISPBBIDQuery", "ISPBBIDQuery", "ISP");
    public static readonly ClassNames ISPBBCaseQuery = new ClassNames("ISPBBCaseQuery", "ISPBBCaseQuery", "ISP");
    public static readonly ClassNames ISPIDCardQuery = new ClassNames("ISPIDCardQuery", "ISPIDCardQuery", "ISP");

    public static readonly ClassNames RISGeneratePDF = new ClassNames("RISGeneratePDF", "RISGeneratePDF", "RIS");

    public static readonly ClassNames WIAImageScan = new ClassNames("WIAImageScan", "WIAImageScan", "WIA");
    public static readonly ClassNames WIADeviceList = new ClassNames("WIADeviceList", "WIADeviceList", "WIA");

    /// <summary>
    /// This is the name dictionary's value collection, so its count is the number of distinct
    /// names. Its enumeration order follows the dictionary rather than the order of declaration.
    /// </summary>
    public static IReadOnlyCollection<ClassNames> List => _ByName.Values;


    /// <summary>
    /// The constructor is private, so the set is fixed to the static fields. Registration uses
    /// indexer assignment, so a repeated name or code replaces the earlier entry without an error.
    /// </summary>
    private ClassNames(string name, string code, string schema)
    {
        Name = name;
        Code = code;
        Schema = schema;

        _ByName[name] = this;
        _ByCode[code] = this;
    }

    /// <summary>
    /// Blank input returns null at once. Otherwise names are tried before codes, so a string that
    /// is one instance's name and another's code yields the name match. For example,
    /// "1.2.840.10008.1.1" misses the name lookup and then hits DDIVerification in the code lookup.
    /// </summary>
    public static ClassNames? Get(string input)
    {
        if (string.IsNullOrWhiteSpace(input)) return null;

        if (_ByName.TryGetValue(input, out var nameMatch))
            return nameMatch;

        if (_ByCode.TryGetValue(input, out var codeMatch))
            return codeMatch;

        return null;
    }

    /// <summary>
    /// This returns Name rather than Code, so DDIVerification prints as "EchoRQ".
    /// </summary>
    public override string ToString() => Name;

    public bool Equals(ClassNames? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        // Code and Schema are ignored. Instances whose names differ only in case would count as
        // equal.
        return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
    }

    public override bool Equals(object? obj)
    {
        // Any non-ClassNames object, including null, gives false here.
        return obj is ClassNames other && Equals(other);
    }

    public override int GetHashCode()
    {
        // Hashing uses the same comparer as Equals so that equal objects hash alike, as Dictionary
        // and HashSet require.
        return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
    }
}
