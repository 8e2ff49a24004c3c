/*
 * Wraps an FHS batch file header segment, exposing its numbered fields as typed properties over
 * the field dictionary inherited from HL7Segment. Each getter looks up its fixed position through
 * the segment indexer and returns null, or DateTime.MinValue for the creation time, when that
 * position holds no field. Each setter builds a new HL7Field for the same position and hands it to
 * AppendField, passing strings through HL7Field.CutString with a per-field limit first. Position 0
 * carries the segment name, so the data fields start at 1.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// The File Header segment (FHS) is used by VistA to send batch files, and is the topmost node in the VistA batch file creation hierarchy.
    /// This segment only appears once per file transmission, it will be the first line in the batch file, and the equivalent to
    /// the MSH (which identifies a single event message) but within a batch file context.
    /// </summary>
    /// <remarks>
    /// This segment cannot be used to exchange information specific to the underlying network
    /// mechanism such as MLLP or LLP framing on TCP/IP.
    /// </remarks>
    public class FHSSegment : HL7Segment
    {
        /// <summary>
        /// Builds an empty header attached to the given message, ready for its properties to be
        /// filled in.
        /// </summary>
        public FHSSegment(HL7Message message)
            : base(message)
        {
            // Position 0 holds the segment identifier, so a newly built header already carries the
            // FHS name before any data field is set.
            AppendField(new HL7Field(this, 0, "FHS"));
        }

        /// <summary>
        /// Re-types an already built generic segment as an FHS without copying its fields one by
        /// one.
        /// </summary>
        public FHSSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // Takes the other segment's field dictionary, so the typed properties read the fields
            // that segment already holds, including its position 0 name.
            _FieldDictionary = segment._FieldDictionary;
        }

        public string FileFieldSeparator
        {
            get
            {
                var field = this[1];
                // A missing field reads as null rather than throwing, so callers must null-check
                // every property.
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The limit here is 1, matching the single separator character.
                var value2 = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 1, value2));
            }
        }

        public string FileEncodingCharacters
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The limit of 4 matches the four HL7 encoding characters.
                var value2 = HL7Field.CutString(value, 4);
                AppendField(new HL7Field(this, 2, value2));
            }
        }

        public string FileSendingApplication
        {
            get
            {
                var field = this[3];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The sending and receiving application and facility setters all apply the same
                // limit of 227.
                var value2 = HL7Field.CutString(value, 227);
                AppendField(new HL7Field(this, 3, value2));
            }
        }

        public string FileSendingFacility
        {
            get
            {
                var field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 227);
                AppendField(new HL7Field(this, 4, value2));
            }
        }

        public string FileReceivingApplication
        {
            get
            {
                var field = this[5];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 227);
                AppendField(new HL7Field(this, 5, value2));
            }
        }

        public string FileReceivingFacility
        {
            get
            {
                var field = this[6];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 227);
                AppendField(new HL7Field(this, 6, value2));
            }
        }

        public DateTime FileCreationDateTime
        {
            get
            {
                var field = this[7];
                // DateTime.MinValue stands in for an absent creation time, since a DateTime cannot
                // be null.
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime value2 = value;
                // A MinValue input writes a field with a null value instead of a formatted time,
                // so setting and then reading MinValue comes back as an absent time.
                if (value2 != DateTime.MinValue)
                    AppendField(new HL7Field(this, 7, value2.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 7, null));
            }
        }

        public string FileSecurity
        {
            get
            {
                var field = this[8];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Security text is limited to 40, the comment to 80, and the name and control IDs
                // to 20 each.
                var value2 = HL7Field.CutString(value, 40);
                AppendField(new HL7Field(this, 8, value2));
            }
        }

        public string FileNameID
        {
            get
            {
                var field = this[9];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 9, value2));
            }
        }

        public string FileHeaderComment
        {
            get
            {
                var field = this[10];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 10, value2));
            }
        }

        public string FileControlID
        {
            get
            {
                var field = this[11];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 11, value2));
            }
        }

        public string ReferenceFileControlID
        {
            get
            {
                var field = this[12];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 12 is the last field this class exposes, and no property reads or
                // writes beyond it.
                var value2 = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 12, value2));
            }
        }
    }
}
