/*
 * Holds an indicator, a quantity and a denomination as three HL7 components, in that order.
 * GetFieldValue joins the parts with the message's component separator and drops trailing empty
 * slots. SetFieldValue splits on the same separator and fills the parts by position; none of them
 * is nested.
 */
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// money or percentage
    /// </summary>
    public class MOP : Base, IComplex
    {
        public ID Indicator { get; set; }
        public NM Quantity { get; set; }
        public ID Denomination { get; set; }

        public MOP() : this(null)
        {
        }

        /// <summary>
        /// Only Indicator is created by either constructor; Quantity and Denomination stay null
        /// until assigned or parsed.
        /// </summary>
        public MOP(string indicator)
        {
            Indicator = new ID(indicator);
        }

        /// <inheritdoc />
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;

            // Null only when all three parts are unset. For a constructed MOP, that requires
            // Indicator to be set to null or a prior reset.
            if (Indicator == null && Quantity == null && Denomination == null)
                return null;

            // Separators come from the message, which is why a null message returned null above.
            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var fieldString = new System.Text.StringBuilder();

            string Indicator_Val = null;
            if (Indicator != null)
                Indicator_Val = Indicator.GetFieldValue(message);
            fieldString.Append(Indicator_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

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
            // With ^ as the separator, an indicator "P", a quantity writing "5" and no
            // denomination give "P^5^", trimmed to "P^5". An indicator with no text and the same
            // quantity give "^5".
            while (value.EndsWith(binComponentSeperator.ToString(), StringComparison.Ordinal))
                value = value.Substring(0, value.Length - binComponentSeperator.ToString().Length);

            return value;
        }

        /// <inheritdoc />
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Reset first, so an early return leaves all parts null.
            Indicator = null;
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

            // A part is created for every slot present, even an empty one. So "P^^" yields a
            // Quantity and a Denomination with no value, while "P" leaves both null.
            if (valueStringComponentBreakApart.Length > 0)
            {
                Indicator = new ID();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[0]))
                {
                    var temp = valueStringComponentBreakApart[0];
                    Indicator.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 1)
            {
                Quantity = new NM();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[1]))
                {
                    var temp = valueStringComponentBreakApart[1];
                    Quantity.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 2)
            {
                // A fourth piece and any beyond it are ignored.
                Denomination = new ID();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[2]))
                {
                    var temp = valueStringComponentBreakApart[2];
                    Denomination.SetFieldValue(message, temp);
                }
            }
        }
    }
}
