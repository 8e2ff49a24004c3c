/*
 * Gives named string access to fields 1 to 4 of a segment whose field 0 is set to "SID" by the
 * message constructor. Every getter returns null when the indexer yields no field at its position.
 * Every setter runs the value through HL7Field.CutString, with 250, 20, 200 and 250 for fields 1
 * to 4. It then gives AppendField a new HL7Field at the same index the matching getter reads.
 */
namespace BRARETIA.IO.HL7
{
    public class SIDSegment : HL7Segment
    {
        public string ApplicationMethodIdentifier
        {
            get
            {
                var f = this[1];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 1, value));
            }
        }
        public string SubstanceLotNumber
        {
            get
            {
                var f = this[2];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 2, value));
            }
        }
        public string SubstanceContainerIdentifier
        {
            get
            {
                var f = this[3];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 200);
                AppendField(new HL7Field(this, 3, value));
            }
        }
        public string SubstanceManufacturerIdentifier
        {
            get
            {
                var f = this[4];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 4, value));
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public SIDSegment(HL7Message message) : base(message)
        {
            // Index 0 carries the segment name, which is why the properties above start at index
            // 1.
            AppendField(new HL7Field(this, 0, "SID"));
        }
        /// <summary>
        /// Copyconstructor
        /// </summary>
        public SIDSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source segment's Message goes to the base constructor and its _FieldDictionary
            // is assigned here instead of appending field 0. A null segment throws before any
            // field is touched.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
 }
