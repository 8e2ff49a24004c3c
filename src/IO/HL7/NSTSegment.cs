using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Network statistics segment. Position 0 holds the segment name and positions 1 to 15 hold the
    /// statistics. Each getter reads by position and returns null, or DateTime.MinValue for dates,
    /// when that position has no field, so an unset field and a missing one look the same to
    /// callers.
    /// </summary>
    public class NSTSegment : HL7Segment
    {
        #region Class Members
        /// <summary>
        /// Identifies the nature of the displayed statistics.
        /// </summary>
        public string StatisticsAvailable
        {
            get
            {//1
                // Position 1 is the first data field. Position 0 is reserved for the "NST" name
                // that the constructor writes.
                HL7Field field = this[1];
                return field == null ? null : field.Value;
            }
            set
            {
                // The limit is one character, so this field carries a single-letter code.
                string val = HL7Field.CutString(value, 1);
                base.AppendField(new HL7Field(this, 1, val));
            }
        }

        /// <summary>
        /// The source application that is providing the statistical data.
        /// </summary>
        public string SourceIdentifier
        {
            get
            {//2
                HL7Field field = this[2];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 30);
                base.AppendField(new HL7Field(this, 2, val));
            }
        }

        /// <summary>
        /// The type of data source which is providing the statistical data.
        /// </summary>
        public string SourceType
        {
            get
            {//3
                HL7Field field = this[3];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 3);
                base.AppendField(new HL7Field(this, 3, val));
            }
        }


        /// <summary>
        /// The date and time that statistics gathering began.
        /// </summary>
        public DateTime StatisticsStart
        {
            get
            {//4
                // An empty position reads as DateTime.MinValue, the same value the setter treats
                // as "clear this field".
                HL7Field field = this[4];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime val = value;
                // DateTime.MinValue means "not set" and is written as a null value, so it never
                // goes out as year one. Any other value becomes 14 digits: a four-digit year, then
                // two digits each for month, day, 24-hour hour, minute and second. A time of
                // 9:05:07 in the morning ends in 090507. Fractional seconds and the DateTimeKind
                // are not kept, so reading back can give a slightly different value.
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 4, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 4, null));
            }
        }

        /// <summary>
        /// The date and time that statistics gathering ended.
        /// </summary>
        public DateTime StatisticsEnd
        {
            get
            {//5
                HL7Field field = this[5];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime val = value;
                // This uses the same sentinel and 14-digit format as StatisticsStart. Nothing
                // checks that the end falls after the start.
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 5, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 5, null));
            }
        }

        /// <summary>
        /// The total  size (in characters) of all characters received from 
        /// remote applications.  This total is calculated prior to processing 
        /// any network layer values.
        /// </summary>
        public string ReceiveCharacterCount
        {
            get
            {//6
                // Counts are kept as text and passed through without parsing, so nothing here
                // checks that they are numeric or non-negative.
                HL7Field field = this[6];
                return field == null ? null : field.Value;
            }
            set
            {
                // A 10-character limit fits counts up to 9,999,999,999, which is more than Int32
                // can hold.
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 6, val));
            }
        }

        /// <summary>
        /// The total  size (in characters) of all characters sent to remote 
        /// applications.  This total is calculated prior to processing any 
        /// network layer values.
        /// </summary>
        public string SendCharacterCount
        {
            get
            {//7
                HL7Field field = this[7];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 7, val));
            }
        }


        /// <summary>
        /// The number of messages successfully received by this application.
        /// </summary>
        public string MessagesReceived
        {
            get
            {//8
                HL7Field field = this[8];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 8, val));
            }
        }

        /// <summary>
        /// The number of messages sent by this application.
        /// </summary>
        public string MessagesSent
        {
            get
            {//9
                HL7Field field = this[9];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 9, val));
            }
        }


        /// <summary>
        /// The number of checksum errors of any kind that were seen by this application.
        /// </summary>
        public string ChecksumErrorsReceived
        {
            get
            {//10
                HL7Field field = this[10];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 10, val));
            }
        }

        /// <summary>
        /// The number of message length errors that were seen by this application.
        /// </summary>
        public string LengthErrorsReceived
        {
            get
            {//11
                HL7Field field = this[11];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 11, val));
            }
        }

        /// <summary>
        /// The number of errors (other than checksum and length) that were seen by this application.
        /// </summary>
        public string OtherErrorsReceived
        {
            get
            {//12
                HL7Field field = this[12];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 12, val));
            }
        }


        /// <summary>
        /// The number of network connection timeouts that were seen by this application.
        /// </summary>
        public string ConnectTimeouts
        {
            get
            {//13
                HL7Field field = this[13];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 13, val));
            }
        }

        /// <summary>
        /// The number of network receive timeouts that were seen by this application.
        /// </summary>
        public string ReceiveTimeouts
        {
            get
            {//14
                HL7Field field = this[14];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 14, val));
            }
        }

        /// <summary>
        /// Position 15 is the last field this class maps. Like the other error totals, it is a text
        /// count limited to 10 characters.
        /// </summary>
        public string ApplicationControlLevelErrors
        {
            get
            {//15
                HL7Field field = this[15];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 15, val));
            }
        }
        #endregion Class Members

        /// <summary>
        /// The segment name is written at position 0 first, so a segment built from a message
        /// starts with its type before any field setter runs.
        /// </summary>
        public NSTSegment(HL7Message message)
            : base(message)
        {
            base.AppendField(new HL7Field(this, 0, "NST"));
        }

        /// <summary>
        /// Wraps an existing segment by taking over its field store instead of building one. It
        /// does not write position 0, so the name is whatever the source segment already holds.
        /// </summary>
        public NSTSegment(HL7Segment segment)
            : base(segment.Message)
        { base._FieldDictionary = segment._FieldDictionary; }
    }//	end of class

}
