/*
 * Gives typed access to the fields of an HL7 v2 GT1 segment, indices 1 to 57, on top of the field
 * storage that HL7Segment provides. Each getter looks its field up through the segment indexer and
 * falls back to a default (0, null or DateTime.MinValue) when the indexer returns null. Each
 * setter turns the value into text and passes a new HL7Field with the same index to AppendField.
 * Text goes through HL7Field.CutString with a per-field number, dates are written in a fixed digit
 * format, and SetID is clamped before formatting. One constructor starts a fresh segment by
 * writing GT1 into field 0; the other wraps an existing segment's fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Holds no fields of its own; every value lives in the storage inherited from HL7Segment.
    /// Within each property the getter and setter use the same index, so what is written at index n
    /// is what is read back from index n.
    /// </summary>
    public class GT1Segment : HL7Segment
    {
        /// <summary>
        /// Индетификатор HL7-сегмента
        /// </summary>
        public ushort SetID
        {
            // Returns 0 when field 1 is absent; otherwise HL7Field.UShortValue does the
            // conversion, so an absent field reads the same as one that converts to 0.
            get
            {
                // The indexer is asked for position 1. Only a null result is handled here; any
                // conversion problem inside UShortValue is left to HL7Field.
                HL7Field field = this[1];
                if (field == null)
                    return 0;

                return field.UShortValue;
            }
            // Writes the ID as decimal text because HL7Field is built from a string. Values above
            // 9999 are capped first so the text never exceeds four digits.
            set
            {
                ushort setId = value;
                // ushort allows up to 65535, so 12345 becomes 9999 and is written as 9999, while
                // 42 passes through unchanged and is written as 42.
                if (setId > 9999)
                    setId = 9999;

                // The field is built at index 1 with this segment as owner, which is the index the
                // getter reads.
                AppendField(new HL7Field(this, 1, setId.ToString()));
            }
        }

        /// <summary>
        /// Номер гаранта
        /// </summary>
        public string GuarantorNumber
        {
            // Same read pattern as every text property in this class: null when field 2 is
            // missing, otherwise the field's Value with no trimming or conversion done here.
            get
            {
                HL7Field field = this[2];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // The incoming string is passed to HL7Field.CutString with 250 before it is
                // stored. Every text setter in this class does the same with its own number, which
                // ranges from 1 to 250 across fields.
                string text = HL7Field.CutString(value, 250);
                // A new HL7Field is created on every assignment; this setter does not change an
                // existing field object in place.
                AppendField(new HL7Field(this, 2, text));
            }
        }

        /// <summary>
        /// Имя гаранта
        /// </summary>
        public string GuarantorName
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
                // The whole name goes in as one string with limit 250; no splitting into name
                // parts happens here.
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 3, text));
            }
        }

        /// <summary>
        /// Имя супруги гаранта
        /// </summary>
        public string GuarantorSpouseName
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
        /// Адрес гаранта
        /// </summary>
        public string GuarantorAddress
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 5, text));
            }
        }

        /// <summary>
        /// Домашний телефон гаранта
        /// </summary>
        public string GuarantorPhNumHome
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
                // Home phone is stored as free text with limit 250, and no phone format is checked
                // here.
                AppendField(new HL7Field(this, 6, text));
            }
        }

        /// <summary>
        /// Рабочий телефон гаранта
        /// </summary>
        public string GuarantorPhNumBusiness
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 7, text));
            }
        }

        /// <summary>
        /// Дата рождения гаранта
        /// </summary>
        public DateTime GuarantorDateTimeOfBirth
        {
            // Date getters return DateTime.MinValue for a missing field, the same value the setter
            // treats as empty, so MinValue acts as the no-date marker in both directions.
            get
            {
                HL7Field field = this[8];
                if (field == null)
                    return DateTime.MinValue;
                // Converting the stored text to DateTime is left to HL7Field.DateTimeValue; this
                // getter adds only the missing-field case.
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                // DateTime.MinValue is the empty marker. Any other value is formatted, while
                // MinValue stores a field with null text instead of being formatted itself.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 8, values.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 8, null));
            }
        }

        /// <summary>
        /// Пол гаранта
        /// </summary>
        public string GuarantorAdministrativeSex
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
                // Administrative sex is passed to CutString with 1, the shortest limit in this
                // class, shared with fields 22, 25 and 39.
                string text = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 9, text));
            }
        }

        /// <summary>
        /// Тип гаранта
        /// </summary>
        public string GuarantorType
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
                // Guarantor type gets limit 2, like the other short coded fields 15, 20, 33, 34,
                // 37, 40, 52, 53 and 57.
                string text = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 10, text));
            }
        }

        /// <summary>
        /// Отношение гаранта
        /// </summary>
        public string GuarantorRelationship
        {
            get
            {
                HL7Field field = this[11];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 11, text));
            }
        }

        /// <summary>
        /// SSN гаранта
        /// </summary>
        public string GuarantorSSN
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
                // The SSN text is passed with 11, which is room for nine digits plus two
                // separators.
                string text = HL7Field.CutString(value, 11);
                AppendField(new HL7Field(this, 12, text));
            }
        }

        /// <summary>
        /// Дата начала гаранта
        /// </summary>
        public DateTime GuarantorDateBegin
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
                // Begin date is written as yyyyMMdd, 8 digits with no time, so an hour or minute
                // on the assigned value is not stored. Fields 8 and 24 keep the time.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 13, values.ToString("yyyyMMdd")));
                else
                    AppendField(new HL7Field(this, 13, null));
            }
        }

        /// <summary>
        /// Дата окончания гаранта
        /// </summary>
        public DateTime GuarantorDateEnd
        {
            get
            {
                HL7Field field = this[14];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                // End date uses the same 8-digit date-only form as field 13, so begin and end are
                // stored at equal precision; nothing here checks their order.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 14, values.ToString("yyyyMMdd")));
                else
                    AppendField(new HL7Field(this, 14, null));
            }
        }

        /// <summary>
        /// Приоритет гаранта
        /// </summary>
        public string GuarantorPriority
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
                // Priority is limited to 2 through CutString.
                string text = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 15, text));
            }
        }

        /// <summary>
        /// Имя работодателя гаранта
        /// </summary>
        public string GuarantorEmployerName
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
        /// Адрес работодателя
        /// </summary>
        public string GuarantorEmployerAddress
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
        /// Телефон работодателя
        /// </summary>
        public string GuarantorEmployerPhoneNumber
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
        /// Табельный номер гаранта
        /// </summary>
        public string GuarantorEmployeeIDNumber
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
        /// Статус работы
        /// </summary>
        public string GuarantorEmploymentStatus
        {
            get
            {
                HL7Field field = this[20];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Employment status also uses the 2 limit.
                string text = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 20, text));
            }
        }

        /// <summary>
        /// Организация
        /// </summary>
        public string GuarantorOrganizationName
        {
            get
            {
                HL7Field field = this[21];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 21, text));
            }
        }

        /// <summary>
        /// Признак приостановки выставления счетов
        /// </summary>
        public string GuarantorBillingHoldFlag
        {
            get
            {
                HL7Field field = this[22];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Billing hold flag uses limit 1, like the other flag fields 25 and 39.
                string text = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 22, text));
            }
        }

        /// <summary>
        /// Код кредитного рейтинга
        /// </summary>
        public string GuarantorCreditRatingCode
        {
            get
            {
                HL7Field field = this[23];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Credit rating code uses limit 22, the only field in this class with that number.
                string text = HL7Field.CutString(value, 22);
                AppendField(new HL7Field(this, 23, text));
            }
        }

        /// <summary>
        /// Дата смерти
        /// </summary>
        public DateTime GuarantorDeathDateAndTime
        {
            get
            {
                HL7Field field = this[24];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                // Death date keeps the full 14-digit timestamp like the birth date in field 8,
                // while the other date fields in this class are date-only.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 24, values.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 24, null));
            }
        }

        /// <summary>
        /// Признак смерти
        /// </summary>
        public string GuarantorDeathFlag
        {
            get
            {
                HL7Field field = this[25];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Death flag is cut with 1. It is stored independently of field 24, so nothing
                // here keeps the flag and the death date consistent.
                string text = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 25, text));
            }
        }

        /// <summary>
        /// Код изменения суммы счёта
        /// </summary>
        public string GuarantorChargeAdjustmentCode
        {
            get
            {
                HL7Field field = this[26];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 26, text));
            }
        }

        /// <summary>
        /// Годовой доход
        /// </summary>
        public string GuarantorHouseholdAnnualIncome
        {
            get
            {
                HL7Field field = this[27];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Annual income is kept as text, not a number, so no numeric parsing or range
                // check happens here; only the CutString limit of 10 applies.
                string text = HL7Field.CutString(value, 10);
                AppendField(new HL7Field(this, 27, text));
            }
        }

        /// <summary>
        /// Размер домашнего хозяйства
        /// </summary>
        public string GuarantorHouseholdSize
        {
            get
            {
                HL7Field field = this[28];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Household size is text with limit 3, so a caller that wants a count must parse
                // Value itself.
                string text = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 28, text));
            }
        }

        /// <summary>
        /// Id работодателя гаранта
        /// </summary>
        public string GuarantorEmployerIDNumber
        {
            get
            {
                HL7Field field = this[29];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 29, text));
            }
        }

        /// <summary>
        /// Семейное положение
        /// </summary>
        public string GuarantorMaritalStatusCode
        {
            get
            {
                HL7Field field = this[30];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 30, text));
            }
        }

        /// <summary>
        /// Дата принятия на работу
        /// </summary>
        public DateTime GuarantorHireEffectiveDate
        {
            get
            {
                HL7Field field = this[31];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                // Hire date is date-only (yyyyMMdd), and MinValue clears it through the null-text
                // branch.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 31, values.ToString("yyyyMMdd")));
                else
                    AppendField(new HL7Field(this, 31, null));
            }
        }

        /// <summary>
        /// Дата прекращения работы
        /// </summary>
        public DateTime EmploymentStopDate
        {
            get
            {
                HL7Field field = this[32];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                // Employment stop date uses the same date-only form as field 31, and no check
                // keeps it after the hire date.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 32, values.ToString("yyyyMMdd")));
                else
                    AppendField(new HL7Field(this, 32, null));
            }
        }

        /// <summary>
        /// Код зависимости
        /// </summary>
        public string LivingDependency
        {
            get
            {
                HL7Field field = this[33];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Living dependency code is cut with 2, the same limit as ambulatory status and
                // living arrangement.
                string text = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 33, text));
            }
        }

        /// <summary>
        /// Код передвижения
        /// </summary>
        public string AmbulatoryStatus
        {
            get
            {
                HL7Field field = this[34];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Ambulatory status also uses limit 2.
                string text = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 34, text));
            }
        }

        /// <summary>
        /// Гражданство
        /// </summary>
        public string Citizenship
        {
            get
            {
                HL7Field field = this[35];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 35, text));
            }
        }

        /// <summary>
        /// Основной язык
        /// </summary>
        public string PrimaryLanguage
        {
            get
            {
                HL7Field field = this[36];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 36, text));
            }
        }

        /// <summary>
        /// Тип жилья
        /// </summary>
        public string LivingArrangement
        {
            get
            {
                HL7Field field = this[37];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Living arrangement code, limit 2.
                string text = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 37, text));
            }
        }

        /// <summary>
        /// Код публикации
        /// </summary>
        public string PublicityCode
        {
            get
            {
                HL7Field field = this[38];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 38, text));
            }
        }

        /// <summary>
        /// Признак защиты
        /// </summary>
        public string ProtectionIndicator
        {
            get
            {
                HL7Field field = this[39];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Protection indicator is a one-character field with limit 1.
                string text = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 39, text));
            }
        }

        /// <summary>
        /// Признак студента
        /// </summary>
        public string StudentIndicator
        {
            get
            {
                HL7Field field = this[40];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Student indicator uses 2 rather than 1, unlike the indicator and flag fields 22,
                // 25 and 39.
                string text = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 40, text));
            }
        }

        /// <summary>
        /// Религия
        /// </summary>
        public string Religion
        {
            get
            {
                HL7Field field = this[41];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 41, text));
            }
        }

        /// <summary>
        /// Фамилия матери
        /// </summary>
        public string MothersMaidenName
        {
            get
            {
                HL7Field field = this[42];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 42, text));
            }
        }

        /// <summary>
        /// Национальность
        /// </summary>
        public string Nationality
        {
            get
            {
                HL7Field field = this[43];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 43, text));
            }
        }

        /// <summary>
        /// Этническая группа
        /// </summary>
        public string EthnicGroup
        {
            get
            {
                HL7Field field = this[44];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 44, text));
            }
        }

        /// <summary>
        /// ФИО контакта
        /// </summary>
        public string ContactPersonsName
        {
            get
            {
                HL7Field field = this[45];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 45, text));
            }
        }

        /// <summary>
        /// Телефон контакта
        /// </summary>
        public string ContactPersonsTelephoneNumber
        {
            get
            {
                HL7Field field = this[46];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 46, text));
            }
        }

        /// <summary>
        /// Причина обращения
        /// </summary>
        public string ContactReason
        {
            get
            {
                HL7Field field = this[47];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 47, text));
            }
        }

        /// <summary>
        /// Отношение контактного лица к пациенту
        /// </summary>
        public string ContactRelationship
        {
            get
            {
                HL7Field field = this[48];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Contact relationship uses limit 3, the same as household size in field 28.
                string text = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 48, text));
            }
        }

        /// <summary>
        /// Должность
        /// </summary>
        public string JobTitle
        {
            get
            {
                HL7Field field = this[49];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Job title is limited to 20 through CutString, much shorter than the 250 used by
                // most free-text fields here.
                string text = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 49, text));
            }
        }

        /// <summary>
        /// Код и класс должности
        /// </summary>
        public string JobCodeClass
        {
            get
            {
                HL7Field field = this[50];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Job code/class shares the 20 limit with JobTitle in field 49.
                string text = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 50, text));
            }
        }

        /// <summary>
        /// Имя работодателя организации
        /// </summary>
        public string GuarantorEmployersOrganizationName
        {
            get
            {
                HL7Field field = this[51];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 51, text));
            }
        }

        /// <summary>
        /// Инвалидность
        /// </summary>
        public string Handicap
        {
            get
            {
                HL7Field field = this[52];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Handicap code, limit 2.
                string text = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 52, text));
            }
        }

        /// <summary>
        /// Статус должности
        /// </summary>
        public string JobStatus
        {
            get
            {
                HL7Field field = this[53];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Job status, limit 2.
                string text = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 53, text));
            }
        }

        /// <summary>
        /// Финансовый класс
        /// </summary>
        public string GuarantorFinancialClass
        {
            get
            {
                HL7Field field = this[54];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Financial class uses 50, the only field in this class with that limit.
                string text = HL7Field.CutString(value, 50);
                AppendField(new HL7Field(this, 54, text));
            }
        }

        /// <summary>
        /// Раса
        /// </summary>
        public string GuarantorRace
        {
            get
            {
                HL7Field field = this[55];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 55, text));
            }
        }

        /// <summary>
        /// Место рождения
        /// </summary>
        public string GuarantorBirthPlace
        {
            get
            {
                HL7Field field = this[56];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 56, text));
            }
        }

        /// <summary>
        /// Признак VIP
        /// </summary>
        public string VIPIndicator
        {
            get
            {
                HL7Field field = this[57];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // VIP indicator uses limit 2; field 57 is the highest index this class writes.
                string text = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 57, text));
            }
        }


        /// <summary>
        /// Creates an empty GT1 segment inside the given message. The base constructor receives the
        /// message, and this constructor then writes the segment ID before any property setter can
        /// run.
        /// </summary>
        public GT1Segment(HL7Message message) : base(message)
        {
            // Field 0 holds the segment type, here the three letters GT1. Properties start at
            // index 1, so setting them later does not touch this ID.
            AppendField(new HL7Field(this, 0, "GT1"));
        }

        /// <summary>
        /// Wraps an existing HL7Segment so its fields can be read through the typed properties. It
        /// passes the source's Message to the base constructor and does not write field 0, so the
        /// segment ID is whatever the source already holds.
        /// </summary>
        public GT1Segment(HL7Segment segment) : base(segment.Message)
        {
            // The source's _FieldDictionary is assigned after the base constructor has run, so
            // this instance reads from whatever the source held in that member. A null segment
            // argument fails at segment.Message before this line.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
