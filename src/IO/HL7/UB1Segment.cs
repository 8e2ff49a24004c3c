/*
 * Maps fields 1 to 23 of the UB1 segment onto properties built on HL7Segment's indexer and
 * AppendField. Most fields are strings cut by HL7Field.CutString to a width from 1 to 259, and
 * SetID is clamped to 9999. The four date properties at 14, 15, 18 and 19 are written as
 * eight-digit yyyyMMdd text, so any time of day is dropped. Absent fields read as null, 0 or
 * DateTime.MinValue, and writing DateTime.MinValue stores a field with a null value. The
 * constructors either start a new segment with UB1 in field 0 or take over an existing segment's
 * field dictionary.
 */
using System;


namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Field numbers are fixed per property and run from 1 to 23, and the getter and setter of each
    /// property must keep the same number.
    /// </summary>
    public class UB1Segment : HL7Segment
    {
        /// <summary>
        /// /// 06.8.1 SetId-UB1 (SI4.004) 00998
        /// /// </summary>        
        public ushort SetID
        {
            // A missing field 1 reads as 0.
            get
            {
                HL7Field field = this[1];

                if (field == null)
                {
                    return 0;
                }

                return field.UShortValue;
            }
            // Clamp example: 20000 is stored as the text 9999, while values up to 9999 are stored
            // as their decimal digits.
            set
            {
                ushort setId = value;

                if (setId > 9999)
                {
                    setId = 9999;
                }

                AppendField(new HL7Field(this, 1, setId.ToString()));
            }
        }

        /// <summary>
        /// 	6.8.2 Blood Deductible (ID1.001) 01365
        /// /// </summary>        
        public string BloodDeductible
        {
            get
            {
                HL7Field field = this[2];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            // The blood deductible passes width 1, the narrowest in this segment.
            set
            {
                string str = HL7Field.CutString(value, 1);

                AppendField(new HL7Field(this, 2, str));
            }
        }

        /// <summary>
        /// 6.8.3 Blood Pints Furnished (NM0.003) 01399
        /// </summary>
        public string BloodFurnishedPintsOf
        {
            get
            {
                HL7Field field = this[3];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            // The counts in fields 3 to 6 are plain strings of width 2; no numeric parsing is done
            // here.
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 3, str));
            }
        }

        /// <summary>
        /// 6.8.4 Blood Replacement Pints (NM0.003) 01366
        /// </summary>
        public string BloodReplacedPints
        {
            get
            {
                HL7Field field = this[4];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 4, str));
            }
        }

        /// <summary>
        /// 6.8.5 Blood Payload (NM0.003) 01367
        /// </summary>
        public string ThisPayload
        {
            get
            {
                HL7Field field = this[5];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 5, str));
            }
        }

        /// <summary>
        /// 	6.8.6 CO-Insurance Days (NM0.003) 01368
        /// /// </summary>        
        public string CoInsuranceDays
        {
            get
            {
                HL7Field field = this[6];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 6, str));
            }
        }

        /// <summary>
        /// 6.8.7 Condition Code (IS2.014) 01246
        /// </summary>
        public string ConditionCode
        {
            get
            {
                HL7Field field = this[7];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            // The condition code passes width 14.
            set
            {
                string str = HL7Field.CutString(value, 14);

                AppendField(new HL7Field(this, 7, str));
            }
        }

        /// <summary>
        /// 6.8.8 Covered Days (NM0.003) 01370
        /// </summary>
        public string CoveredDays
        {
            get
            {
                HL7Field field = this[8];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            // The covered and non-covered day counts in fields 8 and 9 both pass width 3.
            set
            {
                string str = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 8, str));
            }
        }

        /// <summary>
        /// 6.8.9 Non-Covered Days (NM0.004) 01371
        /// </summary>
        public string NonCoveredDays
        {
            get
            {
                HL7Field field = this[9];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 9, str));
            }
        }

        /// <summary>
        /// 6.8.10 Value Amount & Code (IS4.041) 01363
        /// </summary>
        public string ValueAmountCode
        {
            get
            {
                HL7Field field = this[10];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            // The value amount and code share one string of width 41.
            set
            {
                string str = HL7Field.CutString(value, 41);

                AppendField(new HL7Field(this, 10, str));
            }
        }

        /// <summary>
        /// 6.8.11 Number of Grace Days (NM - 0.2) 01967
        /// </summary>
        public string NumberOfGraceDays
        {
            get
            {
                HL7Field field = this[11];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            // The grace days pass width 2.
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 11, str));
            }
        }

        /// <summary>
        /// 6.8.12 Special Program Indicator (IS.250) 01988
        /// </summary>
        public string SpecialProgramIndicator
        {
            get
            {
                HL7Field field = this[12];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            // Fields 12, 13 and 17 pass 250.
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 12, str));
            }
        }

        /// <summary>
        /// 6.8.13 PSRO/URO Approval Indicator (IS.250) 01998
        /// </summary>
        public string PSROURApprovalIndicator
        {
            get
            {
                HL7Field field = this[13];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 13, str));
            }
        }

        /// <summary>
        /// /// 6.8.14 PSRO/URO Approved Stay-From (DT - 0.8) 01999
        /// /// </summary>        
        public DateTime PSROURApprovedStayFm
        {
            // Returns DateTime.MinValue when field 14 is absent; otherwise HL7Field.DateTimeValue
            // does the conversion.
            get
            {
                HL7Field field = this[14];

                if (field == null)
                {
                    return DateTime.MinValue;                
                }

                return field.DateTimeValue;
            }
            // Only the date is written: yyyyMMdd gives 8 characters, four for the year and two
            // each for month and day, so the time of day is not stored.
            set
            {
                DateTime date = value;

                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 14, date.ToString("yyyyMMdd")));
                }
                else
                {
                    // MinValue becomes field 14 with a null value instead of the formatted minimum
                    // date.
                    AppendField(new HL7Field(this, 14, null));
                }
            }
        }

        /// <summary>
        /// 6.8.15 PSRO/URO Approved Stay-To (DT - 0.8) 02000
        /// </summary>
        public DateTime PSROURApprovedStayTo
        {
            get
            {
                HL7Field field = this[15];

                if (field == null)
                {
                    return DateTime.MinValue;
                }

                return field.DateTimeValue;
            }
            // The stay-to date on field 15 uses the same date-only format and MinValue rule as the
            // stay-from date.
            set
            {
                DateTime date = value;

                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 15, date.ToString("yyyyMMdd")));
                }
                else
                {
                    AppendField(new HL7Field(this, 15, null));
                }
            }
        }

        /// <summary>
        /// 6.8.16 Occurrence (IS8.259) 01962
        /// </summary>
        public string Occurrence
        {
            get
            {
                HL7Field field = this[16];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            // Occurrence passes 259, the widest limit in this segment.
            set
            {
                string str = HL7Field.CutString(value, 259);

                AppendField(new HL7Field(this, 16, str));
            }
        }

        /// <summary>
        /// /// 6.8.17 Occurrence Span (IS.250) 01964
        /// /// </summary>        
        public string OccurrenceSpan
        {
            get
            {
                HL7Field field = this[17];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 17, str));
            }
        }

        /// <summary>
        /// /// 6.8.18 Occurr span Start Date (DT - 0.8) 01965
        /// /// </summary>        
        public DateTime OccurSpanStartDate
        {
            get
            {
                HL7Field field = this[18];

                if (field == null)
                {
                    return DateTime.MinValue;                
                }

                return field.DateTimeValue;
            }
            // The span start on field 18 is written as date-only text, with MinValue stored as a
            // null value.
            set
            {
                DateTime date = value;

                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 18, date.ToString("yyyyMMdd")));
                }
                else
                {
                    AppendField(new HL7Field(this, 18, null));
                }
            }
        }

        /// <summary>
        /// 6.8.19 Occurr span End Date (DT - 0.8) 02001
        /// </summary>
        public DateTime OccurSpanEndDate
        {
            get
            {
                HL7Field field = this[19];

                if (field == null)
                {
                    return DateTime.MinValue;
                }

                return field.DateTimeValue;
            }
            // The span end on field 19 follows the same rules as the start date on field 18.
            set
            {
                DateTime date = value;

                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 19, date.ToString("yyyyMMdd")));
                }
                else
                {
                    AppendField(new HL7Field(this, 19, null));
                }
            }
        }

        /// <summary>
        /// 6.8.20 02712 Locator 2 (ST.030)
        /// </summary>
        public string Locator2
        {
            get
            {
                HL7Field field = this[20];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            // The locator fields 20 to 23 pass widths 30, 7, 8 and 17 in that order.
            set
            {
                string str = HL7Field.CutString(value, 30);

                AppendField(new HL7Field(this, 20, str));
            }
        }

        /// <summary>
        /// /// 6.8.21 02711 Locator 9 (ST.007) 
        /// /// </summary>        
        public string Locator9
        {
            get
            {
                HL7Field field = this[21];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 7);

                AppendField(new HL7Field(this, 21, str));
            }
        }

        /// <summary>
        /// /// 6.8.22 02711 Locator 27 (ST.008) 
        /// /// </summary>        
        public string Locator27
        {
            get
            {
                HL7Field field = this[22];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 8);

                AppendField(new HL7Field(this, 22, str));
            }
        }

        /// <summary>
        /// /// 6.8.23 02711 Locator 45 (ST.017) 
        /// /// </summary>        
        public string Locator45
        {
            get
            {
                HL7Field field = this[23];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 17);

                AppendField(new HL7Field(this, 23, str));
            }
        }

        /// <summary>
        /// Writes UB1 into field 0; no property of this class writes field 0.
        /// </summary>
        public UB1Segment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, SegmentType.UB1.ToString()));
        }

        /// <summary>
        /// Field values from the given segment are kept as they are, so the widths, the clamp and
        /// the date-only formatting do not apply to them.
        /// </summary>
        public UB1Segment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
