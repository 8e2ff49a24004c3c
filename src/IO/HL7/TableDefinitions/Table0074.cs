/*
 * Defines a fixed set of diagnostic service section codes, each with an English description and a
 * German text, as static instances that add themselves to a shared list when they are built.
 * Static field initializers run in textual order before any static field is first read, so List
 * exists before the entries below it, and each entry's constructor appends it, leaving List in
 * declaration order. GetTable0074 searches that list by code or by English description, and
 * ToString turns an entry back into its code.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// User-Defined Table 0074 - Diagnostic Service Section IDs
    /// </summary>
    public class Table0074
    {

        /// <summary>
        /// Code and English description are the two keys GetTable0074 compares against; being
        /// readonly, they are fixed once the constructor sets them.
        /// </summary>
        public readonly String Value;
        public readonly String Description;

        /// <summary>
        /// Carried only for reading: the lookup never compares it, so passing "Klinische Chemie" to
        /// GetTable0074 returns null rather than CH.
        /// </summary>
        public readonly String GermanInterpretation;

        public Table0074(String value, String description, String germanInterpretation)
        {
            Value = value;
            Description = description;

            GermanInterpretation = germanInterpretation;

            // No Equals override exists, so Contains compares references and a freshly built
            // object is never found; every construction, including one made by other code through
            // this public constructor, appends a new entry, even when its code is already listed.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// Returns null for a null or empty argument; otherwise scans List in declaration order and
        /// returns the first entry whose code or English description equals the argument ignoring
        /// case. For example "chemistry" and "ch" both give CH, while "C" gives null because the
        /// comparison is whole-string, not prefix.
        /// </summary>
        public static Table0074 GetTable0074(string matchname)
        {

            if (String.IsNullOrEmpty(matchname)) return null;

            var result = List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

            return result;
        }

        public override string ToString()
        {
            // Yields only the code, e.g. "CT" for the CAT Scan entry, so converting an entry to a
            // string gives its code rather than its description.
            return Value;
        }

        /// <summary>
        /// Must stay above the entries: declared after them, it would still be null while their
        /// constructors run, and the Add call would throw a NullReferenceException. readonly fixes
        /// only the reference; the list itself stays open to Add.
        /// </summary>
        public static readonly List<Table0074> List = new List<Table0074>();

        public static readonly Table0074 AU = new Table0074("AU", "Audiology", "Audiologie");

        public static readonly Table0074 BG = new Table0074("BG", "Blood Gases", "Blutgase");

        public static readonly Table0074 BLB = new Table0074("BLB", "Blood Bank", "Blutbank");

        public static readonly Table0074 CG = new Table0074("CG", "Cytogenetics", "Cytogenetics");

        public static readonly Table0074 CH = new Table0074("CH", "Chemistry", "Klinische Chemie");

        public static readonly Table0074 CP = new Table0074("CP", "Cytopathology", "Zellpathologie");

        public static readonly Table0074 CT = new Table0074("CT", "CAT Scan", "Computertomographie");

        public static readonly Table0074 CTH = new Table0074("CTH", "Cardiac Catheterization", "Herzkatheter");

        public static readonly Table0074 CUS = new Table0074("CUS", "Cardiac Ultrasound", "Kardiologische Ultraschalluntersuchung");

        public static readonly Table0074 EC = new Table0074("EC", "Electrocardiac (e.g., EKG, EEC, Holter)", "Elektrokardiographie");

        public static readonly Table0074 EN = new Table0074("EN", "Electroneuro (EEG, EMG, EP, PSG)", "Elektroneuro (EEG, EMG, EP, PSG)");

        public static readonly Table0074 GE = new Table0074("GE", "Genetics", "Genetik");

        public static readonly Table0074 HM = new Table0074("HM", "Hematology", "Hämatologie");

        public static readonly Table0074 ICU = new Table0074("ICU", "Bedside ICU Monitoring", "Überwachung auf der Intensivstation am Krankenbett");

        public static readonly Table0074 IMM = new Table0074("IMM", "Immunology", "Immunologie");

        public static readonly Table0074 LAB = new Table0074("LAB", "Laboratory", "Labor");

        public static readonly Table0074 MB = new Table0074("MB", "Microbiology", "Mikrobiologie");

        public static readonly Table0074 MCB = new Table0074("MCB", "Mycobacteriology", "Mykobakteriologie");

        public static readonly Table0074 MYC = new Table0074("MYC", "Mycology", "Mykologie");

        public static readonly Table0074 NMR = new Table0074("NMR", "Nuclear Magnetic Resonance", "Kernspintomographie (MR)");

        public static readonly Table0074 NMS = new Table0074("NMS", "Nuclear Medicine Scan", "Szintigramm");

        public static readonly Table0074 NRS = new Table0074("NRS", "Nursing Service Measures", "Pflegemaßnahme");

        public static readonly Table0074 OSL = new Table0074("OSL", "Outside Lab", "Externes Labor");

        public static readonly Table0074 OT = new Table0074("OT", "Occupational Therapy", "Beschäftigungstherapie");

        public static readonly Table0074 OTH = new Table0074("OTH", "Other", "Andere");

        public static readonly Table0074 OUS = new Table0074("OUS", "OB Ultrasound", "Geburtshilfiche Ultraschalluntersuchung");

        public static readonly Table0074 PF = new Table0074("PF", "Pulmonary Function", "Lungenfunktion");

        public static readonly Table0074 PHR = new Table0074("PHR", "Pharmacy", "Apotheke");

        public static readonly Table0074 PHY = new Table0074("PHY", "Physician (Hx. Dx, admission note, etc.)", "Arzt (Krankengeschichte, Diagnose, Aufnahmeuntersuchung)");

        public static readonly Table0074 PT = new Table0074("PT", "Physical Therapy", "physiklische Therapie");

        public static readonly Table0074 RAD = new Table0074("RAD", "Radiology", "Radiologie");

        public static readonly Table0074 RC = new Table0074("RC", "Respiratory Care (therapy)", "Atemtherapie");

        public static readonly Table0074 RT = new Table0074("RT", "Radiation Therapy", "Strahlentherapie");

        public static readonly Table0074 RUS = new Table0074("RUS", "Radiology Ultrasound", "Radiologische Ultraschalluntersuchung");

        public static readonly Table0074 RX = new Table0074("RX", "Radiograph", "Röntgenaufnahme");

        public static readonly Table0074 SP = new Table0074("SP", "Surgical Pathology", "Operative Pathologie");

        public static readonly Table0074 SR = new Table0074("SR", "Serology", "Serologie");

        public static readonly Table0074 TX = new Table0074("TX", "Toxicology", "Toxikologie");

        public static readonly Table0074 VR = new Table0074("VR", "Virology", "Virologie");

        public static readonly Table0074 VUS = new Table0074("VUS", "Vascular Ultrasound", "Ultraschalluntersuchung der Gefäße");

        /// <summary>
        /// Declared last, so it is appended last and is the final candidate a lookup checks before
        /// giving up with null.
        /// </summary>
        public static readonly Table0074 XRC = new Table0074("XRC", "Cineradiograph", "Röntgenkinematographie");


    }
}
