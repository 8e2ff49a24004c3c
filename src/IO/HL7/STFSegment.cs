/*
 * Maps fields 1 to 38 of a segment tagged "STF" onto properties, most as strings and six as
 * DateTime. String setters pass the value through HL7Field.CutString with a per-field number
 * before handing AppendField a new HL7Field tied to this segment and the field index. Getters read
 * the same index through the base indexer and give null when no field is present. DateTime
 * properties use DateTime.MinValue both as the result for a missing field and as the value that
 * writes an empty field. Fields 6 and 31 keep the time of day, while fields 24, 25, 26 and 35 are
 * written as dates only.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class STFSegment : HL7Segment
    {
        public string PrimaryKeyValueSTF
        {
            get
            {
                var f = this[1];
                if (f == null)
                    return null;

                // The getter returns f.Value as held by the field; no conversion is applied in
                // this class.
                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                // Each set creates a fresh HL7Field for index 1 rather than changing the object an
                // earlier get returned.
                AppendField(new HL7Field(this, 1, value));
            }
        }
        public string StaffIdentifierList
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
                // The staff identifier list uses 80, lower than the 250 of the primary key and
                // staff name around it.
                value = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 2, value));
            }
        }
        public string StaffName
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
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 3, value));
            }
        }
        public string StaffType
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
                // StaffType is passed through CutString with 2, and fields 5 and 7 with 1.
                value = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 4, value));
            }
        }
        public string AdministrativeSex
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
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 5, value));
            }
        }
        /// <summary>
        /// Field 6 is read through DateTimeValue; a missing field gives DateTime.MinValue, the same
        /// value the setter writes as empty.
        /// </summary>
        public DateTime DateTimeOfBirth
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
                // Birth date and time keep seconds: a time of day of 08:30:00 is written as the
                // eight date digits followed by 083000, 14 digits in all.
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 6, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    // MinValue stores a field whose value is null instead of the text
                    // 00010101000000 that formatting it would give.
                    AppendField(new HL7Field(this, 6, null));
                }
            }
        }

        public string ActiveInactiveFlag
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
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 7, value));
            }
        }
        public string Department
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
        public string HospitalServiceSTF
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
        public string Phone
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
        public string OfficeHomeAddressBirthplace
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
        /// <summary>
        /// Activation and inactivation dates in fields 12 and 13 are kept as raw strings with limit
        /// 276, not parsed into DateTime like field 6.
        /// </summary>
        public string InstitutionActivationDate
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
                value = HL7Field.CutString(value, 276);
                AppendField(new HL7Field(this, 12, value));
            }
        }
        public string InstitutionInactivationDate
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
                value = HL7Field.CutString(value, 276);
                AppendField(new HL7Field(this, 13, value));
            }
        }
        public string BackupPersonID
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
        public string EMailAddress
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
                // The e-mail address is cut with 40, one of the tighter limits in this segment
                // next to JobTitle and JobCodeClass at 20.
                value = HL7Field.CutString(value, 40);
                AppendField(new HL7Field(this, 15, value));
            }
        }
        public string PreferredMethodOfContact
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
        public string MaritalStatus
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
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 17, value));
            }
        }
        public string JobTitle
        {
            get
            {
                var f = this[18];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 18, value));
            }
        }
        public string JobCodeClass
        {
            get
            {
                var f = this[19];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 19, value));
            }
        }
        public string EmploymentStatusCode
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
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 20, value));
            }
        }
        public string AdditionalInsuredOnAuto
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
                // Fields 21, 23, 29, 32 and 37 are all passed through CutString with 1, so callers
                // supply single-character codes.
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 21, value));
            }
        }
        public string DriversLicenseNumberStaff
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
                // Field 22 uses 25, between the one-character fields around it and the 250 of the
                // coded fields.
                value = HL7Field.CutString(value, 25);
                AppendField(new HL7Field(this, 22, value));
            }
        }
        public string CopyAutoIns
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
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 23, value));
            }
        }
        /// <summary>
        /// Fields 24, 25, 26 and 35 are date-only: the setter formats with yyyyMMdd, so any time of
        /// day in the value is not written.
        /// </summary>
        public DateTime AutoInsExpires
        {
            get
            {
                var f = this[24];
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    // Eight digits are written, so an input at 17:45 produces the same text as
                    // midnight of that day.
                    AppendField(new HL7Field(this, 24, value.ToString("yyyyMMdd")));
                }
                else
                {
                    AppendField(new HL7Field(this, 24, null));
                }
            }
        }
        public DateTime DateLastDMVReview
        {
            get
            {
                var f = this[25];
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 25, value.ToString("yyyyMMdd")));
                }
                else
                {
                    AppendField(new HL7Field(this, 25, null));
                }
            }
        }
        /// <summary>
        /// The same date-only rule as fields 24 and 25 applies, with MinValue writing a null-valued
        /// field.
        /// </summary>
        public DateTime DateNextDMVReview
        {
            get
            {
                var f = this[26];
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 26, value.ToString("yyyyMMdd")));
                }
                else
                {
                    AppendField(new HL7Field(this, 26, null));
                }
            }
        }
        public string Race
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
                // Race, EthnicGroup and Citizenship are coded fields kept as one string each with
                // limit 250.
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 27, value));
            }
        }
        public string EthnicGroup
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
        public string ReActivationApprovalIndicator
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
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 29, value));
            }
        }
        public string Citizenship
        {
            get
            {
                var f = this[30];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 30, value));
            }
        }
        /// <summary>
        /// Unlike the review dates, the death time keeps hours, minutes and seconds, formatted as
        /// yyyyMMddHHmmss.
        /// </summary>
        public DateTime DeathDateAndTime
        {
            get
            {
                var f = this[31];
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 31, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 31, null));
                }
            }
        }
        public string DeathIndicator
        {
            get
            {
                var f = this[32];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 32, value));
            }
        }
        public string InstitutionRelationshipTypeCode
        {
            get
            {
                var f = this[33];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 33, value));
            }
        }
        public string InstitutionRelationshipPeriod
        {
            get
            {
                var f = this[34];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // The relationship period is plain text with limit 52, with no date handling.
                value = HL7Field.CutString(value, 52);
                AppendField(new HL7Field(this, 34, value));
            }
        }
        /// <summary>
        /// The expected return date is written date-only like fields 24 to 26; MinValue writes a
        /// null-valued field and a missing field reads back as MinValue.
        /// </summary>
        public DateTime ExpectedReturnDate
        {
            get
            {
                var f = this[35];
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 35, value.ToString("yyyyMMdd")));
                }
                else
                {
                    AppendField(new HL7Field(this, 35, null));
                }
            }
        }
        public string CostCenterCode
        {
            get
            {
                var f = this[36];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 36, value));
            }
        }
        public string GenericClassificationIndicator
        {
            get
            {
                var f = this[37];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 37, value));
            }
        }
        public string InactiveReasonCode
        {
            get
            {
                var f = this[38];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                // Field 38, with limit 250, is the last index this class maps.
                AppendField(new HL7Field(this, 38, value));
            }
        }
        public STFSegment(HL7Message message) : base(message)
        {
            // Index 0 holds the segment name, so the properties above use indexes 1 to 38.
            AppendField(new HL7Field(this, 0, "STF"));
        }
        public STFSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // Wraps an existing segment by assigning its _FieldDictionary and passing its Message
            // to the base constructor. No field 0 is added, and a null argument throws when
            // segment.Message is evaluated.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
