/*
 * Represents an HL7 message type as three components: message code, trigger event and message
 * structure. GetFieldValue joins them with the message's component separator and trims trailing
 * empty slots. SetFieldValue splits on that separator and assigns the pieces by position, ignoring
 * any beyond the third. A null message gives null on output and three null parts on input.
 */
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// message type
    /// </summary>
    public class MSG : Base, IComplex
    {
        public ID MessageCode { get; set; }
        public ID TriggerEvent { get; set; }
        public ID MessageStructure { get; set; }

        public MSG() : this(null, null, null)
        {
        }

        public MSG(string messageCode) : this(messageCode, null, null)
        {
        }

        public MSG(string messageCode, string triggerEvent) : this(messageCode, triggerEvent, null)
        {
        }

        /// <summary>
        /// Every constructor chains here, so all three parts exist after construction, even when
        /// built from null strings. Only SetFieldValue or a direct assignment can make one null.
        /// </summary>
        public MSG(string messageCode,
                   string triggerEvent,
                   string messageStructure)
        {
            MessageCode = new ID(messageCode);
            TriggerEvent = new ID(triggerEvent);
            MessageStructure = new ID(messageStructure);
        }

        /// <inheritdoc />
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;

            // Because construction always creates all three parts, this returns null only after a
            // reset or explicit null assignments. A default MSG goes on to the join and, if its
            // parts write no text, returns an empty string.
            if (MessageCode == null && TriggerEvent == null && MessageStructure == null)
                return null;

            // The separators come from the message, so the joined text follows that message's
            // delimiters.
            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var fieldString = new System.Text.StringBuilder();

            string MessageCode_Val = null;
            if (MessageCode != null)
                MessageCode_Val = MessageCode.GetFieldValue(message);
            fieldString.Append(MessageCode_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string TriggerEvent_Val = null;
            if (TriggerEvent != null)
                TriggerEvent_Val = TriggerEvent.GetFieldValue(message);
            fieldString.Append(TriggerEvent_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string MessageStructure_Val = null;
            if (MessageStructure != null)
                MessageStructure_Val = MessageStructure.GetFieldValue(message);
            fieldString.Append(MessageStructure_Val);

            // Trim any trailing Component Separators
            string value = fieldString.ToString();
            // Example with ^ as the separator: code "ADT", event "A01" and a structure that writes
            // nothing give "ADT^A01^", trimmed to "ADT^A01".
            while (value.EndsWith(binComponentSeperator.ToString(), StringComparison.Ordinal))
                value = value.Substring(0, value.Length - binComponentSeperator.ToString().Length);

            return value;
        }

        /// <inheritdoc />
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Cleared first, so parsing "ADT^A01" leaves MessageStructure null rather than keeping
            // a value from construction or an earlier parse.
            MessageCode = TriggerEvent = null;
            MessageStructure = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var valueStringComponentBreakApart = hl7value.Split(
                new char[] { binComponentSeperator }, System.StringSplitOptions.None);

            // Split keeps empty pieces, so "ADT^^ADT_A01" creates all three parts and leaves
            // TriggerEvent without a value.
            if (valueStringComponentBreakApart.Length > 0)
            {
                MessageCode = new ID();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[0]))
                {
                    var temp = valueStringComponentBreakApart[0];
                    MessageCode.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 1)
            {
                TriggerEvent = new ID();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[1]))
                {
                    var temp = valueStringComponentBreakApart[1];
                    TriggerEvent.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 2)
            {
                // Created only when a third piece exists.
                MessageStructure = new ID();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[2]))
                {
                    var temp = valueStringComponentBreakApart[2];
                    MessageStructure.SetFieldValue(message, temp);
                }
            }
        }
    }
}
