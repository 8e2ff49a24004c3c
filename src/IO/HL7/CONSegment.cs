/*
 * Gives typed access to fields 1 to 25 of a segment with id "CON". It exposes a clamped set id,
 * text fields with CutString length arguments from 1 to 65536, and four 14-digit timestamps.
 * Getters read a fixed index through the base indexer and map an absent field to null, 0 or
 * DateTime.MinValue. Setters build a new HL7Field at the same index and pass it to AppendField.
 * DateTime.MinValue means empty both when read and when assigned.
 */
using System;


namespace BRARETIA.IO.HL7
{
    public class CONSegment : HL7Segment
    {
        /// <summary>
        /// Field 1. An absent field reads as 0, which looks the same as a stored 0.
        /// </summary>
        public ushort SetID
        {
            get
            {
                HL7Field field = this[1];
                return field == null ? (ushort)0 : field.UShortValue;
            }
            set
            {
                // Clamps large values: 50000 is stored as "9999", while 3 is stored as "3".
                ushort num = value;
                if ((int)num > 9999)
                    num = (ushort)9999;
                this.AppendField(new HL7Field((HL7Segment)this, 1, num.ToString()));
            }
        }

        /// <summary>
        /// Field 2 follows the common text pattern with a length argument of 250.
        /// </summary>
        public string ConsentType
        {
            get
            {
                HL7Field field = this[2];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 2, value));
            }
        }

        /// <summary>
        /// Fields 3 and 4 get different length arguments, 40 and 180.
        /// </summary>
        public string ConsentFormID
        {
            get
            {
                HL7Field field = this[3];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 40);
                this.AppendField(new HL7Field((HL7Segment)this, 3, value));
            }
        }

        public string ConsentFormNumber
        {
            get
            {
                HL7Field field = this[4];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 180);
                this.AppendField(new HL7Field((HL7Segment)this, 4, value));
            }
        }

        /// <summary>
        /// Fields 5 to 9 all get a length argument of 65536, the largest in this segment, for long
        /// free-text passages.
        /// </summary>
        public string ConsentText
        {
            get
            {
                HL7Field field = this[5];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 65536);
                this.AppendField(new HL7Field((HL7Segment)this, 5, value));
            }
        }

        public string SubjectspecificConsentText
        {
            get
            {
                HL7Field field = this[6];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 65536);
                this.AppendField(new HL7Field((HL7Segment)this, 6, value));
            }
        }

        public string ConsentBackground
        {
            get
            {
                HL7Field field = this[7];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 65536);
                this.AppendField(new HL7Field((HL7Segment)this, 7, value));
            }
        }

        public string SubjectspecificConsentBackground
        {
            get
            {
                HL7Field field = this[8];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 65536);
                this.AppendField(new HL7Field((HL7Segment)this, 8, value));
            }
        }

        public string ConsenterImposedLimitations
        {
            get
            {
                HL7Field field = this[9];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 65536);
                this.AppendField(new HL7Field((HL7Segment)this, 9, value));
            }
        }

        /// <summary>
        /// Fields 10 and 11 get a length argument of 2, for two-character codes.
        /// </summary>
        public string ConsentMode
        {
            get
            {
                HL7Field field = this[10];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 2);
                this.AppendField(new HL7Field((HL7Segment)this, 10, value));
            }
        }

        public string ConsentStatus
        {
            get
            {
                HL7Field field = this[11];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 2);
                this.AppendField(new HL7Field((HL7Segment)this, 11, value));
            }
        }

        /// <summary>
        /// Fields 12 to 15 form the timestamp group. An absent field reads as DateTime.MinValue
        /// through this getter.
        /// </summary>
        public DateTime ConsentDiscussionDateTime
        {
            get
            {
                HL7Field field = this[12];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // MinValue stores a null-valued field. Other values become 14 digits from year to
                // second, using the current culture's calendar because no format provider is
                // given.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 12, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 12, (string)null));
            }
        }

        public DateTime ConsentDecisionDateTime
        {
            get
            {
                HL7Field field = this[13];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Same clearing and format rule as field 12.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 13, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 13, (string)null));
            }
        }

        public DateTime ConsentEffectiveDateTime
        {
            get
            {
                HL7Field field = this[14];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Field 14 follows the same timestamp pattern; a value with a zero time part is
                // still written with six zero time digits.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 14, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 14, (string)null));
            }
        }

        public DateTime ConsentEndDateTime
        {
            get
            {
                HL7Field field = this[15];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Field 15 is the last timestamp in this segment and keeps the same format and
                // clearing rule.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 15, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 15, (string)null));
            }
        }

        /// <summary>
        /// Fields 16 to 19 and field 21 all get a length argument of 1, so each holds a
        /// single-character value.
        /// </summary>
        public string SubjectCompetenceIndicator
        {
            get
            {
                HL7Field field = this[16];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field((HL7Segment)this, 16, value));
            }
        }

        public string TranslatorAssistanceIndicator
        {
            get
            {
                HL7Field field = this[17];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field((HL7Segment)this, 17, value));
            }
        }

        public string LanguageTranslatedTo
        {
            get
            {
                HL7Field field = this[18];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                // Field 18 also gets a length argument of 1, the same as the indicator fields
                // around it.
                value = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field((HL7Segment)this, 18, value));
            }
        }

        public string InformationalMaterialSuppliedIndicator
        {
            get
            {
                HL7Field field = this[19];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field((HL7Segment)this, 19, value));
            }
        }

        /// <summary>
        /// Fields 20, 22, 23 and 24 follow the common text pattern with a length argument of 250.
        /// </summary>
        public string ConsentBypassReason
        {
            get
            {
                HL7Field field = this[20];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 20, value));
            }
        }

        public string ConsentDisclosureLevel
        {
            get
            {
                HL7Field field = this[21];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field((HL7Segment)this, 21, value));
            }
        }

        /// <summary>
        /// Field 22 reads as null when absent, like every string property here.
        /// </summary>
        public string ConsentNonDisclosureReason
        {
            get
            {
                HL7Field field = this[22];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 22, value));
            }
        }

        public string NonSubjectConsenterReason
        {
            get
            {
                HL7Field field = this[23];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 23, value));
            }
        }

        /// <summary>
        /// Field 24 follows the same text pattern with a length argument of 250.
        /// </summary>
        public string ConsenterID
        {
            get
            {
                HL7Field field = this[24];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 24, value));
            }
        }

        /// <summary>
        /// Field 25 gets a length argument of 100, between the 40 of field 3 and the 180 of field
        /// 4.
        /// </summary>
        public string RelationshipToSubjectTable
        {
            get
            {
                HL7Field field = this[25];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 100);
                this.AppendField(new HL7Field((HL7Segment)this, 25, value));
            }
        }

        /// <summary>
        /// Writes "CON" into field 0 so a segment built from scratch carries its type before any
        /// property is set.
        /// </summary>
        public CONSegment(HL7Message message)
          : base(message)
        {
            this.AppendField(new HL7Field((HL7Segment)this, 0, "CON"));
        }

        /// <summary>
        /// Builds the typed view over an existing segment: it reuses the source's message and takes
        /// its _FieldDictionary. Field 0 is not written here, and every getter reads the source's
        /// fields by index.
        /// </summary>
        public CONSegment(HL7Segment segment)
          : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
