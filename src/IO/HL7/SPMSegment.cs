/*
 * Maps fields 1 to 29 of a segment tagged "SPM" onto properties: one unsigned counter, two
 * DateTime values and the rest as strings. Reads go through the base indexer; an absent field
 * comes back as 0, DateTime.MinValue or null depending on the property type. Writes build a new
 * HL7Field holding this segment and the field index and pass it to AppendField. String values are
 * first passed through HL7Field.CutString with a limit chosen per field, mostly 250. Construct
 * from a message to get field 0 written, or from an existing segment to reuse its field
 * dictionary.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class SPMSegment : HL7Segment
    {
        /// <summary>
        /// A missing field 1 reads as 0, the same result as a stored 0.
        /// </summary>
        public UInt16 SetID
        {
            get
            {
                var f = this[1];
                if (f == null)
                    return 0;

                return f.UShortValue;
            }
            set
            {
                // Values above 9999 are clamped so at most four digits are written: setting 12000
                // stores "9999", while 42 stores "42".
                if (value > 9999)
                    value = 9999;
                // The number is stored as its decimal text; the getter turns it back into a number
                // through UShortValue.
                AppendField(new HL7Field(this, 1, value.ToString()));
            }
        }
        public string SpecimenID
        {
            get
            {
                // The field is dereferenced only after the null check, so a missing field yields
                // null rather than an exception.
                var f = this[2];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // SpecimenID and SpecimenParentIDs use a limit of 80, lower than the 250 used by
                // most coded fields in this segment.
                value = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 2, value));
            }
        }
        public string SpecimenParentIDs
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
                value = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 3, value));
            }
        }
        public string SpecimenType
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
                // Coded fields 4 to 11 all use a CutString limit of 250 and store whatever
                // composite text the caller passes as one field value.
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 4, value));
            }
        }
        public string SpecimenTypeModifier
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
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 5, value));
            }
        }
        public string SpecimenAdditives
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
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 6, value));
            }
        }
        public string SpecimenCollectionMethod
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
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 7, value));
            }
        }
        public string SpecimenSourceSite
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
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 8, value));
            }
        }
        public string SpecimenSourceSiteModifier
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
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 9, value));
            }
        }
        public string SpecimenCollectionSite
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
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 10, value));
            }
        }
        public string SpecimenRole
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
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 11, value));
            }
        }
        public string SpecimenCollectionAmount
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
                // The quantity fields 12 and 25 use a limit of 20 and are kept as plain text, with
                // no numeric parsing.
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 12, value));
            }
        }
        public string GroupedSpecimenCount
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
                // GroupedSpecimenCount is held as a string and only passed through CutString with
                // 6, so any text is accepted, with no numeric conversion like the one SetID does.
                value = HL7Field.CutString(value, 6);
                AppendField(new HL7Field(this, 13, value));
            }
        }
        public string SpecimenDescription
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
        public string SpecimenHandlingCode
        {
            get
            {
                var f = this[15];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 15, value));
            }
        }
        public string SpecimenRiskCode
        {
            get
            {
                var f = this[16];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 16, value));
            }
        }
        /// <summary>
        /// Unlike fields 18 and 19, field 17 is read and written as raw text with limit 26, so
        /// callers supply any timestamp formatting themselves.
        /// </summary>
        public string SpecimenCollectionDateTime
        {
            get
            {
                var f = this[17];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 26);
                AppendField(new HL7Field(this, 17, value));
            }
        }
        /// <summary>
        /// An absent field 18 reads as DateTime.MinValue, the same value the setter treats as
        /// empty.
        /// </summary>
        public DateTime SpecimenReceivedDateTime
        {
            get
            {
                var f = this[18];
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                // A time other than MinValue is written as yyyyMMddHHmmss, so a time of day of
                // 14:05:09 gives text ending in 140509. MinValue stores a field with a null value
                // instead.
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 18, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 18, null));
                }
            }
        }
        public DateTime SpecimenExpirationDateTime
        {
            get
            {
                var f = this[19];
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                // This follows the same sentinel rule as field 18: MinValue becomes a null-valued
                // field and anything else a 14-digit timestamp, so milliseconds are dropped.
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 19, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 19, null));
                }
            }
        }
        public string SpecimenAvailability
        {
            get
            {
                var f = this[20];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // SpecimenAvailability is passed through CutString with 1, the smallest limit in
                // this segment.
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 20, value));
            }
        }
        public string SpecimenRejectReason
        {
            get
            {
                var f = this[21];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // The reject, quality, appropriateness and condition fields 21 to 24 all use limit
                // 250.
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 21, value));
            }
        }
        public string SpecimenQuality
        {
            get
            {
                var f = this[22];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 22, value));
            }
        }
        public string SpecimenAppropriateness
        {
            get
            {
                var f = this[23];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 23, value));
            }
        }
        public string SpecimenCondition
        {
            get
            {
                var f = this[24];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 24, value));
            }
        }
        public string SpecimenCurrentQuantity
        {
            get
            {
                var f = this[25];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 25, value));
            }
        }
        public string NumberOfSpecimenContainers
        {
            get
            {
                var f = this[26];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // NumberOfSpecimenContainers is text passed through CutString with 4; unlike
                // SetID, nothing is parsed or clamped.
                value = HL7Field.CutString(value, 4);
                AppendField(new HL7Field(this, 26, value));
            }
        }
        public string ContainerType
        {
            get
            {
                var f = this[27];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 27, value));
            }
        }
        public string ContainerCondition
        {
            get
            {
                var f = this[28];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 28, value));
            }
        }
        public string SpecimenChildRole
        {
            get
            {
                var f = this[29];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // Field 29 is the last index this class maps.
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 29, value));
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public SPMSegment(HL7Message message) : base(message)
        {
            // Field 0 receives the segment name here, so index 0 is filled before any data field
            // is set.
            AppendField(new HL7Field(this, 0, "SPM"));
        }
        /// <summary>
        /// Copyconstructor
        /// </summary>
        public SPMSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The given segment's _FieldDictionary is assigned as is and no field 0 is appended,
            // so the segment name comes from that dictionary. A null segment throws when
            // segment.Message is read in the base call.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
