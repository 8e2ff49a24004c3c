using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Query selection parameter
    /// </summary>
    public class QIP : Base, IComplex
    {
        /// <summary>
        /// Segment Field Name
        /// </summary>
        public ST SegmentFieldName { get; set; }

        /// <summary>
        /// Values
        /// </summary>
        public ST Values { get; set; }

        /// <summary>
        /// create instance using default values.
        /// </summary>
        public QIP()
            : this(null, null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="segmentFieldName">Segment Field Name.</param>
        public QIP(string segmentFieldName)
            : this(segmentFieldName, null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="segmentFieldName">Segment Field Name.</param>
        /// <param name="values">Values.</param>
        public QIP(string segmentFieldName, string values)
        {
            // Both components start as empty ST wrappers, so a fresh instance serializes through
            // the component path rather than taking the all-null early return.
            SegmentFieldName = new ST(segmentFieldName);
            Values = new ST(values);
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

            // Null is returned only when both components were cleared, for example by
            // SetFieldValue on null or empty input; an instance holding empty wrappers still goes
            // on to build a string.
            if (SegmentFieldName == null && Values == null)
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

            // Each component is escaped by its own serialization, so separator characters
            // inside the text cannot split this value when it is parsed again.
            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (Values != null)
            {
                tmpResult = Values.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);

            string tmpResultAll = stringBuilder.ToString();

            // Empty trailing components are dropped, so "PID.3" with empty Values gives "PID.3"
            // rather than "PID.3" followed by a separator. If every component is empty, the result
            // is an empty string, not null.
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
            // Both components are reset first, so input with fewer components than this type has
            // leaves the missing ones null rather than keeping old values.
            SegmentFieldName = null;
            Values = null;

            if (message == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;

            // String.Split always returns at least one element, so the first component is always
            // created once input is non-empty.
            string[] splitComplexValue = hl7value.Split(new char[] { binaryComponentSeparator });
            if (splitComplexValue.Length > 0)
            {
                SegmentFieldName = new ST();

                if (!string.IsNullOrEmpty(splitComplexValue[0]))
                {
                    string temp = splitComplexValue[0];
                    SegmentFieldName.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 1)
            {
                Values = new ST();

                // An empty component becomes an empty wrapper, not null, which keeps "present but
                // empty" apart from "absent".
                if (!string.IsNullOrEmpty(splitComplexValue[1]))
                {
                    string temp = splitComplexValue[1];
                    Values.SetFieldValue(message, temp);
                }
            }
        }
    }
}
