/*
 * Defines five HL7 code tables as closed sets of predefined items, one class per table. Each item
 * carries a code, an English description and a German text. In every class the static List is
 * initialized first, and each static item field then runs the constructor, which adds the new item
 * to that List. The static lookup method scans List in that order, matches the code or the
 * description ignoring case, and returns the first hit or null. ToString yields the bare code. The
 * five classes share no state, and each keeps its own List.
 */
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0391
    /// </summary>
    public class Table0391
    {
        /// <summary>
        /// Contains all defined Items
        /// </summary>
        public static readonly List<Table0391> List = new List<Table0391>();

        /// <summary>
        /// Being public, this constructor serves outside callers as well as the predefined items
        /// below, and any item a caller creates joins the same shared List and becomes findable by
        /// GetTable0391 afterwards. The lookup returns the first match in List order, and the
        /// predefined items are added first. So an item created later with a code already in use is
        /// never returned for that code.
        /// </summary>
        public Table0391(string value, string description, string germanInterpretation)
        {
            // The three texts are stored exactly as given, with no checks, trimming or case
            // folding. A null value or description is accepted and simply never equals a non-empty
            // lookup string, because string.Equals returns false when only one side is null.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Registration happens inside the constructor, so List must already exist when the
            // static item fields below run. It is declared above them, and C# runs static field
            // initializers in textual order. Moving List below the items would leave it null while
            // they are being built, and type initialization would fail.
            if (!List.Contains(this)) //do not add duplicate
                List.Add(this);
        }

        /// <summary>
        /// Get the item for the matchname
        /// </summary>
        /// <param name="matchname">name or value to find</param>
        public static Table0391 GetTable0391(string matchname)
        {
            // Null or empty input returns null at once without scanning, so a caller gets the same
            // not-found result for a missing field as for an unknown code.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Skips null entries, keeps those whose Value or Description equals the input under
            // ordinal case-insensitive comparison, and takes the first in List order.
            // GermanInterpretation is not compared. For example, "pid group" matches PIDG through
            // its Description, and "pidg" matches it through its Value. Reading List here means
            // the static item fields have been initialized, so all predefined items are present.
            var item = ((from o in List where o != null select o).
            Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))).FirstOrDefault();

            // Null when nothing matches. Input with surrounding spaces, such as " PIDG", also
            // gives null because the input is not trimmed.
            return item;
        }

        /// <summary>
        /// The table code. ToString returns it, and the lookup matches it as one of two texts.
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// The English text, which the lookup also matches. For most items in this table it is the
        /// same string as Value.
        /// </summary>
        public readonly string Description;
        /// <summary>
        /// Stored with the item, but nothing in this class reads it, and the lookup ignores it.
        /// </summary>
        public readonly string GermanInterpretation;
        /// <summary>
        /// Each field below both names an item and, through the constructor, registers it, so the
        /// order of these lines is the order of List and of the lookup scan. For the items up to
        /// VISIT, the code, description and German text are one identical string, so searching by
        /// code or by description returns the same item.
        /// </summary>
        public static readonly Table0391 ADMINISTRATION = new Table0391("ADMINISTRATION", "ADMINISTRATION", "ADMINISTRATION");
        public static readonly Table0391 ALLERGY = new Table0391("ALLERGY", "ALLERGY", "ALLERGY");
        public static readonly Table0391 APP_STATS = new Table0391("APP_STATS", "APP_STATS", "APP_STATS");
        public static readonly Table0391 APP_STATUS = new Table0391("APP_STATUS", "APP_STATUS", "APP_STATUS");
        public static readonly Table0391 ASSOCIATED_PERSON = new Table0391("ASSOCIATED_PERSON", "ASSOCIATED_PERSON", "ASSOCIATED_PERSON");
        public static readonly Table0391 ASSOCIATED_RX_ADMIN = new Table0391("ASSOCIATED_RX_ADMIN", "ASSOCIATED_RX_ADMIN", "ASSOCIATED_RX_ADMIN");
        public static readonly Table0391 ASSOCIATED_RX_ORDER = new Table0391("ASSOCIATED_RX_ORDER", "ASSOCIATED_RX_ORDER", "ASSOCIATED_RX_ORDER");
        public static readonly Table0391 AUTHORIZATION = new Table0391("AUTHORIZATION", "AUTHORIZATION", "AUTHORIZATION");
        public static readonly Table0391 AUTHORIZATION_CONTACT = new Table0391("AUTHORIZATION_CONTACT", "AUTHORIZATION_CONTACT", "AUTHORIZATION_CONTACT");
        public static readonly Table0391 CERTIFICATE = new Table0391("CERTIFICATE", "CERTIFICATE", "CERTIFICATE");
        public static readonly Table0391 CLOCK = new Table0391("CLOCK", "CLOCK", "CLOCK");
        public static readonly Table0391 CLOCK_AND_STATISTICS = new Table0391("CLOCK_AND_STATISTICS", "CLOCK_AND_STATISTICS", "CLOCK_AND_STATISTICS");
        public static readonly Table0391 CLOCK_AND_STATS_WITH_NOTE = new Table0391("CLOCK_AND_STATS_WITH_NOTE", "CLOCK_AND_STATS_WITH_NOTE", "CLOCK_AND_STATS_WITH_NOTE");
        public static readonly Table0391 CLOCK_AND_STATS_WITH_NOTES = new Table0391("CLOCK_AND_STATS_WITH_NOTES", "CLOCK_AND_STATS_WITH_NOTES", "CLOCK_AND_STATS_WITH_NOTES");
        public static readonly Table0391 CLOCK_AND_STATS_WITH_NOTES_ALT = new Table0391("CLOCK_AND_STATS_WITH_NOTES_ALT", "CLOCK_AND_STATS_WITH_NOTES_ALT", "CLOCK_AND_STATS_WITH_NOTES_ALT");
        public static readonly Table0391 COMMAND = new Table0391("COMMAND", "COMMAND", "COMMAND");
        public static readonly Table0391 COMMAND_RESPONSE = new Table0391("COMMAND_RESPONSE", "COMMAND_RESPONSE", "COMMAND_RESPONSE");
        public static readonly Table0391 COMMON_ORDER = new Table0391("COMMON_ORDER", "COMMON_ORDER", "COMMON_ORDER");
        public static readonly Table0391 COMPONENT = new Table0391("COMPONENT", "COMPONENT", "COMPONENT");
        public static readonly Table0391 COMPONENTS = new Table0391("COMPONENTS", "COMPONENTS", "COMPONENTS");
        public static readonly Table0391 CONTAINER = new Table0391("CONTAINER", "CONTAINER", "CONTAINER");
        public static readonly Table0391 DEFINITION = new Table0391("DEFINITION", "DEFINITION", "DEFINITION");
        public static readonly Table0391 DIET = new Table0391("DIET", "DIET", "DIET");
        public static readonly Table0391 DISPENSE = new Table0391("DISPENSE", "DISPENSE", "DISPENSE");
        public static readonly Table0391 ENCODED_ORDER = new Table0391("ENCODED_ORDER", "ENCODED_ORDER", "ENCODED_ORDER");
        public static readonly Table0391 ENCODING = new Table0391("ENCODING", "ENCODING", "ENCODING");
        public static readonly Table0391 EXPERIENCE = new Table0391("EXPERIENCE", "EXPERIENCE", "EXPERIENCE");
        public static readonly Table0391 FINANCIAL = new Table0391("FINANCIAL", "FINANCIAL", "FINANCIAL");
        public static readonly Table0391 FINANCIAL_COMMON_ORDER = new Table0391("FINANCIAL_COMMON_ORDER", "FINANCIAL_COMMON_ORDER", "FINANCIAL_COMMON_ORDER");
        public static readonly Table0391 FINANCIAL_INSURANCE = new Table0391("FINANCIAL_INSURANCE", "FINANCIAL_INSURANCE", "FINANCIAL_INSURANCE");
        public static readonly Table0391 FINANCIAL_OBSERVATION = new Table0391("FINANCIAL_OBSERVATION", "FINANCIAL_OBSERVATION", "FINANCIAL_OBSERVATION");
        public static readonly Table0391 FINANCIAL_ORDER = new Table0391("FINANCIAL_ORDER", "FINANCIAL_ORDER", "FINANCIAL_ORDER");
        public static readonly Table0391 FINANCIAL_PROCEDURE = new Table0391("FINANCIAL_PROCEDURE", "FINANCIAL_PROCEDURE", "FINANCIAL_PROCEDURE");
        public static readonly Table0391 FINANCIAL_TIMING_QUANTITY = new Table0391("FINANCIAL_TIMING_QUANTITY", "FINANCIAL_TIMING_QUANTITY", "FINANCIAL_TIMING_QUANTITY");
        public static readonly Table0391 GENERAL_RESOURCE = new Table0391("GENERAL_RESOURCE", "GENERAL_RESOURCE", "GENERAL_RESOURCE");
        public static readonly Table0391 GIVE = new Table0391("GIVE", "GIVE", "GIVE");
        public static readonly Table0391 GOAL = new Table0391("GOAL", "GOAL", "GOAL");
        public static readonly Table0391 GOAL_OBSERVATION = new Table0391("GOAL_OBSERVATION", "GOAL_OBSERVATION", "GOAL_OBSERVATION");
        public static readonly Table0391 GOAL_PATHWAY = new Table0391("GOAL_PATHWAY", "GOAL_PATHWAY", "GOAL_PATHWAY");
        public static readonly Table0391 GOAL_ROLE = new Table0391("GOAL_ROLE", "GOAL_ROLE", "GOAL_ROLE");
        public static readonly Table0391 GUARANTOR_INSURANCE = new Table0391("GUARANTOR_INSURANCE", "GUARANTOR_INSURANCE", "GUARANTOR_INSURANCE");
        public static readonly Table0391 INSURANCE = new Table0391("INSURANCE", "INSURANCE", "INSURANCE");
        public static readonly Table0391 LOCATION_RESOURCE = new Table0391("LOCATION_RESOURCE", "LOCATION_RESOURCE", "LOCATION_RESOURCE");
        public static readonly Table0391 MERGE_INFO = new Table0391("MERGE_INFO", "MERGE_INFO", "MERGE_INFO");
        public static readonly Table0391 MF = new Table0391("MF", "MF", "MF");
        public static readonly Table0391 MF_CDM = new Table0391("MF_CDM", "MF_CDM", "MF_CDM");
        public static readonly Table0391 MF_CLIN_STUDY = new Table0391("MF_CLIN_STUDY", "MF_CLIN_STUDY", "MF_CLIN_STUDY");
        public static readonly Table0391 MF_CLIN_STUDY_SCHED = new Table0391("MF_CLIN_STUDY_SCHED", "MF_CLIN_STUDY_SCHED", "MF_CLIN_STUDY_SCHED");
        public static readonly Table0391 MF_INV_ITEM = new Table0391("MF_INV_ITEM", "MF_INV_ITEM", "MF_INV_ITEM");
        public static readonly Table0391 MF_LOC_DEPT = new Table0391("MF_LOC_DEPT", "MF_LOC_DEPT", "MF_LOC_DEPT");
        public static readonly Table0391 MF_LOCATION = new Table0391("MF_LOCATION", "MF_LOCATION", "MF_LOCATION");
        public static readonly Table0391 MF_OBS_ATTRIBUTES = new Table0391("MF_OBS_ATTRIBUTES", "MF_OBS_ATTRIBUTES", "MF_OBS_ATTRIBUTES");
        public static readonly Table0391 MF_PHASE_SCHED_DETAIL = new Table0391("MF_PHASE_SCHED_DETAIL", "MF_PHASE_SCHED_DETAIL", "MF_PHASE_SCHED_DETAIL");
        public static readonly Table0391 MF_QUERY = new Table0391("MF_QUERY", "MF_QUERY", "MF_QUERY");
        public static readonly Table0391 MF_SITE_DEFINED = new Table0391("MF_SITE_DEFINED", "MF_SITE_DEFINED", "MF_SITE_DEFINED");
        public static readonly Table0391 MF_STAFF = new Table0391("MF_STAFF", "MF_STAFF", "MF_STAFF");
        public static readonly Table0391 MF_TEST = new Table0391("MF_TEST", "MF_TEST", "MF_TEST");
        public static readonly Table0391 MF_TEST_BATT_DETAIL = new Table0391("MF_TEST_BATT_DETAIL", "MF_TEST_BATT_DETAIL", "MF_TEST_BATT_DETAIL");
        public static readonly Table0391 MF_TEST_BATTERIES = new Table0391("MF_TEST_BATTERIES", "MF_TEST_BATTERIES", "MF_TEST_BATTERIES");
        public static readonly Table0391 MF_TEST_CALC_DETAIL = new Table0391("MF_TEST_CALC_DETAIL", "MF_TEST_CALC_DETAIL", "MF_TEST_CALC_DETAIL");
        public static readonly Table0391 MF_TEST_CALCULATED = new Table0391("MF_TEST_CALCULATED", "MF_TEST_CALCULATED", "MF_TEST_CALCULATED");
        public static readonly Table0391 MF_TEST_CAT_DETAIL = new Table0391("MF_TEST_CAT_DETAIL", "MF_TEST_CAT_DETAIL", "MF_TEST_CAT_DETAIL");
        public static readonly Table0391 MF_TEST_CATEGORICAL = new Table0391("MF_TEST_CATEGORICAL", "MF_TEST_CATEGORICAL", "MF_TEST_CATEGORICAL");
        public static readonly Table0391 MF_TEST_NUMERIC = new Table0391("MF_TEST_NUMERIC", "MF_TEST_NUMERIC", "MF_TEST_NUMERIC");
        public static readonly Table0391 NK1_TIMING_QTY = new Table0391("NK1_TIMING_QTY", "NK1_TIMING_QTY", "NK1_TIMING_QTY");
        public static readonly Table0391 NOTIFICATION = new Table0391("NOTIFICATION", "NOTIFICATION", "NOTIFICATION");
        public static readonly Table0391 OBSERVATION = new Table0391("OBSERVATION", "OBSERVATION", "OBSERVATION");
        public static readonly Table0391 OBSERVATION_PRIOR = new Table0391("OBSERVATION_PRIOR", "OBSERVATION_PRIOR", "OBSERVATION_PRIOR");
        public static readonly Table0391 OBSERVATION_REQUEST = new Table0391("OBSERVATION_REQUEST", "OBSERVATION_REQUEST", "OBSERVATION_REQUEST");
        public static readonly Table0391 OMSERVATION = new Table0391("OMSERVATION", "OMSERVATION", "OMSERVATION");
        public static readonly Table0391 ORDER = new Table0391("ORDER", "ORDER", "ORDER");
        public static readonly Table0391 ORDER_CHOICE = new Table0391("ORDER_CHOICE", "ORDER_CHOICE", "ORDER_CHOICE");
        public static readonly Table0391 ORDER_DETAIL = new Table0391("ORDER_DETAIL", "ORDER_DETAIL", "ORDER_DETAIL");
        public static readonly Table0391 ORDER_DETAIL_SUPPLEMENT = new Table0391("ORDER_DETAIL_SUPPLEMENT", "ORDER_DETAIL_SUPPLEMENT", "ORDER_DETAIL_SUPPLEMENT");
        public static readonly Table0391 ORDER_DIET = new Table0391("ORDER_DIET", "ORDER_DIET", "ORDER_DIET");
        public static readonly Table0391 ORDER_ENCODED = new Table0391("ORDER_ENCODED", "ORDER_ENCODED", "ORDER_ENCODED");
        public static readonly Table0391 ORDER_OBSERVATION = new Table0391("ORDER_OBSERVATION", "ORDER_OBSERVATION", "ORDER_OBSERVATION");
        public static readonly Table0391 ORDER_PRIOR = new Table0391("ORDER_PRIOR", "ORDER_PRIOR", "ORDER_PRIOR");
        public static readonly Table0391 ORDER_TRAY = new Table0391("ORDER_TRAY", "ORDER_TRAY", "ORDER_TRAY");
        public static readonly Table0391 PATHWAY = new Table0391("PATHWAY", "PATHWAY", "PATHWAY");
        public static readonly Table0391 PATHWAY_ROLE = new Table0391("PATHWAY_ROLE", "PATHWAY_ROLE", "PATHWAY_ROLE");
        public static readonly Table0391 PATIENT = new Table0391("PATIENT", "PATIENT", "PATIENT");
        public static readonly Table0391 PATIENT_PRIOR = new Table0391("PATIENT_PRIOR", "PATIENT_PRIOR", "PATIENT_PRIOR");
        public static readonly Table0391 PATIENT_RESULT = new Table0391("PATIENT_RESULT", "PATIENT_RESULT", "PATIENT_RESULT");
        public static readonly Table0391 PATIENT_VISIT = new Table0391("PATIENT_VISIT", "PATIENT_VISIT", "PATIENT_VISIT");
        public static readonly Table0391 PATIENT_VISIT_PRIOR = new Table0391("PATIENT_VISIT_PRIOR", "PATIENT_VISIT_PRIOR", "PATIENT_VISIT_PRIOR");
        public static readonly Table0391 PERSONNEL_RESOURCE = new Table0391("PERSONNEL_RESOURCE", "PERSONNEL_RESOURCE", "PERSONNEL_RESOURCE");
        public static readonly Table0391 PEX_CAUSE = new Table0391("PEX_CAUSE", "PEX_CAUSE", "PEX_CAUSE");
        public static readonly Table0391 PEX_OBSERVATION = new Table0391("PEX_OBSERVATION", "PEX_OBSERVATION", "PEX_OBSERVATION");
        public static readonly Table0391 PRIOR_RESULT = new Table0391("PRIOR_RESULT", "PRIOR_RESULT", "PRIOR_RESULT");
        public static readonly Table0391 PROBLEM = new Table0391("PROBLEM", "PROBLEM", "PROBLEM");
        public static readonly Table0391 PROBLEM_OBSERVATION = new Table0391("PROBLEM_OBSERVATION", "PROBLEM_OBSERVATION", "PROBLEM_OBSERVATION");
        public static readonly Table0391 PROBLEM_PATHWAY = new Table0391("PROBLEM_PATHWAY", "PROBLEM_PATHWAY", "PROBLEM_PATHWAY");
        public static readonly Table0391 PROBLEM_ROLE = new Table0391("PROBLEM_ROLE", "PROBLEM_ROLE", "PROBLEM_ROLE");
        public static readonly Table0391 PROCEDURE = new Table0391("PROCEDURE", "PROCEDURE", "PROCEDURE");
        public static readonly Table0391 PRODUCT = new Table0391("PRODUCT", "PRODUCT", "PRODUCT");
        public static readonly Table0391 PRODUCT_STATUS = new Table0391("PRODUCT_STATUS", "PRODUCT_STATUS", "PRODUCT_STATUS");
        public static readonly Table0391 PROVIDER = new Table0391("PROVIDER", "PROVIDER", "PROVIDER");
        public static readonly Table0391 PROVIDER_CONTACT = new Table0391("PROVIDER_CONTACT", "PROVIDER_CONTACT", "PROVIDER_CONTACT");
        public static readonly Table0391 QBP = new Table0391("QBP", "QBP", "QBP");
        public static readonly Table0391 QRY_WITH_DETAIL = new Table0391("QRY_WITH_DETAIL", "QRY_WITH_DETAIL", "QRY_WITH_DETAIL");
        public static readonly Table0391 QUERY_RESPONSE = new Table0391("QUERY_RESPONSE", "QUERY_RESPONSE", "QUERY_RESPONSE");
        public static readonly Table0391 QUERY_RESULT_CLUSTER = new Table0391("QUERY_RESULT_CLUSTER", "QUERY_RESULT_CLUSTER", "QUERY_RESULT_CLUSTER");
        public static readonly Table0391 REQUEST = new Table0391("REQUEST", "REQUEST", "REQUEST");
        public static readonly Table0391 RESOURCE = new Table0391("RESOURCE", "RESOURCE", "RESOURCE");
        public static readonly Table0391 RESOURCES = new Table0391("RESOURCES", "RESOURCES", "RESOURCES");
        public static readonly Table0391 RESPONSE = new Table0391("RESPONSE", "RESPONSE", "RESPONSE");
        public static readonly Table0391 RESULT = new Table0391("RESULT", "RESULT", "RESULT");
        public static readonly Table0391 RESULTS = new Table0391("RESULTS", "RESULTS", "RESULTS");
        public static readonly Table0391 RESULTS_NOTES = new Table0391("RESULTS_NOTES", "RESULTS_NOTES", "RESULTS_NOTES");
        public static readonly Table0391 ROW_DEFINITION = new Table0391("ROW_DEFINITION", "ROW_DEFINITION", "ROW_DEFINITION");
        public static readonly Table0391 RX_ADMINISTRATION = new Table0391("RX_ADMINISTRATION", "RX_ADMINISTRATION", "RX_ADMINISTRATION");
        public static readonly Table0391 RX_ORDER = new Table0391("RX_ORDER", "RX_ORDER", "RX_ORDER");
        public static readonly Table0391 SCHEDULE = new Table0391("SCHEDULE", "SCHEDULE", "SCHEDULE");
        public static readonly Table0391 SERVICE = new Table0391("SERVICE", "SERVICE", "SERVICE");
        public static readonly Table0391 SPECIMEN = new Table0391("SPECIMEN", "SPECIMEN", "SPECIMEN");
        public static readonly Table0391 SPECIMEN_CONTAINER = new Table0391("SPECIMEN_CONTAINER", "SPECIMEN_CONTAINER", "SPECIMEN_CONTAINER");
        public static readonly Table0391 STAFF = new Table0391("STAFF", "STAFF", "STAFF");
        public static readonly Table0391 STUDY = new Table0391("STUDY", "STUDY", "STUDY");
        public static readonly Table0391 STUDY_OBSERVATION = new Table0391("STUDY_OBSERVATION", "STUDY_OBSERVATION", "STUDY_OBSERVATION");
        public static readonly Table0391 STUDY_PHASE = new Table0391("STUDY_PHASE", "STUDY_PHASE", "STUDY_PHASE");
        public static readonly Table0391 STUDY_SCHEDULE = new Table0391("STUDY_SCHEDULE", "STUDY_SCHEDULE", "STUDY_SCHEDULE");
        public static readonly Table0391 TEST_CONFIGURATION = new Table0391("TEST_CONFIGURATION", "TEST_CONFIGURATION", "TEST_CONFIGURATION");
        public static readonly Table0391 TIMING = new Table0391("TIMING", "TIMING", "TIMING");
        public static readonly Table0391 TIMING_DIET = new Table0391("TIMING_DIET", "TIMING_DIET", "TIMING_DIET");
        public static readonly Table0391 TIMING_ENCODED = new Table0391("TIMING_ENCODED", "TIMING_ENCODED", "TIMING_ENCODED");
        public static readonly Table0391 TIMING_GIVE = new Table0391("TIMING_GIVE", "TIMING_GIVE", "TIMING_GIVE");
        public static readonly Table0391 TIMING_PRIOR = new Table0391("TIMING_PRIOR", "TIMING_PRIOR", "TIMING_PRIOR");
        public static readonly Table0391 TIMING_QTY = new Table0391("TIMING_QTY", "TIMING_QTY", "TIMING_QTY");
        public static readonly Table0391 TIMING_QUANTITY = new Table0391("TIMING_QUANTITY", "TIMING_QUANTITY", "TIMING_QUANTITY");
        public static readonly Table0391 TIMING_TRAY = new Table0391("TIMING_TRAY", "TIMING_TRAY", "TIMING_TRAY");
        public static readonly Table0391 TREATMENT = new Table0391("TREATMENT", "TREATMENT", "TREATMENT");
        public static readonly Table0391 VISIT = new Table0391("VISIT", "VISIT", "VISIT");
        /// <summary>
        /// From here on the code and the description differ. The code is the short form, such as
        /// "RXAG", and the description spells it out, such as "RXA group". The lookup accepts
        /// either, in any letter case.
        /// </summary>
        public static readonly Table0391 PIDG = new Table0391("PIDG", "PID group", "PID group");
        public static readonly Table0391 OBRG = new Table0391("OBRG", "OBR group", "OBR group");
        public static readonly Table0391 ORCG = new Table0391("ORCG", "ORC group", "ORC group");
        public static readonly Table0391 RXAG = new Table0391("RXAG", "RXA group", "RXA group");
        public static readonly Table0391 RXDG = new Table0391("RXDG", "RXD group", "RXD group");
        public static readonly Table0391 RXEG = new Table0391("RXEG", "RXE group", "RXE group");
        public static readonly Table0391 RXOG = new Table0391("RXOG", "RXO group", "RXO group");
        /// <summary>
        /// Returns only the code, so concatenating or formatting an item yields, for example,
        /// "PIDG" and not its description.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// HL7 Table 0392
    /// </summary>
    public class Table0392
    {
        /// <summary>
        /// Contains all defined Items
        /// </summary>
        public static readonly List<Table0392> List = new List<Table0392>();

        /// <summary>
        /// Uses the same registration scheme as Table0391, but with this class's own List, kept
        /// apart from the other tables. Each construction, including one by outside code, is added
        /// after the four predefined items, so those win any lookup on a shared code.
        /// </summary>
        public Table0392(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // List is declared before the items below for the same reason of static initializer
            // order. Here the items enter List as DB, NA, NP, SS.
            if (!List.Contains(this)) //do not add duplicate
                List.Add(this);
        }

        /// <summary>
        /// Get the item for the matchname
        /// </summary>
        /// <param name="matchname">name or value to find</param>
        public static Table0392 GetTable0392(string matchname)
        {
            // Null or empty input returns null without touching List.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Matches the whole code or the whole description, ignoring case. "ss" and "match on
            // social security number" both return SS, while a partial text such as "Social
            // Security" returns null, because only complete strings are compared.
            var item = ((from o in List where o != null select o).
            Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))).FirstOrDefault();

            // Null when no item matches. The caller must handle that, since no exception signals
            // an unknown code.
            return item;
        }

        /// <summary>
        /// A two-letter code such as "NA". ToString returns it.
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// A full English phrase that differs from Value, so a lookup by description needs the
        /// entire phrase.
        /// </summary>
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// The four items differ only in their texts, and each is built once at type initialization
        /// and then shared by reference.
        /// </summary>
        public static readonly Table0392 DB = new Table0392("DB", "Match on Date of Birth", "Match on Date of Birth");
        public static readonly Table0392 NA = new Table0392("NA", "Match on Name (Alpha Match)", "Match on Name (Alpha Match)");
        public static readonly Table0392 NP = new Table0392("NP", "Match on Name (Phonetic Match)", "Match on Name (Phonetic Match)");
        public static readonly Table0392 SS = new Table0392("SS", "Match on Social Security Number", "Match on Social Security Number");
        public override string ToString()
        {
            // Yields the two-letter code, for example "DB".
            return Value;
        }
    }

    /// <summary>
    /// HL7 Table 0393
    /// </summary>
    public class Table0393
    {
        /// <summary>
        /// Contains all defined Items
        /// </summary>
        public static readonly List<Table0393> List = new List<Table0393>();

        /// <summary>
        /// Uses the same registration pattern, adding each new instance to this class's List so
        /// that GetTable0393 can find it.
        /// </summary>
        public Table0393(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // List must be initialized before the two items below run this constructor, which its
            // position above them guarantees.
            if (!List.Contains(this)) //do not add duplicate
                List.Add(this);
        }

        /// <summary>
        /// Get the item for the matchname
        /// </summary>
        /// <param name="matchname">name or value to find</param>
        public static Table0393 GetTable0393(string matchname)
        {
            // Empty or null input returns null without a scan.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // For example, "linksoft_2.01" returns LINKSOFT_2_01 through its Value. The identifier
            // form "LINKSOFT_2_01" matches neither Value nor Description and returns null, because
            // the lookup compares the stored texts, never the field names.
            var item = ((from o in List where o != null select o).
            Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))).FirstOrDefault();

            return item;
        }

        /// <summary>
        /// The code is stored with a dot, for example "MATCHWARE_1.2", unlike the field name, which
        /// has an underscore in that place.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// C# identifiers cannot contain a dot, so the field name and the stored Value differ for
        /// both items here. Code that writes or reads message text should go through Value,
        /// ToString or GetTable0393, not the field name.
        /// </summary>
        public static readonly Table0393 LINKSOFT_2_01 = new Table0393("LINKSOFT_2.01", "Proprietary algorithm for LinkSoft v2.01", "Proprietary algorithm for LinkSoft v2.01");
        public static readonly Table0393 MATCHWARE_1_2 = new Table0393("MATCHWARE_1.2", "Proprietary algorithm for MatchWare v1.2", "Proprietary algorithm for MatchWare v1.2");
        public override string ToString()
        {
            // Returns the dotted code, for example "MATCHWARE_1.2".
            return Value;
        }
    }

    /// <summary>
    /// HL7 Table 0394
    /// </summary>
    public class Table0394
    {
        /// <summary>
        /// Contains all defined Items
        /// </summary>
        public static readonly List<Table0394> List = new List<Table0394>();

        /// <summary>
        /// Uses the same registration pattern. The three predefined items enter List as R, T, B,
        /// which is also the lookup's scan order.
        /// </summary>
        public Table0394(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) //do not add duplicate
                List.Add(this);
        }

        /// <summary>
        /// Get the item for the matchname
        /// </summary>
        /// <param name="matchname">name or value to find</param>
        public static Table0394 GetTable0394(string matchname)
        {
            // Null or empty input returns null immediately.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // For example, "t" returns T through its Value, and "batch" returns B through its
            // Description. "bolus" returns null, because T's Description is the full sentence with
            // its parenthesis, and only a whole-string match counts.
            var item = ((from o in List where o != null select o).
            Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))).FirstOrDefault();

            // Null when neither a code nor a full description matches.
            return item;
        }

        /// <summary>
        /// A single-letter code: "R", "T" or "B".
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public static readonly Table0394 R = new Table0394("R", "Real Time", "Real Time");
        /// <summary>
        /// The description is much longer than the code, so callers that hold only the code should
        /// look it up by Value.
        /// </summary>
        public static readonly Table0394 T = new Table0394("T", "Bolus (a series of responses sent at the same time without use of batch formatting)", "Bolus (a series of responses sent at the same time without use of batch formatting)");
        public static readonly Table0394 B = new Table0394("B", "Batch", "Batch");
        public override string ToString()
        {
            // Returns only the single letter, so an item formats as "R", "T" or "B".
            return Value;
        }
    }

    /// <summary>
    /// HL7 Table 0395
    /// </summary>
    public class Table0395
    {
        /// <summary>
        /// Contains all defined Items
        /// </summary>
        public static readonly List<Table0395> List = new List<Table0395>();

        /// <summary>
        /// Uses the same registration pattern. N is added first and M second, and any item built
        /// later by other code comes after them.
        /// </summary>
        public Table0395(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // List is declared above the two items so that it exists when they call this
            // constructor during static initialization.
            if (!List.Contains(this)) //do not add duplicate
                List.Add(this);
        }

        /// <summary>
        /// Get the item for the matchname
        /// </summary>
        /// <param name="matchname">name or value to find</param>
        public static Table0395 GetTable0395(string matchname)
        {
            // Null or empty input gives null, just as an unknown code does.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // For example, "m" and "modified subscription" both return M, while "modified" returns
            // null because the description must match completely.
            var item = ((from o in List where o != null select o).
            Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))).FirstOrDefault();

            // The first match in List order, or null.
            return item;
        }

        /// <summary>
        /// A one-letter code, "N" or "M", and the text that ToString returns.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Both items have a code that differs from the description, so either the letter or the
        /// full phrase finds them.
        /// </summary>
        public static readonly Table0395 N = new Table0395("N", "New Subscription", "New Subscription");
        public static readonly Table0395 M = new Table0395("M", "Modified Subscription", "Modified Subscription");
        public override string ToString()
        {
            // Returns the one-letter code, for example "N".
            return Value;
        }
    }
}
