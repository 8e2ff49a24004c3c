/*
 * Provides string access to six data fields of an LRL segment and writes "LRL" at position 0 when
 * built for a message. Getters return null for a field the indexer does not find. Setters cut the
 * value with the field's limit and append a new HL7Field at that position.
 */
namespace BRARETIA.IO.HL7
{
    public class LRLSegment : HL7Segment
    {
        public string PrimaryKey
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
                // The key here is exposed as PrimaryKey, and like the other location segments it
                // uses a limit of 200. SegmentActionCode and SegmentUniqueKey below use 3 and 80.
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
        public string LocationRelationshipID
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
        public string OrganizationalLocationRelationshipValue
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
        public string PatientLocationRelationshipValue
        {
            get
            {
                HL7Field field = this[6];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // The patient relationship value is limited to 80, while the organisational
                // relationship value at position 5 allows 250.
                string v = HL7Field.CutString(value, 80);

                AppendField(new HL7Field(this, 6, v));
            }
        }

        public LRLSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "LRL"));
        }
        /// <summary>
        /// This constructor takes the existing segment's dictionary and message as they stand and
        /// adds no type code.
        /// </summary>
        public LRLSegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
