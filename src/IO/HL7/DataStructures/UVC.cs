/*
 * Converts a CNE ValueCode and an MO ValueAmount to and from component-separated text, using the
 * separators held by the passed HL7Message. GetFieldValue turns component separators inside each
 * part's own output into sub-component separators, joins the two and trims trailing separators.
 * SetFieldValue splits the text and reverses that swap before each part reads its piece.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class UVC : Base, IComplex
    {
        public CNE ValueCode { get; set; }
        public MO ValueAmount { get; set; }

        public UVC()
            : this(null)
        {
        }

        /// <summary>
        /// The code part is created from the given string even when it is null, as in the default
        /// constructor. So a new UVC always has a ValueCode, and its output is left to CNE.
        /// </summary>
        public UVC(String valueCode)
        {
            this.ValueCode = new CNE(valueCode);
        }

        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            if ((ValueCode == null) && (ValueAmount == null))
            {
                return null;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            StringBuilder HL7Value = new StringBuilder();

            String ValueCodeHL7Value = null;
            if (ValueCode != null)
            {
                ValueCodeHL7Value = ValueCode.GetFieldValue(message).Replace(CP, RP);
            }
            HL7Value.Append(ValueCodeHL7Value);
            HL7Value.Append(CP);

            String ValueAmountHL7Value = null;
            if (ValueAmount != null)
            {
                // With ^ and & as separators, an amount whose output is "10^X" is written as
                // "10&X", after the code and a separator.
                ValueAmountHL7Value = ValueAmount.GetFieldValue(message).Replace(CP, RP);
            }
            HL7Value.Append(ValueAmountHL7Value);

            String value = HL7Value.ToString();
            while (value.EndsWith(CP.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, (value.Length - CP.ToString().Length));
            }
            return value;
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            // Both parts are reset before the early returns, so a null message or empty text
            // leaves neither set.
            ValueCode = null;
            ValueAmount = null;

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
                // A part is created for any existing piece, even an empty one. So "^10&X" gives an
                // unfilled code and an amount read from "10^X".
                ValueCode = new CNE();
                if (!String.IsNullOrEmpty(hl7values[0]))
                {
                    String ValueCodeHL7Value = hl7values[0].Replace(RP, CP);
                    ValueCode.SetFieldValue(message, ValueCodeHL7Value);
                }
            }

            if (hl7values.Length >= 2)
            {
                ValueAmount = new MO();
                if (!String.IsNullOrEmpty(hl7values[1]))
                {
                    String ValueAmountHL7Value = hl7values[1].Replace(RP, CP);
                    ValueAmount.SetFieldValue(message, ValueAmountHL7Value);
                }
            }
        }
    }
}
