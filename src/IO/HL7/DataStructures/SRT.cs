/*
 * Converts a sort specification (an ST SortByField and an ID Sequencing) to and from its
 * component-separated text, using the separators held by the passed HL7Message. GetFieldValue
 * joins the two parts' own output with a component separator and trims trailing separators.
 * SetFieldValue splits on that separator and fills up to two parts, with no sub-component swap in
 * either direction.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class SRT : Base, IComplex
    {
        public ST SortByField { get; set; }
        public ID Sequencing { get; set; }

        public override String GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            if ((SortByField == null) && (Sequencing == null))
            {
                return null;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            StringBuilder HL7Value = new StringBuilder();

            String SortByFieldHL7Value = null;
            if (SortByField != null)
            {
                SortByFieldHL7Value = SortByField.GetFieldValue(message);
            }
            HL7Value.Append(SortByFieldHL7Value);
            // The separator is written even when SortByField is missing. So a lone Sequencing "A"
            // comes out as "^A" and is read back into the second part.
            HL7Value.Append(CP);

            String SequencingHL7Value = null;
            if (Sequencing != null)
            {
                SequencingHL7Value = Sequencing.GetFieldValue(message);
            }
            HL7Value.Append(SequencingHL7Value);

            String value = HL7Value.ToString();
            // With only SortByField "F" set, "F^" is trimmed to "F".
            while (value.EndsWith(CP.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, (value.Length - CP.ToString().Length));
            }
            return value;
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            SortByField = null;
            Sequencing = null;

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

            // Pieces past the second are ignored. An empty piece still creates its part but leaves
            // it unfilled.
            String[] hl7values = hl7value.Split(CP);

            if (hl7values.Length >= 1)
            {
                SortByField = new ST();
                if (!String.IsNullOrEmpty(hl7values[0]))
                {
                    String unescapedHl7Value = hl7values[0];
                    SortByField.SetFieldValue(message, unescapedHl7Value);
                }
            }

            if (hl7values.Length >= 2)
            {
                Sequencing = new ID();
                if (!String.IsNullOrEmpty(hl7values[1]))
                {
                    String unescapedHl7Value = hl7values[1];
                    Sequencing.SetFieldValue(message, unescapedHl7Value);
                }
            }
        }
    }
}
