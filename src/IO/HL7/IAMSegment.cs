/*
 * Gives typed access to the fields of an HL7 v2 IAM segment, indices 1 to 20, using the same
 * scheme as the other segment classes. Getters read a field through the inherited indexer and
 * return 0, null or DateTime.MinValue when it is absent. Setters build a new HL7Field for the same
 * index and pass it to AppendField. Text values go through HL7Field.CutString with a per-field
 * number, dates are formatted as either 8 or 14 digits, and SetID is clamped to 9999. A fresh
 * segment gets IAM written into field 0, while the second constructor reuses another segment's
 * fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// All state is in the inherited field storage. The class adds only index-to-property mappings,
    /// with each getter and setter pair agreeing on one index.
    /// </summary>
    public class IAMSegment : HL7Segment
    {
        /// <summary>
        /// Индетификатор HL7-сегмента
        /// </summary>
        public ushort SetID
        {
            // A missing field 1 reads as 0; otherwise HL7Field.UShortValue does the conversion.
            get
            {
                HL7Field field = this[1];
                if (field == null)
                    return 0;

                return field.UShortValue;
            }
            set
            {
                ushort setId = value;
                // Clamped as in the other segments: 5000 stays 5000, and 20000 becomes 9999, so
                // the written text has at most four digits.
                if (setId > 9999)
                    setId = 9999;

                AppendField(new HL7Field(this, 1, setId.ToString()));
            }
        }

        /// <summary>
        /// Код типа аллергена
        /// </summary>
        public string AllergenTypeCode
        {
            // Returns the Value of field 2, or null when it is absent; no splitting into
            // components is done here.
            get
            {
                HL7Field field = this[2];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Allergen type code is passed to CutString with 250, the common limit for text
                // fields in this class.
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, text));
            }
        }

        /// <summary>
        /// Код аллергена
        /// </summary>
        public string AllergenCodeMnemonicDescription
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 3, text));
            }
        }

        /// <summary>
        /// Код серьзности аллергии
        /// </summary>
        public string AllergySeverityCode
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 4, text));
            }
        }

        /// <summary>
        /// Код аллергической реакции
        /// </summary>
        public string AllergyReactionCode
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
                // Reaction code uses the short limit 15, unlike the neighbouring code fields that
                // use 250.
                string text = HL7Field.CutString(value, 15);
                AppendField(new HL7Field(this, 5, text));
            }
        }

        /// <summary>
        /// Код ответного действия аллергии
        /// </summary>
        public string AllergyActionCode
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 6, text));
            }
        }

        /// <summary>
        /// Уникальный ID аллергии
        /// </summary>
        public string AllergyUniqueIdentifier
        {
            get
            {
                HL7Field field = this[7];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Unique identifier uses 427, the only limit above 250 in this class.
                string text = HL7Field.CutString(value, 427);
                AppendField(new HL7Field(this, 7, text));
            }
        }

        /// <summary>
        /// Причина действия
        /// </summary>
        public string ActionReason
        {
            get
            {
                HL7Field field = this[8];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Action reason text is passed with 60, the same number used for OnsetDateText in
                // field 12.
                string text = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 8, text));
            }
        }

        /// <summary>
        /// Код сенстивности к вызывающему фактору
        /// </summary>
        public string SensitivityToCausativeAgentCode
        {
            get
            {
                HL7Field field = this[9];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 9, text));
            }
        }

        /// <summary>
        /// Код группы аллергенов
        /// </summary>
        public string AllergenGroupCodeMnemonicDescription
        {
            get
            {
                HL7Field field = this[10];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 10, text));
            }
        }

        /// <summary>
        /// Дата начала аллергии
        /// </summary>
        public DateTime OnsetDate
        {
            // Onset date getter returns DateTime.MinValue for a missing field, which is the same
            // value the setter treats as clearing.
            get
            {
                HL7Field field = this[11];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                // Onset date is written date-only as yyyyMMdd (8 digits), so any time of day on
                // the assigned value is dropped. Fields 13 and 20 keep full timestamps.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 11, values.ToString("yyyyMMdd")));
                else
                    AppendField(new HL7Field(this, 11, null));
            }
        }

        /// <summary>
        /// Текст для даты начала аллергии
        /// </summary>
        public string OnsetDateText
        {
            get
            {
                HL7Field field = this[12];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Free-text form of the onset date with limit 60; nothing here keeps it consistent
                // with field 11.
                string text = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 12, text));
            }
        }

        /// <summary>
        /// Дата занесения аллергии
        /// </summary>
        public DateTime ReportedDateTime
        {
            get
            {
                HL7Field field = this[13];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                // Reported date/time is written as 14 digits (yyyyMMddHHmmss) without a time zone,
                // and MinValue stores null text instead.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 13, values.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 13, null));
            }
        }

        /// <summary>
        /// Кем занесена аллергия
        /// </summary>
        public string ReportedBy
        {
            get
            {
                HL7Field field = this[14];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Reporter is free text limited to 250 and is set independently of the statused-by
                // fields 18 and 19.
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 14, text));
            }
        }

        /// <summary>
        /// Код отношения пациента
        /// </summary>
        public string RelationshipToPatientCode
        {
            get
            {
                HL7Field field = this[15];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 15, text));
            }
        }

        /// <summary>
        /// Код оповещающего устройства
        /// </summary>
        public string AlertDeviceCode
        {
            get
            {
                HL7Field field = this[16];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 16, text));
            }
        }

        /// <summary>
        /// Код клинического статуса аллергии
        /// </summary>
        public string AllergyClinicalStatusCode
        {
            get
            {
                HL7Field field = this[17];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 17, text));
            }
        }

        /// <summary>
        /// Лицо определившее статус аллергии
        /// </summary>
        public string StatusedByPerson
        {
            get
            {
                HL7Field field = this[18];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 18, text));
            }
        }

        /// <summary>
        /// Организация определившая статус аллергии
        /// </summary>
        public string StatusedByOrganization
        {
            get
            {
                HL7Field field = this[19];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 19, text));
            }
        }

        /// <summary>
        /// Дата определения статуса аллергии
        /// </summary>
        public DateTime StatusedAtDateTime
        {
            get
            {
                HL7Field field = this[20];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                // Statused date/time uses the same 14-digit form as field 13. Any value other than
                // MinValue is formatted as is, with no range check.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 20, values.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 20, null));
            }
        }

        /// <summary>
        /// Starts a new IAM segment in the given message and writes the segment ID into field 0
        /// before any property is set.
        /// </summary>
        public IAMSegment(HL7Message message) : base(message)
        {
            // Field 0 carries the three-letter segment type. Property indices start at 1, so they
            // never overwrite it.
            AppendField(new HL7Field(this, 0, "IAM"));
        }

        /// <summary>
        /// Reinterprets an existing segment as IAM without writing field 0, so its ID is whatever
        /// the source held. A null segment argument fails at segment.Message.
        /// </summary>
        public IAMSegment(HL7Segment segment) : base(segment.Message)
        {
            // After the base constructor has run, this instance takes the source's
            // _FieldDictionary, so its properties read the fields the source already holds.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
