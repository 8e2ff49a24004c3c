/*
 * Exposes a diet tray segment as three string properties over positions 1 to 3 of the base field
 * store, with "ODT" written at position 0. Each getter returns null when its position holds no
 * field. Each setter sends the value through HL7Field.CutString with a limit of 250, 250 or 80,
 * then appends a new field at that position.
 */
namespace BRARETIA.IO.HL7
{
    /// Diet Tray Master file
    public class ODTSegment : HL7Segment
    {
        #region Class Members
        public string TrayType
        {
            get
            {//1
                HL7Field field = this[1];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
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

        public string TextInstruction
        {
            get
            {//3
                HL7Field field = this[3];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 80);
                base.AppendField(new HL7Field(this, 3, val));
            }
        }
        #endregion Class Members

        public ODTSegment(HL7Message message)
            : base(message)
        {
            base.AppendField(new HL7Field(this, 0, "ODT"));
        }

        /// <summary>
        /// Reuses the given segment's field store and Message instead of writing "ODT", so position
        /// 0 keeps that store's existing name.
        /// </summary>
        public ODTSegment(HL7Segment segment)
            : base(segment.Message)
        { base._FieldDictionary = segment._FieldDictionary; }
    }//	end of class

}
