/*
 * Holds a sequence number capped at 9999, writes and reads it as plain decimal text, and gives 0
 * whenever the input is missing or unreadable.
 */
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class SI : Base, ISimple
    {
        ushort _SequenceID;
        public ushort SequenceID
        {
            get
            {
                return _SequenceID;
            }
            set
            {
                // Values above 9999 are clamped rather than rejected, so 12000 is stored as 9999.
                if (value > 9999)
                {
                    _SequenceID = 9999;
                }
                else
                {
                    _SequenceID = value;
                }
            }
        }

        public SI()
            : this(0)
        {
        }

        public SI(ushort sequenceID)
        {
            this.SequenceID = sequenceID;
        }

        public override String GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }
            return SequenceID.ToString();
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            this._SequenceID = 0;

            if (message == null)
            {
                return;
            }

            if (hl7value == null)
            {
                return;
            }

            // TryParse writes 0 on failure, so "abc", "-1", "" or "70000" (beyond a ushort) all
            // give 0. "12345" parses, and the check below clamps it to 9999.
            UInt16.TryParse(hl7value, out this._SequenceID);
            if (this._SequenceID > 9999)
            {
                this._SequenceID = 9999;
            }
        }
    }
}
