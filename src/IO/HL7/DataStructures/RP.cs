/*
 * Serializes and parses a four-component reference pointer: a text pointer, a nested application
 * identifier and two coded type fields. GetFieldValue joins them with the message's component
 * separator in that fixed order. It lowers the separators inside the nested identifier to
 * subcomponent separators and drops trailing empty slots. SetFieldValue splits the value back into
 * pieces, restores the nested identifier's separators and gives each piece to a new wrapper. In
 * both directions the separators come from the HL7Message argument.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Reference Pointer
    /// </summary>
    public class RP : Base, IComplex
    {
        /// <summary>
        /// Pointer
        /// </summary>
        public ST Pointer { get; set; }

        /// <summary>
        /// Application ID
        /// </summary>
        public HD ApplicationID { get; set; }

        /// <summary>
        /// Type Of Data
        /// </summary>
        public ID TypeOfData { get; set; }

        /// <summary>
        /// Subtype
        /// </summary>
        public ID Subtype { get; set; }

        /// <summary>
        /// create instance using default values.
        /// </summary>
        public RP()
            : this(null)
        {
        }

        /// <summary>
        /// create instance with parameters.
        /// </summary>
        /// <param name="pointer">Pointer.</param>
        public RP(string pointer)
        {
            // Only Pointer is created here; the other three components stay null until they are
            // assigned or parsed.
            Pointer = new ST(pointer);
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

            // Because the constructors always create Pointer, a freshly constructed instance goes
            // past this check and serializes to whatever Pointer yields, trimmed.
            if (Pointer == null && ApplicationID == null && TypeOfData == null && Subtype == null)
            {
                return null;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;
            char binarySubComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder stringBuilder = new StringBuilder();
            string tmpResult = null;

            if (Pointer != null)
            {
                tmpResult = Pointer.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (ApplicationID != null)
            {
                tmpResult = ApplicationID.GetFieldValue(message);
                // Lowering the nested separators keeps the identifier inside the second slot. With
                // ^ and &, A^B^C from the identifier becomes A&B&C, so the outer value reads
                // ptr^A&B&C^ and so on.
                tmpResult = tmpResult.Replace(binaryComponentSeparator, binarySubComponentSeparator);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (TypeOfData != null)
            {
                tmpResult = TypeOfData.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (Subtype != null)
            {
                tmpResult = Subtype.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);

            string tmpResultAll = stringBuilder.ToString();

            // Each pass removes one trailing separator. With only Pointer and ApplicationID set,
            // the builder holds ptr^A&B&C^^ before the loop and ptr^A&B&C after it.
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
            // All components are cleared before the checks, so invalid input leaves no earlier
            // values behind.
            Pointer = null;
            ApplicationID = null;
            TypeOfData = null;
            Subtype = null;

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

            // Empty pieces are kept, so in ptr^^X the blank ApplicationID still leaves TypeOfData
            // in the third position.
            string[] splitComplexValue = hl7value.Split(new char[] { binaryComponentSeparator });
            if (splitComplexValue.Length > 0)
            {
                Pointer = new ST();

                if (!string.IsNullOrEmpty(splitComplexValue[0]))
                {
                    string temp = splitComplexValue[0];
                    Pointer.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 1)
            {
                ApplicationID = new HD();

                if (!string.IsNullOrEmpty(splitComplexValue[1]))
                {
                    string temp = splitComplexValue[1];
                    // Raises & back to ^ so the HD parser receives its own component separators,
                    // undoing the lowering done in GetFieldValue.
                    temp = temp.Replace(binarySubComponentSeparator, binaryComponentSeparator);
                    ApplicationID.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 2)
            {
                TypeOfData = new ID();

                if (!string.IsNullOrEmpty(splitComplexValue[2]))
                {
                    // Plain ID components are unescaped by their own type, to match the
                    // escaping done on output.
                    string temp = splitComplexValue[2];
                    TypeOfData.SetFieldValue(message, temp);
                }
            }

            // Pieces after the fourth are ignored, and a value with fewer pieces leaves the later
            // components null.
            if (splitComplexValue.Length > 3)
            {
                Subtype = new ID();

                if (!string.IsNullOrEmpty(splitComplexValue[3]))
                {
                    string temp = splitComplexValue[3];
                    Subtype.SetFieldValue(message, temp);
                }
            }
        }
    }
}
