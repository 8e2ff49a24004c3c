namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Dietary orders segment. Position 0 holds "NORDEMEX" and positions 1 to 4 hold the type, service
    /// period, code and instruction.
    /// </summary>
    public class NORDEMEXSegment : HL7Segment
    {
        #region Class Members
        ///<summary>D, which stands for Dietary</summary>
        public string NORDEMEXType
        {
            get
            {//1
                HL7Field field = this[1];
                return field == null ? null : field.Value;
            }
            set
            {
                // Only one character fits, which is enough for the single-letter type.
                string val = HL7Field.CutString(value, 1);
                base.AppendField(new HL7Field(this, 1, val));
            }
        }

        public string ServicePeriod
        {
            get
            {//2
                HL7Field field = this[2];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 2, val));
            }
        }

        public string DietSupplementOrPreferenceCode
        {
            get
            {//3
                HL7Field field = this[3];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 3, val));
            }
        }

        public string TextInstruction
        {
            get
            {//4
                HL7Field field = this[4];
                return field == null ? null : field.Value;
            }
            set
            {
                // Instructions are limited to 80 characters; longer text is cut rather than
                // rejected.
                string val = HL7Field.CutString(value, 80);
                base.AppendField(new HL7Field(this, 4, val));
            }
        }
        #endregion Class Members

        public NORDEMEXSegment(HL7Message message)
            : base(message)
        {
            base.AppendField(new HL7Field(this, 0, "NORDEMEX"));
        }

        /// <summary>
        /// Takes over the given segment's field store and keeps its name instead of writing "NORDEMEX".
        /// </summary>
        public NORDEMEXSegment(HL7Segment segment)
            : base(segment.Message)
        { base._FieldDictionary = segment._FieldDictionary; }
    }//	end of class

}
