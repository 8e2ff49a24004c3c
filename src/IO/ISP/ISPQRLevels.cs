/*
 * Defines a fixed set of query/retrieve levels, each a single instance with a display Name and a
 * wire Code, built once in the static constructor. The private constructor registers every
 * instance in two case-insensitive tables. Get uses those tables to turn text from XML back into
 * an instance, trying names before codes. Equality and hashing go by Name ignoring case, which
 * keeps them consistent with the one instance per level that Get returns.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.IO.ISP
{
    public class ISPQRLevels : IEquatable<ISPQRLevels>
    {
        /// <summary>
        /// Name is the readable label and may contain umlauts or slashes, e.g. "Präparat"; Code is
        /// the ASCII form written to XML, e.g. "Praeparat".
        /// </summary>
        public readonly string Name;
        public readonly string Code;

        /// <summary>
        /// These initializers run before the static constructor body, so both tables exist when
        /// each new instance registers itself; ignoring case makes "PATIENT" and "patient" hit the
        /// same entry.
        /// </summary>
        private static readonly Dictionary<string, ISPQRLevels> _ByName = new(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, ISPQRLevels> _ByCode = new(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Yields the 15 registered instances; a later level with a duplicate Name would replace
        /// the earlier one in this view.
        /// </summary>
        public static IReadOnlyCollection<ISPQRLevels> List => _ByName.Values;

        public static readonly ISPQRLevels Patient;
        public static readonly ISPQRLevels Fall;
        public static readonly ISPQRLevels Probe;
        public static readonly ISPQRLevels Praeparat;
        public static readonly ISPQRLevels Schnitt;
        public static readonly ISPQRLevels Dokument;
        public static readonly ISPQRLevels OrderPlacer;
        public static readonly ISPQRLevels Krankenkasse;
        public static readonly ISPQRLevels MaterialCode;
        public static readonly ISPQRLevels SeitenCode;
        public static readonly ISPQRLevels TopographieCode;
        public static readonly ISPQRLevels Ambulanzart;
        public static readonly ISPQRLevels ProcedurePrototype;
        public static readonly ISPQRLevels PatientClass;
        public static readonly ISPQRLevels PatientCharge;


        /// <summary>
        /// Reference comparisons, which work because the private constructor is only called once
        /// per level.
        /// </summary>
        public bool IsPatient => this == Patient;
        public bool IsFall => this == Fall;
        public bool IsProbe => this == Probe;
        public bool IsPraeparat => this == Praeparat;
        public bool IsSchnitt => this == Schnitt;
        public bool IsDokument => this == Dokument;
        public bool IsSeitenCode => this == SeitenCode;
        public bool IsPatientClass => this == PatientClass;
        public bool IsPatientCharge => this == PatientCharge;



        static ISPQRLevels()
        {
            Patient = new("Patient", "Patient");
            Fall = new("Fall", "Fall");
            Probe = new("Probe", "Probe");
            Praeparat = new("Präparat", "Praeparat");
            Schnitt = new("Schnitt", "Schnitt");
            Dokument = new("Dokument", "Dokument");
            OrderPlacer = new("Orderplacer/Einweiser", "OrderPlacer");
            Krankenkasse = new("Krankenkasse", "Krankenkasse");
            MaterialCode = new("MaterialCodeSpecimenSource", "MaterialCode");
            SeitenCode = new("SeitenCode/BodySite", "SeitenCode");
            TopographieCode = new("TopographieCode/BodyRegion", "TopographieCode");
            Ambulanzart = new("Ambulanzart (§116b)", "Ambulanzart");
            ProcedurePrototype = new("ProcedurePrototype/ProcedureCode", "ProcedurePrototype");
            PatientClass = new("PatientClass/Aufnahmeart", "PatientClass");
            PatientCharge = new("PatientCharge/Abrechnungsart", "PatientCharge");
        }

        /// <summary>
        /// Private so only the static constructor creates levels; each one adds itself to both
        /// tables, keyed by name and by code.
        /// </summary>
        private ISPQRLevels(string name, string code)
        {
            Name = name;
            Code = code;
            _ByName[name] = this;
            _ByCode[code] = this;
        }

        /// <summary>
        /// Returns null for null, empty or blank text and for unmatched text; input is not trimmed,
        /// so " Fall" fails. Example: "seitencode" misses the name table, whose key is
        /// "SeitenCode/BodySite", and is found by code.
        /// </summary>
        public static ISPQRLevels Get(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }
            if (_ByName.TryGetValue(input, out var isplevel))
            {
                return isplevel;
            }
            if (_ByCode.TryGetValue(input, out isplevel))
            {
                return isplevel;
            }
            return null;
        }

        public override string ToString() => Name;
        public bool Equals(ISPQRLevels other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Names are unique, so for the registered instances this agrees with identity;
            // GetHashCode uses the same case-insensitive comparer to stay consistent.
            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }
        public override bool Equals(object obj) => obj is ISPQRLevels other && Equals(other);
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
    }
}
