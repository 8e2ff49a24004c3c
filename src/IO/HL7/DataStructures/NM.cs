// BRARETIA.IO.HL7
//
namespace BRARETIA.IO.HL7.DataStructures
{
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// HL7: Numeric
    /// </summary>
    public class NM : Base, ISimple
    {
        /// <summary>
        /// Zero is the value both for a new NM and for text that cannot be parsed.
        /// </summary>
        private decimal _Numeric;
        /// <summary>
        /// Numeric
        /// </summary>
        public decimal Numeric
        {
            get
            {
                return _Numeric;
            }
            set
            {
                _Numeric = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public NM()
            : this(0)
        {
        }
    
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="numeric"></param>
        public NM(short numeric)
        {
            _Numeric = numeric;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="numeric"></param>
        public NM(int numeric)
        {
            _Numeric = numeric;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="numeric"></param>
        public NM(float numeric)
        {
            // A float is widened into decimal, so a float such as 0.1f may bring binary rounding
            // into the stored value.
            _Numeric = (decimal)numeric;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="numeric"></param>
        public NM(decimal numeric)
        {
            _Numeric = numeric;
        }

        /// <summary>
        /// Generate and return the HL7 formatted value
        /// </summary>
        /// <param name="message">HL7Message</param>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;

            StringBuilder s = new StringBuilder();

            // The invariant culture keeps a period as the decimal mark, so 1.5 is written as "1.5"
            // on any system culture.
            string num = Numeric.ToString( CultureInfo.InvariantCulture );
            s.Append(message.EscapeText(num));

            return s.ToString();
        }

        /// <summary>
        /// parse the HL7 field value
        /// </summary>
        /// <param name="message">HL7Message</param>
        /// <param name="hl7value">HL7 field value</param>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Reset first so a null message or null text leaves zero rather than the old number.
            _Numeric = 0;

            if (message == null)
                return;

            if (hl7value == null)
                return;

            // The result of TryParse is not checked; text that fails to parse leaves zero, and
            // NumberStyles.Any also allows signs, currency symbols and thousands separators.
            decimal.TryParse( hl7value, NumberStyles.Any, CultureInfo.InvariantCulture, out _Numeric);
        }
    }
}
