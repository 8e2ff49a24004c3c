
/*
 * Gives typed access to fields 1 to 10 of the TQ2 segment. SetID is kept as a ushort clamped to
 * 9999, and every other field is a string cut to a fixed width by HL7Field.CutString before
 * AppendField receives it. Getters read through the segment indexer and return 0 or null when the
 * field is absent. A TQ2Segment is either created for a message with TQ2 in field 0, or built
 * around an existing segment's field dictionary.
 */
namespace BRARETIA.IO.HL7
{
    public class TQ2Segment : HL7Segment
    {
        /// <summary>
        /// /// 04.10.1 Set ID - TQ2 (SI4.004) 00326
        /// /// </summary>        
        public ushort SetID
        {
            // 0 is also the result for a missing field 1, so a stored SetID of 0 cannot be told
            // from an absent one through this getter.
            get
            {
                HL7Field field = this[1];

                if (field == null)
                {
                    return 0;                
                }

                return field.UShortValue;
            }
            // Clamps to 9999 before converting to text, so 10000 becomes 9999; values from 0 to
            // 9999 pass through unchanged.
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
        /// 	4.10.2 SequenceResultsFlag (ID1.001) 01307
        /// /// </summary>        
        public string SequenceResultsFlag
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
            // Fields 2, 7 and 10 all pass width 1 to CutString.
            set
            {
                string str = HL7Field.CutString(value, 1);

                AppendField(new HL7Field(this, 2, str));
            }
        }

        /// <summary>
        /// 	4.10.3 RelatedPlacerNumber (ST2.022) 01308
        /// /// </summary>        
        public string RelatedPlacerNumber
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
            // The placer, filler and placer group numbers in fields 3 to 5 share the width 22.
            set
            {
                string str = HL7Field.CutString(value, 22);

                AppendField(new HL7Field(this, 3, str));
            }
        }

        /// <summary>
        /// 	4.10.4 RelatedFillerNumber (ST2.022) 01309
        /// /// </summary>        
        public string RelatedFillerNumber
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
                string str = HL7Field.CutString(value, 22);

                AppendField(new HL7Field(this, 4, str));
            }
        }

        /// <summary>
        /// 	4.10.5 RelatedPlacerGroupNumber (ST2.022) 01310
        /// /// </summary>        
        public string RelatedPlacerGroupNumber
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
                string str = HL7Field.CutString(value, 22);

                AppendField(new HL7Field(this, 5, str));
            }
        }

        /// <summary>
        /// 	4.10.6 Sequence Condition Code (ID2.020) 01311
        /// /// </summary>        
        public string SequenceConditionCode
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
            // The condition code in field 6 passes width 2.
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 6, str));
            }
        }

        /// <summary>
        /// 	4.10.7 CyclicEntry/ExitIndicator (ID1.001) 01312
        /// /// </summary>        
        public string CyclicEntryExitIndicator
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
            set
            {
                string str = HL7Field.CutString(value, 1);

                AppendField(new HL7Field(this, 7, str));
            }
        }

        /// <summary>
        /// 	4.10.8 SequenceConditionTimeInterval (CQ1.020) 01313
        /// /// </summary>        
        public string SequenceConditionTimeInterval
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
            // No parsing of the interval happens here; the text is only cut to width 20.
            set
            {
                string str = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 8, str));
            }
        }

        /// <summary>
        /// 	4.10.9 CyclicGroup/MaximumNumberOfRepeats (NM2.010) 01314
        /// /// </summary>        
        public string CyclicGroupMaximumNumberOfRepeats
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
            // A count kept as a string of width 10, with no check that it holds digits.
            set
            {
                string str = HL7Field.CutString(value, 10);

                AppendField(new HL7Field(this, 9, str));
            }
        }

        /// <summary>
        /// 	4.10.10 SpecialServiceRequestRelationship (ID2.001) 01315
        /// /// </summary>        
        public string SpecialServiceRequestRelationship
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
                string str = HL7Field.CutString(value, 1);

                AppendField(new HL7Field(this, 10, str));
            }
        }

        /// <summary>
        /// Stamps TQ2 into field 0 of a new segment; the properties only ever write fields 1 to 10.
        /// </summary>
        public TQ2Segment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, SegmentType.TQ2.ToString()));
        }

        /// <summary>
        /// Wraps fields that already exist, and applies neither the setters' widths nor the SetID
        /// clamp to them.
        /// </summary>
        public TQ2Segment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
