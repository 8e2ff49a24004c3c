/*
 * Holds a plain text value and converts it to and from escaped text, using the passed HL7Message's
 * escaping. Null text is written as null.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class ST : Base, ISimple
    {
        public String StringData { get; set; }

        public ST()
            : this(null)
        {
        }

        public ST(String stringData)
        {
            this.StringData = stringData;
        }

        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            if (StringData == null)
            {
                return null;
            }

            StringBuilder HL7Value = new StringBuilder();
            HL7Value.Append(message.EscapeText(StringData));
            return HL7Value.ToString();
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            // Reset first, so a null message or value leaves StringData null.
            StringData = null;

            if (message == null)
            {
                return;
            }

            if (hl7value == null)
            {
                return;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            // Only the first component-separated piece is kept and then unescaped, so "abc^def"
            // stores "abc".
            String[] hl7values = hl7value.Split(CP);

            if (hl7values.Length >= 1)
            {
                StringData = message.UnescapeText(hl7values[0]);
            }
        }
    }
}
