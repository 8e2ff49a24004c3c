/*
 * Converts a four-part record (three ST parts and a DT part) to and from its component-separated
 * text, using the separators held by the passed HL7Message. GetFieldValue appends each present
 * part's own output in order with component separators between them, then trims trailing
 * separators. SetFieldValue splits the text and fills up to four parts. Neither direction swaps
 * separators, so each piece is passed through as its type wrote it or will read it.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class SPD : Base, IComplex
    {
        public ST SpecialtyName { get; set; }
        public ST GoverningBoard { get; set; }
        public ST EligibleOrCertified { get; set; }
        public DT DateOfCertification { get; set; }

        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            // Null is returned only when all four parts are null. Parts that exist but are empty
            // yield an empty string after trimming.
            if ((SpecialtyName == null) && (GoverningBoard == null) && (EligibleOrCertified == null) && (DateOfCertification == null))
            {
                return null;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            StringBuilder HL7Value = new StringBuilder();

            String SpecialtyNameHL7Value = null;
            if (SpecialtyName != null)
            {
                SpecialtyNameHL7Value = SpecialtyName.GetFieldValue(message);
            }
            HL7Value.Append(SpecialtyNameHL7Value);
            // A separator follows each of the first three parts even when the part is missing,
            // which keeps later parts at their positions. With only GoverningBoard "B", the text
            // is "^B^^", trimmed to "^B".
            HL7Value.Append(CP);

            String GoverningBoardHL7Value = null;
            if (GoverningBoard != null)
            {
                GoverningBoardHL7Value = GoverningBoard.GetFieldValue(message);
            }
            HL7Value.Append(GoverningBoardHL7Value);
            HL7Value.Append(CP);

            String EligibleOrCertifiedHL7Value = null;
            if (EligibleOrCertified != null)
            {
                EligibleOrCertifiedHL7Value = EligibleOrCertified.GetFieldValue(message);
            }
            HL7Value.Append(EligibleOrCertifiedHL7Value);
            HL7Value.Append(CP);

            String DateOfCertificationHL7Value = null;
            if (DateOfCertification != null)
            {
                DateOfCertificationHL7Value = DateOfCertification.GetFieldValue(message);
            }
            // The date is appended like the text components, as the date's own output
            // wrote it.
            HL7Value.Append(DateOfCertificationHL7Value);

            String value = HL7Value.ToString();
            // Only the end is trimmed, so leading separators stay; that is what lets the reader
            // place "^B" in the second part.
            while (value.EndsWith(CP.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, (value.Length - CP.ToString().Length));
            }
            return value;
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            // All parts are reset before the early returns, so a reused object never keeps old
            // values.
            SpecialtyName = null;
            GoverningBoard = null;
            EligibleOrCertified = null;
            DateOfCertification = null;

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

            // Pieces past the fourth are ignored. A missing piece leaves its part null, while an
            // empty one creates an unfilled part, so "^B" gives an empty SpecialtyName and a
            // filled GoverningBoard.
            String[] hl7values = hl7value.Split(CP);

            if (hl7values.Length >= 1)
            {
                SpecialtyName = new ST();
                if (!String.IsNullOrEmpty(hl7values[0]))
                {
                    String unescapedHl7Value = hl7values[0];
                    SpecialtyName.SetFieldValue(message, unescapedHl7Value);
                }
            }

            if (hl7values.Length >= 2)
            {
                GoverningBoard = new ST();
                if (!String.IsNullOrEmpty(hl7values[1]))
                {
                    String unescapedHl7Value = hl7values[1];
                    GoverningBoard.SetFieldValue(message, unescapedHl7Value);
                }
            }

            if (hl7values.Length >= 3)
            {
                EligibleOrCertified = new ST();
                if (!String.IsNullOrEmpty(hl7values[2]))
                {
                    String unescapedHl7Value = hl7values[2];
                    EligibleOrCertified.SetFieldValue(message, unescapedHl7Value);
                }
            }

            if (hl7values.Length >= 4)
            {
                // Component four is parsed as a date, mirroring how it was written
                // applied when writing.
                DateOfCertification = new DT();
                if (!String.IsNullOrEmpty(hl7values[3]))
                {
                    String unescapedHl7Value = hl7values[3];
                    DateOfCertification.SetFieldValue(message, unescapedHl7Value);
                }
            }
        }
    }
}
