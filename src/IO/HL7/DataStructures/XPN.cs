/*
 * Converts a person-name value between fourteen typed component properties and the
 * component-delimited text used inside an HL7 field. GetFieldValue encodes each non-null component
 * in fixed positional order, with the family name first, joins them with the message's component
 * separator and trims trailing separators. SetFieldValue clears all properties, splits on that
 * separator and hands each slot to a fresh component object. The FN, CE, DR and TS components have
 * their inner component separators exchanged with the sub-component separator in both directions,
 * so each occupies one slot. Both methods read the separators from the HL7Message argument, so
 * encoding and decoding must use the same separators.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures {
    /// <summary>
    /// Position in the text, not the property name, maps a slot to a property, so the order of the
    /// blocks in GetFieldValue and SetFieldValue must stay in step.
    /// </summary>
    public class XPN : Base, IComplex {

        public FN FamilyName { get; set; }

        public ST GivenName { get; set; }

        public ST MiddleName { get; set; }

        public ST Suffix { get; set; }

        public ST Prefix { get; set; }

        public IS Degree { get; set; }

        public ID NameTypeCode { get; set; }

        public ID NameRepresentationCode { get; set; }

        public CE NameContext { get; set; }

        public DR NameValidityRange { get; set; }

        public ID NameAssemblyOrder { get; set; }

        public TS EffectiveDate { get; set; }

        public TS ExpirationDate { get; set; }

        public ST ProfessionalSuffix { get; set; }

        /// <summary>
        /// Constructor for XPN
        /// </summary>
        public XPN() : this(null) { }

        /// <summary>
        /// Constructor for XPN
        /// </summary>
        /// <param name="familyname">familyname</param>
        public XPN(string familyname) {
            // Wrapped even when the string is null, so a new instance has a FamilyName object and
            // GetFieldValue does not take its all-null early return for it.
            this.FamilyName = new FN(familyname);
        }

        /// <summary>
        /// GetValue
        /// </summary>
        /// <param name="message">message</param>
        /// <returns>Encoded XPN in the given message format</returns>
        public override string GetFieldValue(HL7Message message) {
            // Separators come from the message, so without one null is returned.
            if(message == null) {
                return null;
            }
            // Null only when all fourteen properties are null, as SetFieldValue leaves them for a
            // null message or empty value.
            if(this.FamilyName == null && this.GivenName == null && this.MiddleName == null && this.Suffix == null &&
                this.Prefix == null && this.Degree == null && this.NameTypeCode == null && this.NameRepresentationCode == null &&  
                this.NameContext == null && this.NameValidityRange == null && this.NameAssemblyOrder == null && this.EffectiveDate == null && 
                this.ExpirationDate == null && this.ProfessionalSuffix == null) {
                return null;
            }

            char componentSeparator = message.BinaryComponentSeparator;
            char subComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder sb = new StringBuilder();

            // The family name is the first slot, so text with no component separator decodes into
            // it alone.
            string xpn1 = null;
            if(this.FamilyName != null) {
                // FN is encoded as a composite: its component separators become sub-component
                // separators, so with ^ and & an inner A^B is written A&B and stays in slot one.
                xpn1 = this.FamilyName.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xpn1);
            sb.Append(componentSeparator);

            string xpn2 = null;
            if(this.GivenName != null) {
                xpn2 = this.GivenName.GetFieldValue(message);
            }
            // An absent component appends nothing before its separator, so the next component
            // stays in its position.
            sb.Append(xpn2);
            sb.Append(componentSeparator);

            string xpn3 = null;
            if(this.MiddleName != null) {
                xpn3 = this.MiddleName.GetFieldValue(message);
            }
            sb.Append(xpn3);
            sb.Append(componentSeparator);

            string xpn4 = null;
            if(this.Suffix != null) {
                xpn4 = this.Suffix.GetFieldValue(message);
            }
            sb.Append(xpn4);
            sb.Append(componentSeparator);

            string xpn5 = null;
            if(this.Prefix != null) {
                xpn5 = this.Prefix.GetFieldValue(message);
            }
            sb.Append(xpn5);
            sb.Append(componentSeparator);

            string xpn6 = null;
            if(this.Degree != null) {
                xpn6 = this.Degree.GetFieldValue(message);
            }
            sb.Append(xpn6);
            sb.Append(componentSeparator);

            string xpn7 = null;
            if(this.NameTypeCode != null) {
                xpn7 = this.NameTypeCode.GetFieldValue(message);
            }
            sb.Append(xpn7);
            sb.Append(componentSeparator);

            string xpn8 = null;
            if(this.NameRepresentationCode != null) {
                xpn8 = this.NameRepresentationCode.GetFieldValue(message);
            }
            sb.Append(xpn8);
            sb.Append(componentSeparator);

            string xpn9 = null;
            if(this.NameContext != null) {
                // Same single-slot swap for the CE value, and below for DR and both timestamps.
                xpn9 = this.NameContext.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xpn9);
            sb.Append(componentSeparator);

            string xpn10 = null;
            if(this.NameValidityRange != null) {
                xpn10 = this.NameValidityRange.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xpn10);
            sb.Append(componentSeparator);

            string xpn11 = null;
            if(this.NameAssemblyOrder != null) {
                xpn11 = this.NameAssemblyOrder.GetFieldValue(message);
            }
            sb.Append(xpn11);
            sb.Append(componentSeparator);

            string xpn12 = null;
            if(this.EffectiveDate != null) {
                xpn12 = this.EffectiveDate.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xpn12);
            sb.Append(componentSeparator);

            string xpn13 = null;
            if(this.ExpirationDate != null) {
                xpn13 = this.ExpirationDate.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);

            }
            sb.Append(xpn13);
            sb.Append(componentSeparator);

            string xpn14 = null;
            if(this.ProfessionalSuffix != null) {
                xpn14 = this.ProfessionalSuffix.GetFieldValue(message);
            }
            // The fourteenth slot has no separator after it, so a fully populated name has
            // thirteen separators.
            sb.Append(xpn14);

            // Trailing empty slots are stripped. With only the family name set to A, the builder
            // holds A followed by thirteen separators and the result is A. Empty slots between
            // filled ones stay so positions hold. If all slots encode empty, an empty string is
            // returned rather than null.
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
            // Everything is cleared before parsing, so a shorter value leaves no components from
            // an earlier one, and the early returns below leave the all-null state.
            this.FamilyName = null;
            this.GivenName = null;
            this.MiddleName = null;
            this.Suffix = null;
            this.Prefix = null;
            this.Degree = null;
            this.NameTypeCode = null;
            this.NameRepresentationCode = null;
            this.NameContext = null;
            this.NameValidityRange = null;
            this.NameAssemblyOrder = null;
            this.EffectiveDate = null;
            this.ExpirationDate = null;
            this.ProfessionalSuffix = null;

            if(message == null) {
                return;
            }
            if(string.IsNullOrEmpty(hl7value)) {
                return;
            }

            char componentSeparator = message.BinaryComponentSeparator;
            char subComponentSeparator = message.BinarySubComponentSeparator;

            // Split keeps empty entries, so A^^C gives three parts with an empty middle one. A
            // non-empty string always yields at least one part. Parts past the fourteenth are
            // ignored.
            string[] parts = hl7value.Split(componentSeparator);
            if(parts.Length >= 1) {
                // The property exists whenever its slot does, even if empty; properties for slots
                // beyond the end of the input stay null.
                this.FamilyName = new FN();
                if(!string.IsNullOrEmpty(parts[0])) {
                    // Turns sub-component separators back into component separators, reversing the
                    // encoding swap, so FN sees its own components.
                    string s = parts[0].Replace(subComponentSeparator, componentSeparator);
                    this.FamilyName.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 2) {
                this.GivenName = new ST();
                if(!string.IsNullOrEmpty(parts[1])) {
                    // Simple text components are unescaped by their own types, which reverses the escaping from
                    // encoding.
                    string s = parts[1]; ;
                    this.GivenName.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 3) {
                this.MiddleName = new ST();
                if(!string.IsNullOrEmpty(parts[2])) {
                    string s = parts[2]; ;
                    this.MiddleName.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 4) {
                this.Suffix = new ST();
                if(!string.IsNullOrEmpty(parts[3])) {
                    string s = parts[3]; ;
                    this.Suffix.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 5) {
                this.Prefix = new ST();
                if(!string.IsNullOrEmpty(parts[4])) {
                    string s = parts[4]; ;
                    this.Prefix.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 6) {
                this.Degree = new IS();
                if(!string.IsNullOrEmpty(parts[5])) {
                    string s = parts[5]; ;
                    this.Degree.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 7) {
                this.NameTypeCode = new ID();
                if(!string.IsNullOrEmpty(parts[6])) {
                    string s = parts[6]; ;
                    this.NameTypeCode.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 8) {
                this.NameRepresentationCode = new ID();
                if(!string.IsNullOrEmpty(parts[7])) {
                    string s = parts[7]; ;
                    this.NameRepresentationCode.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 9) {
                this.NameContext = new CE();
                if(!string.IsNullOrEmpty(parts[8])) {
                    // Same reverse swap before the CE value parses itself; DR and the two
                    // timestamps below are handled the same way.
                    string s = parts[8].Replace(subComponentSeparator, componentSeparator);
                    this.NameContext.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 10) {
                this.NameValidityRange = new DR();
                if(!string.IsNullOrEmpty(parts[9])) {
                    string s = parts[9].Replace(subComponentSeparator, componentSeparator);
                    this.NameValidityRange.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 11) {
                this.NameAssemblyOrder = new ID();
                if(!string.IsNullOrEmpty(parts[10])) {
                    string s = parts[10]; ;
                    this.NameAssemblyOrder.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 12) {
                this.EffectiveDate = new TS();
                if(!string.IsNullOrEmpty(parts[11])) {
                    string s = parts[11].Replace(subComponentSeparator, componentSeparator);
                    this.EffectiveDate.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 13) {
                this.ExpirationDate = new TS();
                if(!string.IsNullOrEmpty(parts[12])) {
                    string s = parts[12].Replace(subComponentSeparator, componentSeparator);
                    this.ExpirationDate.SetFieldValue(message, s);
                }
            }
            // Last slot read; any further parts are dropped without error.
            if(parts.Length >= 14) {
                this.ProfessionalSuffix = new ST();
                if(!string.IsNullOrEmpty(parts[13])) {
                    string s = parts[13]; ;
                    this.ProfessionalSuffix.SetFieldValue(message, s);
                }
            }
        }
    }
}
