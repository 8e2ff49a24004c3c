/*
 * Represents a three-part coded value (code, class, description) and converts it to and from one
 * HL7 field. GetFieldValue joins each part's own output with the message's component separator and
 * drops empty trailing parts. SetFieldValue splits on that separator and hands each piece, in the
 * same order, to a fresh part object. Both use the message for separators and escaping, so a null
 * message yields null on output and an empty object on input.
 */
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// data type describes caregiver qualifications
    /// </summary>
    public class JCC : Base, IComplex
    {
        public IS Code { get; set; }
        public IS Class { get; set; }
        public TX Description { get; set; }

        public JCC() : this(null, null, null)
        {
        }

        public JCC(string identifier) : this(identifier, null, null)
        {
        }

        public JCC(string code, string @class) : this(code, @class, null)
        {
        }

        public JCC(string code,
                   string @class,
                   string description)
        {
            // All three shorter constructors chain here, so every part exists even when its text
            // is null. A default JCC therefore passes the all-null check in GetFieldValue and
            // yields an empty string rather than null when none of its parts writes any text.
            Code = new IS(code);
            Class = new IS(@class);
            Description = new TX(description);
        }

        /// <inheritdoc />
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;

            // Null is returned only when every part is unset. Parts that exist but hold no text
            // still go through the join below.
            if (Code == null && Class == null && Description == null)
                return null;

            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var fieldString = new System.Text.StringBuilder();

            string Code_Val = null;
            if (Code != null)
                Code_Val = Code.GetFieldValue(message);
            fieldString.Append(Code_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Class_Val = null;
            if (Class != null)
                Class_Val = Class.GetFieldValue(message);
            fieldString.Append(Class_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Description_Val = null;
            if (Description != null)
                Description_Val = Description.GetFieldValue(message);
            fieldString.Append(Description_Val);

            // Trim any trailing Component Separators
            string value = fieldString.ToString();
            // Only trailing separators are removed, so a missing code still leaves a leading empty
            // slot. With ^ as the separator and only Class writing "B", the builder holds "^B^"
            // and the result is "^B".
            while (value.EndsWith(binComponentSeperator.ToString(), StringComparison.Ordinal))
                value = value.Substring(0, value.Length - binComponentSeperator.ToString().Length);

            return value;
        }

        /// <inheritdoc />
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Cleared before parsing, so nothing from an earlier value survives an early return or
            // a shorter input.
            Code = Class = null;
            Description = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var valueStringComponentBreakApart = hl7value.Split(
                new char[] { binComponentSeperator }, System.StringSplitOptions.None);

            // A part is created whenever its slot exists, even if the slot is empty, and stays
            // null when the input is shorter. "A^^" gives a Class and a Description with no value,
            // while "A" leaves both null. Pieces beyond the third are ignored.
            if (valueStringComponentBreakApart.Length > 0)
            {
                Code = new IS();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[0]))
                {
                    var temp = valueStringComponentBreakApart[0];
                    Code.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 1)
            {
                Class = new IS();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[1]))
                {
                    var temp = valueStringComponentBreakApart[1];
                    Class.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 2)
            {
                Description = new TX();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[2]))
                {
                    var temp = valueStringComponentBreakApart[2];
                    Description.SetFieldValue(message, temp);
                }
            }
        }
    }
}
