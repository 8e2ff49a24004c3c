// BRARETIA.IO.HL7
//
namespace BRARETIA.IO.HL7.DataStructures
{
    using System;
    using System.Text;

    /// <summary>
    /// HL7: Numeric Array
    /// </summary>
    public class NA : Base, IComplex
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NA()
        {

        }

        /// <summary>
        /// Value1 
        /// </summary>
        public NM Value1 { get; set; }

        /// <summary>
        /// Value2
        /// </summary>
        public NM Value2 { get; set; }

        /// <summary>
        /// Value3
        /// </summary>
        public NM Value3 { get; set; }

        /// <summary>
        /// Value4
        /// </summary>
        public NM Value4 { get; set; }

        /// <summary>
        /// Generate and return the HL7 formatted value
        /// </summary>
        /// <param name="message">HL7Message</param>
        public override string GetFieldValue(HL7Message message)
        {
            // Without a message there is no separator to join with, so null is returned instead of
            // any text.
            if (message == null)
                return null;
            
            // Null is returned only when all four parts are null; a single non-null part is enough
            // to build the text, even if the others are missing.
            if (Value1 == null && Value2 == null && Value3 == null && Value4 == null)
                return null;

            // The separator is read from the message on each call, so the same NA is written with
            // whatever delimiter that message uses.
            char componentSeparator = message.BinaryComponentSeparator;

            StringBuilder hl7 = new StringBuilder();

            // Each missing part still adds the separator after it, which keeps later parts in
            // their positions; for example Value1 = 1.5 and Value3 = 2 with '^' build "1.5^^2^"
            // before the trim.
            string s1 = null;
            if (Value1 != null)
                s1 = Value1.GetFieldValue(message);
            hl7.Append(s1);
            hl7.Append(componentSeparator);

            string s2 = null;
            if (Value2 != null)
                s2 = Value2.GetFieldValue(message);
            hl7.Append(s2);
            hl7.Append(componentSeparator);

            string s3 = null;
            if (Value3 != null)
                s3 = Value3.GetFieldValue(message);
            hl7.Append(s3);
            hl7.Append(componentSeparator);

            string s4 = null;
            if (Value4 != null)
                s4 = Value4.GetFieldValue(message);
            // The fourth part has no separator after it, so separators are left at the end only by
            // empty trailing parts.
            hl7.Append(s4);

            string str = hl7.ToString();
            // Trailing separators are stripped one at a time, so "1.5^^2^" becomes "1.5^^2".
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
            // All parts are cleared first, so a null message or empty input leaves the object with
            // no parts rather than with older values.
            Value1 = null;
            Value2 = null;
            Value3 = null;
            Value4 = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            char componentSeparator = message.BinaryComponentSeparator;

            // Split yields one token more than the number of separators, so "3^^7" gives "3", ""
            // and "7"; tokens after the fourth are ignored.
            string[] tokens = hl7value.Split(componentSeparator);
            if (tokens.Length > 0)
            {
                // A token that is present but empty still creates an NM holding 0, while a missing
                // token leaves the part null; "3^^7" sets Value2 to 0 and leaves Value4 null.
                Value1 = new NM();
                if (String.IsNullOrEmpty(tokens[0]) == false)
                {
                    string token = tokens[0];
                    Value1.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 1)
            {
                Value2 = new NM();
                if (String.IsNullOrEmpty(tokens[1]) == false)
                {
                    string token = tokens[1];
                    Value2.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 2)
            {
                Value3 = new NM();
                if (String.IsNullOrEmpty(tokens[2]) == false)
                {
                    string token = tokens[2];
                    Value3.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 3)
            {
                Value4 = new NM();
                if (String.IsNullOrEmpty(tokens[3]) == false)
                {
                    string token = tokens[3];
                    Value4.SetFieldValue(message, token);
                }
            }
        }
    }
}
