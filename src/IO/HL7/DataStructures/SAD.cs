using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Street Address 
    /// </summary>
    public class SAD : Base, IComplex
    {
        /// <summary>
        /// Street or Mailing Address
        /// </summary>
        public ST StreetOrMailingAddress { get; set; }

        /// <summary>
        /// Street Name
        /// </summary>
        public ST StreetName { get; set; }

        /// <summary>
        /// Dwelling Number
        /// </summary>
        public ST DwellingNumber { get; set; }
        
        /// <summary>
        /// create instance using default values.
        /// </summary>
        public SAD()
            : this(null, null, null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="streetOrMailingAddress">StreetOrMailingAddress.</param>
        public SAD(string streetOrMailingAddress)
            : this(streetOrMailingAddress, null, null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="streetOrMailingAddress">StreetOrMailingAddress.</param>
        /// <param name="steetName">StreetName.</param>
        /// <param name="dwellingNumber">DwellingNumber.</param>
        public SAD(string streetOrMailingAddress, string steetName, string dwellingNumber)
        {
            // All three components start as empty wrappers, so a new instance never returns null
            // from GetFieldValue.
            StreetOrMailingAddress = new ST(streetOrMailingAddress);
            StreetName = new ST(steetName);
            DwellingNumber = new ST(dwellingNumber);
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

            // Null is returned only when all three components have been set to null by a caller.
            // SetFieldValue never leaves them null.
            if (StreetOrMailingAddress == null && StreetName == null && DwellingNumber == null)
            {
                return null;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;

            StringBuilder stringBuilder = new StringBuilder();
            string tmpResult = null;

            if (StreetOrMailingAddress != null)
            {
                tmpResult = StreetOrMailingAddress.GetFieldValue(message);
            }

            // Each component is escaped by its own serialization, so delimiter characters in
            // the address text survive a round trip.
            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (StreetName != null)
            {
                tmpResult = StreetName.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (DwellingNumber != null)
            {
                tmpResult = DwellingNumber.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);

            string tmpResultAll = stringBuilder.ToString();

            // Trailing empty components are removed. An address with no street name or dwelling
            // number comes out as the first component alone.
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
            // Unlike the other composites, SetFieldValue resets the components to empty wrappers
            // rather than null. After parsing null or empty input, GetFieldValue returns an empty
            // string, not null.
            StreetOrMailingAddress = new ST();
            StreetName = new ST();
            DwellingNumber = new ST();

            if (message == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;

            // Components are matched by position. Any components beyond the third are ignored, and
            // missing ones keep the empty wrappers set above.
            string[] splitComplexValue = hl7value.Split(new char[] { binaryComponentSeparator });
            if (splitComplexValue.Length > 0)
            {
                // This replaces the empty wrapper created during the reset, so the result is the
                // same. Only non-empty text is passed on.
                StreetOrMailingAddress = new ST();

                if (!string.IsNullOrEmpty(splitComplexValue[0]))
                {
                    string temp = splitComplexValue[0];
                    StreetOrMailingAddress.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 1)
            {
                StreetName = new ST();

                if (!string.IsNullOrEmpty(splitComplexValue[1]))
                {
                    string temp = splitComplexValue[1];
                    StreetName.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 2)
            {
                DwellingNumber = new ST();

                if (!string.IsNullOrEmpty(splitComplexValue[2]))
                {
                    string temp = splitComplexValue[2];
                    DwellingNumber.SetFieldValue(message, temp);
                }
            }
        }
    }
}
