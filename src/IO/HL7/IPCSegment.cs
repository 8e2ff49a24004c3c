/*
 * Gives typed string access to the nine data fields of an IPC segment, positions 1 to 9; position
 * 0 is set to "IPC" when the segment is created for a message. Getters return null when the
 * indexer finds no field at the position. Setters run the value through HL7Field.CutString with
 * that field's limit and pass a new HL7Field to AppendField. The second constructor reuses the
 * field dictionary of an existing segment instead of writing a type code.
 */
namespace BRARETIA.IO.HL7
{
    public class IPCSegment : HL7Segment
    {
        public string AccessionIdentifier
        {
            get
            {
                HL7Field field = this[1];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // AccessionIdentifier uses a limit of 80 and StudyInstanceUID uses 70.
                // RequestedProcedureID, ScheduledProcedureStepID and ScheduledStationName each use
                // 22.
                string v = HL7Field.CutString(value, 80);

                AppendField(new HL7Field(this, 1, v));
            }
        }
        public string RequestedProcedureID
        {
            get
            {
                HL7Field field = this[2];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 22);

                AppendField(new HL7Field(this, 2, v));
            }
        }
        public string StudyInstanceUID
        {
            get
            {
                HL7Field field = this[3];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 70);

                AppendField(new HL7Field(this, 3, v));
            }
        }
        public string ScheduledProcedureStepID
        {
            get
            {
                HL7Field field = this[4];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 22);

                AppendField(new HL7Field(this, 4, v));
            }
        }
        public string Modality
        {
            get
            {
                HL7Field field = this[5];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Modality and ScheduledAETitle share the smallest limit in this segment, 16.
                string v = HL7Field.CutString(value, 16);

                AppendField(new HL7Field(this, 5, v));
            }
        }
        public string ProtocolCode
        {
            get
            {
                HL7Field field = this[6];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // ProtocolCode and ScheduledProcedureStepLocation are the two fields allowed 250.
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 6, v));
            }
        }
        public string ScheduledStationName
        {
            get
            {
                HL7Field field = this[7];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 22);

                AppendField(new HL7Field(this, 7, v));
            }
        }
        public string ScheduledProcedureStepLocation
        {
            get
            {
                HL7Field field = this[8];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 8, v));
            }
        }
        public string ScheduledAETitle
        {
            get
            {
                HL7Field field = this[9];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 16);

                AppendField(new HL7Field(this, 9, v));
            }
        }

        public IPCSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "IPC"));
        }
        /// <summary>
        /// Nothing is added here. The existing segment's dictionary, including whatever it holds at
        /// position 0, becomes this segment's content, attached to the same Message.
        /// </summary>
        public IPCSegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
