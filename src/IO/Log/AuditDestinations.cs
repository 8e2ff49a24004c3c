/*
 * Defines a fixed set of audit destinations as static instances, each with a name, a description
 * and a level of 0 for Unknown and then 1, 2, 4 and so on up to 64. Each instance adds itself to a
 * shared case-insensitive name table as its static field is initialised, and List exposes that
 * table. Get maps a name, alias or level string to one of these instances, and the int conversions
 * map to and from Level. Equality and hashing both go by name, ignoring case.
 */
using System.Runtime.CompilerServices;

namespace BRARETIA.IO.Log
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class AuditDestinations : IEquatable<AuditDestinations>
    {
        /// <summary>
        /// Must stay declared above the instance fields. Static initialisers run in textual order
        /// and each constructor writes into this table, so declaring it later would leave it null
        /// when the first instance is built.
        /// </summary>
        private static readonly Dictionary<string, AuditDestinations> _ByName =
            new Dictionary<string, AuditDestinations>(StringComparer.OrdinalIgnoreCase);

        public static readonly AuditDestinations Unknown =
            new AuditDestinations("Unknown", "Unknown", 0);

        public static readonly AuditDestinations Support =
            new AuditDestinations("Support", "Manufacturer Support", 1);

        public static readonly AuditDestinations Admin =
            new AuditDestinations("Admin", "Administration of System", 2);

        public static readonly AuditDestinations Develop =
            new AuditDestinations("Develop", "Developer", 4);

        public static readonly AuditDestinations PMG =
            new AuditDestinations("PMG", "Product Management", 8);

        public static readonly AuditDestinations IHE =
            new AuditDestinations("IHE", "IHE", 16);

        public static readonly AuditDestinations HIPAA =
            new AuditDestinations("HIPAA", "HIPAA", 32);

        public static readonly AuditDestinations All =
            new AuditDestinations("All", "All", 64);

        public readonly string Name;
        public readonly string Description;
        public readonly int Level;

        /// <summary>
        /// A live view of the table rather than a copy, holding one entry per instance built
        /// through the private constructor.
        /// </summary>
        public static IReadOnlyCollection<AuditDestinations> List => _ByName.Values;

        private AuditDestinations(string name, string description, int level)
        {
            Name = name;
            Description = description;
            Level = level;
            // Keying by name means a second instance with the same name, ignoring case, would
            // replace the first in List rather than add to it.
            _ByName[name] = this;
        }


        /// <summary>
        /// Uses an ordinal, case-sensitive ==, which works because the constructor is private and
        /// only the static fields call it, so Name always has their exact casing. The other Is
        /// properties below follow the same pattern.
        /// </summary>
        public bool IsUnknown
        {
            get
            {
                return (Name == AuditDestinations.Unknown.Name);
            }
        }

        public bool IsSupport
        {
            get
            {
                return (Name == AuditDestinations.Support.Name);
            }
        }

        public bool IsAdmin
        {
            get
            {
                return (Name == AuditDestinations.Admin.Name);
            }
        }

        public bool IsDevelop
        {
            get
            {
                return (Name == AuditDestinations.Develop.Name);
            }
        }

        public bool IsPMG
        {
            get
            {
                return (Name == AuditDestinations.PMG.Name);
            }
        }

        public bool IsIHE
        {
            get
            {
                return (Name == AuditDestinations.IHE.Name);
            }
        }

        public bool IsHIPAA
        {
            get
            {
                return (Name == AuditDestinations.HIPAA.Name);
            }
        }


        public bool IsAll
        {
            get
            {
                return (Name == AuditDestinations.All.Name);
            }
        }

        /// <summary>
        /// Returns the AuditDestinations with the given level value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>AuditDestinations.</returns>
        public static explicit operator AuditDestinations(int value)
        {
            // Searches List for an exact Level and returns null, not Unknown, when nothing
            // matches. For example, (AuditDestinations)3 gives null, while (AuditDestinations)0
            // gives Unknown.
            return List.FirstOrDefault(a => a.Level == value);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="AuditDestinations"/> to <see cref="System.Int32"/>.
        /// </summary>
        /// <param name="auditdestination">The audit destination.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator int(AuditDestinations auditdestination)
        {
            // Reads Level directly, so the argument must not be null; (int)AuditDestinations.IHE
            // yields 16.
            return auditdestination.Level;
        }

       
        /// <summary>
        /// Returns the AuditDestinations for a name, alias or level value.
        /// </summary>
        /// <param name="auditdestinationname">Name, alias or level value.</param>
        /// <returns>The matching destination, <see cref="Unknown"/> if none matches, or null for empty input.</returns>
        public static AuditDestinations Get(string auditdestinationname)
        {
            // Blank input returns null, which lets callers tell missing input apart from an
            // unrecognised name, which returns Unknown.
            if (string.IsNullOrWhiteSpace(auditdestinationname))
                return null;

            // Lower-casing lets the case labels match whatever case the input uses. The string is
            // not trimmed, so " admin" falls to the default branch.
            string selector = auditdestinationname.ToLower();


            // Numeric strings match only the exact defined levels with no padding: "4" returns
            // Develop, but "04" and "3" return Unknown.
            switch (selector)
            {
                case "unknown":
                case "0":
                    return AuditDestinations.Unknown;

                case "support":
                case "supporter":

                case "1":
                    return AuditDestinations.Support;

                case "admin":
                case "administration":
                case "administrator":

                case "2":
                    return AuditDestinations.Admin;

                case "dev":
                case "develop":
                case "developer":
                case "4":
                    return AuditDestinations.Develop;

                case "pmg":
                case "product management":
                case "productmanagement":

                case "8":
                    return AuditDestinations.PMG;

                case "ihe":
                case "syslog":

                case "16":
                    return AuditDestinations.IHE;

                case "hipaa":
                case "hippa":
                case "hipa":            

                case "32":
                    return AuditDestinations.HIPAA;

                case "all":
                case "alle":
                case "64":
                    return AuditDestinations.All;

                default:
                    return AuditDestinations.Unknown;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public bool Equals(AuditDestinations other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // Two different references are equal only if their names match ignoring case; the
            // declared instances all have distinct names.
            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return obj is AuditDestinations other && Equals(other);
        }

        public override int GetHashCode()
        {
            // Uses the same OrdinalIgnoreCase comparer as Equals, so equal instances always
            // produce the same hash.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
        }
    }
}
