using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// This segment defines Observation Identifier and Suffix combinations used to describe a grouping of related tests.
    /// </summary>
    public class OM5Segment : HL7Segment
    {
        /// <summary>
        /// Sequence Number - OM5
        /// </summary>
        public UInt16 SequenceNumber
        {
            get
            {
                // A missing field 1 reads as 0.
                HL7Field Field01 = this[1];
                if (Field01 == null) return 0;
                return Field01.UShortValue;
            }
            set
            {
                UInt16 val = value;
                // The value is stored with at most four digits, so anything over 9999 becomes
                // 9999.
                if (val > 9999) val = 9999;
                AppendField(new HL7Field(this, 1, val.ToString()));
            }
        }
        /// <summary>
        /// Test/Observations Included Within an Ordered Test Battery
        /// </summary>
        public string TestObservationsIncludedWithinAnOrderedTestBattery
        {
            get
            {
                HL7Field Field02 = this[2];
                if (Field02 == null) return null;
                return Field02.Value;
            }
            set
            {
                // The battery's test list is cut to 250 characters, so a long list can lose its
                // final entries.
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, val));
            }
        }
        /// <summary>
        /// Observation ID Suffixes
        /// </summary>
        public string ObservationIDSuffixes
        {
            get
            {
                HL7Field Field03 = this[3];
                if (Field03 == null) return null;
                return Field03.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 3, val));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        public OM5Segment(HL7Message message)
            : base(message)
        {
            // Field 0 is the segment ID "OM5".
            AppendField(new HL7Field(this, 0, "OM5"));
        }
        /// <summary>
        /// Attach to an existing segment
        /// </summary>
        /// <param name="segment">Existing segment in the message</param>
        public OM5Segment(HL7Segment segment) : base(segment.Message)
        {
            // This takes over the existing segment's fields without checking its ID.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
