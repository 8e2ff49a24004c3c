/*
 * Converts an organization name-and-identifier value between ten typed component properties and
 * the component-delimited text used inside an HL7 field. GetFieldValue encodes each non-null
 * component in fixed positional order, joins them with the message's component separator and trims
 * trailing separators. SetFieldValue clears all properties, splits on that separator and gives
 * each slot to a fresh component object. The two HD components, assigning authority and assigning
 * facility, have their inner component separators exchanged with the sub-component separator in
 * both directions, so each fits in one slot. Both methods take their separators from the
 * HL7Message argument.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures {
    /// <summary>
    /// Slot order in the text is fixed by the order of the blocks in GetFieldValue and
    /// SetFieldValue, so both must change together.
    /// </summary>
    public class XON : Base, IComplex {

        public ST OrganizationName { get; set; }

        public IS OrganizationNameTypeCode { get; set; }

        public NM IDNumber { get; set; }

        public NM CheckDigit { get; set; }

        public ID CheckDigitScheme { get; set; }

        public HD AssigningAuthority { get; set; }

        public ID IdentifierTypeCode { get; set; }

        public HD AssigningFacility { get; set; }

        public ID NameRepresentationCode { get; set; }

        public ST OrganizationIdentifier { get; set; }

        /// <summary>
        /// Constructor for XON
        /// </summary>
        public XON() : this(null) { }

        /// <summary>
        /// Constructor for XON
        /// </summary>
        /// <param name="organizationName">organizationName</param>
        public XON(string organizationName) {
            // Wrapped even when the string is null, so a new instance has an OrganizationName
            // object and GetFieldValue does not return null for it.
            this.OrganizationName = new ST(organizationName);
        }

        /// <summary>
        /// GetValue
        /// </summary>
        /// <param name="message">message</param>
        /// <returns>Encoded XON in the given message format</returns>
        public override string GetFieldValue(HL7Message message) {
            // No message means no separators, so null is returned instead of text.
            if(message == null) {
                return null;
            }
            // Null only when every one of the ten properties is null, which is the state
            // SetFieldValue leaves for a null message or empty value.
            if(this.OrganizationName == null && this.OrganizationNameTypeCode == null && this.IDNumber == null && this.CheckDigit == null && this.CheckDigitScheme == null && 
               this.AssigningAuthority == null && this.IdentifierTypeCode == null && this.AssigningFacility == null && this.NameRepresentationCode == null && this.OrganizationIdentifier == null) {
                return null;
            }

            char componentSeparator = message.BinaryComponentSeparator;
            char subComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder sb = new StringBuilder();

            // An absent component appends nothing before its separator, keeping later components
            // in their positions.
            string xon1 = null;
            if(this.OrganizationName != null) {
                xon1 = this.OrganizationName.GetFieldValue(message);
            }
            sb.Append(xon1);
            sb.Append(componentSeparator);

            string xon2 = null;
            if(this.OrganizationNameTypeCode != null) {
                xon2 = this.OrganizationNameTypeCode.GetFieldValue(message);
            }
            sb.Append(xon2);
            sb.Append(componentSeparator);

            string xon3 = null;
            if(this.IDNumber != null) {
                xon3 = this.IDNumber.GetFieldValue(message);
            }
            sb.Append(xon3);
            sb.Append(componentSeparator);

            string xon4 = null;
            if(this.CheckDigit != null) {
                xon4 = this.CheckDigit.GetFieldValue(message);
            }
            sb.Append(xon4);
            sb.Append(componentSeparator);

            string xon5 = null;
            if(this.CheckDigitScheme != null) {
                xon5 = this.CheckDigitScheme.GetFieldValue(message);
            }
            sb.Append(xon5);
            sb.Append(componentSeparator);

            string xon6 = null;
            if(this.AssigningAuthority != null) {
                // HD is encoded as a composite; its component separators become sub-component
                // separators so it fills one slot. With ^ and &, an inner A^B is written A&B.
                xon6 = this.AssigningAuthority.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xon6);
            sb.Append(componentSeparator);

            string xon7 = null;
            if(this.IdentifierTypeCode != null) {
                xon7 = this.IdentifierTypeCode.GetFieldValue(message);
            }
            sb.Append(xon7);
            sb.Append(componentSeparator);

            string xon8 = null;
            if(this.AssigningFacility != null) {
                xon8 = this.AssigningFacility.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);;
            }
            sb.Append(xon8);
            sb.Append(componentSeparator);

            string xon9 = null;
            if(this.NameRepresentationCode != null) {
                xon9 = this.NameRepresentationCode.GetFieldValue(message);
            }
            sb.Append(xon9);
            sb.Append(componentSeparator);

            string xon10 = null;
            if(this.OrganizationIdentifier != null) {
                xon10 = this.OrganizationIdentifier.GetFieldValue(message);
            }
            // No separator after the tenth slot, so a full value has nine separators.
            sb.Append(xon10);

            // Trailing empty slots are removed. With only the name set to N, the builder holds N
            // followed by nine separators and the result is N. An all-empty encoding ends as an
            // empty string, not null.
            string result = sb.ToString();
            while(result.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal)) {
                result = result.Substring(0, result.Length - componentSeparator.ToString().Length);
            }
            return result;
        }

        /// <summary>
        /// SetValue
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="hl7value">hl7value</param>
        public override void SetFieldValue(HL7Message message, string hl7value) {
            // Cleared first so that nothing from an earlier value survives a shorter one, and so
            // that the early returns below leave the all-null state.
            this.OrganizationName = null;
            this.OrganizationNameTypeCode = null;
            this.IDNumber = null;
            this.CheckDigit = null;
            this.CheckDigitScheme = null;
            this.AssigningAuthority = null;
            this.IdentifierTypeCode = null;
            this.AssigningFacility = null;
            this.NameRepresentationCode = null;
            this.OrganizationIdentifier = null;

            if(message == null) {
                return;
            }
            if(string.IsNullOrEmpty(hl7value)) {
                return;
            }

            char componentSeparator = message.BinaryComponentSeparator;
            char subComponentSeparator = message.BinarySubComponentSeparator;

            // Empty entries are kept, so N^^3 gives three parts and the second one is an empty
            // slot. Parts past the tenth are ignored.
            string[] parts = hl7value.Split(componentSeparator);
            if(parts.Length >= 1) {
                // Created whenever the slot exists, even empty; properties for slots past the end
                // of the input stay null.
                this.OrganizationName = new ST();
                if(!string.IsNullOrEmpty(parts[0])) {
                    string s = parts[0]; ;
                    this.OrganizationName.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 2) {
                this.OrganizationNameTypeCode = new IS();
                if(!string.IsNullOrEmpty(parts[1])) {
                    string s = parts[1]; ;
                    this.OrganizationNameTypeCode.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 3) {
                // The numeric components are passed to NM as they are.
                this.IDNumber = new NM();
                if(!string.IsNullOrEmpty(parts[2])) {
                    string s = parts[2]; ;
                    this.IDNumber.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 4) {
                this.CheckDigit = new NM();
                if(!string.IsNullOrEmpty(parts[3])) {
                    string s = parts[3]; ;
                    this.CheckDigit.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 5) {
                this.CheckDigitScheme = new ID();
                if(!string.IsNullOrEmpty(parts[4])) {
                    string s = parts[4]; ;
                    this.CheckDigitScheme.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 6) {
                this.AssigningAuthority = new HD();
                if(!string.IsNullOrEmpty(parts[5])) {
                    // Restores the component separators turned into sub-component separators on
                    // encoding, so HD parses its own components.
                    string s = parts[5].Replace(subComponentSeparator, componentSeparator);
                    this.AssigningAuthority.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 7) {
                this.IdentifierTypeCode = new ID();
                if(!string.IsNullOrEmpty(parts[6])) {
                    string s = parts[6]; ;
                    this.IdentifierTypeCode.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 8) {
                this.AssigningFacility = new HD();
                if(!string.IsNullOrEmpty(parts[7])) {
                    string s = parts[7].Replace(subComponentSeparator, componentSeparator);
                    this.AssigningFacility.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 9) {
                this.NameRepresentationCode = new ID();
                if(!string.IsNullOrEmpty(parts[8])) {
                    string s = parts[8]; ;
                    this.NameRepresentationCode.SetFieldValue(message, s);
                }
            }
            // Tenth and last slot read.
            if(parts.Length >= 10) {
                this.OrganizationIdentifier = new ST();
                if(!string.IsNullOrEmpty(parts[9])) {
                    string s = parts[9]; ;
                    this.OrganizationIdentifier.SetFieldValue(message, s);
                }
            }
        }
    }
}
