/*
 * Maps fields 1 to 14 of the TQ1 segment onto typed properties, reading through the HL7Segment
 * indexer and writing through AppendField. Text fields go through HL7Field.CutString with a width
 * per field, and SetID is a ushort held between 0 and 9999. The start and end times are DateTime
 * values written as 14-digit timestamps. Missing fields read back as null, 0 or DateTime.MinValue
 * depending on the property type, and the setters turn DateTime.MinValue into a field with a null
 * value, so MinValue is the empty marker in both directions. The constructors either stamp the
 * type name into field 0 or reuse another segment's field dictionary.
 */
using System;


namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Data fields start at 1; field 0 is set only by the message constructor, with the segment
    /// name.
    /// </summary>
    public class TQ1Segment : HL7Segment
    {
        /// <summary>
        /// /// 04.9.1 Set ID - TQ1 (SI4.004) 00291
        /// /// </summary>        
        public ushort SetID
        {
            // Returns 0 when field 1 is missing; otherwise the number comes from the field's
            // UShortValue conversion.
            get
            {
                HL7Field field = this[1];

                if (field == null)
                {
                    return 0;                
                }

                return field.UShortValue;
            }
            // Values above 9999 are clamped, not rejected: 12000 is stored as the text 9999, while
            // 42 is stored as 42. A ushort can reach 65535, so the clamp keeps the text to four
            // digits at most.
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
        /// 	4.9.2 Quantity (CQ1.020) 01317
        /// /// </summary>        
        public string Quantity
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
            set
            {
                string str = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 2, str));
            }
        }

        /// <summary>
        /// 	4.9.3 Repeat Pattern (RI2.540) 00326
        /// /// </summary>        
        public string RepeatPattern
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
            // The repeat pattern has the widest limit in this segment, 540, passed to CutString
            // before field 3 is built.
            set
            {
                string str = HL7Field.CutString(value, 540);

                AppendField(new HL7Field(this, 3, str));
            }
        }

        /// <summary>
        /// 	4.9.4 ExplicitTime (TM2.020) 01299
        /// /// </summary>        
        public string ExplicitTime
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
                string str = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 4, str));
            }
        }

        /// <summary>
        /// 	4.9.5 RelativeTimeAndUnits (CQ2.020) 01300
        /// /// </summary>        
        public string RelativeTimeAndUnits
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
                string str = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 5, str));
            }
        }

        /// <summary>
        /// 	4.9.6 ServiceDuration (CQ2.020) 01301
        /// /// </summary>        
        public string ServiceDuration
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
                string str = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 6, str));
            }
        }

        /// <summary>
        /// 4.9.7 StartDateTime (TS0.026) 01302
        /// </summary>
        public DateTime StartDateTime
        {
            // A missing field 7 gives DateTime.MinValue, the same value the setter treats as
            // empty, so reading an unset start time and writing it back stores a field with a null
            // value.
            get
            {
                HL7Field field = this[7];

                if (field == null)
                {
                    return DateTime.MinValue;
                }

                return field.DateTimeValue;
            }
            // Any value other than DateTime.MinValue is formatted as yyyyMMddHHmmss: a four-digit
            // year, then two digits each for month, day, 24-hour hour, minute and second, 14
            // characters in all. Fractional seconds and the DateTime's Kind are not written.
            set
            {
                DateTime date = value;

                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 7, date.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    // MinValue still produces a call with field 7, holding a null value, so
                    // AppendField receives an empty field rather than nothing.
                    AppendField(new HL7Field(this, 7, null));
                }
            }
        }

        /// <summary>
        /// 	4.9.8 EndDateTime (TS0.026) 01303
        /// /// </summary>        
        public DateTime EndDateTime
        {
            get
            {
                HL7Field field = this[8];

                if (field == null)
                {
                    return DateTime.MinValue;
                }

                return field.DateTimeValue;
            }
            // Same rule as StartDateTime but on field 8; both use the full date-and-time pattern.
            set
            {
                DateTime date = value;

                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 8, date.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 8, null));
                }
            }
        }

        /// <summary>
        /// 	4.9.9 Priority (TQ1.250) 01304
        /// /// </summary>        
        public string Priority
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
            // Fields 9, 10 and 11 all pass 250 to CutString.
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 9, str));
            }
        }

        /// <summary>
        /// 4.9.10 ConditionText (TX2.250) 00330
        /// </summary>
        public string ConditionText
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
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 10, str));
            }
        }

        /// <summary>
        /// 	4.9.11 Text Instruction (TX1.---) 00331
        /// /// </summary>        
        public string TextInstruction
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
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 11, str));
            }
        }

        /// <summary>
        /// 	4.9.12 Conjunction (ID1.010) 00332
        /// /// </summary>        
        public string Conjunction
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
            // Conjunction and TotalOccurrences pass 10, the narrowest width used in this segment.
            set
            {
                string str = HL7Field.CutString(value, 10);

                AppendField(new HL7Field(this, 12, str));
            }
        }

        /// <summary>
        /// 	4.9.13 Occurrence Duration (CQ3.020) 01305
        /// /// </summary>        
        public string OccurrenceDuration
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
                string str = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 13, str));
            }
        }

        /// <summary>
        /// 	4.9.14 TotalOccurrences (NM3.010) 01306
        /// /// </summary>        
        public string TotalOccurrences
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
            // The total stays a string: no numeric parsing or range check happens here, only the
            // width 10.
            set
            {
                string str = HL7Field.CutString(value, 10);

                AppendField(new HL7Field(this, 14, str));
            }
        }

        /// <summary>
        /// Field 0 gets the text TQ1, the name of the SegmentType enum member.
        /// </summary>
        public TQ1Segment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, SegmentType.TQ1.ToString()));
        }

        /// <summary>
        /// Reuses the given segment's Message for the base and its _FieldDictionary for the fields,
        /// and adds no field 0. None of the setters' widths, the SetID clamp or the date formatting
        /// are applied to those fields.
        /// </summary>
        public TQ1Segment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
