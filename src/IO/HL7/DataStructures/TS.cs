/*
 * Converts a timestamp (a DTM Time and an ID DegreeOfPrecision) to and from component-separated
 * text, using the separators held by the passed HL7Message. GetFieldValue writes the time's own
 * output and adds the precision only when its CodedValue is set. SetFieldValue splits on the
 * component separator, filling the time from the first piece and the precision from the second.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class TS : Base, IComplex
    {
        public DTM Time { get; set; }
        public ID DegreeOfPrecision { get; set; }

        /// <summary>
        /// Both constructors give Time a DTM holding the given value. So even a default TS passes
        /// the null check in GetFieldValue and leaves the output to DTM.
        /// </summary>
        public TS()
            : this(DateTime.MinValue)
        {
        }

        public TS(DateTime datetime)
        {
            Time = new DTM(datetime);
        }

        public override String GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            if ((Time == null) && (DegreeOfPrecision == null))
            {
                return null;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            StringBuilder HL7Value = new StringBuilder();

            String TimeHL7Value = null;
            if (Time != null)
            {
                TimeHL7Value = Time.GetFieldValue(message);
            }
            HL7Value.Append(TimeHL7Value);

            // Without a precision code, the time text is returned as is, untrimmed. With one, a
            // separator and the code follow, as in "T^Y" where T is the time text.
            if ((DegreeOfPrecision == null) || (DegreeOfPrecision.CodedValue == null))
            {
                return HL7Value.ToString();
            }
            else
            {
                HL7Value.Append(CP);
                String DegreeOfPrecisionHL7Value = null;
                if (DegreeOfPrecision != null)
                {
                    DegreeOfPrecisionHL7Value = DegreeOfPrecision.GetFieldValue(message);
                }
                HL7Value.Append(DegreeOfPrecisionHL7Value);
            }

            String value = HL7Value.ToString();
            while (value.EndsWith(CP.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, (value.Length - CP.ToString().Length));
            }
            return value;
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            // Unlike the constructors, this reset leaves Time null, so after reading an empty
            // string the whole value writes as null.
            Time = null;
            DegreeOfPrecision = null;

            if (message == null)
            {
                return;
            }

            if (String.IsNullOrEmpty(hl7value))
            {
                return;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            String[] hl7values = hl7value.Split(CP);

            if (hl7values.Length >= 1)
            {
                Time = new DTM();
                if (!String.IsNullOrEmpty(hl7values[0]))
                {
                    String unescapedHl7Value = hl7values[0];
                    Time.SetFieldValue(message, unescapedHl7Value);
                }
            }

            if (hl7values.Length >= 2)
            {
                DegreeOfPrecision = new ID();
                if (!String.IsNullOrEmpty(hl7values[1]))
                {
                    String unescapedHl7Value = hl7values[1];
                    DegreeOfPrecision.SetFieldValue(message, unescapedHl7Value);
                }
            }
        }
    }
}
