/*
 * Holds one coded value as a single HL7 component. GetFieldValue escapes the stored text through
 * the message. SetFieldValue reads back only the part before the first component separator,
 * unescaped. Both need the message for its separators and escaping.
 */
namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// any word, as defined by the table referenced in the HL7 specification.
    /// Looks like [<c>120</c>]
    /// </summary>
    public class IS : Base, ISimple
    {
        public string CodedValue { get; set; }

        public IS() : this(null)
        {
        }

        public IS(string codedValue)
        {
            CodedValue = codedValue;
        }

        /// <inheritdoc />
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;

            if (CodedValue == null)
                return null;

            var fieldString = new System.Text.StringBuilder();

            fieldString.Append(message.EscapeText(CodedValue));

            return fieldString.ToString();
        }

        /// <inheritdoc />
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Cleared first, so a null message or null input leaves no stale value. Unlike the
            // composite types, an empty string still reaches UnescapeText.
            CodedValue = null;

            if (message == null)
                return;

            if (hl7value == null)
                return;

            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var valueStringComponentBreakApart = hl7value.Split(
                new char[] { binComponentSeperator }, System.StringSplitOptions.None);

            // Splitting a non-null string always gives at least one piece. With ^ as the component
            // separator, "A^B" stores only "A".
            if (valueStringComponentBreakApart.Length > 0)
                CodedValue = message.UnescapeText(valueStringComponentBreakApart[0]);
        }
    }
}
