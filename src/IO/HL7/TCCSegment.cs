/*
 * Gives named access to fields 1 to 14 of a segment tagged "TCC", all as strings. Each getter
 * reads its index through the base indexer and returns null for a missing field. Each setter
 * passes the text through HL7Field.CutString with a per-field number, then gives AppendField a new
 * HL7Field built from this segment and the same index. The message constructor writes the name at
 * index 0, while the segment constructor instead takes over another segment's field dictionary.
 */
namespace BRARETIA.IO.HL7
{
    public class TCCSegment : HL7Segment
    {
        public string UniversalServiceIdentifier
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
        public string TestApplicationIdentifier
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
                // The test application identifier uses 80, below the 250 of the service identifier
                // in field 1.
                value = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 2, value));
            }
        }
        public string SpecimenSource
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
                // SpecimenSource uses 300, the largest limit in this segment, compared with 250
                // for fields 1, 13 and 14.
                value = HL7Field.CutString(value, 300);
                AppendField(new HL7Field(this, 3, value));
            }
        }
        public string AutoDilutionFactorDefault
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
                // The dilution factors in fields 4 to 7 are plain text with limit 20; no numeric
                // parsing or range check is done.
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 4, value));
            }
        }
        public string RerunDilutionFactorDefault
        {
            get
            {
                var f = this[5];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 5, value));
            }
        }
        public string PreDilutionFactorDefault
        {
            get
            {
                var f = this[6];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 6, value));
            }
        }
        public string EndogenousContentOfPreDilutionDiluent
        {
            get
            {
                var f = this[7];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 7, value));
            }
        }
        public string InventoryLimitsWarningLevel
        {
            get
            {
                var f = this[8];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // The warning level is passed through CutString with 10 and is also kept as text.
                value = HL7Field.CutString(value, 10);
                AppendField(new HL7Field(this, 8, value));
            }
        }
        public string AutomaticRerunAllowed
        {
            get
            {
                var f = this[9];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // Fields 9, 10 and 11 are flags passed through CutString with 1, so callers supply
                // a single code character.
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 9, value));
            }
        }
        public string AutomaticRepeatAllowed
        {
            get
            {
                var f = this[10];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 10, value));
            }
        }
        public string AutomaticReflexAllowed
        {
            get
            {
                var f = this[11];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 11, value));
            }
        }
        public string EquipmentDynamicRange
        {
            get
            {
                var f = this[12];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // The dynamic range is one text value with limit 20; the units in field 13 are
                // stored separately.
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 12, value));
            }
        }
        public string Units
        {
            get
            {
                var f = this[13];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 13, value));
            }
        }
        public string ProcessingType
        {
            get
            {
                var f = this[14];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 14, value));
            }
        }
        public TCCSegment(HL7Message message) : base(message)
        {
            // Writes the segment name at index 0 before any property can add fields.
            AppendField(new HL7Field(this, 0, "TCC"));
        }
        public TCCSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source's _FieldDictionary is assigned as is and no index 0 entry is added, so
            // the name comes from the source. A null segment throws while segment.Message is read
            // for the base call.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
