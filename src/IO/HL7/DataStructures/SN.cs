/*
 * Converts a four-part value (Comparator, Num1, Separator and Num2) to and from its
 * component-separated text, using the separators held by the passed HL7Message. GetFieldValue
 * appends each present part's own output in order, puts component separators after the first two
 * parts, and trims trailing separators. SetFieldValue splits on the component separator and fills
 * up to four parts from the pieces. No piece gets a sub-component swap in either direction.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class SN : Base, IComplex
    {
        public ST Comparator { get; set; }
        public NM Num1 { get; set; }
        public ST Separator { get; set; }
        public NM Num2 { get; set; }

        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            // Null is returned only when all four parts are null. Otherwise even all-empty parts
            // produce a string, which may be empty after trimming.
            if ((Comparator == null) && (Num1 == null) && (Separator == null) && (Num2 == null))
            {
                return null;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            StringBuilder HL7Value = new StringBuilder();

            String ComparatorHL7Value = null;
            if (Comparator != null)
            {
                ComparatorHL7Value = Comparator.GetFieldValue(message);
            }
            HL7Value.Append(ComparatorHL7Value);
            HL7Value.Append(CP);

            String Num1HL7Value = null;
            if (Num1 != null)
            {
                Num1HL7Value = Num1.GetFieldValue(message);
            }
            HL7Value.Append(Num1HL7Value);
            HL7Value.Append(CP);

            String SeparatorHL7Value = null;
            if (Separator != null)
            {
                SeparatorHL7Value = Separator.GetFieldValue(message);
            }
            HL7Value.Append(SeparatorHL7Value);

            String Num2HL7Value = null;
            if (Num2 != null)
            {
                Num2HL7Value = Num2.GetFieldValue(message);
            }
            HL7Value.Append(Num2HL7Value);

            String value = HL7Value.ToString();
            // Strips every trailing component separator. With only Comparator ">" set, ">^^"
            // becomes ">".
            while (value.EndsWith(CP.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, (value.Length - CP.ToString().Length));
            }
            return value;
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            // All parts are reset first, so a null message or empty input leaves the value empty.
            Comparator = null;
            Num1 = null;
            Separator = null;
            Num2 = null;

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

            // Pieces beyond the fourth are ignored, and fewer pieces leave the later parts null.
            // So "<^5" sets Comparator and Num1 and leaves Separator and Num2 null.
            String[] hl7values = hl7value.Split(CP);

            if (hl7values.Length >= 1)
            {
                Comparator = new ST();
                // An empty piece still creates the part but leaves it unfilled, which keeps it
                // distinct from a missing piece.
                if (!String.IsNullOrEmpty(hl7values[0]))
                {
                    String unescapedHl7Value = hl7values[0];
                    Comparator.SetFieldValue(message, unescapedHl7Value);
                }
            }

            if (hl7values.Length >= 2)
            {
                Num1 = new NM();
                if (!String.IsNullOrEmpty(hl7values[1]))
                {
                    String unescapedHl7Value = hl7values[1];
                    Num1.SetFieldValue(message, unescapedHl7Value);
                }
            }

            if (hl7values.Length >= 3)
            {
                Separator = new ST();
                if (!String.IsNullOrEmpty(hl7values[2]))
                {
                    String unescapedHl7Value = hl7values[2];
                    Separator.SetFieldValue(message, unescapedHl7Value);
                }
            }

            if (hl7values.Length >= 4)
            {
                Num2 = new NM();
                if (!String.IsNullOrEmpty(hl7values[3]))
                {
                    String unescapedHl7Value = hl7values[3];
                    Num2.SetFieldValue(message, unescapedHl7Value);
                }
            }
        }
    }
}
