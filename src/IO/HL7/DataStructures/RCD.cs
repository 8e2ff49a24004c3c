using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Row Column Definition
    /// </summary>
    public class RCD : Base, IComplex
    {
        /// <summary>
        /// Segment Field Name
        /// </summary>
        public ST SegmentFieldName { get; set; }

        /// <summary>
        /// HL7 Data Type
        /// </summary>
        public ID HL7DataType { get; set; }

        /// <summary>
        /// Maximum Column Width
        /// </summary>
        public NM MaximumColumnWidth { get; set; }

        /// <summary>
        /// create instance using default values.
        /// </summary>
        public RCD()
            : this((string)null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="segmentFieldName">Segment Field Name.</param>
        public RCD(string segmentFieldName)
        {
            // Only SegmentFieldName is created by default. The data type and column width stay
            // null until they are set or parsed.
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

            // Null comes back only when all three components are null. Clearing just the middle
            // one still leaves an empty slot between separators.
            if (SegmentFieldName == null && HL7DataType == null && MaximumColumnWidth == null)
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
            // inside a value survive a round trip through SetFieldValue.
            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (HL7DataType != null)
            {
                tmpResult = HL7DataType.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (MaximumColumnWidth != null)
            {
                tmpResult = MaximumColumnWidth.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);

            string tmpResultAll = stringBuilder.ToString();

            // Trailing empty components are removed, so a definition with no width ends right
            // after the data type.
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
            // All components are reset first, so missing trailing components become null rather
            // than keeping earlier values.
            SegmentFieldName = null;
            HL7DataType = null;
            MaximumColumnWidth = null;

            if (message == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;

            // Components are matched by position. Anything beyond the third is ignored.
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
                HL7DataType = new ID();

                if (!string.IsNullOrEmpty(splitComplexValue[1]))
                {
                    string temp = splitComplexValue[1];
                    HL7DataType.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 2)
            {
                MaximumColumnWidth = new NM();

                // Only non-empty text is passed to NM. An empty width leaves an empty NM instance
                // in place.
                if (!string.IsNullOrEmpty(splitComplexValue[2]))
                {
                    string temp = splitComplexValue[2];
                    MaximumColumnWidth.SetFieldValue(message, temp);
                }
            }
        }
    }
}
