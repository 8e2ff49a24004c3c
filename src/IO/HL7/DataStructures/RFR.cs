/*
 * Serializes and parses a seven-component reference range whose first, third and fourth components
 * are themselves composite numeric ranges. GetFieldValue writes the components in a fixed order
 * joined by the message's component separator. It rewrites the component separators inside each
 * nested range as subcomponent separators, so the nested parts do not split the outer value.
 * SetFieldValue splits the outer value and reverses that rewrite before it hands a range piece to
 * its own parser. Trailing empty components are trimmed on output, and any component missing from
 * the input stays null after parsing.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Reference Range
    /// </summary>
    public class RFR : Base, IComplex
    {
        /// <summary>
        /// Numeric Range
        /// </summary>
        public NR NumericRange { get; set; }

        /// <summary>
        /// Administrative Sex
        /// </summary>
        public IS AdministrativeSex { get; set; }

        /// <summary>
        /// Age Range
        /// </summary>
        public NR AgeRange { get; set; }

        /// <summary>
        /// Gestational Age Range
        /// </summary>
        public NR GestationalAgeRange { get; set; }

        /// <summary>
        /// Species
        /// </summary>
        public ST Species { get; set; }

        /// <summary>
        /// Race
        /// </summary>
        public ST Race { get; set; }

        /// <summary>
        /// Conditions
        /// </summary>
        public TX Conditions { get; set; }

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

            // Null is returned only when all seven components are null. Otherwise the result is a
            // string, which may be empty after trimming.
            if (NumericRange == null && AdministrativeSex == null && AgeRange == null && GestationalAgeRange == null && Species == null && Race == null && Conditions == null)
            {
                return null;
            }

            char binaryComponentSeparator = message.BinaryComponentSeparator;
            // The subcomponent separator is needed only for the three range components, which are
            // lowered one level.
            char binarySubComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder stringBuilder = new StringBuilder();
            string tmpResult = null;

            if (NumericRange != null)
            {
                tmpResult = NumericRange.GetFieldValue(message);
                // Example, with ^ as the component separator and & as the subcomponent separator:
                // a range serialized as 10^20 becomes 10&20, so the outer value begins 10&20^ and
                // the whole range stays in slot one.
                tmpResult = tmpResult.Replace(binaryComponentSeparator, binarySubComponentSeparator);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (AdministrativeSex != null)
            {
                tmpResult = AdministrativeSex.GetFieldValue(message);
            }

            // Plain text components are escaped by their own types. The nested NR components are not.
            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (AgeRange != null)
            {
                tmpResult = AgeRange.GetFieldValue(message);
                tmpResult = tmpResult.Replace(binaryComponentSeparator, binarySubComponentSeparator);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (GestationalAgeRange != null)
            {
                tmpResult = GestationalAgeRange.GetFieldValue(message);
                tmpResult = tmpResult.Replace(binaryComponentSeparator, binarySubComponentSeparator);
            }

            // A separator is appended whether or not the slot had a value, which keeps Species in
            // the fifth position even when the earlier ranges are null.
            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (Species != null)
            {
                tmpResult = Species.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (Race != null)
            {
                tmpResult = Race.GetFieldValue(message);
            }

            stringBuilder.Append(tmpResult);
            stringBuilder.Append(binaryComponentSeparator);

            tmpResult = null;
            if (Conditions != null)
            {
                tmpResult = Conditions.GetFieldValue(message);
            }

            // Conditions is the last slot, so no separator follows it.
            stringBuilder.Append(tmpResult);

            string tmpResultAll = stringBuilder.ToString();

            // Strips trailing separators one at a time. With only NumericRange set, 10&20^^^^^^
            // becomes 10&20.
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
            // All seven components are reset before the input checks, so a null message or an
            // empty value leaves none of the previous values behind.
            NumericRange = null;
            AdministrativeSex = null;
            AgeRange = null;
            GestationalAgeRange = null;
            Species = null;
            Race = null;
            Conditions = null;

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

            // The split uses component separators only. The lowered subcomponent separators inside
            // range pieces stay in place until the Replace calls below.
            string[] splitComplexValue = hl7value.Split(new char[] { binaryComponentSeparator });
            if (splitComplexValue.Length > 0)
            {
                NumericRange = new NR();

                if (!string.IsNullOrEmpty(splitComplexValue[0]))
                {
                    string temp = splitComplexValue[0];
                    // Turns 10&20 back into 10^20, so the NR parser sees its components with the
                    // separator it splits on.
                    temp = temp.Replace(binarySubComponentSeparator, binaryComponentSeparator);
                    NumericRange.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 1)
            {
                AdministrativeSex = new IS();

                if (!string.IsNullOrEmpty(splitComplexValue[1]))
                {
                    // Plain text components are unescaped by their own types, mirroring the
                    // escaping in GetFieldValue.
                    string temp = splitComplexValue[1];
                    AdministrativeSex.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 2)
            {
                AgeRange = new NR();

                if (!string.IsNullOrEmpty(splitComplexValue[2]))
                {
                    string temp = splitComplexValue[2];
                    temp = temp.Replace(binarySubComponentSeparator, binaryComponentSeparator);
                    AgeRange.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 3)
            {
                GestationalAgeRange = new NR();

                if (!string.IsNullOrEmpty(splitComplexValue[3]))
                {
                    string temp = splitComplexValue[3];
                    temp = temp.Replace(binarySubComponentSeparator, binaryComponentSeparator);
                    GestationalAgeRange.SetFieldValue(message, temp);
                }
            }

            // From here on, the pieces belong to plain types and are passed through unchanged.
            if (splitComplexValue.Length > 4)
            {
                Species = new ST();

                if (!string.IsNullOrEmpty(splitComplexValue[4]))
                {
                    string temp = splitComplexValue[4];
                    Species.SetFieldValue(message, temp);
                }
            }

            if (splitComplexValue.Length > 5)
            {
                Race = new ST();

                if (!string.IsNullOrEmpty(splitComplexValue[5]))
                {
                    string temp = splitComplexValue[5];
                    Race.SetFieldValue(message, temp);
                }
            }

            // Pieces after the seventh are ignored. A value with fewer than seven pieces leaves
            // Conditions null, while a seventh piece that is present but empty yields an empty TX
            // wrapper.
            if (splitComplexValue.Length > 6)
            {
                Conditions = new TX();

                if (!string.IsNullOrEmpty(splitComplexValue[6]))
                {
                    string temp = splitComplexValue[6];
                    Conditions.SetFieldValue(message, temp);
                }
            }
        }
    }
}
