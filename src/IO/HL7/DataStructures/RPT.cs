/*
 * Serializes and parses an eleven-component repeat pattern, running from a coded pattern through
 * calendar alignment, phase range, period and event offset to a general timing slot. GetFieldValue
 * walks the components in a fixed order and appends each value followed by the message's component
 * separator. It lowers the separators inside the coded first component to subcomponent separators
 * and finally trims trailing empty slots. SetFieldValue clears every component, splits the input
 * on the component separator and, slot by slot, creates a new wrapper of the matching type and
 * parses the piece into it; it raises the first piece's separators back before parsing that piece.
 * The slot order must stay the same in both methods, since a piece is linked to its component only
 * by its position.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Repeat Pattern
    /// </summary>
    public class RPT : Base, IComplex
    {
        /// <summary>
        /// Repeat Pattern Code
        /// </summary>
        public CWE RepeatPatternCode { get; set; }

        /// <summary>
        /// Calendar Alignment
        /// </summary>
        public ID CalendarAlignment { get; set; }

        /// <summary>
        /// Phase Range Begin Value
        /// </summary>
        public NM PhaseRangeBeginValue { get; set; }

        /// <summary>
        /// Phase Range End Value
        /// </summary>
        public NM PhaseRangeEndValue { get; set; }

        /// <summary>
        /// Period Quantity
        /// </summary>
        public NM PeriodQuantity { get; set; }

        /// <summary>
        /// Period Units
        /// </summary>
        public IS PeriodUnits { get; set; }

        /// <summary>
        /// Institution Specified Time
        /// </summary>
        public ID InstitutionSpecifiedTime { get; set; }

        /// <summary>
        /// Event
        /// </summary>
        public ID Event { get; set; }

        /// <summary>
        /// Event Offset Quantity
        /// </summary>
        public NM EventOffsetQuantity { get; set; }

        /// <summary>
        /// Event Offset Units
        /// </summary>
        public IS EventOffsetUnits { get; set; }

        /// <summary>
        /// General Timing Specification
        /// </summary>
        public GTS GeneralTimingSpecification { get; set; }

        /// <summary>
        /// create instance using default values.
        /// </summary>
        public RPT()
            : this(null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="repeatPatternCode">RepeatPatternCode.</param>
        public RPT(string repeatPatternCode)
        {
            // Only RepeatPatternCode is created from the argument; the other ten components stay
            // null until they are set or parsed.
            RepeatPatternCode = new CWE(repeatPatternCode);
        }

        /// <summary>
        /// Get current value
        /// </summary>
        /// <returns>Current value in hl7 protocol</returns>
        /// <param name="message">HL7Message class instance.</param>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            // Null is returned only when all eleven components are null. If any one is set, the
            // result is a string, which the trimming below may leave empty.
            if (RepeatPatternCode == null &&
                CalendarAlignment == null &&
                PhaseRangeBeginValue == null &&
                PhaseRangeEndValue == null &&
                PeriodQuantity == null &&
                PeriodUnits == null &&
                InstitutionSpecifiedTime == null &&
                Event == null &&
                EventOffsetQuantity == null &&
                EventOffsetUnits == null &&
                GeneralTimingSpecification == null)
            {
                return null;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;
            // The subcomponent separator is used only for the coded first component, the one
            // nested composite that is lowered here.
            char binarySubComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder stringBuilder = new StringBuilder();
            string tmpResult = null;

            if (RepeatPatternCode != null)
            {
                tmpResult = RepeatPatternCode.GetFieldValue(message);
                // With ^ as the component separator and & as the subcomponent separator, a code
                // written as A^B^C becomes A&B&C, so all its parts stay in the first slot.
                tmpResult = tmpResult.Replace(binaryComponentSeparator, binarySubComponentSeparator);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (CalendarAlignment != null)
            {
                tmpResult = CalendarAlignment.GetFieldValue(message);
            }

            // Simple components come escaped from their own serialization. Each null component
            // still adds an empty slot and a separator, so later components keep their positions.
            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (PhaseRangeBeginValue != null)
            {
                tmpResult = PhaseRangeBeginValue.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (PhaseRangeEndValue != null)
            {
                tmpResult = PhaseRangeEndValue.GetFieldValue(message);
            }

            // The begin and end of the phase range occupy slots three and four as two separate
            // numeric components, not as one nested range.
            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (PeriodQuantity != null)
            {
                tmpResult = PeriodQuantity.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (PeriodUnits != null)
            {
                tmpResult = PeriodUnits.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (InstitutionSpecifiedTime != null)
            {
                tmpResult = InstitutionSpecifiedTime.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (Event != null)
            {
                tmpResult = Event.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (EventOffsetQuantity != null)
            {
                tmpResult = EventOffsetQuantity.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (EventOffsetUnits != null)
            {
                tmpResult = EventOffsetUnits.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (GeneralTimingSpecification != null)
            {
                tmpResult = GeneralTimingSpecification.GetFieldValue(message);
            }

            // GeneralTimingSpecification fills the eleventh slot, the only slot with no separator
            // after it.
            stringBuilder.Append(tmpResult);

            string tmpResultAll = stringBuilder.ToString();

            // Strips trailing separators one per pass. With only the pattern code set, A&B&C
            // followed by ten separators becomes A&B&C.
            while (tmpResultAll.EndsWith(binaryComponentSeparator.ToString(), StringComparison.Ordinal))
            {
                tmpResultAll = tmpResultAll.Substring(0, tmpResultAll.Length - binaryComponentSeparator.ToString().Length);
            }

            return tmpResultAll;
        }

        /// <summary>
        /// Update value in message
        /// </summary>
        /// <param name="message">HL7Message class instance.</param>
        /// <param name="hl7value">current value in hl7 protocol.</param>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // All eleven components are reset first, so a null message or an empty value leaves
            // every component null and nothing from an earlier parse survives.
            RepeatPatternCode = null;
            CalendarAlignment = null;
            PhaseRangeBeginValue = null;
            PhaseRangeEndValue = null;
            PeriodQuantity = null;
            PeriodUnits = null;
            InstitutionSpecifiedTime = null;
            Event = null;
            EventOffsetQuantity = null;
            EventOffsetUnits = null;
            GeneralTimingSpecification = null;

            if (message == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;
            char binarySubComponentSeparator = message.BinarySubComponentSeparator;

            // Split keeps empty pieces, so A^^^^5 places 5 in the fifth slot, PeriodQuantity, and
            // leaves slots two to four present but empty.
            string[] splitComplexValue = hl7value.Split(new char[] { binaryComponentSeparator });
            if (splitComplexValue.Length > 0)
            {
                RepeatPatternCode = new CWE();

                if (!string.IsNullOrEmpty(splitComplexValue[0]))
                {
                    string temp = splitComplexValue[0];
                    // Undoes the lowering done in GetFieldValue, turning A&B&C back into A^B^C
                    // before CWE parses it.
                    temp = temp.Replace(binarySubComponentSeparator, binaryComponentSeparator);
                    RepeatPatternCode.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 1)
            {
                CalendarAlignment = new ID();

                if (!string.IsNullOrEmpty(splitComplexValue[1]))
                {
                    string temp = splitComplexValue[1];
                    CalendarAlignment.SetFieldValue(message, temp);
                }
            }

            // An empty piece still creates the NM wrapper, so a blank phase begin differs from one
            // beyond the end of the input, which stays null.
            if (splitComplexValue.Length > 2)
            {
                PhaseRangeBeginValue = new NM();

                if (!string.IsNullOrEmpty(splitComplexValue[2]))
                {
                    string temp = splitComplexValue[2];
                    PhaseRangeBeginValue.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 3)
            {
                PhaseRangeEndValue = new NM();

                if (!string.IsNullOrEmpty(splitComplexValue[3]))
                {
                    string temp = splitComplexValue[3];
                    PhaseRangeEndValue.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 4)
            {
                PeriodQuantity = new NM();

                if (!string.IsNullOrEmpty(splitComplexValue[4]))
                {
                    string temp = splitComplexValue[4];
                    PeriodQuantity.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 5)
            {
                PeriodUnits = new IS();

                if (!string.IsNullOrEmpty(splitComplexValue[5]))
                {
                    string temp = splitComplexValue[5];
                    PeriodUnits.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 6)
            {
                InstitutionSpecifiedTime = new ID();

                if (!string.IsNullOrEmpty(splitComplexValue[6]))
                {
                    string temp = splitComplexValue[6];
                    InstitutionSpecifiedTime.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 7)
            {
                Event = new ID();

                if (!string.IsNullOrEmpty(splitComplexValue[7]))
                {
                    string temp = splitComplexValue[7];
                    Event.SetFieldValue(message, temp);
                }
            }

            // EventOffsetQuantity and EventOffsetUnits are filled from pieces nine and ten; a
            // value that stops after the event leaves both null.
            if (splitComplexValue.Length > 8)
            {
                EventOffsetQuantity = new NM();

                if (!string.IsNullOrEmpty(splitComplexValue[8]))
                {
                    string temp = splitComplexValue[8];
                    EventOffsetQuantity.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 9)
            {
                EventOffsetUnits = new IS();

                if (!string.IsNullOrEmpty(splitComplexValue[9]))
                {
                    string temp = splitComplexValue[9];
                    EventOffsetUnits.SetFieldValue(message, temp);
                }
            }

            // Pieces after the eleventh are ignored, and the last piece goes to the GTS parser as
            // it stands, with no separators restored.
            if (splitComplexValue.Length > 10)
            {
                GeneralTimingSpecification = new GTS();

                if (!string.IsNullOrEmpty(splitComplexValue[10]))
                {
                    string temp = splitComplexValue[10];
                    GeneralTimingSpecification.SetFieldValue(message, temp);
                }
            }
        }
    }
}
