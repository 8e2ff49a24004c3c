/*
 * Exposes fields 1 to 17 of a UB2 segment as properties over HL7Segment's indexer and AppendField.
 * SetID is a ushort clamped to 9999. All other properties are strings, and their setters call
 * HL7Field.CutString with a per-field width before building the HL7Field. A missing field reads
 * back as 0 for SetID and as null for the strings. The first constructor adds UB2 as field 0 of a
 * new segment, and the second reuses an existing segment's Message and field dictionary.
 */
using System;


namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// Unlike UB1, every property here except SetID is a string, including the occurrence fields 7
	/// and 8.
	/// </summary>
	public class UB2Segment : HL7Segment
	{

        /// <summary>
        /// /// 06.9.1 SetId-UB2 (SI4.004) 00999
        /// /// </summary>        
        public ushort SetID
        {
            // A missing field 1 gives 0.
            get
            {
                HL7Field field = this[1];

                if (field == null)
                {
                    return 0;                
                }

                return field.UShortValue;
            }
            // Example: 9999 stays 9999, and 10000 becomes 9999.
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
        /// 6.9.2 Co-Insurance Days (NM.003) 01365
        /// </summary>
        public string CoInsuranceDays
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
            // Width 3 for the co-insurance days; the covered days in field 4 use the same width.
            set
            {
                string str = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 2, str));
            }
        }

        /// <summary>
        /// /// 6.9.3 Condition Code (IS2.014) 00998
        /// /// </summary>        
        public string ConditionCode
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
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 3, str));
            }
        }

        /// <summary>
        /// 6.9.4 Covered Days (NM-0.3) 01370
        /// </summary>
        public string CoveredDays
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
                string str = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 4, str));
            }
        }

        /// <summary>
        /// /// 6.9.5 Non-Covered Days (NM - 0.4) 01369
        /// /// </summary>        
        public string NonCoveredDays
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
            // The non-covered days pass width 4, one more than the covered days in field 4.
            set
            {
                string str = HL7Field.CutString(value, 4);

                AppendField(new HL7Field(this, 5, str));
            }
        }

        /// <summary>
        /// 6.9.6 Value Amount - Code (IS4.041) 01363
        /// </summary>
        public string ValueAmountCode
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
            // The value amount and code are a single string of width 41.
            set
            {
                string str = HL7Field.CutString(value, 41);

                AppendField(new HL7Field(this, 6, str));
            }
        }

        /// <summary>
        /// /// 6.9.7 Occurrence Code - Date (IS8.259) 01962
        /// /// </summary>        
        public string OccurrenceCodeDate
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
            // The occurrence code and date pass 259, and the span field 8 passes 268, the widest
            // in this segment.
            set
            {
                string str = HL7Field.CutString(value, 259);

                AppendField(new HL7Field(this, 7, str));
            }
        }

        /// <summary>
        /// 6.9.8 Occurrence Span Code-Dates (IS.250) 01964
        /// </summary>
        public string OccurrenceSpanCodeDates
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
            set
            {
                string str = HL7Field.CutString(value, 268);

                AppendField(new HL7Field(this, 8, str));
            }
        }

        /// <summary>
        /// 6.9.9 Locator 2 (ST.030) 02712
        /// </summary>
        public string Locator2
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
            // The locator fields 9, 10, 11, 13, 14, 15 and 16 pass widths 29, 12, 5, 4, 14, 27 and
            // 2 in that order.
            set
            {
                string str = HL7Field.CutString(value, 29);

                AppendField(new HL7Field(this, 9, str));
            }
        }

        /// <summary>
        /// /// 6.9.10 Locator 11 (ST.012) 02711
        /// /// </summary>        
        public string Locator11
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
            set
            {
                string str = HL7Field.CutString(value, 12);

                AppendField(new HL7Field(this, 10, str));
            }
        }

        /// <summary>
        /// 6.9.11 Locator 31 (ST.005) 02711
        /// </summary>
        public string Locator31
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
            set
            {
                string str = HL7Field.CutString(value, 5);

                AppendField(new HL7Field(this, 11, str));
            }
        }

        /// <summary>
        /// /// 6.9.12 Document Control Number (ST.023) 02711
        /// /// </summary>        
        public string DocumentControlNumber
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
            // The document control number passes 23.
            set
            {
                string str = HL7Field.CutString(value, 23);

                AppendField(new HL7Field(this, 12, str));
            }
        }

        /// <summary>
        /// 6.9.13 Locator 49 (ST.004) 02711
        /// </summary>
        public string Locator49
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
                string str = HL7Field.CutString(value, 4);

                AppendField(new HL7Field(this, 13, str));
            }
        }

        /// <summary>
        /// 6.9.14 Locator 56 (ST.014) 02713
        /// </summary>
        public string Locator56
        {
            get
            {
                HL7Field field = this[14];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 14);

                AppendField(new HL7Field(this, 14, str));
            }
        }

        /// <summary>
        /// 6.9.15 Locator 57 (ST.027) 02711
        /// </summary>
        public string Locator57
        {
            get
            {
                HL7Field field = this[15];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 27);

                AppendField(new HL7Field(this, 15, str));
            }
        }

        /// <summary>
        /// 6.9.16 Locator 78 (ST.002) 02713
        /// </summary>
        public string Locator78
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
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 16, str));
            }
        }

        /// <summary>
        /// /// 6.9.17 Special Visit Count (ST.003) 01989
        /// /// </summary>        
        public string SpecialVisitCount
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
            // A visit count kept as text of width 3, with no numeric check.
            set
            {
                string str = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 17, str));
            }
        }

        /// <summary>
        /// Stamps UB2 into field 0; the properties only write fields 1 to 17.
        /// </summary>
        public UB2Segment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, SegmentType.UB2.ToString()));
        }
        /// <summary>
        /// Takes the fields from an existing segment without applying the widths or the SetID
        /// clamp.
        /// </summary>
        public UB2Segment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
