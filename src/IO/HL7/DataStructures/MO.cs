/*
 * Represents an amount with an optional denomination as two HL7 components, quantity then
 * denomination. GetFieldValue joins them with the message's component separator and trims trailing
 * separators. SetFieldValue splits on that separator and parses the two pieces by position.
 */
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// money data type
    /// </summary>
    public class MO : Base, IComplex
    {
        public NM Quantity { get; set; }
        public ID Denomination { get; set; }

        /// <summary>
        /// The literal 0 is an int, so this chains to the int overload. A default MO has a Quantity
        /// but no Denomination.
        /// </summary>
        public MO() : this(0)
        {
        }

        /// <summary>
        /// Each numeric overload builds only Quantity; Denomination stays null until assigned or
        /// parsed.
        /// </summary>
        public MO(short quantity)
        {
            Quantity = new NM(quantity);
        }

        public MO(int quantity)
        {
            Quantity = new NM(quantity);
        }

        public MO(float quantity)
        {
            Quantity = new NM(quantity);
        }

        public MO(decimal quantity)
        {
            Quantity = new NM(quantity);
        }

        /// <inheritdoc />
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;

            // Null only when both parts are unset. Every constructor sets Quantity, so this
            // happens only after a reset or an explicit null assignment.
            if (Quantity == null && Denomination == null)
                return null;

            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var fieldString = new System.Text.StringBuilder();

            string Quantity_Val = null;
            if (Quantity != null)
                Quantity_Val = Quantity.GetFieldValue(message);
            fieldString.Append(Quantity_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Denomination_Val = null;
            if (Denomination != null)
                Denomination_Val = Denomination.GetFieldValue(message);
            fieldString.Append(Denomination_Val);

            // Trim any trailing Component Separators
            string value = fieldString.ToString();
            // With only Denomination "USD" set, the result is "^USD": the leading empty slot
            // stays, since only trailing separators are trimmed. With only a quantity, no
            // separator is left.
            while (value.EndsWith(binComponentSeperator.ToString(), StringComparison.Ordinal))
                value = value.Substring(0, value.Length - binComponentSeperator.ToString().Length);

            return value;
        }

        /// <inheritdoc />
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Cleared first, so a null message or empty input leaves both parts null.
            Quantity = null;
            Denomination = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var valueStringComponentBreakApart = hl7value.Split(
                new char[] { binComponentSeperator }, System.StringSplitOptions.None);

            if (valueStringComponentBreakApart.Length > 0)
            {
                Quantity = new NM();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[0]))
                {
                    var temp = valueStringComponentBreakApart[0];
                    Quantity.SetFieldValue(message, temp);
                }
            }

            // Denomination is created only when the input has a second piece. Input holding just a
            // quantity leaves it null.
            if (valueStringComponentBreakApart.Length > 1)
            {
                Denomination = new ID();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[1]))
                {
                    var temp = valueStringComponentBreakApart[1];
                    Denomination.SetFieldValue(message, temp);
                }
            }
        }
    }
}
