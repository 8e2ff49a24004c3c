// BRARETIA.IO.HL7
//
namespace BRARETIA.IO.HL7.DataStructures
{
    using System;
    using System.Text;

    /// <summary>
    /// HL7: Occurrence Span and Code
    /// </summary>
    public class OSP : Base, IComplex
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OSP()
            : this(null, DateTime.MinValue, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="code"></param>
        public OSP(string code)
            : this(code, DateTime.MinValue, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="code"></param>
        /// <param name="start"></param>
        /// <param name="stop"></param>
        public OSP(string code, DateTime start, DateTime stop)
        {
            // All three parts are created, so even the parameterless constructor yields a code and
            // two dates; the dates default to DateTime.MinValue, and GetFieldValue writes whatever
            // DT gives for that value.
            OccurrenceSpanCode = new CNE(code);
            OccurrenceSpanStartDate = new DT(start);
            OccurrenceSpanStopDate = new DT(stop);
        }

        /// <summary>
        /// OccurrenceSpanCode 
        /// </summary>
        public CNE OccurrenceSpanCode { get; set; }

        /// <summary>
        /// OccurrenceSpanStartDate
        /// </summary>
        public DT OccurrenceSpanStartDate { get; set; }

        /// <summary>
        /// OccurrenceSpanStopDate
        /// </summary>
        public DT OccurrenceSpanStopDate { get; set; }

        /// <summary>
        /// Generate and return the HL7 formatted value
        /// </summary>
        /// <param name="message">HL7Message</param>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;
            
            // Null is returned only when all three parts are null, which happens after
            // SetFieldValue with null or empty input, not after construction.
            if (OccurrenceSpanCode == null && OccurrenceSpanStartDate == null && OccurrenceSpanStopDate == null)
                return null;

            char componentSeparator = message.BinaryComponentSeparator;
            // The code is a CNE composite, so its component separators must become subcomponent
            // separators before it is placed inside a single component.
            char subcomponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder s = new StringBuilder();

            string occurrenceSpanCode = null;
            // With '^' and '&', a code text of "A^B^C" is embedded as "A&B&C", so the outer split
            // later sees it as one component.
            if (OccurrenceSpanCode != null)
                occurrenceSpanCode = OccurrenceSpanCode.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(occurrenceSpanCode);
            s.Append(componentSeparator);

            string occurrenceSpanStartDate = null;
            // Dates are single values and are appended without any swap.
            if (OccurrenceSpanStartDate != null)
                occurrenceSpanStartDate = OccurrenceSpanStartDate.GetFieldValue(message);
            s.Append(occurrenceSpanStartDate);
            // Separators follow the code and the start date even when they are null, so the stop
            // date stays at index 2; with '^', a start date "D" alone becomes "^D^" and trims to
            // "^D".
            s.Append(componentSeparator);

            string occurrenceSpanStopDate = null;
            if (OccurrenceSpanStopDate != null)
                occurrenceSpanStopDate = OccurrenceSpanStopDate.GetFieldValue(message);
            s.Append(occurrenceSpanStopDate);

            string str = s.ToString();
            // Trailing separators from missing trailing parts are stripped one at a time.
            while (str.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                str = str.Substring(0, str.Length - componentSeparator.ToString().Length);
            }

            return str;
        }

        /// <summary>
        /// parse the HL7 field value
        /// </summary>
        /// <param name="message">HL7Message</param>
        /// <param name="hl7value">HL7 field value</param>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // All three parts are cleared first, so a null message or empty input leaves every
            // part null and drops the constructor defaults.
            OccurrenceSpanCode = null;
            OccurrenceSpanStartDate = null;
            OccurrenceSpanStopDate = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            char componentSeparator = message.BinaryComponentSeparator;
            char subcomponentSeparator = message.BinarySubComponentSeparator;

            // For example, "A&B^D1" splits into "A&B" and "D1": the code is rebuilt from "A^B",
            // the start date is parsed from "D1", and the stop date stays null because there is no
            // third token.
            string[] tokens = hl7value.Split(componentSeparator);
            if (tokens.Length > 0)
            {
                OccurrenceSpanCode = new CNE();
                if (String.IsNullOrEmpty(tokens[0]) == false)
                {
                    // The code token has its separators swapped back and is not unescaped, which
                    // matches the writer; the date tokens are passed on as they are.
                    string token = tokens[0].Replace(subcomponentSeparator, componentSeparator);
                    OccurrenceSpanCode.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 1)
            {
                // An empty start token, as in "A^^D2", still creates a DT but leaves it unparsed,
                // while the stop date receives "D2".
                OccurrenceSpanStartDate = new DT();
                if (String.IsNullOrEmpty(tokens[1]) == false)
                {
                    string token = tokens[1];
                    OccurrenceSpanStartDate.SetFieldValue(message, token);
                }
            }
            
            if (tokens.Length > 2)
            {
                // Index 2 is the last one read; further components are ignored.
                OccurrenceSpanStopDate = new DT();
                if (String.IsNullOrEmpty(tokens[2]) == false)
                {
                    string token = tokens[2];
                    OccurrenceSpanStopDate.SetFieldValue(message, token);
                }
            }
        }
    }
}
