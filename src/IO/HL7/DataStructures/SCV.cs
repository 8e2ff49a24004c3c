/*
 * Converts a value made of a CWE ParameterClass and an ST ParameterValue to and from one
 * component-separated string, using both separator characters from the passed HL7Message.
 * GetFieldValue gathers each present part's own text, joins the two and trims trailing separators.
 * SetFieldValue splits the string and hands each piece to a new part object, so the two methods
 * mirror each other's separator swap.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class SCV : Base, IComplex
    {
        public CWE ParameterClass { get; set; }
        public ST ParameterValue { get; set; }

        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            if ((ParameterClass == null) && (ParameterValue == null))
            {
                return null;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            StringBuilder HL7Value = new StringBuilder();

            String ParameterClassHL7Value = null;
            if (ParameterClass != null)
            {
                // The class's own output may hold component separators, so they become
                // sub-component separators and the reader's split on CP keeps the class as one
                // piece. With ^ and & as separators, "A^B" is written as "A&B".
                ParameterClassHL7Value = ParameterClass.GetFieldValue(message).Replace(CP, RP);
            }
            HL7Value.Append(ParameterClassHL7Value);
            HL7Value.Append(CP);

            String ParameterValueHL7Value = null;
            if (ParameterValue != null)
            {
                ParameterValueHL7Value = ParameterValue.GetFieldValue(message);
            }
            // The plain string value, like the coded part, was already produced by
            // its own GetFieldValue.
            HL7Value.Append(ParameterValueHL7Value);

            String value = HL7Value.ToString();
            // Drops trailing separators, so a value with only a class, "A&B^", comes out as "A&B".
            while (value.EndsWith(CP.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, (value.Length - CP.ToString().Length));
            }
            return value;
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            // Both parts are cleared before the early returns, so a null message or empty input
            // leaves no old values behind.
            ParameterClass = null;
            ParameterValue = null;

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
                // A part is created whenever its piece exists, even an empty one, so "^x" yields a
                // class object that stays unfilled.
                ParameterClass = new CWE();
                if (!String.IsNullOrEmpty(hl7values[0]))
                {
                    String ParameterClassHL7Value = hl7values[0].Replace(RP, CP);
                    ParameterClass.SetFieldValue(message, ParameterClassHL7Value);
                }
            }

            if (hl7values.Length >= 2)
            {
                ParameterValue = new ST();
                if (!String.IsNullOrEmpty(hl7values[1]))
                {
                    String unescapedHl7Value = hl7values[1];
                    ParameterValue.SetFieldValue(message, unescapedHl7Value);
                }
            }
        }
    }
}
