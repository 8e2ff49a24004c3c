/*
 * Serializes and parses a four-component room coverage value: two coded components, a numeric
 * amount and a nested money-or-percentage composite. GetFieldValue joins the components with the
 * message's component separator and lowers the separators inside the nested composite to
 * subcomponent separators. It then trims trailing empty slots. SetFieldValue splits on the
 * component separator, raises the nested piece's separators back and gives each piece to a new
 * wrapper. Both directions take their separators from the HL7Message argument, so building and
 * parsing must use messages with the same separators.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Room Coverage
    /// </summary>
    public class RMC : Base, IComplex
    {
        /// <summary>
        /// Room Type
        /// </summary>
        public IS RoomType { get; set; }

        /// <summary>
        /// Amount Type
        /// </summary>
        public IS AmountType { get; set; }

        /// <summary>
        /// Coverage Amount
        /// </summary>
        public NM CoverageAmount { get; set; }

        /// <summary>
        /// Money Or Percentage
        /// </summary>
        public MOP MoneyOrPercentage { get; set; }

        /// <summary>
        /// create instance using default values.
        /// </summary>
        public RMC()
            : this(null, null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="roomType">Room Type.</param>
        public RMC(string roomType)
            : this(roomType, null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="roomType">Room Type.</param>
        /// <param name="amountType">Amount Type.</param>
        public RMC(string roomType, string amountType)
        {
            // The constructors fill only the two coded components; CoverageAmount and
            // MoneyOrPercentage stay null until they are set or parsed. The default constructor
            // still creates both IS wrappers, built from null strings.
            RoomType = new IS(roomType);
            AmountType = new IS(amountType);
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

            // Null is returned only when all four components are null. Because the constructors
            // leave RoomType and AmountType non-null, a freshly constructed instance always goes
            // past this check.
            if (RoomType == null && AmountType == null && CoverageAmount == null && MoneyOrPercentage == null)
            {
                return null;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;
            char binarySubComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder stringBuilder = new StringBuilder();
            string tmpResult = null;

            if (RoomType != null)
            {
                tmpResult = RoomType.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (AmountType != null)
            {
                tmpResult = AmountType.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (CoverageAmount != null)
            {
                tmpResult = CoverageAmount.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (MoneyOrPercentage != null)
            {
                tmpResult = MoneyOrPercentage.GetFieldValue(message);
                // The nested composite fills the last slot, and its internal component separators
                // become subcomponent separators. For example, with ^ and &, a MOP written as A^B
                // is placed as A&B in the fourth slot.
                tmpResult = tmpResult.Replace(binaryComponentSeparator, binarySubComponentSeparator);
            }

            stringBuilder.Append(tmpResult);

            string tmpResultAll = stringBuilder.ToString();

            // Trims trailing empty slots. A RoomType code set on its own builds code^^^ and
            // returns code.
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
            // Every component is reset first, so the early returns below leave all four components
            // null.
            RoomType = null;
            AmountType = null;
            CoverageAmount = null;
            MoneyOrPercentage = null;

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

            // Split keeps empty pieces, so each piece's position matches the order in which
            // GetFieldValue writes the components.
            string[] splitComplexValue = hl7value.Split(new char[] { binaryComponentSeparator });
            if (splitComplexValue.Length > 0)
            {
                RoomType = new IS();

                if (!string.IsNullOrEmpty(splitComplexValue[0]))
                {
                    string temp = splitComplexValue[0];
                    RoomType.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 1)
            {
                AmountType = new IS();

                if (!string.IsNullOrEmpty(splitComplexValue[1]))
                {
                    string temp = splitComplexValue[1];
                    AmountType.SetFieldValue(message, temp);
                }
            }

            // An empty third piece still yields an NM wrapper; only pieces missing from the end
            // leave their component null.
            if (splitComplexValue.Length > 2)
            {
                CoverageAmount = new NM();

                if (!string.IsNullOrEmpty(splitComplexValue[2]))
                {
                    string temp = splitComplexValue[2];
                    CoverageAmount.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 3)
            {
                MoneyOrPercentage = new MOP();

                if (!string.IsNullOrEmpty(splitComplexValue[3]))
                {
                    string temp = splitComplexValue[3];
                    // Reverses the lowering done in GetFieldValue, turning A&B back into A^B
                    // before MOP parses it. Pieces after the fourth are ignored.
                    temp = temp.Replace(binarySubComponentSeparator, binaryComponentSeparator);
                    MoneyOrPercentage.SetFieldValue(message, temp);
                }
            }
        }
    }
}
