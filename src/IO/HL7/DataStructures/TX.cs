/*
 * Holds free text and converts it to and from escaped text, using the passed HL7Message's
 * escaping. Null text is written as null.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class TX : Base, ISimple
    {
        public String TextData { get; set; }

        public TX()
            : this(null)
        {
        }

        public TX(String textData)
        {
            this.TextData = textData;
        }

        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            if (TextData == null)
            {
                return null;
            }

            StringBuilder HL7Value = new StringBuilder();
            HL7Value.Append(message.EscapeText(TextData));
            return HL7Value.ToString();
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            // Cleared first, so a null message or value leaves TextData null.
            TextData = null;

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

            // Only the first component-separated piece is kept and unescaped, so "line^rest"
            // stores "line".
            String[] hl7values = hl7value.Split(CP);

            if (hl7values.Length >= 1)
            {
                TextData = message.UnescapeText(hl7values[0]);
            }
        }
    }
}
