/*
 * Holds six numeric samples in fixed component slots and converts them to and from one HL7 field.
 * GetFieldValue writes the samples in declaration order, separated by the message's component
 * separator, and drops empty trailing slots. SetFieldValue splits on that separator and assigns
 * the pieces to the same six properties by position. The number of slots is fixed at six, so
 * longer input is cut off and shorter input leaves later samples null.
 */
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// multiplexed array
    /// </summary>
    public class MA : Base, IComplex
    {
        /// <summary>
        /// The six properties are slots 0 to 5, in this order, for both directions. The names do
        /// not change how a slot is parsed: every slot is an NM.
        /// </summary>
        public NM Sample1FromChannel1 { get; set; }
        public NM Sample1FromChannel2 { get; set; }
        public NM Sample1FromChannelN { get; set; }
        public NM Sample2FromChannel1 { get; set; }
        public NM Sample2FromChannelN { get; set; }
        public NM SampleNFromChannelN { get; set; }

        /// <inheritdoc />
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;

            // MA has no constructor of its own, so a new instance has all six samples null and
            // this check returns null for it.
            if (Sample1FromChannel1 == null &&
                Sample1FromChannel2 == null &&
                Sample1FromChannelN == null &&
                Sample2FromChannel1 == null &&
                Sample2FromChannelN == null &&
                SampleNFromChannelN == null)
                return null;

            // Separators come from the message, which is why a null message returns null above.
            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var fieldString = new System.Text.StringBuilder();

            // A null sample appends nothing, but its separator is still written so later samples
            // keep their positions.
            string Sample1FromChannel1_Val = null;
            if (Sample1FromChannel1 != null)
                Sample1FromChannel1_Val = Sample1FromChannel1.GetFieldValue(message);
            fieldString.Append(Sample1FromChannel1_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Sample1FromChannel2_Val = null;
            if (Sample1FromChannel2 != null)
                Sample1FromChannel2_Val = Sample1FromChannel2.GetFieldValue(message);
            fieldString.Append(Sample1FromChannel2_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Sample1FromChannelN_Val = null;
            if (Sample1FromChannelN != null)
                Sample1FromChannelN_Val = Sample1FromChannelN.GetFieldValue(message);
            fieldString.Append(Sample1FromChannelN_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Sample2FromChannel1_Val = null;
            if (Sample2FromChannel1 != null)
                Sample2FromChannel1_Val = Sample2FromChannel1.GetFieldValue(message);
            fieldString.Append(Sample2FromChannel1_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Sample2FromChannelN_Val = null;
            if (Sample2FromChannelN != null)
                Sample2FromChannelN_Val = Sample2FromChannelN.GetFieldValue(message);
            fieldString.Append(Sample2FromChannelN_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string SampleNFromChannelN_Val = null;
            if (SampleNFromChannelN != null)
                SampleNFromChannelN_Val = SampleNFromChannelN.GetFieldValue(message);
            // No separator follows slot 5, the last one.
            fieldString.Append(SampleNFromChannelN_Val);

            // Trim any trailing Component Separators
            string value = fieldString.ToString();
            // Example: with only Sample1FromChannel1 "1" and Sample2FromChannel1 "4" set and ^ as
            // the separator, the builder holds "1^^^4^^". Trimming gives "1^^^4".
            while (value.EndsWith(binComponentSeperator.ToString(), StringComparison.Ordinal))
                value = value.Substring(0, value.Length - binComponentSeperator.ToString().Length);

            return value;
        }

        /// <inheritdoc />
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Reset first, so an early return or short input leaves no sample from an earlier
            // call.
            Sample1FromChannel1 = Sample1FromChannel2 = Sample1FromChannelN = null;
            Sample2FromChannel1 = Sample2FromChannelN = null;
            SampleNFromChannelN = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            // Split keeps empty pieces, so "1^^^4" gives four pieces. Slots 0 to 3 get NM objects,
            // only 0 and 3 with values, and slots 4 and 5 stay null; writing it back gives "1^^^4"
            // again.
            var valueStringComponentBreakApart = hl7value.Split(
                new char[] { binComponentSeperator }, System.StringSplitOptions.None);

            if (valueStringComponentBreakApart.Length > 0)
            {
                // Each NM is created before the piece is checked, so an empty slot becomes an NM
                // with nothing set rather than null.
                Sample1FromChannel1 = new NM();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[0]))
                {
                    var temp = valueStringComponentBreakApart[0];
                    Sample1FromChannel1.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 1)
            {
                Sample1FromChannel2 = new NM();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[1]))
                {
                    var temp = valueStringComponentBreakApart[1];
                    Sample1FromChannel2.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 2)
            {
                Sample1FromChannelN = new NM();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[2]))
                {
                    var temp = valueStringComponentBreakApart[2];
                    Sample1FromChannelN.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 3)
            {
                Sample2FromChannel1 = new NM();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[3]))
                {
                    var temp = valueStringComponentBreakApart[3];
                    Sample2FromChannel1.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 4)
            {
                Sample2FromChannelN = new NM();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[4]))
                {
                    var temp = valueStringComponentBreakApart[4];
                    Sample2FromChannelN.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 5)
            {
                // Slot 5 is the last one read; pieces past it are ignored.
                SampleNFromChannelN = new NM();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[5]))
                {
                    var temp = valueStringComponentBreakApart[5];
                    SampleNFromChannelN.SetFieldValue(message, temp);
                }
            }
        }
    }
}
