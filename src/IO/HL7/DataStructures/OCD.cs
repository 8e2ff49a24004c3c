// BRARETIA.IO.HL7
//
namespace BRARETIA.IO.HL7.DataStructures
{
    using System;
    using System.Text;

    /// <summary>
    /// HL7: Occurrence Code and Date
    /// </summary>
    public class OCD : Base, IComplex
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OCD()
            : this(null, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="occurrenceCode"></param>
        public OCD(string occurrenceCode)
            : this(occurrenceCode, DateTime.MinValue)
        {
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="occurrenceCode"></param>
        /// <param name="occurrenceDate"></param>
        public OCD(string occurrenceCode, DateTime occurrenceDate)
        {
            // DateTime.MinValue is the default date from the shorter constructors, so a new OCD
            // always holds a DT object.
            OccurrenceCode = new CNE(occurrenceCode);
            OccurrenceDate = new DT(occurrenceDate);
        }

        /// <summary>
        /// OccurrenceCode 
        /// </summary>
        public CNE OccurrenceCode { get; set; }

        /// <summary>
        /// OccurrenceDate
        /// </summary>
        public DT OccurrenceDate { get; set;}

        /// <summary>
        /// Generate and return the HL7 formatted value
        /// </summary>
        /// <param name="message">HL7Message</param>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;
            
            if (OccurrenceCode == null && OccurrenceDate == null)
                return null;

            char componentSeparator = message.BinaryComponentSeparator;
            char subcomponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder s = new StringBuilder();

            string occurrenceCode = null;
            if (OccurrenceCode != null)
                occurrenceCode = OccurrenceCode.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(occurrenceCode);
            s.Append(componentSeparator);

            string occurrenceDate = null;
            if (OccurrenceDate != null)
                occurrenceDate = OccurrenceDate.GetFieldValue(message);
            s.Append(occurrenceDate);

            string str = s.ToString();
            while (str.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                str = str.Substring(0, str.Length - componentSeparator.ToString().Length);
            }

            return str;
        }

        /// <summary>
        /// parse the HL7 field value
        /// </summary>
        /// <param name="message">HL7Message</param>
        /// <param name="hl7value">HL7 field value</param>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Both parts are cleared so nothing from an earlier value is kept.
            OccurrenceCode = null;
            OccurrenceDate = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            char componentSeparator = message.BinaryComponentSeparator;
            char subcomponentSeparator = message.BinarySubComponentSeparator;

            string[] tokens = hl7value.Split(componentSeparator);
            if (tokens.Length > 0)
            {
                OccurrenceCode = new CNE();
                if (String.IsNullOrEmpty(tokens[0]) == false)
                {
                    // The code token has its separators swapped back and is not unescaped, which
                    // matches how it was written; the date token is passed on as it is.
                    string token = tokens[0].Replace(subcomponentSeparator, componentSeparator);
                    OccurrenceCode.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 1)
            {
                OccurrenceDate = new DT();
                if (String.IsNullOrEmpty(tokens[1]) == false)
                {
                    string token = tokens[1];
                    OccurrenceDate.SetFieldValue(message, token);
                }
            }
        }
    }
}
