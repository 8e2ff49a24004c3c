/*
 * Converts an extended composite identifier-and-name value between two forms: 23 typed component
 * properties, and the delimited text used inside an HL7 field. GetFieldValue asks each non-null
 * component for its own encoding and joins the results in fixed positional order with the
 * message's component separator, then trims trailing separators. SetFieldValue first clears every
 * property, then splits the text on that separator and hands each slot to a fresh component
 * object. The FN, HD, CE, DR, TS and CWE components have their inner component separators
 * exchanged with the sub-component separator in both directions, so each fits in one slot. Both
 * methods read the separators from the HL7Message they are given, so a round trip needs the same
 * separators on both sides.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures {
    /// <summary>
    /// Position in the encoded text, not the property name, decides which property a slot maps to.
    /// Reordering the blocks in GetFieldValue or SetFieldValue changes the wire format and breaks
    /// decoding of text written by the other method.
    /// </summary>
    public class XCN : Base, IComplex {

        /// <summary>
        /// First slot: a value containing no component separator decodes into this property only.
        /// </summary>
        public ST IDNumber { get; set; }

        /// <summary>
        /// Second slot; its own components travel sub-component separated inside it.
        /// </summary>
        public FN FamilyName { get; set; }

        public ST GivenName { get; set; }

        public ST SecondAndFurtherGivenNames { get; set; }

        public ST Suffix { get; set; }

        public ST Prefix { get; set; }

        public IS Degree { get; set; }

        public IS SourceTable { get; set; }

        public HD AssigningAuthority { get; set; }

        public ID NameTypeCode { get; set; }

        public ST IdentifierCheckDigit { get; set; }

        public ID CheckDigitScheme { get; set; }

        public ID IdentifierTypeCode { get; set; }

        public HD AssigningFacility { get; set; }

        public ID NameRepresentationCode { get; set; }

        public CE NameContext { get; set; }

        public DR NameValidityRange { get; set; }

        public ID NameAssemblyOrder { get; set; }

        public TS EffectiveDate { get; set; }

        public TS ExpirationDate { get; set; }

        public ST ProfessionalSuffix { get; set; }

        public CWE AssigningJurisdiction { get; set; }

        public CWE AssigningAgencyOrDepartment { get; set; }

        /// <summary>
        /// Constructor for XCN
        /// </summary>
        public XCN() : this(null, null) { }

        /// <summary>
        /// Constructor for XCN
        /// </summary>
        /// <param name="idNumber">idNumber</param>
        public XCN(string idNumber) : this(idNumber, null) { }

        /// <summary>
        /// Constructor for XCN
        /// </summary>
        /// <param name="idNumber">idNumber</param>
        /// <param name="familyname">familyname</param>
        public XCN(string idNumber, string familyname) {
            // Both properties are wrapped even when the strings are null, so a freshly constructed
            // instance has non-null IDNumber and FamilyName objects and GetFieldValue does not
            // take its all-null early return for it.
            this.IDNumber = new ST(idNumber);
            this.FamilyName = new FN(familyname);
        }

        /// <summary>
        /// GetValue
        /// </summary>
        /// <param name="message">message</param>
        /// <returns>Encoded XCN in the given message format</returns>
        public override string GetFieldValue(HL7Message message) {
            // The separators live on the message, so without one there is nothing to encode
            // against and null is returned rather than an empty string.
            if(message == null) {
                return null;
            }
            // Null is reserved for an object whose properties are all null, which is the state
            // SetFieldValue leaves after a null message or empty value. Any single non-null
            // property, even one holding no value, goes on to build text.
            if(this.IDNumber == null && this.FamilyName == null && this.GivenName == null && this.SecondAndFurtherGivenNames == null &&
                this.Suffix == null && this.Prefix == null && this.Degree == null && this.SourceTable == null &&
                this.AssigningAuthority == null && this.NameTypeCode == null && this.IdentifierCheckDigit == null &&
                this.CheckDigitScheme == null && this.AssigningAuthority == null && this.IdentifierTypeCode == null &&
                this.AssigningFacility == null && this.NameRepresentationCode == null && this.NameContext == null &&
                this.NameValidityRange == null && this.NameAssemblyOrder == null && this.EffectiveDate == null && this.ExpirationDate == null && 
                this.ProfessionalSuffix == null && this.AssigningJurisdiction == null && this.AssigningAgencyOrDepartment == null ) {
                return null;
            }

            // Read once so every slot in this call uses the same pair; SetFieldValue reads the
            // same two properties to decode.
            char componentSeparator = message.BinaryComponentSeparator;
            char subComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder sb = new StringBuilder();

            // Every slot follows one pattern: encode if present, append the result, then append a
            // separator. Appending a null string adds nothing, so an absent component still holds
            // its position as an empty slot between two separators.
            string xcn1 = null;
            if(this.IDNumber != null) {
                xcn1 = this.IDNumber.GetFieldValue(message);
            }
            sb.Append(xcn1);
            sb.Append(componentSeparator);

            string xcn2 = null;
            if(this.FamilyName != null) {
                // FN is encoded as a composite, so its inner component separators become
                // sub-component separators and it occupies one slot. With ^ and & as the
                // separators, an inner A^B is written A&B; SetFieldValue swaps it back.
                xcn2 = this.FamilyName.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xcn2);
            sb.Append(componentSeparator);

            string xcn3 = null;
            if(this.GivenName != null) {
                xcn3 = this.GivenName.GetFieldValue(message);
            }
            sb.Append(xcn3);
            sb.Append(componentSeparator);

            string xcn4 = null;
            if(this.SecondAndFurtherGivenNames != null) {
                xcn4 = this.SecondAndFurtherGivenNames.GetFieldValue(message);
            }
            sb.Append(xcn4);
            sb.Append(componentSeparator);

            string xcn5 = null;
            if(this.Suffix != null) {
                xcn5 = this.Suffix.GetFieldValue(message);
            }
            sb.Append(xcn5);
            sb.Append(componentSeparator);

            string xcn6 = null;
            if(this.Prefix != null) {
                xcn6 = this.Prefix.GetFieldValue(message);
            }
            sb.Append(xcn6);
            sb.Append(componentSeparator);

            string xcn7 = null;
            if(this.Degree != null) {
                xcn7 = this.Degree.GetFieldValue(message);
            }
            sb.Append(xcn7);
            sb.Append(componentSeparator);

            string xcn8 = null;
            if(this.SourceTable != null) {
                xcn8 = this.SourceTable.GetFieldValue(message);
            }
            sb.Append(xcn8);
            sb.Append(componentSeparator);

            string xcn9 = null;
            if(this.AssigningAuthority != null) {
                // Same single-slot swap for the HD value, as for every composite slot below.
                xcn9 = this.AssigningAuthority.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xcn9);
            sb.Append(componentSeparator);

            string xcn10 = null;
            if(this.NameTypeCode != null) {
                xcn10 = this.NameTypeCode.GetFieldValue(message);
            }
            sb.Append(xcn10);
            sb.Append(componentSeparator);

            string xcn11 = null;
            if(this.IdentifierCheckDigit != null) {
                xcn11 = this.IdentifierCheckDigit.GetFieldValue(message);
            }
            sb.Append(xcn11);
            sb.Append(componentSeparator);

            string xcn12 = null;
            if(this.CheckDigitScheme != null) {
                xcn12 = this.CheckDigitScheme.GetFieldValue(message);
            }
            sb.Append(xcn12);
            sb.Append(componentSeparator);

            string xcn13 = null;
            if(this.IdentifierTypeCode != null) {
                xcn13 = this.IdentifierTypeCode.GetFieldValue(message);
            }
            sb.Append(xcn13);
            sb.Append(componentSeparator);

            string xcn14 = null;
            if(this.AssigningFacility != null) {
                xcn14 = this.AssigningFacility.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xcn14);
            sb.Append(componentSeparator);

            string xcn15 = null;
            if(this.NameRepresentationCode != null) {
                xcn15 = this.NameRepresentationCode.GetFieldValue(message);
            }
            sb.Append(xcn15);
            sb.Append(componentSeparator);

            string xcn16 = null;
            if(this.NameContext != null) {
                xcn16 = this.NameContext.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xcn16);
            sb.Append(componentSeparator);

            string xcn17 = null;
            if(this.NameValidityRange != null) {
                xcn17 = this.NameValidityRange.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xcn17);
            sb.Append(componentSeparator);

            string xcn18 = null;
            if(this.NameAssemblyOrder != null) {
                xcn18 = this.NameAssemblyOrder.GetFieldValue(message);
            }
            sb.Append(xcn18);
            sb.Append(componentSeparator);

            string xcn19 = null;
            if(this.EffectiveDate != null) {
                // The timestamp text gets the same swap as the composites, so any component
                // separator in it moves down to sub-component level.
                xcn19 = this.EffectiveDate.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xcn19);
            sb.Append(componentSeparator);

            string xcn20 = null;
            if(this.ExpirationDate != null) {
                xcn20 = this.ExpirationDate.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);

            }
            sb.Append(xcn20);
            sb.Append(componentSeparator);

            string xcn21 = null;
            if(this.ProfessionalSuffix != null) {
                xcn21 = this.ProfessionalSuffix.GetFieldValue(message);
            }
            sb.Append(xcn21);
            sb.Append(componentSeparator);

            string xcn22 = null;
            if(this.AssigningJurisdiction != null) {
                xcn22 = this.AssigningJurisdiction.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            sb.Append(xcn22);
            sb.Append(componentSeparator);

            string xcn23 = null;
            if(this.AssigningAgencyOrDepartment != null) {
                xcn23 = this.AssigningAgencyOrDepartment.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            // The last slot gets no separator after it, so a fully populated value carries exactly
            // 22 component separators.
            sb.Append(xcn23);

            // Empty trailing slots are dropped. If only IDNumber encodes to 123, the builder holds
            // 123 followed by 22 separators and the loop strips them all, leaving 123. Separators
            // between filled slots stay, so later components keep their positions. If every slot
            // encodes empty, the loop empties the string and an empty string, not null, is
            // returned.
            string result = sb.ToString();
            while(result.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal)) {
                // Removes one separator per pass; the length subtracted is one because the
                // separator is a single char.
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
            // Clearing first means components missing from a shorter value are not left over from
            // an earlier one. It also means that a null message or empty value leaves the all-null
            // state in which GetFieldValue returns null.
            this.IDNumber = null;
            this.FamilyName = null;
            this.GivenName = null;
            this.SecondAndFurtherGivenNames = null;
            this.Suffix = null;
            this.Prefix = null;
            this.Degree = null;
            this.SourceTable = null;
            this.AssigningAuthority = null;
            this.NameTypeCode = null;
            this.IdentifierCheckDigit = null;
            this.CheckDigitScheme = null;
            this.IdentifierTypeCode = null;
            this.AssigningFacility = null;
            this.NameRepresentationCode = null;
            this.NameContext = null;
            this.NameValidityRange = null;
            this.NameAssemblyOrder = null;
            this.EffectiveDate = null;
            this.ExpirationDate = null;
            this.ProfessionalSuffix = null;
            this.AssigningJurisdiction = null;
            this.AssigningAgencyOrDepartment = null;

            // Without a message there are no separators to split on, so the object stays cleared.
            if(message == null) {
                return;
            }
            if(string.IsNullOrEmpty(hl7value)) {
                return;
            }

            char componentSeparator = message.BinaryComponentSeparator;
            char subComponentSeparator = message.BinarySubComponentSeparator;

            // Split keeps empty entries, so A^^C gives three parts with an empty middle one. A
            // non-empty string always yields at least one part, so the first check always passes.
            // Parts past the 23rd are ignored.
            string[] parts = hl7value.Split(componentSeparator);
            if(parts.Length >= 1) {
                // The property is created whenever its slot exists, even if the slot is empty. For
                // 123^^X the second property is an FN with no value set, while every property from
                // the fourth on stays null; this is how an empty slot differs from one past the
                // end of the input.
                this.IDNumber = new ST();
                if(!string.IsNullOrEmpty(parts[0])) {
                    // Simple text components are unescaped by their own types, which reverses the escaping
                    // applied when encoding.
                    string s = parts[0];
                    this.IDNumber.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 2) {
                this.FamilyName = new FN();
                if(!string.IsNullOrEmpty(parts[1])) {
                    // Undoes the encoding swap, turning sub-component separators back into
                    // component separators so FN receives its components in its own delimited
                    // form.
                    string s = parts[1].Replace(subComponentSeparator, componentSeparator);
                    this.FamilyName.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 3) {
                this.GivenName = new ST();
                if(!string.IsNullOrEmpty(parts[2])) {
                    string s = parts[2];
                    this.GivenName.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 4) {
                this.SecondAndFurtherGivenNames = new ST();
                if(!string.IsNullOrEmpty(parts[3])) {
                    string s = parts[3];
                    this.SecondAndFurtherGivenNames.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 5) {
                this.Suffix = new ST();
                if(!string.IsNullOrEmpty(parts[4])) {
                    string s = parts[4];
                    this.Suffix.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 6) {
                this.Prefix = new ST();
                if(!string.IsNullOrEmpty(parts[5])) {
                    string s = parts[5];
                    this.Prefix.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 7) {
                this.Degree = new IS();
                if(!string.IsNullOrEmpty(parts[6])) {
                    string s = parts[6];
                    this.Degree.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 8) {
                this.SourceTable = new IS();
                if(!string.IsNullOrEmpty(parts[7])) {
                    string s = parts[7];
                    this.SourceTable.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 9) {
                this.AssigningAuthority = new HD();
                if(!string.IsNullOrEmpty(parts[8])) {
                    // Same reverse swap before the HD value parses its own components; it is
                    // repeated for each composite slot below.
                    string s = parts[8].Replace(subComponentSeparator, componentSeparator);
                    this.AssigningAuthority.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 10) {
                this.NameTypeCode = new ID();
                if(!string.IsNullOrEmpty(parts[9])) {
                    string s = parts[9];
                    this.NameTypeCode.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 11) {
                this.IdentifierCheckDigit = new ST();
                if(!string.IsNullOrEmpty(parts[10])) {
                    string s = parts[10];
                    this.IdentifierCheckDigit.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 12) {
                this.CheckDigitScheme = new ID();
                if(!string.IsNullOrEmpty(parts[11])) {
                    string s = parts[11];
                    this.CheckDigitScheme.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 13) {
                this.IdentifierTypeCode = new ID();
                if(!string.IsNullOrEmpty(parts[12])) {
                    string s = parts[12];
                    this.IdentifierTypeCode.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 14) {
                this.AssigningFacility = new HD();
                if(!string.IsNullOrEmpty(parts[13])) {
                    string s = parts[13].Replace(subComponentSeparator, componentSeparator);
                    this.AssigningFacility.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 15) {
                this.NameRepresentationCode = new ID();
                if(!string.IsNullOrEmpty(parts[14])) {
                    string s = parts[14];
                    this.NameRepresentationCode.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 16) {
                this.NameContext = new CE();
                if(!string.IsNullOrEmpty(parts[15])) {
                    string s = parts[15].Replace(subComponentSeparator, componentSeparator);
                    this.NameContext.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 17) {
                this.NameValidityRange = new DR();
                if(!string.IsNullOrEmpty(parts[16])) {
                    string s = parts[16].Replace(subComponentSeparator, componentSeparator);
                    this.NameValidityRange.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 18) {
                this.NameAssemblyOrder = new ID();
                if(!string.IsNullOrEmpty(parts[17])) {
                    string s = parts[17];
                    this.NameAssemblyOrder.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 19) {
                this.EffectiveDate = new TS();
                if(!string.IsNullOrEmpty(parts[18])) {
                    string s = parts[18].Replace(subComponentSeparator, componentSeparator);
                    this.EffectiveDate.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 20) {
                this.ExpirationDate = new TS();
                if(!string.IsNullOrEmpty(parts[19])) {
                    string s = parts[19].Replace(subComponentSeparator, componentSeparator);
                    this.ExpirationDate.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 21) {
                this.ProfessionalSuffix = new ST();
                if(!string.IsNullOrEmpty(parts[20])) {
                    string s = parts[20];
                    this.ProfessionalSuffix.SetFieldValue(message, s);
                }
            }
            if(parts.Length >= 22) {
                this.AssigningJurisdiction = new CWE();
                if(!string.IsNullOrEmpty(parts[21])) {
                    string s = parts[21].Replace(subComponentSeparator, componentSeparator);
                    this.AssigningJurisdiction.SetFieldValue(message, s);
                }
            }
            // Last slot read; a 24th or later part is dropped without error.
            if(parts.Length >= 23) {
                this.AssigningAgencyOrDepartment = new CWE();
                if(!string.IsNullOrEmpty(parts[22])) {
                    string s = parts[22].Replace(subComponentSeparator, componentSeparator);
                    this.AssigningAgencyOrDepartment.SetFieldValue(message, s);
                }
            }
        }
    }
}
