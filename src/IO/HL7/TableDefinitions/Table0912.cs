/*
 * Defines role codes for people, organizations, devices and locations tied to an order, specimen
 * or result, each as a static instance that registers itself in the shared List from its own
 * constructor. Because static field initializers run in textual order, List is created first and
 * the entries then fill it in declaration order. GetTable0912 turns an incoming code or full
 * description into the matching entry, and ToString returns the code so an entry can be written
 * back out. Description and GermanInterpretation hold the same text in every entry below.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0912        
    {
        /// <summary>
        /// Must stay above the entries: declared after them, it would still be null when their
        /// constructors call Contains, and type initialization would fail. It is public and
        /// writable, so code outside this class can add or remove entries that the lookup will then
        /// see.
        /// </summary>
        public static readonly List<Table0912> List = new List<Table0912>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Every argument is stored as given, including null. A null Value or Description never
        /// matches in the lookup, since string.Equals with one null operand returns false for a
        /// non-null input.
        /// </summary>
        public Table0912(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;


            // Compares references, as Equals is not overridden. A second instance with an existing
            // code is still appended and stays behind the first for lookups.
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0912 GetTable0912(string matchname)
        {
            // Guards only against null and empty input; whitespace is not trimmed, so " OP" or "OP
            // " finds nothing.
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Tests both conditions per entry in List order and returns the first entry whose
            // Value or Description equals the input, ignoring case. For example "op" and "ordering
            // provider" both give OP, and an unknown code gives null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            // Returns the code only, e.g. "PRI" rather than its description.
            return Value;
        }

        /// <summary>
        /// Several codes share prefixes (AP, APO, AAP; PI, PRI; WAY, WAYR), but the lookup compares
        /// whole strings, so each code resolves only to its own entry.
        /// </summary>
        public static readonly Table0912 AAP = new Table0912("AAP", "Alert Acknowledging Provider", "Alert Acknowledging Provider");
        public static readonly Table0912 AC = new Table0912("AC", "Person that cosigned the prescription", "Person that cosigned the prescription");
        public static readonly Table0912 AD = new Table0912("AD", "Admitting Provider", "Admitting Provider");        
        /// <summary>
        /// Descriptions written as full sentences end with a period, and the lookup matches them
        /// only when the period is included.
        /// </summary>
        public static readonly Table0912 AHP = new Table0912("AHP", "The specific Health Professional who has been approved to perform the ordered services for the patient.", "The specific Health Professional who has been approved to perform the ordered services for the patient.");
        public static readonly Table0912 AI = new Table0912("AI", "Assistant/Alternate Interpreter", "Assistant/Alternate Interpreter");
        public static readonly Table0912 AP = new Table0912("AP", "Administering Provider", "Administering Provider");
        public static readonly Table0912 APO = new Table0912("APO", "The Provider Organization that has been approved to perform the sanctioned procedures to which the patient was referred to.", "The Provider Organization that has been approved to perform the sanctioned procedures to which the patient was referred to.");
        /// <summary>
        /// Searching "Assistant Result Interpreter" hits ARI alone, because EARI's description is a
        /// longer sentence and partial matches do not count.
        /// </summary>
        public static readonly Table0912 ARI = new Table0912("ARI", "Assistant Result Interpreter", "Assistant Result Interpreter");
        public static readonly Table0912 AT = new Table0912("AT", "Attending Provider", "Attending Provider");
        public static readonly Table0912 AUT = new Table0912("AUT", "Identifies the entity responsible for initiating the event", "Identifies the entity responsible for initiating the event");
        public static readonly Table0912 CLPO = new Table0912("CLPO", "The organization that is responsible for collecting the specimen.", "The organization that is responsible for collecting the specimen.");
        public static readonly Table0912 CP = new Table0912("CP", "Consulting Provider", "Consulting Provider");
        public static readonly Table0912 DIE = new Table0912("DIE", "Organization, person or device that has the authority to remove a specimen identifier.", "Organization, person or device that has the authority to remove a specimen identifier.");
        public static readonly Table0912 DP = new Table0912("DP", "Dispensing Provider", "Dispensing Provider");
        public static readonly Table0912 EARI = new Table0912("EARI", "The Assistant Result Interpreter who is expected to interpret the result (in the future).", "The Assistant Result Interpreter who is expected to interpret the result (in the future).");
        public static readonly Table0912 ED = new Table0912("ED", "Identifies the device that was used to enter the order into the system.", "Identifies the device that was used to enter the order into the system.");
        public static readonly Table0912 EO = new Table0912("EO", "Identifies the organization that entered the order into the system.", "Identifies the organization that entered the order into the system.");
        public static readonly Table0912 EP = new Table0912("EP", "Identifies the person that entered the order into the system", "Identifies the person that entered the order into the system");
        public static readonly Table0912 EPRI = new Table0912("EPRI", "The Principal Result Interpreter who is expected to interpret the result (in the future).", "The Principal Result Interpreter who is expected to interpret the result (in the future).");        
        public static readonly Table0912 EQUIP = new Table0912("EQUIP", "Equipment", "Equipment");
        public static readonly Table0912 FHCP = new Table0912("FHCP", "Family Health Care Professional", "Family Health Care Professional");
        /// <summary>
        /// FL and TL have long descriptions that differ mainly in "before" versus "after" the move,
        /// so a description lookup must reproduce the whole sentence to pick one.
        /// </summary>
        public static readonly Table0912 FL = new Table0912("FL", "Describes the location (coordinates) of the specimen/container in the previous holder / storage equipment before the move or the geographical location from which the specimen/container was moved.", "Describes the location (coordinates) of the specimen/container in the previous holder / storage equipment before the move or the geographical location from which the specimen/container was moved.");
        public static readonly Table0912 MDIR = new Table0912("MDIR", "Medical Director", "Medical Director");
        public static readonly Table0912 OF = new Table0912("OF", "The facility from where the order was placed", "The facility from where the order was placed");
        public static readonly Table0912 OP = new Table0912("OP", "Ordering Provider", "Ordering Provider");
        public static readonly Table0912 OPO = new Table0912("OPO", "The organization the ordering provider is associated with.", "The organization the ordering provider is associated with.");
        public static readonly Table0912 OS = new Table0912("OS", "Outside Site(s) Where Observation May Be Performed", "Outside Site(s) Where Observation May Be Performed");
        public static readonly Table0912 PB = new Table0912("PB", "Packed by", "Packed by");
        public static readonly Table0912 PH = new Table0912("PH", "Identifies the person taking responsibility for the prescription dispense", "Identifies the person taking responsibility for the prescription dispense");
        public static readonly Table0912 PI = new Table0912("PI", "Primary Interpreter", "Primary Interpreter");
        public static readonly Table0912 PO = new Table0912("PO", "Performing Organization", "Performing Organization");
        public static readonly Table0912 POMD = new Table0912("POMD", "Performing Organization Medical Director", "Performing Organization Medical Director");
        public static readonly Table0912 PP = new Table0912("PP", "Primary Care Provider", "Primary Care Provider");
        public static readonly Table0912 PPH = new Table0912("PPH", "Pharmacy the patient would prefer to use for any future medication orders.", "Pharmacy the patient would prefer to use for any future medication orders.");
        public static readonly Table0912 PRI = new Table0912("PRI", "Identifies the person responsible for interpreting the results of the study/test", "Identifies the person responsible for interpreting the results of the study/test");
        public static readonly Table0912 RCT = new Table0912("RCT", "Results Copies To", "Results Copies To");
        /// <summary>
        /// RP and RHP both concern referral, but RP's description is a short title and RHP's a
        /// sentence, so each resolves separately.
        /// </summary>
        public static readonly Table0912 RHP = new Table0912("RHP", "The Health Professional who refers the patient.", "The Health Professional who refers the patient.");
        public static readonly Table0912 RIE = new Table0912("RIE", "Organization, person or device that has the authority to assign a specimen identifier.", "Organization, person or device that has the authority to assign a specimen identifier.");
        public static readonly Table0912 RO = new Table0912("RO", "Responsible Observer", "Responsible Observer");
        public static readonly Table0912 RP = new Table0912("RP", "Referring Provider", "Referring Provider");
        public static readonly Table0912 RPO = new Table0912("RPO", "The Provider Organization that refers the patient.", "The Provider Organization that refers the patient.");
        public static readonly Table0912 RT = new Table0912("RT", "Referred to Provider", "Referred to Provider");
        public static readonly Table0912 SB = new Table0912("SB", "Send by", "Send by");
        public static readonly Table0912 SC = new Table0912("SC", "The person that collected the specimen.", "The person that collected the specimen.");
        public static readonly Table0912 TL = new Table0912("TL", "Describes the location (coordinates) of the specimen/container in the previous holder / storage equipment after the move or the geographical location to which the specimen/container was moved.", "Describes the location (coordinates) of the specimen/container in the previous holder / storage equipment after the move or the geographical location to which the specimen/container was moved.");
        public static readonly Table0912 TN = new Table0912("TN", "Technician", "Technician");
        public static readonly Table0912 TR = new Table0912("TR", "Transcriptionist", "Transcriptionist");
        public static readonly Table0912 VP = new Table0912("VP", "Identifies the person verifying the dispense / a step in the dispense process / verifying the treatment corresponds to the order", "Identifies the person verifying the dispense / a step in the dispense process / verifying the treatment corresponds to the order");
        /// <summary>
        /// VPS and VTS share the same parenthetical note, but their full descriptions differ at the
        /// start, so lookup by description still tells them apart.
        /// </summary>
        public static readonly Table0912 VPS = new Table0912("VPS", "Verifying Pharmaceutical Supplier (not sure how to dissect Pharmacist/Treatment Supplier's Verifier ID)", "Verifying Pharmaceutical Supplier (not sure how to dissect Pharmacist/Treatment Supplier's Verifier ID)");
        public static readonly Table0912 VTS = new Table0912("VTS", "Verifying Treatment Supplier (not sure how to dissect Pharmacist/Treatment Supplier's Verifier ID)", "Verifying Treatment Supplier (not sure how to dissect Pharmacist/Treatment Supplier's Verifier ID)");
        /// <summary>
        /// WAY is declared before WAYR; order would matter only if two entries shared a code or
        /// description, which none here do.
        /// </summary>
        public static readonly Table0912 WAY = new Table0912("WAY", "Waypoint", "Waypoint");
        public static readonly Table0912 WAYR = new Table0912("WAYR", "Waypoint Recipient", "Waypoint Recipient");
    }
}
