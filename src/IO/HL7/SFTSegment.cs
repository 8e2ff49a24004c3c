/*
 * Wraps one segment whose field 0 holds the text "SFT" and exposes its fields 1 to 6 as typed
 * properties. Each getter reads its index through the base indexer and returns null, or
 * DateTime.MinValue for the date, when that gives no field. Each string setter passes the text
 * through HL7Field.CutString with a number chosen per field. It then hands AppendField a new
 * HL7Field built from this segment and the same index. An instance is built either from a message,
 * which writes field 0 first, or from an existing segment, whose field dictionary it takes over.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class SFTSegment : HL7Segment
    {
        public string SoftwareVendorOrganization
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
                // The number given to CutString differs per field: here it is 567, while field 2
                // uses 15, fields 3 and 4 use 20 and field 5 uses 1024.
                value = HL7Field.CutString(value, 567);
                // Each set creates a fresh HL7Field object rather than changing the one the getter
                // returned.
                AppendField(new HL7Field(this, 1, value));
            }
        }
        public string SoftwareCertifiedVersionOrReleaseNumber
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
                value = HL7Field.CutString(value, 15);
                AppendField(new HL7Field(this, 2, value));
            }
        }
        public string SoftwareProductName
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
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 3, value));
            }
        }
        public string SoftwareBinaryID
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
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 4, value));
            }
        }
        public string SoftwareProductInformation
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
                value = HL7Field.CutString(value, 1024);
                AppendField(new HL7Field(this, 5, value));
            }
        }
        public DateTime SoftwareInstallDate
        {
            get
            {
                var f = this[6];
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                // DateTime.MinValue serves as the "no date" marker and is written as a field with
                // a null value. Any other value becomes 14 digits: four for the year, then two
                // each for month, day, 24-hour hour, minute and second, with no fractional
                // seconds.
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 6, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 6, null));
                }
            }
        }
        public SFTSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "SFT"));
        }

        public SFTSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // Field 0 is not appended here, so the name at index 0 is whatever the source
            // segment's field dictionary holds; a null segment throws while segment.Message is
            // read for the base call.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
