using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// This segment defines the attributes of all categorical observations, including codes for valid answers, ordered by a General Order
    /// Message or General Clinical Observation Message.
    /// </summary>
    public class OM3Segment : HL7Segment
    {
        /// <summary>
        /// Sequence Number
        /// </summary>
        public UInt16 SequenceNumber
        {
            // An absent field 1 reads as 0.
            get
            {
                HL7Field Field01 = this[1];
                if (Field01 == null) return 0;
                return Field01.UShortValue;
            }
            set
            {
                UInt16 val = value;
                // Values above 9999 are stored as 9999, so 10000 and 65535 both end up as "9999".
                if (val > 9999) val = 9999;
                AppendField(new HL7Field(this, 1, val.ToString()));
            }
        }
        /// <summary>
        /// Preferred Coding System
        /// </summary>
        public string PreferredCodingSystem
        {
            get
            {
                HL7Field Field02 = this[2];
                if (Field02 == null) return null;
                return Field02.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, val));
            }
        }
        /// <summary>
        /// Valid Coded Answers
        /// </summary>
        public string ValidCodedAnswers
        {
            get
            {
                // Like every string getter here, this returns null rather than an empty string
                // when no valid answers are present.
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
        /// Normal Text Codes for Categorical Observations
        /// </summary>
        public string NormalTextCodesForCategoricalObservations
        {
            get
            {
                HL7Field Field04 = this[4];
                if (Field04 == null) return null;
                return Field04.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 4, val));
            }
        }
        /// <summary>
        /// Abnormal Text Codes for Categorical Observations
        /// </summary>
        public string AbnormalTextCodesForCategoricalObservations
        {
            get
            {
                HL7Field Field05 = this[5];
                if (Field05 == null) return null;
                return Field05.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 5, val));
            }
        }
        /// <summary>
        /// Critical Text Codes for Categorical Observations
        /// </summary>
        public string CriticalTextCodesForCategoricalObservations
        {
            get
            {
                HL7Field Field06 = this[6];
                if (Field06 == null) return null;
                return Field06.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 6, val));
            }
        }
        /// <summary>
        /// Value Type
        /// </summary>
        public string ValueType
        {
            get
            {
                HL7Field Field07 = this[7];
                if (Field07 == null) return null;
                return Field07.Value;
            }
            set
            {
                // Value type keeps only two characters, so a longer value is cut to two.
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 7, val));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        public OM3Segment(HL7Message message)
            : base(message)
        {
            // Field 0 is the segment ID "OM3".
            AppendField(new HL7Field(this, 0, "OM3"));
        }
        /// <summary>
        /// Attach to an existing segment
        /// </summary>
        /// <param name="segment">Existing segment in the message</param>
        public OM3Segment(HL7Segment segment) : base(segment.Message)
        {
            // This attaches to the existing segment's fields without writing or checking field 0.
            // A null segment throws in the base call.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
