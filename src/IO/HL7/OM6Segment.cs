using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// This segment defines information to be used to derive a result from other result values and constant values.
    /// </summary>
    public class OM6Segment : HL7Segment
    {
        /// <summary>
        /// SequenceNumber- OM6
        /// </summary>
        public UInt16 SequenceNumber
        {
            get
            {
                HL7Field Field01 = this[1];
                if (Field01 == null) return 0;
                return Field01.UShortValue;
            }
            set
            {
                UInt16 val = value;
                // Values over 9999 are stored as 9999.
                if (val > 9999) val = 9999;
                AppendField(new HL7Field(this, 1, val.ToString()));
            }
        }
        /// <summary>
        /// Derivation Rule
        /// </summary>
        public string DerivationRule
        {
            get
            {
                HL7Field Field02 = this[2];
                if (Field02 == null) return null;
                return Field02.Value;
            }
            set
            {
                // The derivation rule may be up to 10240 characters. Longer text is cut, which can
                // leave an incomplete rule.
                string val = HL7Field.CutString(value, 10240);
                AppendField(new HL7Field(this, 2, val));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        public OM6Segment(HL7Message message)
            : base(message)
        {
            // Field 0 is the segment ID "OM6".
            AppendField(new HL7Field(this, 0, "OM6"));
        }
        /// <summary>
        /// Attach to an existing segment
        /// </summary>
        /// <param name="segment">Existing segment in the message</param>
        public OM6Segment(HL7Segment segment) : base(segment.Message)
        {
            // This shares the existing segment's fields; the segment's ID is not checked.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
