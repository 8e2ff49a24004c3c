/*
 * Defines reimbursement-calculation status codes as two-character strings with leading zeros, each
 * stored with its description in the static List in declaration order. GetTable0742 resolves a
 * code or description to the shared entry by ordinal, case-insensitive equality, and ToString
 * returns the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0742
    {
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        public static readonly List<Table0742> List = new List<Table0742>();

        /// <summary>
        /// Codes keep the leading zero and are compared as text: "00" finds this entry, but "0"
        /// returns null.
        /// </summary>
        public static readonly Table0742 EffectiveWeightCalculated = new Table0742("00", "Effective weight calculated", "Effective weight calculated");

        public static readonly Table0742 HospitalSpecificContract = new Table0742("01", "Hospital specific contract", "Hospital specific contract");

        /// <summary>
        /// Example: GetTable0742("3") returns null and GetTable0742("03") returns this entry,
        /// because no number parsing takes place.
        /// </summary>
        public static readonly Table0742 EffectiveWeightForTransferCalculate = new Table0742("03", "Effective weight for transfer/referral calculated", "Effective weight for transfer/referral calculated");

        public static readonly Table0742 ReferralFromOtherHospital = new Table0742("04", "Referral from other hospital based on a cooperation (no DRG reimbursement)", "Referral from other hospital based on a cooperation (no DRG reimbursement)");

        public static readonly Table0742 InvalidLength = new Table0742("05", "Invalid length of stay", "Invalid length of stay");

        /// <summary>
        /// "10" and "11" are whole-string keys, so "1" matches neither and returns null.
        /// </summary>
        public static readonly Table0742 NoInformation = new Table0742("10", "No information/entry in cost data for this DRG", "No information/entry in cost data for this DRG");

        public static readonly Table0742 NoRelativeWeight = new Table0742("11", "No relative weight found for department (type)", "No relative weight found for department (type)");

        public Table0742(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0742 GetTable0742(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Null or empty input returns null before the scan; otherwise FirstOrDefault returns
            // the first matching element or null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

    }
}
