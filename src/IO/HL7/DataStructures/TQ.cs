/*
 * Converts a twelve-part timing and quantity value to and from its component-separated text, using
 * the separators held by the passed HL7Message. GetFieldValue asks each present part for its
 * output and appends them in a fixed order, with a component separator after each but the last.
 * Before that, it turns component separators inside the Quantity, Interval, Start, End,
 * OrderSequencing and OccurrenceDuration output into sub-component separators. SetFieldValue
 * splits on the component separator, creates a part for each existing piece, and turns
 * sub-component separators in every piece back into component separators. StartDateTime and
 * EndDateTime read the start and end times directly.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class TQ : Base, IComplex
    {
        public CQ Quantity { get; set; }
        public RI Interval { get; set; }
        public ST Duration { get; set; }
        public TS Start { get; set; }
        public TS End { get; set; }
        public ST Priority { get; set; }
        public ST Condition { get; set; }
        public TX Text { get; set; }
        public ID Conjunction { get; set; }
        public OSD OrderSequencing { get; set; }
        public CE OccurrenceDuration { get; set; }
        public NM TotalOccurrences { get; set; }

        /// <summary>
        /// Follows Start and then its Time, giving DateTime.MinValue when either is null, so
        /// callers can compare against MinValue instead of checking nulls.
        /// </summary>
        public DateTime StartDateTime
        {
            get
            {
                DateTime? startDateTime = Start?.Time?.DateTime;
                if (!startDateTime.HasValue)
                {
                    // MinValue is also the value the TS constructors here pass to DTM by default,
                    // so a missing Start and an unset one look alike to callers.
                    return DateTime.MinValue;
                }
                return startDateTime.Value;
            }
        }

        public DateTime EndDateTime
        {
            get
            {
                DateTime? endDateTime = End?.Time?.DateTime;
                if (!endDateTime.HasValue)
                {
                    return DateTime.MinValue;
                }
                return endDateTime.Value;
            }
        }

        public override String GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            // Null comes back only when all twelve parts are null. If any part exists, the missing
            // ones still write their separators to keep positions.
            if ((Quantity == null) && (Interval == null) && (Duration == null) && (Start == null) && (End == null) && (Priority == null) && (Condition == null) && 
                (Text == null) && (Conjunction == null) && (OrderSequencing == null) && (OccurrenceDuration == null) && (TotalOccurrences == null))
            {
                return null;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            StringBuilder HL7Value = new StringBuilder();

            String QuantityHL7Value = null;
            if (Quantity != null)
            {
                // The nested part's inner component separators become sub-component separators, so
                // the reader's split keeps it as one piece. With ^ and & as separators, "2^X" is
                // written as "2&X".
                QuantityHL7Value = Quantity.GetFieldValue(message).Replace(CP, RP);
            }
            // StringBuilder.Append ignores null, so an absent part adds only its trailing
            // separator.
            HL7Value.Append(QuantityHL7Value);
            // Each separator is written even when the part before it is null, so a lone Start
            // lands in the fourth position as "^^^" followed by its text.
            HL7Value.Append(CP);

            String IntervalHL7Value = null;
            if (Interval != null)
            {
                // Interval gets the same swap as Quantity, and the reader reverses it in the
                // second piece.
                IntervalHL7Value = Interval.GetFieldValue(message).Replace(CP, RP);
            }
            HL7Value.Append(IntervalHL7Value);
            HL7Value.Append(CP);

            String DurationHL7Value = null;
            if (Duration != null)
            {
                DurationHL7Value = Duration.GetFieldValue(message);
            }
            // Plain components come escaped from their own types; nested composites are written as their own output
            // without extra escaping.
            HL7Value.Append(DurationHL7Value);
            HL7Value.Append(CP);

            String StartHL7Value = null;
            if (Start != null)
            {
                // A TS written here can carry a DegreeOfPrecision after a component separator, and
                // the swap keeps that inside the fourth position.
                StartHL7Value = Start.GetFieldValue(message).Replace(CP, RP);
            }
            HL7Value.Append(StartHL7Value);
            HL7Value.Append(CP);

            String EndHL7Value = null;
            if (End != null)
            {
                EndHL7Value = End.GetFieldValue(message).Replace(CP, RP);
            }
            HL7Value.Append(EndHL7Value);
            HL7Value.Append(CP);

            String PriorityHL7Value = null;
            if (Priority != null)
            {
                // Priority, Condition, Text, Conjunction and TotalOccurrences are appended without
                // a swap, exactly as their own output gives them.
                PriorityHL7Value = Priority.GetFieldValue(message);
            }
            HL7Value.Append(PriorityHL7Value);
            HL7Value.Append(CP);

            String ConditionHL7Value = null;
            if (Condition != null)
            {
                ConditionHL7Value = Condition.GetFieldValue(message);
            }
            HL7Value.Append(ConditionHL7Value);
            HL7Value.Append(CP);

            String TextHL7Value = null;
            if (Text != null)
            {
                TextHL7Value = Text.GetFieldValue(message);
            }
            HL7Value.Append(TextHL7Value);
            HL7Value.Append(CP);

            String ConjunctionHL7Value = null;
            if (Conjunction != null)
            {
                ConjunctionHL7Value = Conjunction.GetFieldValue(message);
            }
            HL7Value.Append(ConjunctionHL7Value);
            HL7Value.Append(CP);

            String OrderSequencingHL7Value = null;
            if (OrderSequencing != null)
            {
                // OrderSequencing and OccurrenceDuration get the same swap before being placed in
                // the tenth and eleventh positions.
                OrderSequencingHL7Value = OrderSequencing.GetFieldValue(message).Replace(CP, RP);
            }
            HL7Value.Append(OrderSequencingHL7Value);
            HL7Value.Append(CP);

            String OccurrenceDurationHL7Value = null;
            if (OccurrenceDuration != null)
            {
                OccurrenceDurationHL7Value = OccurrenceDuration.GetFieldValue(message).Replace(CP, RP);
            }
            HL7Value.Append(OccurrenceDurationHL7Value);
            HL7Value.Append(CP);

            String TotalOccurrencesHL7Value = null;
            if (TotalOccurrences != null)
            {
                TotalOccurrencesHL7Value = TotalOccurrences.GetFieldValue(message);
            }
            HL7Value.Append(TotalOccurrencesHL7Value);

            String value = HL7Value.ToString();
            // Only the trailing run is removed. A value with only Quantity "2&X" ends as "2&X"
            // after eleven separators are stripped, while leading empty positions remain.
            while (value.EndsWith(CP.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, (value.Length - CP.ToString().Length));
            }
            return value;
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            // All twelve parts are reset before the early returns, so a null message or empty text
            // leaves no earlier values.
            Quantity = null;
            Interval = null;
            Duration = null;
            Start = null;
            End = null;
            Priority = null;
            Condition = null;
            Text = null;
            Conjunction = null;
            OrderSequencing = null;
            OccurrenceDuration = null;
            TotalOccurrences = null;

            if (message == null)
            {
                return;
            }

            if (String.IsNullOrEmpty(hl7value))
            {
                return;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            // Each piece maps to one position. Pieces past the twelfth are ignored, and a missing
            // piece leaves its part null.
            String[] hl7values = hl7value.Split(CP);

            if (hl7values.Length >= 1)
            {
                Quantity = new CQ();
                // An empty piece still creates the part but leaves it unfilled, so "^5" gives an
                // empty Quantity and a filled Interval.
                if (!String.IsNullOrEmpty(hl7values[0]))
                {
                    // Restores the component separators that the writer turned into sub-component
                    // separators, so "2&X" is passed on as "2^X".
                    String QuantityHl7Value = hl7values[0].Replace(RP, CP);
                    Quantity.SetFieldValue(message, QuantityHl7Value);
                }
            }

            if (hl7values.Length >= 2)
            {
                Interval = new RI();
                if (!String.IsNullOrEmpty(hl7values[1]))
                {
                    String IntervalHL7Value = hl7values[1].Replace(RP, CP);
                    Interval.SetFieldValue(message, IntervalHL7Value);
                }
            }

            if (hl7values.Length >= 3)
            {
                Duration = new ST();
                if (!String.IsNullOrEmpty(hl7values[2]))
                {
                    // Unlike the other plain types, this component gets a separator swap
                    // of unescaping before parsing.
                    String DurationHL7Value = hl7values[2].Replace(RP, CP);
                    Duration.SetFieldValue(message, DurationHL7Value);
                }
            }

            if (hl7values.Length >= 4)
            {
                // The fourth and fifth pieces become TS values, whose Time parts StartDateTime and
                // EndDateTime later read.
                Start = new TS();
                if (!String.IsNullOrEmpty(hl7values[3]))
                {
                    String StartHL7Value = hl7values[3].Replace(RP, CP);
                    Start.SetFieldValue(message, StartHL7Value);
                }
            }

            if (hl7values.Length >= 5)
            {
                End = new TS();
                if (!String.IsNullOrEmpty(hl7values[4]))
                {
                    String EndHL7Value = hl7values[4].Replace(RP, CP);
                    End.SetFieldValue(message, EndHL7Value);
                }
            }

            if (hl7values.Length >= 6)
            {
                Priority = new ST();
                if (!String.IsNullOrEmpty(hl7values[5]))
                {
                    // As in every branch here, sub-component separators in the piece are turned
                    // into component separators before the part reads it.
                    String PriorityHL7Value = hl7values[5].Replace(RP, CP);
                    Priority.SetFieldValue(message, PriorityHL7Value);
                }
            }

            if (hl7values.Length >= 7)
            {
                Condition = new ST();
                if (!String.IsNullOrEmpty(hl7values[6]))
                {
                    String ConditionHL7Value = hl7values[6].Replace(RP, CP);
                    Condition.SetFieldValue(message, ConditionHL7Value);
                }
            }

            if (hl7values.Length >= 8)
            {
                Text = new TX();
                if (!String.IsNullOrEmpty(hl7values[7]))
                {
                    String TextHL7Value = hl7values[7].Replace(RP, CP);
                    Text.SetFieldValue(message, TextHL7Value);
                }
            }

            if (hl7values.Length >= 9)
            {
                Conjunction = new ID();
                if (!String.IsNullOrEmpty(hl7values[8]))
                {
                    String ConjunctionHL7Value = hl7values[8].Replace(RP, CP);
                    Conjunction.SetFieldValue(message, ConjunctionHL7Value);
                }
            }

            // The tenth and eleventh pieces go to OSD and CE after the same separator restore.
            if (hl7values.Length >= 10)
            {
                OrderSequencing = new OSD();
                if (!String.IsNullOrEmpty(hl7values[9]))
                {
                    String OrderSequencingHL7Value = hl7values[9].Replace(RP, CP);
                    OrderSequencing.SetFieldValue(message, OrderSequencingHL7Value);
                }
            }

            if (hl7values.Length >= 11)
            {
                OccurrenceDuration = new CE();
                if (!String.IsNullOrEmpty(hl7values[10]))
                {
                    String OccurrenceDurationHL7Value = hl7values[10].Replace(RP, CP);
                    OccurrenceDuration.SetFieldValue(message, OccurrenceDurationHL7Value);
                }
            }

            if (hl7values.Length >= 12)
            {
                TotalOccurrences = new NM();
                if (!String.IsNullOrEmpty(hl7values[11]))
                {
                    String TotalOccurrencesHL7Value = hl7values[11].Replace(RP, CP);
                    TotalOccurrences.SetFieldValue(message, TotalOccurrencesHL7Value);
                }
            }
        }
    }
}
