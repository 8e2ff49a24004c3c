/*
 * Converts a person-with-timestamp value between HL7 text and twenty-four typed component objects.
 * GetFieldValue writes the components in a fixed order separated by the message's component
 * separator and trims trailing separators. Before writing, it turns the component separators
 * inside nested composite values (FN, HD, TS, CE, DR, CWE) into sub-component separators, so each
 * nested value occupies one slot. SetFieldValue clears every component, splits the text on the
 * component separator and creates an object for each slot present. For the same composite types it
 * turns sub-component separators back into component separators before delegating, so text written
 * by GetFieldValue and read with the same message puts each component back at its index.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Performing Person Time Stamp (PPN) data type
    /// is formally represented as follows:
    /// 
    /// IDNumber (ST) ^
    /// FamilyName (FN) ^
    /// GivenName (ST) ^
    /// SecondAndFurtherGivenName (ST) ^
    /// Suffix (ST) ^
    /// Prefix (ST) ^
    /// Degree (IS) ^
    /// SourceTable (IS) ^
    /// AssigningAuthority (HD) ^
    /// NameTypeCode (ID) ^
    /// IdentifierCheckDigit (ST) ^
    /// CheckDigitScheme (ID) ^
    /// IdentifierTypeCode (ID) ^
    /// AssigningFacility (HD) ^
    /// DateTimeActionPerformed (TS) ^
    /// NameRepresentationCode (ID) ^
    /// NameContext (CE) ^
    /// NameValidityRange (DR) ^
    /// NameAssemblyOrder (ID) ^
    /// EffectiveDate (TS) ^
    /// ExpirationDate (TS) ^
    /// ProfessionalSuffix  (ST) ^
    /// AssigningJurisdiction (CWE) ^
    /// AssigningAgencyOrDepartment (CWE)
    /// 
    /// </summary>
    public class PPN : Base, IComplex
    {
        /// <summary>
        /// Item # 1030
        /// </summary>
        public ST IDNumber { get; set; }
        
        /// <summary>
        /// Item # 1031
        /// </summary>
        public FN FamilyName { get; set; }
        
        /// <summary>
        /// Item # 1032
        /// </summary>
        public ST GivenName { get; set; }
        
        /// <summary>
        /// Item # 1033
        /// </summary>
        public ST SecondAndFurtherGivenNames { get; set; }
        
        /// <summary>
        /// Item # 1034
        /// </summary>
        public ST Suffix{ get; set; }
        
        /// <summary>
        /// Item # 1035
        /// </summary>
        public ST Prefix { get; set; }
        
        /// <summary>
        /// Item # 360
        /// </summary>
        public IS Degree { get; set; }
        
        /// <summary>
        /// Item # 2013
        /// </summary>
        public IS SourceTable { get; set; }
        
        /// <summary>
        /// Item # 2014
        /// </summary>
        public HD AssigningAuthority { get; set; }
        
        /// <summary>
        /// Item # 2038
        /// </summary>
        public ID NameTypeCode { get; set; }
        
        /// <summary>
        /// Item # 2049
        /// </summary>
        public ST IdentifierCheckDigit { get; set; }
        
        /// <summary>
        /// Item # 2050
        /// </summary>
        public ID CheckDigitScheme { get; set; }
        
        /// <summary>
        /// Item # 2037
        /// </summary>
        public ID IdentifierTypeCode { get; set; }
        
        /// <summary>
        /// Item # 2037
        /// </summary>
        public HD AssigningFacility { get; set; }
        
        /// <summary>
        /// Item # 2051
        /// </summary>
        public TS DateTimeActionPerformed { get; set; }
        
        /// <summary>
        /// Item # 2039
        /// </summary>
        public ID NameRepresentationCode { get; set; }
        
        /// <summary>
        /// Item # 2039
        /// </summary>
        public CE NameContext { get; set; }
        
        /// <summary>
        /// Item # 2041
        /// </summary>
        public DR NameValidityRange { get; set; }
        
        /// <summary>
        /// Item # 2042
        /// </summary>
        public ID NameAssemblyOrder { get; set; }
        
        /// <summary>
        /// Item # 2043
        /// </summary>
        public TS EffectiveDate { get; set; }
        
        /// <summary>
        /// Item # 2044
        /// </summary>
        public TS ExpirationDate { get; set; }
        
        /// <summary>
        /// Item # 2046
        /// </summary>
        public ST ProfessionalSuffix { get; set; }
        
        /// <summary>
        /// Item # 2052
        /// </summary>
        public CWE AssigningJurisdiction { get; set; }
        
        /// <summary>
        /// Item # 2053
        /// </summary>
        public CWE AssigningAgencyOrDepartment { get; set; }

        /// <summary>
        /// Delegates to the one-argument constructor with null, so a new PPN has a non-null
        /// IDNumber and null for the other twenty-three components.
        /// </summary>
        public PPN() : this((string)null)
        {
        }

        public PPN(string idNumber)
        {
            // IDNumber is the only component built at construction; because it is non-null, a
            // newly constructed object never takes GetFieldValue's all-null early return.
            this.IDNumber = new ST(idNumber);
        }

        /// <summary>
        /// Returns null without a message or when no component is set; otherwise it returns the
        /// joined text with empty trailing components removed, which is an empty string when
        /// components exist but all render empty.
        /// </summary>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                // Without a message there are no separators to write with, so nothing is produced.
                return(null);
            }

            // don't perform further tests if already null
            if (this.IDNumber == null
                && this.FamilyName == null
                && this.GivenName == null
                && this.SecondAndFurtherGivenNames == null
                && this.Suffix == null
                && this.Prefix == null
                && this.Degree == null
                && this.SourceTable == null
                && this.AssigningAuthority == null
                && this.NameTypeCode == null
                && this.IdentifierCheckDigit == null
                && this.CheckDigitScheme == null
                && this.AssigningAuthority == null
                && this.IdentifierTypeCode == null
                && this.AssigningFacility == null
                && this.DateTimeActionPerformed == null
                && this.NameRepresentationCode == null
                && this.NameContext == null
                && this.NameValidityRange == null
                && this.NameAssemblyOrder == null
                && this.EffectiveDate == null
                && this.ExpirationDate == null
                && this.ProfessionalSuffix == null
                && this.AssigningJurisdiction == null
                && this.AssigningAgencyOrDepartment == null
                )
            {
                // Reached only when every component reference is null; a component holding an
                // empty value is not null and leads to serialization instead.
                return(null);
            }

            // Both separators are read from the message on each call, so the output follows
            // whatever delimiters that message declares.
            char componentSeparator = message.BinaryComponentSeparator;
            char subComponentSeparator = message.BinarySubComponentSeparator;

            // Components are appended in the fixed order of the formal representation, and a
            // reader identifies each component only by its position in this buffer.
            StringBuilder buffer = new StringBuilder();

            string idNumber = null;
            if (this.IDNumber != null)
            {
                // ST components are appended as their own text, with no separator rewriting.
                idNumber = this.IDNumber.GetFieldValue(message);
            }
            buffer.Append(idNumber);
            // The separator is written even when IDNumber is null, so FamilyName always lands in
            // the second slot.
            buffer.Append(componentSeparator);

            string familyName = null;
            if (this.FamilyName != null)
            {
                // FN is a composite, so its component separators become sub-component separators.
                // With '^' and '&', a family name rendered as "P^Q" is written as "P&Q" and does
                // not spill into GivenName's slot.
                familyName = this.FamilyName.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            buffer.Append(familyName);
            buffer.Append(componentSeparator);
        
            string givenName = null;
            if (this.GivenName != null)
            {
                givenName = this.GivenName.GetFieldValue(message);
            }
            buffer.Append(givenName);
            buffer.Append(componentSeparator);

            string secondAndFurtherGivenName = null;
            if (this.SecondAndFurtherGivenNames != null)
            {
                secondAndFurtherGivenName = this.SecondAndFurtherGivenNames.GetFieldValue(message);
            }
            buffer.Append(secondAndFurtherGivenName);
            buffer.Append(componentSeparator);

            string suffix = null;
            if (this.Suffix != null)
            {
                suffix = this.Suffix.GetFieldValue(message);
            }
            buffer.Append(suffix);
            buffer.Append(componentSeparator);

            string prefix = null;
            if (this.Prefix != null)
            {
                prefix = this.Prefix.GetFieldValue(message);
            }
            buffer.Append(prefix);
            buffer.Append(componentSeparator);

            string degree = null;
            if (this.Degree != null)
            {
                degree = this.Degree.GetFieldValue(message);
            }
            buffer.Append(degree);
            buffer.Append(componentSeparator);

            string sourceTable = null;
            if (this.SourceTable != null)
            {
                sourceTable = this.SourceTable.GetFieldValue(message);
            }
            buffer.Append(sourceTable);
            buffer.Append(componentSeparator);

            string assigningAuthority = null;
            if (this.AssigningAuthority != null)
            {
                // AssigningAuthority is an HD composite and has its separators rewritten the same
                // way as FamilyName.
                assigningAuthority = this.AssigningAuthority.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
            }
            buffer.Append(assigningAuthority);
            buffer.Append(componentSeparator);

            string nameTypeCode = null;
            if (this.NameTypeCode != null)
            {
                // ID components, like the ST and IS ones, are appended unchanged.
                nameTypeCode = this.NameTypeCode.GetFieldValue(message);
            }
            buffer.Append(nameTypeCode);
            buffer.Append(componentSeparator);

            string identifierCheckDigit = null;
            if (this.IdentifierCheckDigit != null)
            {
                identifierCheckDigit = this.IdentifierCheckDigit.GetFieldValue(message);
            }
            buffer.Append(identifierCheckDigit);
            buffer.Append(componentSeparator);

            string checkDigitScheme = null;
            if (this.CheckDigitScheme != null)
            {
                checkDigitScheme = this.CheckDigitScheme.GetFieldValue(message);
            }
            buffer.Append(checkDigitScheme);
            buffer.Append(componentSeparator);

            string identifierTypeCode = null;
            if (this.IdentifierTypeCode != null)
            {
                identifierTypeCode = this.IdentifierTypeCode.GetFieldValue(message);
            }
            buffer.Append(identifierTypeCode);
            buffer.Append(componentSeparator);

            string assigningFacility = null;
            if (this.AssigningFacility != null)
            {
                // AssigningFacility, the fourteenth component, has its separators rewritten like
                // AssigningAuthority.
                assigningFacility = this.AssigningFacility.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
            }
            buffer.Append(assigningFacility);
            buffer.Append(componentSeparator);

            string dateTimeActionPerformed = null;
            if (this.DateTimeActionPerformed != null)
            {
                // TS values also go through the rewriting, so any component separator in a
                // timestamp's text is kept inside this slot.
                dateTimeActionPerformed = this.DateTimeActionPerformed.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
            }
            buffer.Append(dateTimeActionPerformed);
            buffer.Append(componentSeparator);

            string nameRepresentationCode = null;
            if (this.NameRepresentationCode != null)
            {
                nameRepresentationCode = this.NameRepresentationCode.GetFieldValue(message);
            }
            buffer.Append(nameRepresentationCode);
            buffer.Append(componentSeparator);

            string nameContext = null;
            if (this.NameContext != null)
            {
                // CE is a coded composite; rewriting its separators keeps its parts inside the
                // seventeenth slot.
                nameContext = this.NameContext.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
            }
            buffer.Append(nameContext);
            buffer.Append(componentSeparator);

            string nameValidityRange = null;
            if (this.NameValidityRange != null)
            {
                // DR is a range composite; rewriting keeps both ends of the range within the
                // eighteenth slot.
                nameValidityRange = this.NameValidityRange.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
            }
            buffer.Append(nameValidityRange);
            buffer.Append(componentSeparator);

            string nameAssemblyOrder = null;
            if (this.NameAssemblyOrder != null)
            {
                nameAssemblyOrder = this.NameAssemblyOrder.GetFieldValue(message);
            }
            buffer.Append(nameAssemblyOrder);
            buffer.Append(componentSeparator);

            string effectiveDate = null;
            if (this.EffectiveDate != null)
            {
                // EffectiveDate and ExpirationDate are TS values and are handled like
                // DateTimeActionPerformed.
                effectiveDate = this.EffectiveDate.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
            }
            buffer.Append(effectiveDate);
            buffer.Append(componentSeparator);

            string expirationDate = null;
            if (this.ExpirationDate != null)
            {
                expirationDate = this.ExpirationDate.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
            }
            buffer.Append(expirationDate);
            buffer.Append(componentSeparator);

            string professionalSuffix = null;
            if (this.ProfessionalSuffix != null)
            {
                professionalSuffix = this.ProfessionalSuffix.GetFieldValue(message);
            }
            buffer.Append(professionalSuffix);
            buffer.Append(componentSeparator);

            string assigningJurisdiction = null;
            if (this.AssigningJurisdiction != null)
            {
                // The CWE composites for jurisdiction and agency have their separators rewritten
                // the same way before appending.
                assigningJurisdiction = this.AssigningJurisdiction.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
            }
            buffer.Append(assigningJurisdiction);
            buffer.Append(componentSeparator);

            string assigningAgencyOrDepartment = null;
            if (this.AssigningAgencyOrDepartment != null)
            {
                assigningAgencyOrDepartment = this.AssigningAgencyOrDepartment.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
            }
            // The last component has no separator after it, so only separators left by empty
            // trailing components remain to be trimmed.
            buffer.Append(assigningAgencyOrDepartment);

            string value = buffer.ToString();
            // Removes trailing separators one character at a time. With '^', setting only IDNumber
            // "7" and GivenName "G" gives "7^^G" followed by twenty-one separators, which trim
            // back to "7^^G". The inner pair of separators stays and keeps FamilyName's slot
            // empty.
            while (value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, value.Length - componentSeparator.ToString().Length);
            }
            return(value);
        }

        /// <summary>
        /// Replaces all components from HL7 text. Every component is set to null first, so a null
        /// message or empty text leaves the object fully empty, including IDNumber.
        /// </summary>
        public override void SetFieldValue(HL7Message message,
            string hl7value)
        {
            // fields and components can be null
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
            this.DateTimeActionPerformed = null;
            this.NameRepresentationCode = null;
            this.NameContext = null;
            this.NameValidityRange = null;
            this.NameAssemblyOrder = null;
            this.EffectiveDate = null;
            this.ExpirationDate = null;
            this.ProfessionalSuffix = null;
            this.AssigningJurisdiction = null;
            this.AssigningAgencyOrDepartment = null;

            // a message must be present
            if (message == null)
            {
                // Without a message the separators are unknown, so parsing stops with every
                // component already null.
                return;
            }//if(message == null)

            // no data to parse
            if (string.IsNullOrEmpty(hl7value))
            {
                // Null or empty text leaves every component null; no empty objects are created in
                // this case.
                return;
            }//if (string.IsNullOrEmpty(hl7value))

            char componentSeparator = message.BinaryComponentSeparator;
            char subComponentSeparator = message.BinarySubComponentSeparator;
            // The split keeps empty entries, so every position stays aligned with its component
            // index. Entries past the twenty-fourth are ignored, and components whose index is not
            // reached stay null.
            string[] list = hl7value.Split(componentSeparator);
            // first component: IDNumber
            if (list.Length > 0)
            {
                // A slot present in the text always gets an object, even when its text is empty,
                // which tells an empty middle component apart from an absent trailing one.
                this.IDNumber = new ST();
                if (!string.IsNullOrEmpty(list[0]))
                {
                    string unescapedValue = list[0];
                    // Empty strings are not passed on, so the child keeps whatever state its
                    // parameterless constructor gives it.
                    this.IDNumber.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[0]))
            }//if(list.Length > 0)

            // second component: FamilyName
            if (list.Length > 1)
            {
                this.FamilyName = new FN();
                if (!string.IsNullOrEmpty(list[1]))
                {
                    // Reverses GetFieldValue's rewriting: with '^' and '&', "P&Q" becomes "P^Q" so
                    // FN can split it into its own components.
                    string modifiedValue = list[1].Replace(subComponentSeparator, componentSeparator);
                    this.FamilyName.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[1]))
            }//if(list.Length > 1)

            // 3rd component: GivenName
            if (list.Length > 2)
            {
                this.GivenName = new ST();
                if (!string.IsNullOrEmpty(list[2]))
                {
                    string unescapedValue = list[2];
                    this.GivenName.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[2]))
            }//if(list.Length > 2)

            // 4th component: SecondAndFurtherGivenNames
            if (list.Length > 3)
            {
                this.SecondAndFurtherGivenNames = new ST();
                if (!string.IsNullOrEmpty(list[3]))
                {
                    string unescapedValue = list[3];
                    this.SecondAndFurtherGivenNames.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[3]))
            }//if(list.Length > 3)

            // 5th component: Suffix
            if (list.Length > 4)
            {
                this.Suffix = new ST();
                if (!string.IsNullOrEmpty(list[4]))
                {
                    string unescapedValue = list[4];
                    this.Suffix.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[4]))
            }//if(list.Length > 4)

            // 6th component: Prefix
            if (list.Length > 5)
            {
                this.Prefix = new ST();
                if (!string.IsNullOrEmpty(list[5]))
                {
                    string unescapedValue = list[5];
                    this.Prefix.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[5]))
            }//if(list.Length > 5)

            // 7th component: Degree
            if (list.Length > 6)
            {
                this.Degree = new IS();
                if (!string.IsNullOrEmpty(list[6]))
                {
                    string unescapedValue = list[6];
                    this.Degree.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[6]))
            }//if(list.Length > 6)

            // 8th component: SourceTable
            if (list.Length > 7)
            {
                this.SourceTable = new IS();
                if (!string.IsNullOrEmpty(list[7]))
                {
                    string unescapedValue = list[7];
                    this.SourceTable.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[7]))
            }//if(list.Length > 7)

            // 9th component: AssigningAuthority
            if (list.Length > 8)
            {
                this.AssigningAuthority = new HD();
                if (!string.IsNullOrEmpty(list[8]))
                {
                    // AssigningAuthority text is converted back the same way before HD parses it.
                    string modifiedValue = list[8].Replace(subComponentSeparator, componentSeparator);
                    this.AssigningAuthority.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[8]))
            }//if(list.Length > 8)

            // 10th component: NameTypeCode
            if (list.Length > 9)
            {
                this.NameTypeCode = new ID();
                if (!string.IsNullOrEmpty(list[9]))
                {
                    string unescapedValue = list[9];
                    // ID, ST and IS slots are passed through without separator changes.
                    this.NameTypeCode.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[9]))
            }//if(list.Length > 9)

            // 11th component: IdentifierCheckDigit
            if (list.Length > 10)
            {
                this.IdentifierCheckDigit = new ST();
                if (!string.IsNullOrEmpty(list[10]))
                {
                    string unescapedValue = list[10];
                    this.IdentifierCheckDigit.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[10]))
            }//if(list.Length > 10)

            // 12nd component: CheckDigitScheme
            if (list.Length > 11)
            {
                this.CheckDigitScheme = new ID();
                if (!string.IsNullOrEmpty(list[11]))
                {
                    string unescapedValue = list[11];
                    this.CheckDigitScheme.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[11]))
            }//if(list.Length > 11)

            // 13th component: IdentifierTypeCode
            if (list.Length > 12)
            {
                this.IdentifierTypeCode = new ID();
                if (!string.IsNullOrEmpty(list[12]))
                {
                    string unescapedValue = list[12];
                    this.IdentifierTypeCode.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[12]))
            }//if(list.Length > 12)

            // 14th component: AssigningFacility
            if (list.Length > 13)
            {
                this.AssigningFacility = new HD();
                if (!string.IsNullOrEmpty(list[13]))
                {
                    // Index 13 maps to AssigningFacility and is converted back like the other HD
                    // component.
                    string modifiedValue = list[13].Replace(subComponentSeparator, componentSeparator);
                    this.AssigningFacility.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[13]))
            }//if(list.Length > 13)

            // 15th component: DateTimeActionPerformed
            if (list.Length > 14)
            {
                this.DateTimeActionPerformed = new TS();
                if (!string.IsNullOrEmpty(list[14]))
                {
                    // TS text is converted back as well, matching the rewriting applied when
                    // writing.
                    string modifiedValue = list[14].Replace(subComponentSeparator, componentSeparator);
                    this.DateTimeActionPerformed.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[14]))
            }//if(list.Length > 14)

            // 16th component: NameRepresentationCode
            if (list.Length > 15)
            {
                this.NameRepresentationCode = new ID();
                if (!string.IsNullOrEmpty(list[15]))
                {
                    string unescapedValue = list[15];
                    this.NameRepresentationCode.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[15]))
            }//if(list.Length > 15)

            // 17th component: NameContext
            if (list.Length > 16)
            {
                this.NameContext = new CE();
                if (!string.IsNullOrEmpty(list[16]))
                {
                    // CE text is converted back before parsing, so its sub-components become
                    // components for CE.
                    string modifiedValue = list[16].Replace(subComponentSeparator, componentSeparator);
                    this.NameContext.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[16]))
            }//if(list.Length > 16)

            // 18th component: NameValidityRange
            if (list.Length > 17)
            {
                this.NameValidityRange = new DR();
                if (!string.IsNullOrEmpty(list[17]))
                {
                    // DR text is converted back so the range type sees component separators
                    // between its parts.
                    string modifiedValue = list[17].Replace(subComponentSeparator, componentSeparator);
                    this.NameValidityRange.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[17]))
            }//if(list.Length > 17)

            // 19th component: NameAssemblyOrder
            if (list.Length > 18)
            {
                this.NameAssemblyOrder = new ID();
                if (!string.IsNullOrEmpty(list[18]))
                {
                    string unescapedValue = list[18];
                    this.NameAssemblyOrder.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[18]))
            }//if(list.Length > 18)

            // 20th component: EffectiveDate
            if (list.Length > 19)
            {
                this.EffectiveDate = new TS();
                if (!string.IsNullOrEmpty(list[19]))
                {
                    // Indexes 19 and 20 are EffectiveDate and ExpirationDate; both are TS values
                    // converted back like DateTimeActionPerformed.
                    string modifiedValue = list[19].Replace(subComponentSeparator, componentSeparator);
                    this.EffectiveDate.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[19]))
            }//if(list.Length > 19)

            // 21st component: ExpirationDate
            if (list.Length > 20)
            {
                this.ExpirationDate = new TS();
                if (!string.IsNullOrEmpty(list[20]))
                {
                    string modifiedValue = list[20].Replace(subComponentSeparator, componentSeparator);
                    this.ExpirationDate.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[20]))
            }//if(list.Length > 20)

            // 22nd component: ProfessionalSuffix
            if (list.Length > 21)
            {
                this.ProfessionalSuffix = new ST();
                if (!string.IsNullOrEmpty(list[21]))
                {
                    string unescapedValue = list[21];
                    this.ProfessionalSuffix.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[21]))
            }//if(list.Length > 21)

            // 23rd component: AssigningJurisdiction
            if (list.Length > 22)
            {
                this.AssigningJurisdiction = new CWE();
                if (!string.IsNullOrEmpty(list[22]))
                {
                    // Both CWE components, at indexes 22 and 23, are converted back before
                    // parsing.
                    string modifiedValue = list[22].Replace(subComponentSeparator, componentSeparator);
                    this.AssigningJurisdiction.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[22]))
            }//if(list.Length > 22)

            // 24th component: AssigningAgencyOrDepartment
            if (list.Length > 23)
            {
                this.AssigningAgencyOrDepartment = new CWE();
                if (!string.IsNullOrEmpty(list[23]))
                {
                    string modifiedValue = list[23].Replace(subComponentSeparator, componentSeparator);
                    // Index 23 is the last one read; any further components in the text are
                    // dropped without notice.
                    this.AssigningAgencyOrDepartment.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[23]))
            }//if(list.Length > 23)
        }
    }
}
