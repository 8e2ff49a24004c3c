/*
 * Pairs a money value with a charge code, both composite types, in one HL7 field of two slots. On
 * output, each part's own component separators become subcomponent separators so it fits in one
 * slot, and the two slots are joined with the component separator. On input, the field is split on
 * component separators first, and each slot's subcomponent separators are turned back before the
 * part parses it.
 */
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// monetary amount with charge code
    /// </summary>
    public class MOC : Base, IComplex
    {
        public MO MonetaryAmount { get; set; }
        public CE ChargeCode { get; set; }

        /// <summary>
        /// The literal 0 chains to the int overload and on into MO(int). Every constructor creates
        /// only MonetaryAmount, leaving ChargeCode null.
        /// </summary>
        public MOC() : this(0)
        {
        }

        public MOC(short monetaryAmount)
        {
            MonetaryAmount = new MO(monetaryAmount);
        }

        public MOC(int monetaryAmount)
        {
            MonetaryAmount = new MO(monetaryAmount);
        }

        public MOC(float monetaryAmount)
        {
            MonetaryAmount = new MO(monetaryAmount);
        }

        public MOC(decimal monetaryAmount)
        {
            MonetaryAmount = new MO(monetaryAmount);
        }

        /// <inheritdoc />
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;

            if (MonetaryAmount == null && ChargeCode == null)
                return null;

            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var fieldString = new System.Text.StringBuilder();

            string MonetaryAmount_Val = null;
            // With ^ and & as separators, an MO output of "10^USD" is appended as "10&USD". The
            // charge code is nested the same way below.
            if (MonetaryAmount != null)
                MonetaryAmount_Val = MonetaryAmount.GetFieldValue(message).
                    Replace(binComponentSeperator, binSubComponentSeperator);
            // Append the value with subcomponent separators
            fieldString.Append(MonetaryAmount_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string ChargeCode_Val = null;
            if (ChargeCode != null)
                ChargeCode_Val = ChargeCode.GetFieldValue(message).
                    Replace(binComponentSeperator, binSubComponentSeperator);
            // Append the value with subcomponent separators
            fieldString.Append(ChargeCode_Val);

            // Trim any trailing Component Separators
            string value = fieldString.ToString();
            // Trailing empty slots are removed, so an amount with no charge code is written as its
            // nested text alone.
            while (value.EndsWith(binComponentSeperator.ToString(), StringComparison.Ordinal))
                value = value.Substring(0, value.Length - binComponentSeperator.ToString().Length);

            return value;
        }

        /// <inheritdoc />
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Both parts are cleared first; empty input or a null message leaves the object empty.
            MonetaryAmount = null;
            ChargeCode = null;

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
                MonetaryAmount = new MO();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[0]))
                {
                    // Restores the nested separators after the outer split: slot "10&USD" reaches
                    // MO as "10^USD", which MO then splits into quantity and denomination. Doing
                    // the swap before the outer split would cut the field into the wrong slots.
                    var temp = valueStringComponentBreakApart[0].
                        Replace(binSubComponentSeperator, binComponentSeperator);
                    MonetaryAmount.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 1)
            {
                // ChargeCode exists only when the input has a second slot; "10&USD" alone leaves
                // it null.
                ChargeCode = new CE();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[1]))
                {
                    var temp = valueStringComponentBreakApart[1].
                        Replace(binSubComponentSeperator, binComponentSeperator);
                    ChargeCode.SetFieldValue(message, temp);
                }
            }
        }
    }
}
