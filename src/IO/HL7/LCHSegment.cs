/*
 * Gives string access to the five data fields of an LCH segment and writes "LCH" at position 0
 * when created for a message. A field the indexer cannot find reads as null. Every setter cuts its
 * value with a field-specific limit before handing a new HL7Field to AppendField.
 */
namespace BRARETIA.IO.HL7
{
    public class LCHSegment : HL7Segment
    {
        public string PrimaryKeyValue
        {
            get
            {
                HL7Field field = this[1];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 200);

                AppendField(new HL7Field(this, 1, v));
            }
        }
        public string SegmentActionCode
        {
            get
            {
                HL7Field field = this[2];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // SegmentActionCode has the smallest limit here, 3. SegmentUniqueKey uses 80 and
                // PrimaryKeyValue uses 200, while the two characteristic fields at positions 4 and
                // 5 allow 250.
                string v = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 2, v));
            }
        }
        public string SegmentUniqueKey
        {
            get
            {
                HL7Field field = this[3];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 80);

                AppendField(new HL7Field(this, 3, v));
            }
        }
        public string LocationCharacteristicID
        {
            get
            {
                HL7Field field = this[4];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 4, v));
            }
        }
        public string LocationCharacteristicValue
        {
            get
            {
                HL7Field field = this[5];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 5, v));
            }
        }

        public LCHSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "LCH"));
        }
        /// <summary>
        /// No type code is written by this constructor; the source segment's dictionary supplies
        /// every field, including position 0.
        /// </summary>
        public LCHSegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
