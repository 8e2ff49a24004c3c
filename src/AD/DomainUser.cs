/*
 * Loads user objects from Active Directory through System.DirectoryServices and copies each search
 * result's attributes into a flat DomainUser record. Read(domain, username) and ReadLocal first
 * choose a root path: a named global catalog, the current forest's global catalog, or the default
 * naming context. They then build the same person/user filter with BuildUserFilter, run a paged
 * DirectorySearcher, and pass each SearchResult to Read(SearchResult), which visits every
 * attribute value and stores it in the matching member. Errors in these loaders are logged and
 * produce empty or partial lists instead of exceptions. CheckAuthentication and DomainExists probe
 * a global catalog path. CheckUpActiveDirectory writes a plain-text diagnostic report of domain
 * discovery and raw attribute dumps while driving an optional progress counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Globalization;

namespace BRARETIA.AD
{
    /// <summary>
    /// Holds one directory entry's attributes, mostly as strings. An instance is created either
    /// empty with a path or filled by Read(SearchResult). Three members are computed names that
    /// translate a stored numeric string through a fixed table each time they are read.
    /// </summary>
    public class DomainUser
    {
        /// <summary>
        /// Used as DirectorySearcher.PageSize throughout. A non-zero page size makes the searcher
        /// fetch results in pages of this many entries, so result sets larger than one page still
        /// arrive in full.
        /// </summary>
        private const int SearchPageSize = 1000;

        /// <summary>
        /// Set only by the constructor. For search results it is SearchResult.Path, the full
        /// provider path of the found entry.
        /// </summary>
        public string? Path { get; set; }
        /// <summary>
        /// Filled from the 'name' attribute. Like most string members here, Read(SearchResult)
        /// joins several values of one attribute with '|', so the values 'a' and 'b' are stored as
        /// 'a|b'.
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Filled from 'cn'. BuildUserFilter matches the search term against it, and ToString uses
        /// it when SAMAccountName is empty.
        /// </summary>
        public string? CommonName { get; set; }
        public string? DisplayName { get; set; }
        public string? DisplayNamePrintable { get; set; }
        public string? SurName { get; set; }
        public string? GivenName { get; set; }
        public string? Initials { get; set; }
        public string? Title { get; set; }
        public string? Street { get; set; }
        public string? StreetAddress { get; set; }
        /// <summary>
        /// Filled from the 'st' attribute, while City below is filled from 'l'.
        /// </summary>
        public string? State { get; set; }
        public string? City { get; set; }
        public string? PostalAddress { get; set; }
        public string? PostalCode { get; set; }
        public string? PostOfficeBox { get; set; }
        public string? Country { get; set; }
        public string? CountryCode { get; set; }
        /// <summary>
        /// Filled from the 'c' attribute. Country and CountryCode below are filled from the
        /// attributes 'country' and 'countrycode'.
        /// </summary>
        public string? CountryNotation { get; set; }
        public string? Mail { get; set; }
        public string? MailAddress { get; set; }
        public string? TelephoneNumber { get; set; }
        public string? Mobile { get; set; }
        public string? Pager { get; set; }
        public string? WWWHomePage { get; set; }
        public string? FacsimileTelephoneNumber { get; set; }
        public string? OtherFacsimileTelephoneNumber { get; set; }
        public string? OtherHomePhone { get; set; }
        public string? OtherIpPhone { get; set; }
        public string? OtherLoginWorkstations { get; set; }
        public string? OtherMailbox { get; set; }
        public string? OtherMobile { get; set; }
        public string? OtherPager { get; set; }
        public string? OtherTelephone { get; set; }
        public string? OtherWellKnownObjects { get; set; }
        public string? Description { get; set; }
        /// <summary>
        /// WhenCreated and WhenChanged stay DateTime.MinValue when the attribute is missing or
        /// cannot be parsed. Otherwise a Local-kind DateTime is converted to UTC, a parsed string
        /// is normalized to UTC, and a Utc or Unspecified DateTime is kept with the kind it arrived
        /// with.
        /// </summary>
        public DateTime WhenCreated { get; set; }
        public DateTime WhenChanged { get; set; }
        /// <summary>
        /// Filled from 'samaccountname'. ToString prefers it over every other name, and
        /// BuildUserFilter compares the search term against it.
        /// </summary>
        public string? SAMAccountName { get; set; }
        /// <summary>
        /// Kept as the attribute's text, not as a number. SAMAccountTypeName converts it on every
        /// read.
        /// </summary>
        public string? SAMAccountType { get; set; }
        /// <summary>
        /// Converts SAMAccountType with Content.LoadInt32, passing -1 as the second argument, and
        /// looks the number up in an exact-match table. Any number outside the table, -1 included,
        /// gives null. For example, the text '805306368' gives SAM_USER_OBJECT.
        /// </summary>
        public string? SAMAccountTypeName => BRARETIA.IO.Content.LoadInt32(SAMAccountType, -1) switch
        {
            268435456 => "SAM_GROUP_OBJECT",
            268435457 => "SAM_NON_SECURITY_GROUP_OBJECT",
            536870912 => "SAM_ALIAS_OBJECT",
            536870913 => "SAM_NON_SECURITY_ALIAS_OBJECT",
            805306368 => "SAM_USER_OBJECT",
            805306369 => "SAM_MACHINE_ACCOUNT",
            805306370 => "SAM_TRUST_ACCOUNT",
            1073741824 => "SAM_APP_BASIC_GROUP",
            1073741825 => "SAM_APP_QUERY_GROUP",
            2147483647 => "SAM_ACCOUNT_TYPE_MAX",
            0 => "SAM_DOMAIN_OBJECT",
            _ => null,
        };
        public string? SAMDomainUpdates { get; set; }
        /// <summary>
        /// Kept as text; InstanceTypeName converts it on read.
        /// </summary>
        public string? InstanceType { get; set; }
        /// <summary>
        /// Only a number equal to one listed value gets a description. 4 gives the writable text,
        /// while 5 (1 plus 4) matches no arm and gives null, as does -1.
        /// </summary>
        public string? InstanceTypeName => BRARETIA.IO.Content.LoadInt32(InstanceType, -1) switch
        {
            1 => "The head of naming context.",
            2 => "This replica is not instantiated.",
            4 => "The object is writable on this directory.",
            8 => "The naming context above this one on this directory is held.",
            16 => "The naming context is in the process of being constructed for the first time via replication.",
            32 => "The naming context is in the process of being removed from the local DSA.",
            _ => null,
        };
        public string? ObjectCategory { get; set; }
        /// <summary>
        /// Holds the raw SID bytes as lowercase hex, two digits per byte, not the S-1-... text
        /// form. An empty byte array leaves it null.
        /// </summary>
        public string? ObjectSID { get; set; }
        public string? ADsPath { get; set; }
        public string? DistinguishedName { get; set; }
        public string? UserPrincipalName { get; set; }
        public string? PrimaryGroupId { get; set; }
        public string? ServicePrincipalName { get; set; }
        /// <summary>
        /// Kept as the value's text; UserAccountControlName interprets it on read.
        /// </summary>
        public string? UserAccountControl { get; set; }
        /// <summary>
        /// Maps only numbers equal to one listed value. 512 alone gives ADS_UF_NORMAL_ACCOUNT, but
        /// a combined value such as 514 (512 plus 2) matches no arm and gives null. 16384 and 32768
        /// both give the literal text N/A.
        /// </summary>
        public string? UserAccountControlName => BRARETIA.IO.Content.LoadInt32(UserAccountControl, -1) switch
        {
            1 => "ADS_UF_SCRIPT",
            2 => "ADS_UF_ACCOUNTDISABLE",
            8 => "ADS_UF_HOMEDIR_REQUIRED",
            16 => "ADS_UF_LOCKOUT",
            32 => "ADS_UF_PASSWD_NOTREQD",
            64 => "ADS_UF_PASSWD_CANT_CHANGE",
            128 => "ADS_UF_ENCRYPTED_TEXT_PASSWORD_ALLOWED",
            256 => "ADS_UF_TEMP_DUPLICATE_ACCOUNT",
            512 => "ADS_UF_NORMAL_ACCOUNT",
            2048 => "ADS_UF_INTERDOMAIN_TRUST_ACCOUNT",
            4096 => "ADS_UF_WORKSTATION_TRUST_ACCOUNT",
            8192 => "ADS_UF_SERVER_TRUST_ACCOUNT",
            16384 => "N/A",
            32768 => "N/A",
            65536 => "ADS_UF_DONT_EXPIRE_PASSWD",
            131072 => "ADS_UF_MNS_LOGON_ACCOUNT",
            262144 => "ADS_UF_SMARTCARD_REQUIRED",
            524288 => "ADS_UF_TRUSTED_FOR_DELEGATION",
            1048576 => "ADS_UF_NOT_DELEGATED",
            2097152 => "ADS_UF_USE_DES_KEY_ONLY",
            4194304 => "ADS_UF_DONT_REQUIRE_PREAUTH",
            8388608 => "ADS_UF_PASSWORD_EXPIRED",
            16777216 => "ADS_UF_TRUSTED_TO_AUTHENTICATE_FOR_DELEGATION",
            _ => null,
        };
        public string? USNCreated { get; set; }
        public string? USNChanged { get; set; }
        public string? PhysicalDeliveryOfficeName { get; set; }
        public string? PhysicalLocationObject { get; set; }
        public string? DirectReports { get; set; }
        /// <summary>
        /// Stays null until the first 'proxyaddresses' value arrives, unlike MemberOfList and
        /// ObjectClassList, which start as empty lists. Readers must allow for null here.
        /// </summary>
        public List<string>? ProxyAddressList { get; set; }
        public string? Department { get; set; }
        public string? Company { get; set; }
        public string? Manager { get; set; }
        public string? MSExchangeUserAccountControl { get; set; }
        public string? MSExchangeMailboxSecurityDescriptor { get; set; }
        public string? MSExchangePoliciesIncluded { get; set; }
        public string? MSExchangeRecipientTypeDetails { get; set; }
        public string? MSExchangeRecipientDisplayType { get; set; }
        public string? MSExchangeHomeServerName { get; set; }
        public string? MSExchangeVersion { get; set; }
        public string? HomeDirectory { get; set; }
        public string? HomeDrive { get; set; }
        public string? HomePhone { get; set; }
        public string? HomePostalAddress { get; set; }
        public string? IPHostNumber { get; set; }
        public string? IPNetmaskNumber { get; set; }
        public string? IPNetworkNumber { get; set; }
        public string? IPPhone { get; set; }
        public string? IPProtocolNumber { get; set; }
        public string? ProfilePath { get; set; }
        /// <summary>
        /// BadPwdCount, Codepage and LogonCount are set only when the value arrives as a boxed int;
        /// otherwise they keep 0.
        /// </summary>
        public int BadPwdCount { get; set; }
        /// <summary>
        /// This and the other FILETIME dates are set through ReadDate, so they hold local time from
        /// DateTime.FromFileTime, unlike WhenCreated and WhenChanged, which are normalized to UTC.
        /// They stay DateTime.MinValue when the attribute is absent or out of range.
        /// </summary>
        public DateTime BadPasswordTime { get; set; }
        public DateTime PwdLastSet { get; set; }
        public int Codepage { get; set; }
        public DateTime AccountExpires { get; set; }
        public string? AccountNameHistory { get; set; }
        public string? AdminCount { get; set; }
        /// <summary>
        /// Only a boxed bool value changes it from false.
        /// </summary>
        public bool IsCriticalSystemObject { get; set; } = false;
        public DateTime LastLogoff { get; set; }
        public DateTime LastLogon { get; set; }
        public int LogonCount { get; set; }
        /// <summary>
        /// Holds the byte array reference taken from the search result. If the attribute has
        /// several values, the last one wins.
        /// </summary>
        public byte[]? LogonHours { get; set; }
        public string? ShowInAddressBook { get; set; }
        public string? ShowInAdvancedViewOnly { get; set; }
        public string? UserParameters { get; set; }
        public string? MSNPAllowDialin { get; set; }
        /// <summary>
        /// One entry per 'memberof' value, in the order the result returns them, never joined with
        /// '|'.
        /// </summary>
        public List<string> MemberOfList { get; set; } = new List<string>();
        /// <summary>
        /// One entry per 'dscorepropagationdata' value that is a DateTime or parses as one. Values
        /// that do neither are dropped without a log line.
        /// </summary>
        public List<DateTime> DSCorePropagationDataList { get; set; } = new List<DateTime>();
        /// <summary>
        /// Guid.Empty means the attribute was absent or not a byte array. A present byte array is
        /// decoded with new Guid(byte[]).
        /// </summary>
        public Guid ObjectGUID { get; set; } = Guid.Empty;
        public List<string> ObjectClassList { get; set; } = new List<string>();
        /// <summary>
        /// Filled the same way as ObjectGUID, from either of two attribute spellings.
        /// </summary>
        public Guid MSExchangeMailboxGUID { get; set; } = Guid.Empty;

        /// <summary>
        /// Sets only Path. Every other member keeps its default until Read(SearchResult) fills it.
        /// </summary>
        public DomainUser(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Escapes the characters that RFC 4515 reserves in LDAP filter values, each as a backslash
        /// plus two hex digits, so they are matched literally instead of acting as filter syntax.
        /// Characters are handled one at a time, so a backslash added for one replacement is never
        /// escaped again. For example, a*b(c) becomes a\2ab\28c\29. Null and empty input come back
        /// unchanged.
        /// </summary>
        private static string? EscapeFilterValue(string? value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '*':
                        sb.Append("\\2a");
                        break;
                    case '(':
                        sb.Append("\\28");
                        break;
                    case ')':
                        sb.Append("\\29");
                        break;
                    case '\0':
                        sb.Append("\\00");
                        break;
                    case '\\':
                        sb.Append("\\5c");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the LDAP filter shared by Read and ReadLocal. With no name it selects every
        /// object whose objectCategory is person and objectClass is user. With a name it also
        /// requires cn or samaccountname to equal the escaped name: jd gives
        /// (&amp;(objectCategory=person)(objectClass=user)(|(cn=jd)(samaccountname=jd))). Because
        /// two attributes are tested, one name can match more than one entry, and callers collect
        /// all of them.
        /// </summary>
        private static string BuildUserFilter(string? username)
        {
            if (string.IsNullOrEmpty(username))
            {
                return "(&(objectCategory=person)(objectClass=user))";
            }

            // The name is escaped once here, and the same text is inserted into both comparisons.
            string? escaped = EscapeFilterValue(username);
            return "(&(objectCategory=person)(objectClass=user)" +
                   $"(|(cn={escaped})(samaccountname={escaped})))";
        }

        /// <summary>
        /// Searches the global catalog of the named domain with the process's current credentials.
        /// It returns every matching user that Read(SearchResult) could convert. A null or empty
        /// domain returns an empty list. Any exception is logged as a warning and ends the search,
        /// but users added before the failure stay in the returned list.
        /// </summary>
        public static List<DomainUser> Read(string? domain, string? username)
        {
            var result = new List<DomainUser>();

            // Checked before any directory object is created, so no bind is attempted for an empty
            // domain.
            if (string.IsNullOrEmpty(domain))
            {
                return result;
            }

            try
            {
                using (var root = new DirectoryEntry("GC://" + domain))
                {
                    // Secure asks for an authenticated bind and ReadonlyServer lets a read-only
                    // server answer. With Username and Password null, the bind uses the security
                    // context of the running process.
                    root.AuthenticationType = AuthenticationTypes.Secure | AuthenticationTypes.ReadonlyServer;
                    root.Password = null;
                    root.Username = null;

                    string filter = BuildUserFilter(username);

                    using (var searcher = new DirectorySearcher(root, filter))
                    {
                        searcher.PageSize = SearchPageSize;

                        // The collection returned by FindAll holds unmanaged resources, so it is
                        // disposed inside the searcher and entry scopes.
                        using (SearchResultCollection? searchResults = searcher.FindAll())
                        {
                            foreach (SearchResult searchResult in searchResults)
                            {
                                // Read(SearchResult) returns null when a single result cannot be
                                // converted. Such entries are skipped and the loop goes on with
                                // the next one.
                                DomainUser? user = Read(searchResult);

                                if (user != null)
                                {
                                    result.Add(user);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IO.Log.Log.Warning($"Read() failed. Domain='{domain}' Username='{username}'", ex);
            }

            return result;
        }

        /// <summary>
        /// Converts one SearchResult into a DomainUser by visiting every attribute name and every
        /// value under it, and dispatching on the lower-cased name. Most string attributes are
        /// appended with '|' between values, list members get one entry per value, and GUIDs, SIDs,
        /// counters and dates are typed. A null result, a null Properties collection or any
        /// exception during conversion gives null; the last two are logged first. So one bad value
        /// discards the whole entry.
        /// </summary>
        public static DomainUser? Read(SearchResult? result)
        {
            if (result is null)
            {
                return null;
            }

            try
            {
                // The entry is created before the Properties check so the warning can name its
                // path.
                var _DomainUser = new DomainUser(result.Path);

                if (result.Properties is null)
                {
                    IO.Log.Log.Warning("Read() failed. Properties == null Path='" + _DomainUser.Path + "'");
                    return null;
                }

                // Each dictionary entry pairs an attribute name with the collection of its values.
                foreach (DictionaryEntry _entry in result.Properties)
                {
                    // The key is lower-cased before the switch, so the case labels, all written in
                    // lower case, match however the result spells the name.
                    string _key = ACL.Sys.Tools.ObjString(_entry.Key);

                    // Entries whose value is not a ResultPropertyValueCollection are skipped
                    // without a log line.
                    if (_entry.Value is ResultPropertyValueCollection _values)
                    {
                        // The switch runs once per value, so an attribute with several values
                        // passes through the same case several times, and one with no values never
                        // reaches the switch.
                        foreach (object _value in _values)
                        {
                            switch (_key.ToLower())
                            {
                                // This pattern is shared by most string cases: the first value is
                                // stored as it is, and each later one is appended after '|'.
                                // Because the test is IsNullOrEmpty, an empty first value is
                                // replaced by the next. So the values '' and 'x' end as 'x', while
                                // 'x' and 'y' end as 'x|y'.
                                case "name":
                                    _DomainUser.Name = string.IsNullOrEmpty(_DomainUser.Name) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Name + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "cn":
                                    _DomainUser.CommonName = string.IsNullOrEmpty(_DomainUser.CommonName) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.CommonName + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "sn":
                                    _DomainUser.SurName = string.IsNullOrEmpty(_DomainUser.SurName) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.SurName + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "givenname":
                                    _DomainUser.GivenName = string.IsNullOrEmpty(_DomainUser.GivenName) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.GivenName + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "initials":
                                    _DomainUser.Initials = string.IsNullOrEmpty(_DomainUser.Initials) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Initials + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "title":
                                    _DomainUser.Title = string.IsNullOrEmpty(_DomainUser.Title) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Title + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "streetaddress":
                                    _DomainUser.StreetAddress = string.IsNullOrEmpty(_DomainUser.StreetAddress) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.StreetAddress + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "street":
                                    _DomainUser.Street = string.IsNullOrEmpty(_DomainUser.Street) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Street + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // 'l' is the LDAP locality attribute and is stored in City.
                                case "l":
                                    _DomainUser.City = string.IsNullOrEmpty(_DomainUser.City) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.City + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // 'st' is stored in State.
                                case "st":
                                    _DomainUser.State = string.IsNullOrEmpty(_DomainUser.State) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.State + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "postaladdress":
                                    _DomainUser.PostalAddress = string.IsNullOrEmpty(_DomainUser.PostalAddress) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.PostalAddress + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "postalcode":
                                    _DomainUser.PostalCode = string.IsNullOrEmpty(_DomainUser.PostalCode) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.PostalCode + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "postofficebox":
                                    _DomainUser.PostOfficeBox = string.IsNullOrEmpty(_DomainUser.PostOfficeBox) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.PostOfficeBox + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // 'c' is stored in CountryNotation, not in Country.
                                case "c":
                                    _DomainUser.CountryNotation = string.IsNullOrEmpty(_DomainUser.CountryNotation) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.CountryNotation + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "country":
                                    _DomainUser.Country = string.IsNullOrEmpty(_DomainUser.Country) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Country + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "countrycode":
                                    _DomainUser.CountryCode = string.IsNullOrEmpty(_DomainUser.CountryCode) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.CountryCode + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "mail":
                                    _DomainUser.Mail = string.IsNullOrEmpty(_DomainUser.Mail) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Mail + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "mailaddress":
                                    _DomainUser.MailAddress = string.IsNullOrEmpty(_DomainUser.MailAddress) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.MailAddress + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "wwwhomepage":
                                    _DomainUser.WWWHomePage = string.IsNullOrEmpty(_DomainUser.WWWHomePage) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.WWWHomePage + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "telephonenumber":
                                    _DomainUser.TelephoneNumber = string.IsNullOrEmpty(_DomainUser.TelephoneNumber) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.TelephoneNumber + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "facsimiletelephonenumber":
                                    _DomainUser.FacsimileTelephoneNumber = string.IsNullOrEmpty(_DomainUser.FacsimileTelephoneNumber) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.FacsimileTelephoneNumber + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "pager":
                                    _DomainUser.Pager = string.IsNullOrEmpty(_DomainUser.Pager) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Pager + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "mobile":
                                    _DomainUser.Mobile = string.IsNullOrEmpty(_DomainUser.Mobile) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Mobile + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "otherfacsimiletelephonenumber":
                                    _DomainUser.OtherFacsimileTelephoneNumber = string.IsNullOrEmpty(_DomainUser.OtherFacsimileTelephoneNumber) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.OtherFacsimileTelephoneNumber + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "otherhomephone":
                                    _DomainUser.OtherHomePhone = string.IsNullOrEmpty(_DomainUser.OtherHomePhone) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.OtherHomePhone + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "otheripphone":
                                    _DomainUser.OtherIpPhone = string.IsNullOrEmpty(_DomainUser.OtherIpPhone) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.OtherIpPhone + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "otherloginworkstations":
                                    _DomainUser.OtherLoginWorkstations = string.IsNullOrEmpty(_DomainUser.OtherLoginWorkstations) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.OtherLoginWorkstations + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "othermailbox":
                                    _DomainUser.OtherMailbox = string.IsNullOrEmpty(_DomainUser.OtherMailbox) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.OtherMailbox + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "othermobile":
                                    _DomainUser.OtherMobile = string.IsNullOrEmpty(_DomainUser.OtherMobile) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.OtherMobile + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "otherpager":
                                    _DomainUser.OtherPager = string.IsNullOrEmpty(_DomainUser.OtherPager) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.OtherPager + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "othertelephone":
                                    _DomainUser.OtherTelephone = string.IsNullOrEmpty(_DomainUser.OtherTelephone) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.OtherTelephone + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "otherwellknownobjects":
                                    _DomainUser.OtherWellKnownObjects = string.IsNullOrEmpty(_DomainUser.OtherWellKnownObjects) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.OtherWellKnownObjects + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "displayname":
                                    _DomainUser.DisplayName = string.IsNullOrEmpty(_DomainUser.DisplayName) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.DisplayName + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "displaynameprintable":
                                    _DomainUser.DisplayNamePrintable = string.IsNullOrEmpty(_DomainUser.DisplayNamePrintable) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.DisplayNamePrintable + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Each group DN becomes its own list entry instead of being joined
                                // into one string.
                                case "memberof":
                                    _DomainUser.MemberOfList.Add(ACL.Sys.Tools.ObjString(_value));
                                    break;

                                // A DateTime with Local kind is converted to UTC, and Utc or
                                // Unspecified values are kept unchanged. Any other value is parsed
                                // as invariant-culture text: it is read as UTC when it has no zone
                                // and adjusted to UTC when it has one. A value that neither is nor
                                // parses as a date leaves WhenChanged unchanged. With several
                                // values, the last usable one wins.
                                case "whenchanged":
                                    if (_value is DateTime _whenChangedDate)
                                    {
                                        _DomainUser.WhenChanged = _whenChangedDate.Kind == DateTimeKind.Local ? _whenChangedDate.ToUniversalTime() : _whenChangedDate;
                                    }
                                    else if (DateTime.TryParse(ACL.Sys.Tools.ObjString(_value), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime _whenChangedParsed))
                                    {
                                        _DomainUser.WhenChanged = _whenChangedParsed;
                                    }
                                    break;

                                // Same conversion as for whenchanged, written to WhenCreated.
                                case "whencreated":
                                    if (_value is DateTime _whenCreatedDate)
                                    {
                                        _DomainUser.WhenCreated = _whenCreatedDate.Kind == DateTimeKind.Local ? _whenCreatedDate.ToUniversalTime() : _whenCreatedDate;
                                    }
                                    else if (DateTime.TryParse(ACL.Sys.Tools.ObjString(_value), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime _whenCreatedParsed))
                                    {
                                        _DomainUser.WhenCreated = _whenCreatedParsed;
                                    }
                                    break;

                                case "samaccountname":
                                    _DomainUser.SAMAccountName = string.IsNullOrEmpty(_DomainUser.SAMAccountName) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.SAMAccountName + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Stored as raw text; SAMAccountTypeName parses it only when read.
                                case "samaccounttype":
                                    _DomainUser.SAMAccountType = string.IsNullOrEmpty(_DomainUser.SAMAccountType) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.SAMAccountType + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "samdomainupdates":
                                    _DomainUser.SAMDomainUpdates = string.IsNullOrEmpty(_DomainUser.SAMDomainUpdates) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.SAMDomainUpdates + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "description":
                                    _DomainUser.Description = string.IsNullOrEmpty(_DomainUser.Description) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Description + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "instancetype":
                                    _DomainUser.InstanceType = string.IsNullOrEmpty(_DomainUser.InstanceType) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.InstanceType + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "objectcategory":
                                    _DomainUser.ObjectCategory = string.IsNullOrEmpty(_DomainUser.ObjectCategory) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.ObjectCategory + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // new Guid(byte[]) accepts only a 16-byte array and throws for any
                                // other length, which the outer catch turns into a null result for
                                // the whole entry. A value that is not a byte array is ignored and
                                // leaves Guid.Empty.
                                case "objectguid":
                                    {
                                        if (_value is byte[] _rawObjectGUID)
                                        {
                                            var _guid = new Guid(_rawObjectGUID);
                                            _DomainUser.ObjectGUID = _guid;
                                        }
                                        break;
                                    }
                                // Hex-encodes the raw bytes by string concatenation starting from
                                // null, so the bytes 01 05 give '0105'. An empty array skips the
                                // loop and leaves ObjectSID null, and a value that is not a byte
                                // array changes nothing. With several values, the last one
                                // replaces the earlier string.
                                case "objectsid":
                                    {
                                        if (_value is not byte[] _rawSid)
                                        {
                                            break;
                                        }
                                        string? _sidString = null;
                                        byte[] _sidBytes = _rawSid;
                                        for (int _i = 0; _i < _sidBytes.Length; _i++)
                                        {
                                            _sidString += string.Format("{0:x2}", _sidBytes[_i]);
                                        }
                                        _DomainUser.ObjectSID = _sidString;
                                    }
                                    break;

                                case "adspath":
                                    _DomainUser.ADsPath = string.IsNullOrEmpty(_DomainUser.ADsPath) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.ADsPath + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Each class name becomes its own list entry.
                                case "objectclass":
                                    _DomainUser.ObjectClassList.Add(ACL.Sys.Tools.ObjString(_value));
                                    break;

                                case "distinguishedname":
                                    _DomainUser.DistinguishedName = string.IsNullOrEmpty(_DomainUser.DistinguishedName) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.DistinguishedName + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "userprincipalname":
                                    _DomainUser.UserPrincipalName = string.IsNullOrEmpty(_DomainUser.UserPrincipalName) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.UserPrincipalName + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "primarygroupid":
                                    _DomainUser.PrimaryGroupId = string.IsNullOrEmpty(_DomainUser.PrimaryGroupId) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.PrimaryGroupId + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "serviceprincipalname":
                                    _DomainUser.ServicePrincipalName = string.IsNullOrEmpty(_DomainUser.ServicePrincipalName) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.ServicePrincipalName + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Stored as the text ObjString makes of the value;
                                // UserAccountControlName interprets it.
                                case "useraccountcontrol":
                                    _DomainUser.UserAccountControl = string.IsNullOrEmpty(_DomainUser.UserAccountControl) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.UserAccountControl + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "usncreated":
                                    _DomainUser.USNCreated = string.IsNullOrEmpty(_DomainUser.USNCreated) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.USNCreated + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "usnchanged":
                                    _DomainUser.USNChanged = string.IsNullOrEmpty(_DomainUser.USNChanged) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.USNChanged + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Uses the same date handling as whenchanged but adds every usable
                                // value to the list, so the list's length equals the number of
                                // values that were a DateTime or parsed as one.
                                case "dscorepropagationdata":
                                    {
                                        if (_value is DateTime _dsCorePropDate)
                                        {
                                            _DomainUser.DSCorePropagationDataList.Add(_dsCorePropDate.Kind == DateTimeKind.Local ? _dsCorePropDate.ToUniversalTime() : _dsCorePropDate);
                                        }
                                        else if (DateTime.TryParse(ACL.Sys.Tools.ObjString(_value), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime _dsCorePropParsed))
                                        {
                                            _DomainUser.DSCorePropagationDataList.Add(_dsCorePropParsed);
                                        }
                                        break;
                                    }
                                case "physicaldeliveryofficename":
                                    _DomainUser.PhysicalDeliveryOfficeName = string.IsNullOrEmpty(_DomainUser.PhysicalDeliveryOfficeName) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.PhysicalDeliveryOfficeName + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "physicallocationobject":
                                    _DomainUser.PhysicalLocationObject = string.IsNullOrEmpty(_DomainUser.PhysicalLocationObject) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.PhysicalLocationObject + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // The list is created on first use, so ProxyAddressList stays null
                                // for entries without this attribute.
                                case "proxyaddresses":
                                    _DomainUser.ProxyAddressList ??= new List<string>();
                                    _DomainUser.ProxyAddressList.Add(ACL.Sys.Tools.ObjString(_value));
                                    break;

                                case "department":
                                    _DomainUser.Department = string.IsNullOrEmpty(_DomainUser.Department) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Department + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "company":
                                    _DomainUser.Company = string.IsNullOrEmpty(_DomainUser.Company) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Company + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Stored as the value's text; it is not resolved to another
                                // DomainUser.
                                case "manager":
                                    _DomainUser.Manager = string.IsNullOrEmpty(_DomainUser.Manager) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.Manager + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Kept as one '|'-joined string, unlike the list used for
                                // memberof.
                                case "directreports":
                                    _DomainUser.DirectReports = string.IsNullOrEmpty(_DomainUser.DirectReports) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.DirectReports + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Both names listed in each of these cases go to the same member,
                                // so if a result carried both spellings, their values would be
                                // joined with '|'.
                                case "msexchangehomeservername":
                                case "msexchhomeservername":
                                    _DomainUser.MSExchangeHomeServerName = string.IsNullOrEmpty(_DomainUser.MSExchangeHomeServerName) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.MSExchangeHomeServerName + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Same 16-byte rule as objectguid: an array of another length
                                // makes the whole conversion fail.
                                case "msexchangemailboxguid":
                                case "msexchmailboxguid":
                                    {
                                        if (_value is byte[] _rawMSExchMail)
                                        {
                                            var _guid = new Guid(_rawMSExchMail);
                                            _DomainUser.MSExchangeMailboxGUID = _guid;
                                        }
                                        break;
                                    }
                                // The value goes through ObjString like any other string, and
                                // whatever text ObjString produces for it is what gets stored.
                                case "msexchmailboxsecuritydescriptor":
                                case "msexchangemailboxsecuritydescriptor":
                                    _DomainUser.MSExchangeMailboxSecurityDescriptor = string.IsNullOrEmpty(_DomainUser.MSExchangeMailboxSecurityDescriptor) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.MSExchangeMailboxSecurityDescriptor + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "msexchpoliciesincluded":
                                case "msexchangepoliciesincluded":
                                    _DomainUser.MSExchangePoliciesIncluded = string.IsNullOrEmpty(_DomainUser.MSExchangePoliciesIncluded) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.MSExchangePoliciesIncluded + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "msexchrecipientdisplaytype":
                                case "msexchangerecipientdisplaytype":
                                    _DomainUser.MSExchangeRecipientDisplayType = string.IsNullOrEmpty(_DomainUser.MSExchangeRecipientDisplayType) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.MSExchangeRecipientDisplayType + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "msexchrecipienttypedetails":
                                case "msexchangerecipienttypedetails":
                                    _DomainUser.MSExchangeRecipientTypeDetails = string.IsNullOrEmpty(_DomainUser.MSExchangeRecipientTypeDetails) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.MSExchangeRecipientTypeDetails + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "msexchuseraccountcontrol":
                                case "msexchangeuseraccountcontrol":
                                    _DomainUser.MSExchangeUserAccountControl = string.IsNullOrEmpty(_DomainUser.MSExchangeUserAccountControl) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.MSExchangeUserAccountControl + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "msexchversion":
                                case "msexchangeversion":
                                    _DomainUser.MSExchangeVersion = string.IsNullOrEmpty(_DomainUser.MSExchangeVersion) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.MSExchangeVersion + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "homedirectory":
                                    _DomainUser.HomeDirectory = string.IsNullOrEmpty(_DomainUser.HomeDirectory) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.HomeDirectory + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "homedrive":
                                    _DomainUser.HomeDrive = string.IsNullOrEmpty(_DomainUser.HomeDrive) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.HomeDrive + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "homephone":
                                    _DomainUser.HomePhone = string.IsNullOrEmpty(_DomainUser.HomePhone) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.HomePhone + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "homepostaladdress":
                                    _DomainUser.HomePostalAddress = string.IsNullOrEmpty(_DomainUser.HomePostalAddress) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.HomePostalAddress + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "iphostnumber":
                                    _DomainUser.IPHostNumber = string.IsNullOrEmpty(_DomainUser.IPHostNumber) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.IPHostNumber + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "ipnetmasknumber":
                                    _DomainUser.IPNetmaskNumber = string.IsNullOrEmpty(_DomainUser.IPNetmaskNumber) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.IPNetmaskNumber + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "ipnetworknumber":
                                    _DomainUser.IPNetworkNumber = string.IsNullOrEmpty(_DomainUser.IPNetworkNumber) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.IPNetworkNumber + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "ipphone":
                                    _DomainUser.IPPhone = string.IsNullOrEmpty(_DomainUser.IPPhone) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.IPPhone + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "ipprotocolnumber":
                                    _DomainUser.IPProtocolNumber = string.IsNullOrEmpty(_DomainUser.IPProtocolNumber) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.IPProtocolNumber + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "profilepath":
                                    _DomainUser.ProfilePath = string.IsNullOrEmpty(_DomainUser.ProfilePath) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.ProfilePath + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Only a boxed int is accepted. A value of another numeric type
                                // leaves the counter at 0 without a log entry.
                                case "badpwdcount":
                                    if (_value is int _badPwd) { _DomainUser.BadPwdCount = _badPwd; }
                                    break;

                                // ReadDate receives the current member value as its fallback, so a
                                // non-long or out-of-range value keeps what was stored before,
                                // which at first is DateTime.MinValue.
                                case "badpasswordtime":
                                    _DomainUser.BadPasswordTime = ReadDate(_value, _DomainUser.BadPasswordTime);
                                    break;

                                case "pwdlastset":
                                    _DomainUser.PwdLastSet = ReadDate(_value, _DomainUser.PwdLastSet);
                                    break;

                                // Same int-only rule as badpwdcount.
                                case "codepage":
                                    if (_value is int _cp) { _DomainUser.Codepage = _cp; }
                                    break;

                                // A value of 0 and a value at or above ReadDate's upper bound both
                                // keep the previous value, so neither can be told apart from an
                                // absent attribute afterwards.
                                case "accountexpires":
                                    _DomainUser.AccountExpires = ReadDate(_value, _DomainUser.AccountExpires);
                                    break;

                                case "accountnamehistory":
                                    _DomainUser.AccountNameHistory = string.IsNullOrEmpty(_DomainUser.AccountNameHistory) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.AccountNameHistory + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "admincount":
                                    _DomainUser.AdminCount = string.IsNullOrEmpty(_DomainUser.AdminCount) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.AdminCount + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Only a boxed bool is taken; anything else leaves the default
                                // false.
                                case "iscriticalsystemobject":
                                    if (_value is bool _crit) { _DomainUser.IsCriticalSystemObject = _crit; }
                                    break;

                                case "lastlogoff":
                                    _DomainUser.LastLogoff = ReadDate(_value, _DomainUser.LastLogoff);
                                    break;

                                // Same ReadDate handling as lastlogoff, so the stored time is
                                // local.
                                case "lastlogon":
                                    _DomainUser.LastLogon = ReadDate(_value, _DomainUser.LastLogon);
                                    break;

                                case "logoncount":
                                    if (_value is int _lc) { _DomainUser.LogonCount = _lc; }
                                    break;

                                // The byte array is stored by reference, as it came from the
                                // result.
                                case "logonhours":
                                    if (_value is byte[] _lh) { _DomainUser.LogonHours = _lh; }
                                    break;

                                case "showinaddressbook":
                                    _DomainUser.ShowInAddressBook = string.IsNullOrEmpty(_DomainUser.ShowInAddressBook) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.ShowInAddressBook + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "showinadvancedviewonly":
                                    _DomainUser.ShowInAdvancedViewOnly = string.IsNullOrEmpty(_DomainUser.ShowInAdvancedViewOnly) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.ShowInAdvancedViewOnly + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "userparameters":
                                    _DomainUser.UserParameters = string.IsNullOrEmpty(_DomainUser.UserParameters) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.UserParameters + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                case "msnpallowdialin":
                                    _DomainUser.MSNPAllowDialin = string.IsNullOrEmpty(_DomainUser.MSNPAllowDialin) ? ACL.Sys.Tools.ObjString(_value) : _DomainUser.MSNPAllowDialin + "|" + ACL.Sys.Tools.ObjString(_value);
                                    break;

                                // Each value of an attribute without a case is written to the
                                // notice log with its text and type name. The user is still
                                // returned.
                                default:
                                    IO.Log.Log.Notice($"Read() unhandled key '{_key}' value='{ACL.Sys.Tools.ObjString(_value)}' typeof='{ACL.Sys.Tools.ObjType(_value)}'.");
                                    break;
                            }
                        }
                    }
                }
                // Reached after every attribute has been visited. Members whose attributes were
                // absent keep their defaults.
                return _DomainUser;
            }
            catch (Exception ex)
            {
                IO.Log.Log.Warning("Read() failed.", ex);
                return null;
            }
        }

        /// <summary>
        /// Parses an AD FILETIME property value safely. Returns <paramref name="default"/> when
        /// the stored value is not a long, not positive, or not below the FILETIME of DateTime.MaxValue.
        /// </summary>
        private static DateTime ReadDate(object value, DateTime @default)
        {
            // Both tests must hold. 0, a negative count or a boxed value of another type such as
            // int returns the fallback without calling FromFileTime.
            if (value is long fileTime && fileTime > 0 && fileTime < 2650467743999999999L)
            {
                // FromFileTime converts the count of 100-nanosecond intervals to local time, so
                // the result depends on the time zone of the machine running the code.
                return DateTime.FromFileTime(fileTime);
            }

            return @default;
        }

        public static List<DomainUser> ReadLocal(string? username, bool useGlobalCatalog)
        {
            var _result = new List<DomainUser>();
            // Declared outside the try so the catch can report which root was chosen. It is still
            // null when discovery itself failed.
            string? _rootPath = null;

            try
            {
                if (useGlobalCatalog)
                {
                    // Domain and GlobalCatalog are disposed as soon as the catalog name has been
                    // read; only the path string is kept.
                    using (Domain _Domain = Domain.GetCurrentDomain())
                    {
                        using (GlobalCatalog _GlobalCatalog = _Domain.Forest.FindGlobalCatalog())
                        {
                            _rootPath = "GC://" + _GlobalCatalog.Name;
                        }
                    }
                }
                else
                {
                    using (var _RootDSE = new DirectoryEntry("LDAP://RootDSE"))
                    {
                        _rootPath = $"LDAP://{_RootDSE.Properties["defaultNamingContext"][0]}";
                    }
                }

                // Created only after _rootPath is set; if discovery threw, control has already
                // passed to the catch.
                using (var _DomainRoot = new DirectoryEntry(_rootPath))
                {
                    _DomainRoot.AuthenticationType = AuthenticationTypes.Secure | AuthenticationTypes.ReadonlyServer;
                    _DomainRoot.Password = null;
                    _DomainRoot.Username = null;

                    // Same filter as Read(domain, username), so a name matches either cn or
                    // samaccountname.
                    string _filter = BuildUserFilter(username);

                    using (var _DirectorySearcher = new DirectorySearcher(_DomainRoot, _filter))
                    {
                        _DirectorySearcher.PageSize = SearchPageSize;
                        using (SearchResultCollection _SearchResults = _DirectorySearcher.FindAll())
                        {
                            foreach (SearchResult _SearchResult in _SearchResults)
                            {
                                DomainUser? _DomainUser = Read(_SearchResult);
                                if (_DomainUser != null)
                                {
                                    _result.Add(_DomainUser);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IO.Log.Log.Warning($"ReadLocal() failed. UseGlobalCatalog='{useGlobalCatalog.ToString().ToLower()}' Domain='{_rootPath}' Username='{username}'", ex);
            }

            return _result;
        }

        public static bool CheckAuthentication(string domain, string username, string password)
        {
            bool _result = false;

            try
            {
                BRARETIA.IO.Log.Log.Notice($"CheckAuthentication domain={domain} username={username} password=XXX");

                // No AuthenticationType is assigned, so the entry keeps its default, which the
                // next lines write to the log.
                using (var _DirectoryEntry = new DirectoryEntry("GC://" + domain, username, password))
                {
                    BRARETIA.IO.Log.Log.Notice($"CheckAuthentication entry={_DirectoryEntry}");
                    BRARETIA.IO.Log.Log.Notice($"CheckAuthentication entry.AuthenticationType={_DirectoryEntry.AuthenticationType}");
                    BRARETIA.IO.Log.Log.Notice($"CheckAuthentication entry.Name=" + _DirectoryEntry.Name);
                    BRARETIA.IO.Log.Log.Notice($"CheckAuthentication entry.Path=" + _DirectoryEntry.Path);
                    BRARETIA.IO.Log.Log.Notice($"CheckAuthentication entry.Username=" + _DirectoryEntry.Username);
                    // RefreshCache loads the entry's properties, and this is the step where wrong
                    // credentials or an unreachable domain raise an exception.
                    _DirectoryEntry.RefreshCache();
                    object _nativeObject = _DirectoryEntry.NativeObject;
                    BRARETIA.IO.Log.Log.Notice($"CheckAuthentication nativeObject=" + ACL.Sys.Tools.ObjString(_nativeObject));
                    // Reached only when both preceding steps completed without throwing.
                    _result = true;
                }
            }
            catch (Exception ex)
            {
                IO.Log.Log.Warning("CheckAuthentication failed", ex);
            }

            // Logged for both outcomes as TRUE or FALSE.
            BRARETIA.IO.Log.Log.Notice($"CheckAuthentication " + _result.ToString().ToUpperInvariant());
            return _result;
        }

        public static bool DomainExists(string domain)
        {
            try
            {
                return DirectoryEntry.Exists("GC://" + domain);
            }
            catch (Exception ex)
            {
                IO.Log.Log.Warning("DomainExists failed.", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds and returns a text report in two parts; an exception inside any guarded section
        /// is written into the report as text. The first part tries three ways to find a domain
        /// path: the current forest's global catalog, the RootDSE default naming context, and the
        /// defaultdomain argument as given. The second part dumps all users, groups, computers and
        /// print queues from each of those three paths through the private overload. When a
        /// ProgressInfo is given, progress runs on a length of 100.
        /// </summary>
        public static string CheckUpActiveDirectory(string defaultdomain, BRARETIA.IO.ProgressInfo? exportinfo)
        {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            exportinfo?.SetLength(100);
            // Both paths start null and are set only when their discovery step succeeds. The
            // reading sections below pass them on with the null-forgiving operator, so a failed
            // discovery step leaves a null path for its reading section.
            string? _CurrentDomain = null;
            string? _CurrentDomainDefaultNamingContext = null;

            _sb.AppendLine("Domain finden:");
            // Increment calls move the counter by one inside a section. The SetValue calls at each
            // section's end set absolute values, so the value reached does not depend on how many
            // increments ran before a failure.
            exportinfo?.Incriment(1);
            _sb.AppendLine("\t1. Lokale Domain (mit GlobalCatalog) finden:");
            exportinfo?.Incriment(1);
            try
            {
                // Domain.GetCurrentDomain throws when no current domain can be found. The catch
                // writes that exception into the report, and _CurrentDomain stays null.
                using (Domain _Domain = Domain.GetCurrentDomain())
                {
                    exportinfo?.Incriment(1);
                    _sb.AppendLine($"\t\tCurrentDomain: {_Domain.Name}");
                    _sb.AppendLine($"\t\tForest: {_Domain.Forest.Name}");
                    using (GlobalCatalog _GlobalCatalog = _Domain.Forest.FindGlobalCatalog())
                    {
                        exportinfo?.Incriment(1);
                        _CurrentDomain = "GC://" + _GlobalCatalog.Name;
                        _sb.AppendLine($"\t\tGlobalCatalog: {_GlobalCatalog.Name}");
                        _sb.AppendLine($"\t\tDomain: {_CurrentDomain}");
                        exportinfo?.Incriment(1);
                    }
                }
            }
            catch (Exception ex)
            {
                _sb.AppendLine($"\t\tException: {ex}");
            }
            _sb.AppendLine($"\t--------------------");
            // Milestone 10 closes discovery step 1 whether or not it completed.
            exportinfo?.SetValue(10);
            _sb.AppendLine("\t2. Lokale Domain (ohne GlobalCatalog) finden:");
            exportinfo?.Incriment(1);
            try
            {
                using (var _RootDSE = new DirectoryEntry("LDAP://RootDSE"))
                {
                    exportinfo?.Incriment(1);
                    // Same root path construction as ReadLocal uses without the global catalog.
                    _CurrentDomainDefaultNamingContext = $"LDAP://{_RootDSE.Properties["defaultNamingContext"][0]}";
                    _sb.AppendLine($"\t\tLDAP://RootDSE: {_RootDSE.Name}");
                    _sb.AppendLine($"\t\tDomain: {_CurrentDomainDefaultNamingContext}");
                    exportinfo?.Incriment(1);
                }
            }
            catch (Exception ex)
            {
                _sb.AppendLine($"\t\tException: {ex}");
            }
            _sb.AppendLine($"\t--------------------");
            exportinfo?.SetValue(20);
            _sb.AppendLine($"\t3. Default Domain ('{defaultdomain}') finden:");
            exportinfo?.Incriment(1);
            // This step only echoes the argument; no directory call is made.
            try
            {
                string _WindowsDefaultDomain = defaultdomain;
                _sb.AppendLine($"\t\tDomain: {_WindowsDefaultDomain}");
                exportinfo?.Incriment(1);
            }
            catch (Exception ex)
            {
                _sb.AppendLine($"\t\tException: {ex}");
            }
            _sb.AppendLine("----------------------------------------");
            exportinfo?.SetValue(30);

            _sb.AppendLine("Werte auslesen:");
            _sb.AppendLine("\t1. Lokale Domain (mit GlobalCatalog) Werte auslesen:");
            // All four filters share one try, so the first failing query skips the rest of this
            // section, while output from earlier queries stays in the report.
            try
            {
                // Each call returns the whole dump for one object class under the global catalog
                // path. The text is appended, then the progress value is set.
                _sb.AppendLine(CheckUpActiveDirectory(_CurrentDomain!, "(objectClass=user)", "\t\t"));
                exportinfo?.SetValue(35);
                _sb.AppendLine(CheckUpActiveDirectory(_CurrentDomain!, "(objectClass=group)", "\t\t"));
                exportinfo?.SetValue(40);
                _sb.AppendLine(CheckUpActiveDirectory(_CurrentDomain!, "(objectClass=computer)", "\t\t"));
                exportinfo?.SetValue(45);
                _sb.AppendLine(CheckUpActiveDirectory(_CurrentDomain!, "(objectClass=printQueue)", "\t\t"));
            }
            catch (Exception ex)
            {
                _sb.AppendLine($"\t\tException: {ex}");
            }
            _sb.AppendLine($"\t--------------------");
            exportinfo?.SetValue(50);
            _sb.AppendLine("\t2. Lokale Domain (ohne GlobalCatalog) Werte auslesen:");
            try
            {
                // Same four queries against the LDAP default naming context path.
                _sb.AppendLine(CheckUpActiveDirectory(_CurrentDomainDefaultNamingContext!, "(objectClass=user)", "\t\t"));
                exportinfo?.SetValue(55);
                _sb.AppendLine(CheckUpActiveDirectory(_CurrentDomainDefaultNamingContext!, "(objectClass=group)", "\t\t"));
                exportinfo?.SetValue(60);
                _sb.AppendLine(CheckUpActiveDirectory(_CurrentDomainDefaultNamingContext!, "(objectClass=computer)", "\t\t"));
                exportinfo?.SetValue(65);
                _sb.AppendLine(CheckUpActiveDirectory(_CurrentDomainDefaultNamingContext!, "(objectClass=printQueue)", "\t\t"));
            }
            catch (Exception ex)
            {
                _sb.AppendLine($"\t\tException: {ex}");
            }
            _sb.AppendLine($"\t--------------------");
            exportinfo?.SetValue(70);
            _sb.AppendLine($"\t3. Default Domain ('{defaultdomain}') Werte auslesen:");
            try
            {
                _sb.AppendLine(CheckUpActiveDirectory(defaultdomain, "(objectClass=user)", "\t\t"));
                exportinfo?.SetValue(75);
                _sb.AppendLine(CheckUpActiveDirectory(defaultdomain, "(objectClass=group)", "\t\t"));
                exportinfo?.SetValue(80);
                _sb.AppendLine(CheckUpActiveDirectory(defaultdomain, "(objectClass=computer)", "\t\t"));
                exportinfo?.SetValue(85);
                _sb.AppendLine(CheckUpActiveDirectory(defaultdomain, "(objectClass=printQueue)", "\t\t"));
            }
            catch (Exception ex)
            {
                _sb.AppendLine($"\t\tException: {ex}");
            }
            _sb.AppendLine("----------------------------------------");
            // The report ends with the counter at 90 on a length of 100, and no later call in this
            // method moves it further.
            exportinfo?.SetValue(90);

            return _sb.ToString();
        }

        /// <summary>
        /// Dumps every object matching filter under domainpath. It writes a header with the filter
        /// and the result count, then each entry's path followed by one line per attribute value,
        /// indented with offset plus extra tabs. It has no try of its own, so a bind or search
        /// failure propagates to the public CheckUpActiveDirectory, which records it in the report.
        /// </summary>
        private static string CheckUpActiveDirectory(string domainpath, string filter, string offset)
        {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();

            using (var _Domain = new DirectoryEntry(domainpath))
            {
                // Same bind settings as Read and ReadLocal: secure bind, read-only server allowed,
                // credentials of the running process.
                _Domain.AuthenticationType = AuthenticationTypes.Secure | AuthenticationTypes.ReadonlyServer;
                _Domain.Password = null;
                _Domain.Username = null;
                _sb.AppendLine($"{offset}Filter: {filter}");
                using (var _DirectorySearcher = new DirectorySearcher(_Domain, filter))
                {
                    _DirectorySearcher.PageSize = SearchPageSize;
                    using (SearchResultCollection _SearchResults = _DirectorySearcher.FindAll())
                    {
                        _sb.AppendLine($"{offset}Gefunden: {_SearchResults.Count}");
                        foreach (SearchResult _SearchResult in _SearchResults)
                        {
                            _sb.AppendLine($"{offset}\t{_SearchResult.Path}");
                            foreach (DictionaryEntry _entry in _SearchResult.Properties)
                            {
                                string _key = ACL.Sys.Tools.ObjString(_entry.Key);

                                // Values that are not a ResultPropertyValueCollection are skipped
                                // silently, as in Read(SearchResult).
                                if (_entry.Value is ResultPropertyValueCollection _values)
                                {
                                    foreach (object _value in _values)
                                    {
                                        // Values are formatted with their default ToString, so
                                        // byte arrays appear as their type name rather than their
                                        // content.
                                        _sb.AppendLine($"{offset}\t\t{_key}: {_value}");
                                    }
                                }
                            }
                            _sb.AppendLine();
                        }

                        // Returned inside the using blocks, so the collection, searcher and entry
                        // are disposed after the text is built.
                        return _sb.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Gives a short label for logs. It uses the first non-empty of SAMAccountName, CommonName,
        /// DisplayName and Name, with its attribute prefix, for example samaccountname=jd; a name
        /// with several values shows its '|'-joined text. When all four are empty, it falls back to
        /// object's ToString, which returns the type's full name.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(SAMAccountName))
            {
                return "samaccountname=" + SAMAccountName;
            }

            if (!string.IsNullOrEmpty(CommonName))
            {
                return "cn=" + CommonName;
            }

            if (!string.IsNullOrEmpty(DisplayName))
            {
                return "displayname=" + DisplayName;
            }

            if (!string.IsNullOrEmpty(Name))
            {
                return "name=" + Name;
            }

            return base.ToString()!;
        }
    }
}
