/*
 * Typed wrapper over an "EDU" segment with nine fields. Set ID at field 1 is numeric and clamped
 * to 9999. The granted date at field 5 is written as date-only text and reads as DateTime.MinValue
 * when absent. The remaining seven are strings passed through HL7Field.CutString before
 * AppendField. A new segment gets "EDU" at index 0, and the segment constructor adopts another
 * segment's field dictionary.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Educational detail.
    /// </summary>
    public class EDUSegment : HL7Segment
    {
        /// <summary>
        /// Segment set ID.
        /// </summary>
        public ushort SetID
        {
            get
            {
                HL7Field f = this[1];

                // Absent reads as 0, so presence has to be checked through the indexer if 0
                // matters.
                if (f == null)
                    return 0;

                return f.UShortValue;
            }
            set
            {
                ushort _value = value;
                // Clamped rather than rejected: 10000 is stored as "9999", while 7 is stored as
                // "7".
                if (_value > 9999)
                    _value = 9999;
                AppendField(new HL7Field(this, 1, _value.ToString()));
            }
        }

        /// <summary>
        /// Academic degree.
        /// </summary>
        public string AcademicDegree
        {
            get
            {
                HL7Field f = this[2];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 10);
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        /// <summary>
        /// Academic degree program date range.
        /// </summary>
        public string AcademicDegreeProgramDateRange
        {
            get
            {
                HL7Field f = this[3];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // Both program date ranges are plain strings with a bound of 52, so no parsing or
                // date formatting is applied and the range layout is the caller's.
                _value = HL7Field.CutString(_value, 52);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        /// <summary>
        /// Academic degree program participation date range.
        /// </summary>
        public string AcademicDegreeProgramParticipationDateRange
        {
            get
            {
                HL7Field f = this[4];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 52);
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        /// <summary>
        /// Academic degree granted date.
        /// </summary>
        public DateTime AcademicDegreeGrantedDate
        {
            get
            {
                HL7Field f = this[5];

                // An absent granted date reads as DateTime.MinValue, matching the setter's
                // treatment of MinValue as "no date".
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                DateTime _value = value;

                // Unlike the 14-character timestamps elsewhere, only eight digits are written:
                // four-digit year, two-digit month and two-digit day. The time-of-day part of the
                // DateTime is not stored.
                if (_value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 5, _value.ToString("yyyyMMdd")));
                else
                    AppendField(new HL7Field(this, 5, null));
            }
        }

        /// <summary>
        /// School.
        /// </summary>
        public string School
        {
            get
            {
                HL7Field f = this[6];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // School, school type code, school address and major field of study all share the
                // bound of 250.
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 6, _value));
            }
        }

        /// <summary>
        /// School type code.
        /// </summary>
        public string SchoolTypeCode
        {
            get
            {
                HL7Field f = this[7];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 7, _value));
            }
        }

        /// <summary>
        /// School address.
        /// </summary>
        public string SchoolAddress
        {
            get
            {
                HL7Field f = this[8];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 8, _value));
            }
        }

        /// <summary>
        /// Major field of study.
        /// </summary>
        public string MajorFieldOfStudy
        {
            get
            {
                HL7Field f = this[9];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 9, _value));
            }
        }

        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public EDUSegment(HL7Message message)
            : base(message)
        {
            // Only the name is appended, so set ID and the other fields stay unset until their
            // setters run.
            AppendField(new HL7Field(this, 0, "EDU"));
        }

        /// <summary>
        /// Initializes new instance of this class.
        /// </summary>
        /// <param name="segment">HL7 segment.</param>
        public EDUSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source segment's field dictionary is adopted, and its name is not checked
            // against "EDU".
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
