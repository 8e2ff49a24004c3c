// BRARETIA.IO.HL7
//
namespace BRARETIA.IO.HL7.DataStructures
{
    using System;
    using System.Text;

    /// <summary>
    /// HL7: Numeric Range
    /// </summary>
    public class NR : Base, IComplex
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NR()
            : this(0, 0)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lowValue"></param>
        public NR(short lowValue)
            : this(lowValue, (short)0)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lowValue"></param>
        public NR(int lowValue)
            : this(lowValue, 0)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lowValue"></param>
        public NR(float lowValue)
            : this(lowValue, 0f)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lowValue"></param>
        public NR(decimal lowValue)
            : this(lowValue, decimal.Zero)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lowValue"></param>
        /// <param name="highValue"></param>
        public NR(short lowValue, short highValue)
        {
            // Each two-value constructor creates both parts, so the one-value constructors give a
            // HighValue of 0 rather than null, and the range is written with both components.
            LowValue = new NM(lowValue);
            HighValue = new NM(highValue);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lowValue"></param>
        /// <param name="highValue"></param>
        public NR(int lowValue, int highValue)
        {
            LowValue = new NM(lowValue);
            HighValue = new NM(highValue);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lowValue"></param>
        /// <param name="highValue"></param>
        public NR(float lowValue, float highValue)
        {
            // Float values go through the NM float constructor, which converts them to decimal
            // with a cast.
            LowValue = new NM(lowValue);
            HighValue = new NM(highValue);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lowValue"></param>
        /// <param name="highValue"></param>
        public NR(decimal lowValue, decimal highValue)
        {
            LowValue = new NM(lowValue);
            HighValue = new NM(highValue);
        }

        /// <summary>
        /// Low Value
        /// </summary>
        public NM LowValue 
        {
            get;
            set;
        }

        /// <summary>
        /// High Value
        /// </summary>
        public NM HighValue 
        {
            get;
            set;
        }

        /// <summary>
        /// Reads the low bound as a number and yields 0 when the part is null, so callers need no
        /// null check; a part parsed from an empty token also reads 0.
        /// </summary>
        public decimal LowValueNumeric
        {
            get
            {
                return LowValue?.Numeric ?? decimal.Zero;
            }
        }

        /// <summary>
        /// Works like LowValueNumeric for the upper bound; a missing HighValue and a zero HighValue
        /// both give 0 here.
        /// </summary>
        public decimal HighValueNumeric
        {
            get
            {
                return HighValue?.Numeric ?? decimal.Zero;
            }
        }

        /// <summary>
        /// Generate and return the HL7 formatted value
        /// </summary>
        /// <param name="message">HL7Message</param>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;
            
            // Null is returned when both bounds are missing; a single bound is enough to write.
            if (LowValue == null && HighValue == null)
                return null;

            char componentSeparator = message.BinaryComponentSeparator;

            StringBuilder str = new StringBuilder();

            string low = null;
            if (LowValue != null)
                low = LowValue.GetFieldValue(message);
            // A null LowValue appends nothing, so a range with only a high bound of 7 is written
            // as "^7" with '^'.
            str.Append(low);

            // With no HighValue the low text is returned at once, with no separator and no
            // trailing trim; a low of 5 alone gives "5".
            if (HighValue == null)
                return str.ToString();

            // This is reached only when HighValue exists, so the separator goes before its text;
            // NR(5) from the constructor gives "5^0".
            str.Append(componentSeparator);

            string high = null;
            if (HighValue != null)
                high = HighValue.GetFieldValue(message);
            str.Append(high);

            string s = str.ToString();
            // The trim changes the result only if the high text is empty, and it leaves the low
            // text as it is.
            while (s.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                s = s.Substring(0, s.Length - componentSeparator.ToString().Length);
            }

            return s;
        }

        /// <summary>
        /// parse the HL7 field value
        /// </summary>
        /// <param name="message">HL7Message</param>
        /// <param name="hl7value">HL7 field value</param>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Both bounds are cleared first, so nothing survives from an earlier parse or from a
            // constructor default.
            LowValue = null;
            HighValue = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            char componentSeparator = message.BinaryComponentSeparator;

            // "2.5" gives one token and leaves HighValue null, while "2.5^" gives two tokens and
            // sets HighValue to an NM holding 0; a third component onward is ignored.
            string[] tokens = hl7value.Split(componentSeparator);
            if (tokens.Length > 0)
            {
                LowValue = new NM();
                if (String.IsNullOrEmpty(tokens[0]) == false)
                {
                    string token = tokens[0];
                    // NM parses with invariant culture and any number style, and falls back to 0
                    // when the text is not a number.
                    LowValue.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 1)
            {
                HighValue = new NM();
                if (String.IsNullOrEmpty(tokens[1]) == false)
                {
                    string token = tokens[1];
                    HighValue.SetFieldValue(message, token);
                }
            }
        }
    }
}
