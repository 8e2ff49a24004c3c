using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Repeat Interval
    /// </summary>
    public class RI : Base, IComplex
    {
        /// <summary>
        /// Repeat Pattern
        /// </summary>
        public IS RepeatPattern { get; set; }

        /// <summary>
        /// Explicit Time Interval
        /// </summary>
        public ST ExplicitTimeInterval { get; set; }

        /// <summary>
        /// create instance using default values.
        /// </summary>
        public RI()
            : this(null, null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="repeatPattern">Repeat Pattern.</param>
        public RI(string repeatPattern)
            : this(repeatPattern, null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="repeatPattern">Repeat Pattern.</param>
        /// <param name="explicitTimeInterval">Explicit Time Interval.</param>
        public RI(string repeatPattern, string explicitTimeInterval)
        {
            // Both components start as empty wrappers, so a new instance never takes the all-null
            // early return.
            RepeatPattern = new IS(repeatPattern);
            ExplicitTimeInterval = new ST(explicitTimeInterval);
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

            // Null is returned only when both components have been cleared, for example by parsing
            // null or empty input.
            if (RepeatPattern == null && ExplicitTimeInterval == null)
            {
                return null;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;

            StringBuilder stringBuilder = new StringBuilder();
            string tmpResult = null;

            if (RepeatPattern != null)
            {
                tmpResult = RepeatPattern.GetFieldValue(message);
            }

            // Each component is escaped by its own serialization, so delimiter characters in
            // the text survive a round trip.
            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (ExplicitTimeInterval != null)
            {
                tmpResult = ExplicitTimeInterval.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);

            string tmpResultAll = stringBuilder.ToString();

            // Trailing separators are dropped, so a pattern with no explicit interval comes out as
            // just the pattern.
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
            // Both components are reset first, so a one-component input leaves
            // ExplicitTimeInterval null.
            RepeatPattern = null;
            ExplicitTimeInterval = null;

            if (message == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;

            // Split always returns at least one element, so RepeatPattern is created whenever the
            // input is non-empty.
            string[] splitComplexValue = hl7value.Split(new char[] { binaryComponentSeparator });
            if (splitComplexValue.Length > 0)
            {
                RepeatPattern = new IS();

                if (!string.IsNullOrEmpty(splitComplexValue[0]))
                {
                    string temp = splitComplexValue[0];
                    RepeatPattern.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 1)
            {
                ExplicitTimeInterval = new ST();

                // An empty second component gives an empty ST, not null, which marks it as present
                // but empty.
                if (!string.IsNullOrEmpty(splitComplexValue[1]))
                {
                    string temp = splitComplexValue[1];
                    ExplicitTimeInterval.SetFieldValue(message, temp);
                }
            }
        }
    }
}
