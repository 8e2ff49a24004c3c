/*
 * Keeps five lettered slots A to E, each holding one grade string, turns them into a single
 * space-separated code and parses such a code back. Each slot has a settable grade, a default list
 * of allowed grades, a letter-prefixed form and an emptiness test. The ISHLT getter joins the
 * non-empty prefixed forms. Read builds one regex from the static default lists and copies the
 * captured grades into a new instance.
 */
using BRARETIA.IO.Log;
using System.Text.RegularExpressions;

namespace BRARETIA.IO.ISHLT
{
    public class ISHLTCodierung
    {

        public string A1 { get; set; }
        /// <summary>
        /// Read builds its pattern from DefaultA1List, not from this instance field, so editing
        /// this list does not change what Read accepts.
        /// </summary>
        public List<string> A1List = DefaultA1List();
        public static List<string> DefaultA1List()
        {
            return new List<string>() { "0", "1", "2", "3", "4", "X" };
        }
        /// <summary>
        /// A null or empty A1 both interpolate to nothing and yield just "A", which AisEmpty counts
        /// as no value.
        /// </summary>
        public string A => $"A{A1}";
        public bool AisEmpty => A == "A";

        public string B1 { get; set; }
        public List<string> B1List = DefaultB1List();
        public static List<string> DefaultB1List()
        {
            return new List<string>() { "0", "1R", "2R", "X" };
        }
        public string B => $"B{B1}";
        public bool BisEmpty => B == "B";

        public string C1 { get; set; }
        public List<string> C1List = DefaultC1List();
        public static List<string> DefaultC1List()
        {
            return new List<string>() { "0", "1", "X" };
        }
        public string C => $"C{C1}";
        public bool CisEmpty => C == "C";

        public string D1 { get; set; }
        public List<string> D1List = DefaultD1List();
        public static List<string> DefaultD1List()
        {
            return new List<string>() { "0", "1", "X" };
        }
        public string D => $"D{D1}";
        public bool DisEmpty => D == "D";

        public string E1 { get; set; }
        public List<string> E1List = DefaultE1List();
        public static List<string> DefaultE1List()
        {
            return new List<string>() { "0", "1", "2", "X" };
        }
        public string E => $"E{E1}";
        public bool EisEmpty => E == "E";


        /// <summary>
        /// Example: A1 = "2", B1 = "1R", C1 = null, D1 = "0" and E1 = "" give the parts A2, B1R and
        /// D0 and the result "A2 B1R D0". Any underscore inside a grade is removed at the end.
        /// </summary>
        public string ISHLT
        {
            get
            {
                List<string> parts = new();
                if (!this.AisEmpty) parts.Add(this.A);
                if (!this.BisEmpty) parts.Add(this.B);
                if (!this.CisEmpty) parts.Add(this.C);
                if (!this.DisEmpty) parts.Add(this.D);
                if (!this.EisEmpty) parts.Add(this.E);

                string ishlt = string.Join(" ", parts.Where(x => !string.IsNullOrEmpty(x)).Select(item => item.Trim()).ToArray());
                return ishlt.Replace("_", "");
            }
        }

        public ISHLTCodierung()
        {
        }




        public static ISHLTCodierung Read(string ishlt)
        {
            if (string.IsNullOrWhiteSpace(ishlt))
            {
                return new ISHLTCodierung();
            }
            // Each pass merges pairs of spaces, so four spaces end as one and five as two. The \s*
            // in the pattern absorbs whatever whitespace is left.
            string _ishlt = ishlt.Replace("  ", " ").Replace("  ", " "); //doublespace 

            ISHLTCodierung result = new();
            try
            {

                string choicepatternA = ChoicePattern("A1", ISHLTCodierung.DefaultA1List());
                string patternA = $@"(?<A>(A\s*{choicepatternA})?)";

                string choicepatternB = ChoicePattern("B1", ISHLTCodierung.DefaultB1List());
                string patternB = $@"(?<B>(B\s*{choicepatternB})?)";

                string choicepatternC = ChoicePattern("C1", ISHLTCodierung.DefaultC1List());
                string patternC = $@"(?<C>(C\s*{choicepatternC})?)";

                string choicepatternD = ChoicePattern("D1", ISHLTCodierung.DefaultD1List());
                string patternD = $@"(?<D>(D\s*{choicepatternD})?)";

                string choicepatternE = ChoicePattern("E1", ISHLTCodierung.DefaultE1List());
                string patternE = $@"(?<E>(E\s*{choicepatternE})?)";

                // Every group is optional, so the match always succeeds at the start of the
                // string, possibly empty. Letters are only captured in the order A to E and
                // case-sensitively. Example: "A0 B1R C1" captures A1 = 0, B1 = 1R and C1 = 1, and
                // leaves D1 and E1 empty.
                string pattern = $@"\s*{patternA}\s*{patternB}\s*{patternC}\s*{patternD}\s*{patternE}";
                Match ishlt_match = Regex.Match(_ishlt, pattern);

                // A named group that took no part in the match gives an empty string, not null.
                // Unmatched letters therefore get empty grades, which the emptiness properties
                // treat as absent.
                string matchvalue_A = ishlt_match?.Groups["A"]?.Value;
                string matchvalue_A1 = ishlt_match?.Groups["A1"]?.Value;

                string matchvalue_B = ishlt_match?.Groups["B"]?.Value;
                string matchvalue_B1 = ishlt_match?.Groups["B1"]?.Value;

                string matchvalue_C = ishlt_match?.Groups["C"]?.Value;
                string matchvalue_C1 = ishlt_match?.Groups["C1"]?.Value;

                string matchvalue_D = ishlt_match?.Groups["D"]?.Value;
                string matchvalue_D1 = ishlt_match?.Groups["D1"]?.Value;

                string matchvalue_E = ishlt_match?.Groups["E"]?.Value;
                string matchvalue_E1 = ishlt_match?.Groups["E1"]?.Value;


                result.A1 = matchvalue_A1?.Trim(); //= '0'

                result.B1 = matchvalue_B1?.Trim(); //= '1R'

                result.C1 = matchvalue_C1?.Trim(); //= '1'

                result.D1 = matchvalue_D1?.Trim(); //= '0'

                result.E1 = matchvalue_E1?.Trim(); //= '0'


            }
            catch (Exception e)
            {
                // Logs the normalized input, then falls through and returns the result with
                // whatever grades were set before the exception.
                BRARETIA.IO.Log.Log.Warning("ISHLTCodierung.Read: Ausnahme beim Lesen von '" + _ishlt + "'", e);
            }
            return result;
        }
        private static string ChoicePattern(string groupname, IEnumerable<string> choices)
        {
            // Brackets, plus and minus inside a choice are wrapped in character classes so they
            // match literally and do not act as regex syntax.
            choices = choices.Select(s => s.Replace("(", @"[(]").Replace(")", @"[)]").Replace("+", @"[+]").Replace("-", @"[-]"));
            // Example: group name A1 with the choices 0, 1 and X gives (?<A1>(0|1|X)?). The
            // alternatives are tried left to right, and the whole group may match nothing.
            string choicepattern = "(" + string.Join("|", choices) + ")?";
            string result = $@"(?<{groupname}>{choicepattern})";
            return result;
        }


    }
}
