/*
 * Serializes and parses a four-component query selection criterion: segment field name, relational
 * operator, value and relational conjunction. GetFieldValue joins the component values with the
 * message's component separator in a fixed slot order and trims trailing separators. SetFieldValue
 * splits on the same separator and gives each slot to a new wrapper of the matching type. Both
 * methods read the separator from the HL7Message passed in, so a value must be parsed with a
 * message whose separators match the ones it was built with.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Query selection criteria
    /// </summary>
    public class QSC : Base, IComplex
    {
        /// <summary>
        /// Segment Field Name
        /// </summary>
        public ST SegmentFieldName { get; set; }

        /// <summary>
        /// Relational Operator
        /// </summary>
        public ID RelationalOperator { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public ST Value { get; set; }

        /// <summary>
        /// Relational Conjunction
        /// </summary>
        public ID RelationalConjunction { get; set; }

        /// <summary>
        /// create instance using default values.
        /// </summary>
        public QSC()
            : this((string)null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="segmentFieldName">Segment Field Name.</param>
        public QSC(string segmentFieldName)
        {
            // Only the first component gets a wrapper here; operator, value and conjunction stay
            // null until they are assigned or parsed.
            SegmentFieldName = new ST(segmentFieldName);
        }

        /// <summary>
        /// Get current value
        /// </summary>
        /// <returns>Current value in hl7 protocol</returns>
        /// <param name="message">HL7Message class instance.</param>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            // Null is returned only when all four components are null. Any non-null component,
            // even an empty one, takes the method past this check, and the result is then at least
            // an empty string.
            if (SegmentFieldName == null && RelationalOperator == null && Value == null && RelationalConjunction == null)
            {
                return null;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;

            StringBuilder stringBuilder = new StringBuilder();
            string tmpResult = null;

            if (SegmentFieldName != null)
            {
                tmpResult = SegmentFieldName.GetFieldValue(message);
            }

            // Escaping happens per component in its own serialization. Parsing in
            // SetFieldValue must use the same positions, or the two methods stop mirroring each
            // other.
            stringBuilder.Append(tmpResult);
            // The separator is appended even when the slot was null, because
            // StringBuilder.Append(null) adds nothing, so later slots never shift position.
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (RelationalOperator != null)
            {
                tmpResult = RelationalOperator.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (Value != null)
            {
                tmpResult = Value.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (RelationalConjunction != null)
            {
                tmpResult = RelationalConjunction.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);

            string tmpResultAll = stringBuilder.ToString();

            // Trailing empty slots are cut off. With ^ as the component separator and only
            // SegmentFieldName set to PID.3, the builder holds PID.3^^^ and the method returns
            // PID.3. If every component is empty, the loop empties the string and the result is an
            // empty string, not null.
            while (tmpResultAll.EndsWith(binaryComponentSeparator.ToString(), StringComparison.Ordinal))
            {
                tmpResultAll = tmpResultAll.Substring(0, tmpResultAll.Length - binaryComponentSeparator.ToString().Length);
            }

            return tmpResultAll;
        }

        /// <summary>
        /// Update value in message
        /// </summary>
        /// <param name="message">HL7Message class instance.</param>
        /// <param name="hl7value">current value in hl7 protocol.</param>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Every component is cleared first, so a null message or an empty value leaves all
            // components null rather than keeping earlier ones.
            SegmentFieldName = null;
            RelationalOperator = null;
            Value = null;
            RelationalConjunction = null;

            if (message == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;

            // Split keeps empty pieces, so A^^C gives three pieces, and the operator slot is
            // present but empty.
            string[] splitComplexValue = hl7value.Split(new char[] { binaryComponentSeparator });
            // Split on a non-empty string returns at least one piece, so this branch always runs
            // once the early returns are passed.
            if (splitComplexValue.Length > 0)
            {
                SegmentFieldName = new ST();

                if (!string.IsNullOrEmpty(splitComplexValue[0]))
                {
                    string temp = splitComplexValue[0];
                    SegmentFieldName.SetFieldValue(message, temp);
                }
            }

            // A piece that exists but is empty still gets a new, empty wrapper. A component beyond
            // the end of the string stays null, so the two cases can be told apart.
            if (splitComplexValue.Length > 1)
            {
                RelationalOperator = new ID();

                if (!string.IsNullOrEmpty(splitComplexValue[1]))
                {
                    string temp = splitComplexValue[1];
                    RelationalOperator.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 2)
            {
                Value = new ST();

                if (!string.IsNullOrEmpty(splitComplexValue[2]))
                {
                    string temp = splitComplexValue[2];
                    Value.SetFieldValue(message, temp);
                }
            }

            // Pieces after the fourth are ignored. Input with fewer pieces leaves the later
            // components null; for example, PID.3^EQ sets only the name and the operator.
            if (splitComplexValue.Length > 3)
            {
                RelationalConjunction = new ID();

                if (!string.IsNullOrEmpty(splitComplexValue[3]))
                {
                    string temp = splitComplexValue[3];
                    RelationalConjunction.SetFieldValue(message, temp);
                }
            }
        }
    }
}
