/*
 * Holds a fixed set of provider-role codes, each pairing a short code with an English description
 * and a German text, and turns a string back into one of them. The public constructor builds every
 * static entry and appends it to the shared static List while the type initializes, so List ends
 * up in declaration order. GetTable0443 scans that List, compares the input case-insensitively
 * with the code or the English description, and returns the first hit or null. ToString yields the
 * bare code, so an entry written to output appears as its code.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0443
{
    /// <summary>
    /// This must stay declared above the entries. Static initializers run in textual order, and
    /// each entry's constructor adds itself here, so List has to exist first or type initialization
    /// fails with a null reference.
    /// </summary>
    public static readonly List<Table0443> List = [];

    public static readonly Table0443 AD =
        new(
            "AD",
            "Admitting",
            "Aufnehmender Arzt");

    public static readonly Table0443 AP =
        new(
            "AP",
            "Administering Provider",
            "Administering Provider");

    public static readonly Table0443 AT =
        new(
            "AT",
            "Attending",
            "Behandelnder Arzt");

    public static readonly Table0443 CLP =
        new(
            "CLP",
            "Collecting Provider",
            "Collecting Provider");

    public static readonly Table0443 CP =
        new(
            "CP",
            "Consulting Provider",
            "Beratender Arzt");

    public static readonly Table0443 DP =
        new(
            "DP",
            "Dispensing Provider",
            "Dispensing Provider");

    public static readonly Table0443 EP =
        new(
            "EP",
            "Entering Provider (probably not the same as transcriptionist?)",
            "Entering Provider (probably not the same as transcriptionist?)");

    public static readonly Table0443 FHCP =
        new(
            "FHCP",
            "Family Health Care Professional",
            "Hausarzt");

    public static readonly Table0443 IP =
        new(
            "IP",
            "Initiating Provider (as in action by)",
            "Initiating Provider (as in action by)");

    public static readonly Table0443 MDIR =
        new(
            "MDIR",
            "Medical Director",
            "Medical Director");

    public static readonly Table0443 OP =
        new(
            "OP",
            "Ordering Provider",
            "Ordering Provider");

    public static readonly Table0443 PH =
        new(
            "PH",
            "Pharmacist (not sure how to dissect Pharmacist/Treatment Supplier's Verifier ID)",
            "Pharmacist (not sure how to dissect Pharmacist/Treatment Supplier's Verifier ID)");

    public static readonly Table0443 PP =
        new(
            "PP",
            "Primary Care Provider",
            "Durchgangsarzt");

    public static readonly Table0443 RO =
        new(
            "RO",
            "Responsible Observer",
            "Responsible Observer");

    public static readonly Table0443 RP =
        new(
            "RP",
            "Referring Provider",
            "überweisender/einweisender Arzt");

    public static readonly Table0443 RT =
        new(
            "RT",
            "Referred to Provider",
            "Überweisungsempfänger");

    public static readonly Table0443 TR =
        new(
            "TR",
            "Transcriptionist",
            "Schreibkraft");

    public static readonly Table0443 PI =
        new(
            "PI",
            "Primary Interpreter",
            "Verantwortlicher Übersetzer");

    public static readonly Table0443 AI =
        new(
            "AI",
            "Assistant/Alternate Interpreter",
            "alternativer (oder Assistent des) Befundsarzt");

    public static readonly Table0443 TN =
        new(
            "TN",
            "Technician",
            "MTA");

    public static readonly Table0443 VP =
        new(
            "VP",
            "Verifying Provider",
            "Verifying Provider");

    public static readonly Table0443 VPS =
        new(
            "VPS",
            "Verifying Pharmaceutical Supplier (not sure how to dissect Pharmacist/Treatment Supplier's Verifier ID)",
            "Verifying Pharmaceutical Supplier (not sure how to dissect Pharmacist/Treatment Supplier's Verifier ID)");

    public static readonly Table0443 VTS =
        new(
            "VTS",
            "Verifying Treatment Supplier (not sure how to dissect Pharmacist/Treatment Supplier's Verifier ID)",
            "Verifying Treatment Supplier (not sure how to dissect Pharmacist/Treatment Supplier's Verifier ID)");

    public readonly string Value;
    public readonly string Description;
    /// <summary>
    /// For several entries, such as AP, this just repeats the English text, and GetTable0443 never
    /// reads it.
    /// </summary>
    public readonly string GermanInterpretation;

    /// <summary>
    /// Contains compares by reference because Equals is not overridden here, so a second instance
    /// with an existing code is still appended. Any caller of this public constructor therefore
    /// grows the shared List, and lookups return whichever matching entry comes first in List.
    /// </summary>
    public Table0443(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    /// <summary>
    /// Null or empty input returns null without scanning. Otherwise the match is ordinal and
    /// case-insensitive on Value or Description, never on GermanInterpretation: "at" and
    /// "ATTENDING" both return AT, while "Behandelnder Arzt" returns null. The whole string must
    /// match, so "Admit" returns nothing.
    /// </summary>
    public static Table0443? GetTable0443(string matchname)
    {
        return string.IsNullOrEmpty(matchname)
            ? null
            : List.Where(item => item != null)
                .Where(
                    item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
    }

    public override string ToString()
    {
        return Value;
    }
}
