/*
 * Wraps a note segment whose fields are kept in a store indexed by position, with "NTE" at
 * position 0 and typed properties for positions 1 to 4. Getters return null, or 0 for the set ID,
 * when a position holds no field. Setters pass strings through HL7Field.CutString with a per-field
 * limit, then append a new HL7Field at their position.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class NTESegment : HL7Segment
    {
        #region Class Members
        /// <summary>
        /// Sequence number.
        /// </summary>
        public UInt16 SetID
        {
            get
            {//1
                HL7Field field = this[1];
                return field == null ? (UInt16)0 : field.UShortValue;
            }
            set
            {
                UInt16 val = value;
                // Values above 9999 are clamped, so 12000 is written as "9999"; values from 0 to
                // 9999 are written unchanged.
                if (val > 9999)
                    val = 9999;

                base.AppendField(new HL7Field(this, 1, val.ToString()));
            }
        }

        public string SourceOfComment
        {
            get
            {//2
                HL7Field field = this[2];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 8);
                base.AppendField(new HL7Field(this, 2, val));
            }
        }

        /// <summary>
        /// The comment text content.
        /// </summary>
        /// <remarks>
        /// Each usage of this field contains one subcomponent of a large comment.
        /// The final part of the comment should have a terminator embedded in it.
        /// </remarks>
        public string Comment
        {
            get
            {//3
                HL7Field field = this[3];
                return field == null ? null : field.Value;
            }
            set
            {
                // The limit is ushort.MaxValue + 1, which is 65536, so this field allows far
                // longer text than the others.
                string val = HL7Field.CutString(value, ushort.MaxValue + 1);
                base.AppendField(new HL7Field(this, 3, val));
            }
        }

        public string CommentType
        {
            get
            {//4
                HL7Field field = this[4];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 4, val));
            }
        }

        #endregion Class Members

        public NTESegment(HL7Message message)
            : base(message)
        {
            base.AppendField(new HL7Field(this, 0, "NTE"));
        }

        /// <summary>
        /// Takes the given segment's Message and reuses its field store instead of writing "NTE",
        /// so position 0 holds whatever name that store already has.
        /// </summary>
        public NTESegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }//	end of class

}
