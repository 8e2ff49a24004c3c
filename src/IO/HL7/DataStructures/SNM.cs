/*
 * Holds a string of telephone number digits and converts it to and from escaped text, using the
 * passed HL7Message's escaping.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class SNM : Base, ISimple
    {
        /// <summary>
        /// Has no access modifier, so it is private. It is set only by the constructor or by
        /// SetFieldValue.
        /// </summary>
        String StringOfTelephoneNumberDigits { get; set; }

        public SNM()
            : this(null)
        {
        }

        public SNM(String stringOfTelephoneNumberDigits)
        {
            this.StringOfTelephoneNumberDigits = stringOfTelephoneNumberDigits;
        }

        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            if (StringOfTelephoneNumberDigits == null)
            {
                return null;
            }

            StringBuilder HL7Value = new StringBuilder();
            HL7Value.Append(message.EscapeText(StringOfTelephoneNumberDigits));
            return HL7Value.ToString();
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            // Cleared first, so a null message or value leaves it null.
            StringOfTelephoneNumberDigits = null;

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

            // Only the first component-separated piece is kept and unescaped, so "123^x" stores
            // "123".
            String[] hl7values = hl7value.Split(CP);

            if (hl7values.Length >= 1)
            {
                StringOfTelephoneNumberDigits = message.UnescapeText(hl7values[0]);
            }
        }
    }
}
