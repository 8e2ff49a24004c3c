/*
 * Gives typed access to the fields of an AUT segment, keeping each value in the HL7Segment field
 * store by position. Position 0 holds the segment name, and the data sits in positions 1 through
 * 10. Every getter looks its position up through the indexer. When nothing is stored there, it
 * falls back to null for text or DateTime.MinValue for dates. Every setter builds a new HL7Field
 * for its position and hands it to AppendField; text first goes through HL7Field.CutString with a
 * per-field limit. One constructor starts a segment named AUT, and the other lets an existing
 * HL7Segment be read through these properties.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class AUTSegment : HL7Segment
    {
        public string AuthorizingPayorPlanID
        {
            get
            {
                // A missing position yields null rather than an exception, so callers must
                // null-check before using the text.
                HL7Field field = this[1]; if (field == null) { return null; }
                return field.Value;
            }
            set
            {
                // CutString receives the limit 250 before the value is stored; the other text
                // setters below follow the same pattern with their own limits.
                string _value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        public string AuthorizingPayorCompanyID
        {
            get
            {
                HL7Field field = this[2]; if (field == null) { return null; }
                return field.Value;
            }
            set
            {
                string _value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        public string AuthorizingPayorCompanyName
        {
            get
            {
                HL7Field field = this[3]; if (field == null) { return null; }
                return field.Value;
            }
            set
            {
                string _value = HL7Field.CutString(value, 45);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        public DateTime AuthorizationEffectiveDate
        {
            get
            {
                // DateTime.MinValue stands for "no date": it is what a missing field reads as, and
                // the setter takes it as a request to store an empty field.
                HL7Field field = this[4]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                DateTime date = value;
                // Dates other than MinValue are written as 14 digits in yyyyMMddHHmmss order, so
                // milliseconds, kind and offset are dropped; a time of 08:05:09 on any day ends in
                // 080509.
                if (date != DateTime.MinValue)
                    AppendField(new HL7Field(this, 4, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 4, null));
            }
        }

        public DateTime AuthorizationExpirationDate
        {
            get
            {
                HL7Field field = this[5]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                DateTime date = value;
                if (date != DateTime.MinValue)
                    AppendField(new HL7Field(this, 5, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 5, null));
            }
        }

        public string AuthorizationIdentifier
        {
            get
            {
                HL7Field field = this[6]; if (field == null) { return null; }
                return field.Value;
            }
            set
            {
                string _value = HL7Field.CutString(value, 30);
                AppendField(new HL7Field(this, 6, _value));
            }
        }

        public string ReimbursementLimit
        {
            get
            {
                HL7Field field = this[7]; if (field == null) { return null; }
                return field.Value;
            }
            set
            {
                string _value = HL7Field.CutString(value, 25);
                AppendField(new HL7Field(this, 7, _value));
            }
        }

        public string RequestedNumberOfTreatments
        {
            get
            {
                HL7Field field = this[8]; if (field == null) { return null; }
                return field.Value;
            }
            set
            {
                // The counts are plain strings with a limit of 2, so the caller formats the number
                // and no numeric parsing happens here.
                string _value = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 8, _value));
            }
        }

        public string AuthorizedNumberOfTreatments
        {
            get
            {
                HL7Field field = this[9]; if (field == null) { return null; }
                return field.Value;
            }
            set
            {
                string _value = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 9, _value));
            }
        }

        public DateTime ProcessDate
        {
            get
            {
                HL7Field field = this[10]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                DateTime date = value;
                if (date != DateTime.MinValue)
                    AppendField(new HL7Field(this, 10, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 10, null));
            }
        }

        /// <summary>
        /// Writing field 0 first puts the segment name in place, so a new segment is tagged AUT
        /// before any data property is set.
        /// </summary>
        public AUTSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "AUT"));
        }

        public AUTSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The existing segment's field store is taken as is instead of writing field 0, so its
            // name and all its fields become readable through the AUT properties; nothing checks
            // that it really is an AUT segment.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
