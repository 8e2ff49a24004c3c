/*
 * Exposes fields 1 to 8 of a TCD segment as string properties built on the HL7Segment indexer and
 * AppendField. Each getter looks up its field number with this[n]. It returns null when no field
 * is there, and otherwise returns the field's Value. Each setter passes the new text through
 * HL7Field.CutString with a per-field limit, then hands a new HL7Field with that number to
 * AppendField. The message constructor puts the segment type name in field 0, while the other
 * constructor takes the field dictionary of an existing segment instead.
 */
namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Every property here is text, and its place in the segment is fixed by the number given to
    /// this[] and to the HL7Field constructor, so a property's getter and setter must use the same
    /// number.
    /// </summary>
    public class TCDSegment : HL7Segment
    {
        /// <summary>
        /// 	3.17.1 UniversalServiceIdentifier (CE2.250) 00619
        /// /// </summary>        
        public string UniversalServiceIdentifier
        {
            // A null result stands for a missing field 1; a present field returns its Value, and
            // this getter adds no trimming of its own.
            get
            {
                HL7Field field = this[1];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            // The width 250 is applied only on this path; values that arrive through the second
            // constructor keep whatever length they had.
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 1, str));
            }
        }

        /// <summary>
        /// 	3.17.2 AutoDilutionFactor (ST2.020) 00620
        /// /// </summary>        
        public string AutoDilutionFactor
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
            // Fields 2 to 5 all pass 20 to CutString, but each setter carries its own literal, so
            // changing one width leaves the others as they are.
            set
            {
                string str = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 2, str));
            }
        }

        /// <summary>
        /// 	3.17.3 RerunDilutionFactor (ST2.020) 00621
        /// /// </summary>        
        public string RerunDilutionFactor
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
                string str = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 3, str));
            }
        }

        /// <summary>
        /// 	3.17.4 PreDilutionFactor (ST2.020) 00622
        /// /// </summary>        
        public string PreDilutionFactor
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
        /// 	3.17.5 EndogenousContentOfPreDilutionDiluent (ST2.020) 00623
        /// /// </summary>        
        public string EndogenousContentOfPreDilutionDiluent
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
        /// 	3.17.6 AutomaticRepeatAllowed (ID1.001) 00624
        /// /// </summary>        
        public string AutomaticRepeatAllowed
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
            // Fields 6 and 7 pass 1 to CutString, the narrowest limit in this segment.
            set
            {
                string str = HL7Field.CutString(value, 1);

                AppendField(new HL7Field(this, 6, str));
            }
        }

        /// <summary>
        /// 	3.17.7 ReflexAllowed (ID1.001) 00625
        /// /// </summary>        
        public string ReflexAllowed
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
        /// 	3.17.8 AnalyteRepeatStatus (ID2.250) 01316
        /// /// </summary>        
        public string AnalyteRepeatStatus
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
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 8, str));
            }
        }

        /// <summary>
        /// Writes the SegmentType name TCD into field 0, which none of the numbered properties
        /// touch, since they start at field 1.
        /// </summary>
        public TCDSegment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, SegmentType.TCD.ToString()));
        }

        /// <summary>
        /// No field 0 is appended here, so the type name and all values come from the given
        /// segment's dictionary, without the widths the setters apply.
        /// </summary>
        public TCDSegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
