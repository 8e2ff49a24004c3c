/*
 * Converts an extended address to and from one HL7 field string, treating its 24 properties as
 * positional components joined by the message's component separator. GetFieldValue writes every
 * property in a fixed order and trims trailing empty positions. SetFieldValue clears every
 * property, splits the text on the same separator and rebuilds one object per position that is
 * present. The properties typed SAD, DR, TS, CWE, EI and CE are composite, so their inner
 * component separators are swapped for the subcomponent separator on writing and swapped back on
 * reading. Both methods take their separators from the HL7Message passed in, so text written under
 * one message's separators reads back correctly only under the same separators.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Extended address (XAD) class
    /// </summary>
    public class XAD : Base, IComplex
    {
        /// <summary>
        /// The street address (SAD) of the XAD instance
        /// </summary>
        public SAD StreetAddress
        {
            // Position 0; because SAD is composite, it is nested one level down using the
            // subcomponent separator.
            get;
            set;
        } //end StreetAddress


        /// <summary>
        /// The other designation (ST) of the XAD instance
        /// </summary>
        public ST OtherDesignation
        {
            get;
            set;
        } //end OtherDesignation


        /// <summary>
        /// The city (ST) of the XAD instance
        /// </summary>
        public ST City
        {
            get;
            set;
        } //end City


        /// <summary>
        /// The state or province (ST) of the XAD instance
        /// </summary>
        public ST StateOrProvince
        {
            get;
            set;
        } //end StateOrProvince


        /// <summary>
        /// The zip or postal code (ST) of the XAD instance
        /// </summary>
        public ST ZipOrPostalCode
        {
            get;
            set;
        } //end ZipOrPostalCode


        /// <summary>
        /// The country (ID) of the XAD instance
        /// </summary>
        public ID Country
        {
            // Position 5; a plain ID value, so it is written and read without any separator swap.
            get;
            set;
        } //end Country


        /// <summary>
        /// The address type of the XAD instance
        /// </summary>
        public ID AddressType
        {
            set;
            get;
        } //end AddressType


        /// <summary>
        /// The other geographic designation (ST) of the XAD instance
        /// </summary>
        public ST OtherGeographicDesignation
        {
            get;
            set;
        } //end OtherGeographicDesignation


        /// <summary>
        /// The county/parish code (IS) of the XAD instance
        /// </summary>
        public IS CountyParishCode
        {
            get;
            set;
        } //end CountyParishCode


        /// <summary>
        /// The census tract (IS) of the XAD instance
        /// </summary>
        public IS CensusTract
        {
            get;
            set;
        } //end CensusTract


        /// <summary>
        /// The address representation code (ID) of the XAD instance
        /// </summary>
        public ID AddressRepresentationCode
        {
            get;
            set;
        } //end AddressRepresentationCode


        /// <summary>
        /// The address validity range (DR) of the XAD instance
        /// </summary>
        public DR AddressValidityRange
        {
            // Position 11; DR is composite and is nested through the subcomponent separator like
            // StreetAddress.
            get;
            set;
        } //end AddressValidityRange


        /// <summary>
        /// The effective date (TS) of the XAD instance
        /// </summary>
        public TS EffectiveDate
        {
            // Position 12; TS is written with the component-to-subcomponent swap and read back
            // with the reverse swap.
            get;
            set;
        } //end EffectiveDate


        /// <summary>
        /// The expiration date (TS) of the XAD instance
        /// </summary>
        public TS ExpirationDate
        {
            get;
            set;
        } //end ExpirationDate


        /// <summary>
        /// The expiration reason (CWE) of the XAD instance
        /// </summary>
        public CWE ExpirationReason
        {
            // Position 14; CWE is composite and nested the same way.
            get;
            set;
        } //end ExpirationReason


        /// <summary>
        /// The temporary indicator (ID) of the XAD instance
        /// </summary>
        public ID TemporaryIndicator
        {
            get;
            set;
        } //end TemporaryIndicator


        /// <summary>
        /// The bad address indicator (ID) of the XAD instance
        /// </summary>
        public ID BadAddressIndicator
        {
            get;
            set;
        } //end BadAddressIndicator


        /// <summary>
        /// The address usage (ID) of the XAD instance
        /// </summary>
        public ID AddressUsage
        {
            get;
            set;
        } //end AddressUsage


        /// <summary>
        /// The addressee (ST) of the XAD instance
        /// </summary>
        public ST Addressee
        {
            get;
            set;
        } //end Addressee


        /// <summary>
        /// The comment (ST) of the XAD instance
        /// </summary>
        public ST Comment
        {
            get;
            set;
        } //end Comment


        /// <summary>
        /// The preference order (NM) of the XAD instance
        /// </summary>
        public NM PreferenceOrder
        {
            get;
            set;
        } //end PreferenceOrder


        /// <summary>
        /// The protection code (CWE) of the XAD instance
        /// </summary>
        public CWE ProtectionCode
        {
            // Position 21; CWE is composite, so it takes part in the separator swap.
            get;
            set;
        } //end ProtectionCode


        /// <summary>
        /// The address identifier (EI) of the XAD instance
        /// </summary>
        public EI AddressIdentifier
        {
            set;
            get;
        } //end AddressIdentifier


        /// <summary>
        /// The BSNR (CE) of the XAD instance
        /// </summary>
        public CE BSNR
        {
            // Position 23, the last one; components after index 23 in incoming text are ignored,
            // and no separator is written after this value.
            get;
            set;
        } //end BSNR


        /// <summary>
        /// Constructs a generic extended address.
        /// </summary>
        public XAD() : this(null, null, null, null, null) { }


        /// <summary>
        /// Constructs an extended address
        /// </summary>
        public XAD(string streetaddress, string city, string stateorprovince, string ziporpostalcode, string country)
        {
            // Only these six properties are set here; the other eighteen stay null.
            // OtherDesignation is always a fresh ST whatever the arguments are. Because these six
            // are non-null even when every argument is null, a default XAD never takes the
            // all-null early return in GetFieldValue, and its output depends on what those objects
            // produce for empty content.
            StreetAddress = new SAD(streetaddress);
            OtherDesignation = new ST();
            City = new ST(city);
            StateOrProvince = new ST(stateorprovince);
            ZipOrPostalCode = new ST(ziporpostalcode);
            Country = new ID(country);
        }


        /// <summary>
        /// Return this string as the XAD field value
        /// </summary>
        public override string GetFieldValue(HL7Message message)
        {
            // With no message there are no separators to join with, so nothing is produced.
            if (message == null) return null;
            // Returns null only when every one of the 24 properties is null. A property that
            // exists but is empty still produces output, which may be an empty string after
            // trimming.
            if (StreetAddress == null && OtherDesignation == null && City == null && StateOrProvince == null && ZipOrPostalCode == null && Country == null && AddressType == null && OtherGeographicDesignation == null && CountyParishCode == null && CensusTract == null && AddressRepresentationCode == null && AddressValidityRange == null && EffectiveDate == null && ExpirationDate == null && ExpirationReason == null && TemporaryIndicator == null && BadAddressIndicator == null && AddressUsage == null && Addressee == null && Comment == null && PreferenceOrder == null && ProtectionCode == null && AddressIdentifier == null && BSNR == null) return null;
            // Both separators are read from the message on each call, never stored, so the output
            // follows whatever encoding that message uses.
            char componentSeparator = message.BinaryComponentSeparator;
            char subcomponentSeparator = message.BinarySubComponentSeparator;
            StringBuilder s = new StringBuilder();
            string temp;

            // Each position resets temp so that a null property adds nothing, because appending a
            // null string is a no-op, while the separator is still added. This keeps every later
            // value at its correct index. For example, if only City yields Springfield and Country
            // yields US, with ^ as the component separator the builder holds ^^Springfield^^^US
            // followed by eighteen more separators before trimming.
            temp = null;
            // SAD's own component separators are replaced by the subcomponent separator, so the
            // SAD stays within position 0 instead of spilling into later XAD positions. For
            // example, with & as the subcomponent separator, a^b becomes a&b. SetFieldValue
            // reverses this at the matching position.
            if (StreetAddress != null) temp = StreetAddress.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            // ST has no components, so its text is appended without any separator swap.
            if (OtherDesignation != null) temp = OtherDesignation.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (City != null) temp = City.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (StateOrProvince != null) temp = StateOrProvince.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);

            temp = null;
            if (ZipOrPostalCode != null) temp = ZipOrPostalCode.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (Country != null) temp = Country.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);

            temp = null;
            if (AddressType != null) temp = AddressType.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (OtherGeographicDesignation != null) temp = OtherGeographicDesignation.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (CountyParishCode != null) temp = CountyParishCode.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);

            temp = null;
            if (CensusTract != null) temp = CensusTract.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (AddressRepresentationCode != null) temp = AddressRepresentationCode.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            // The composite positions that get the swap here (0, 11, 12, 13, 14, 21, 22, 23) must
            // match those that get the reverse swap in SetFieldValue, or values will not read back
            // in the same form.
            if (AddressValidityRange != null) temp = AddressValidityRange.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(temp);
            s.Append(componentSeparator);

            temp = null;
            if (EffectiveDate != null) temp = EffectiveDate.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (ExpirationDate != null) temp = ExpirationDate.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (ExpirationReason != null) temp = ExpirationReason.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            // The indicator and usage positions from 15 to 17 are plain IDs and are appended
            // unchanged.
            if (TemporaryIndicator != null) temp = TemporaryIndicator.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);

            temp = null;
            if (BadAddressIndicator != null) temp = BadAddressIndicator.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (AddressUsage != null) temp = AddressUsage.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (Addressee != null) temp = Addressee.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (Comment != null) temp = Comment.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);

            temp = null;
            // NM is appended as its own text, with no swap.
            if (PreferenceOrder != null) temp = PreferenceOrder.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (ProtectionCode != null) temp = ProtectionCode.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (AddressIdentifier != null) temp = AddressIdentifier.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            // The final position gets no separator after it, so a fully populated address has
            // exactly 23 separators.
            if (BSNR != null) temp = BSNR.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(temp);


            // Every trailing separator is stripped, not only the last one. In the Springfield
            // example the result is ^^Springfield^^^US, and if all 24 positions are empty the
            // result is an empty string rather than null.
            string hl7value = s.ToString();
            while (hl7value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                hl7value = hl7value.Substring(0, hl7value.Length - componentSeparator.ToString().Length);
            }
            return hl7value;
        } //end GetFieldValue


        /// <summary>
        /// Sets the value of the XAD instance as a String
        /// </summary>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Every property is cleared before any checks, so values from an earlier parse never
            // survive. A null message or empty text leaves the whole address null.
            StreetAddress = null;
            OtherDesignation = null;
            City = null;
            StateOrProvince = null;
            ZipOrPostalCode = null;
            Country = null;
            AddressType = null;
            OtherGeographicDesignation = null;
            CountyParishCode = null;
            CensusTract = null;
            AddressRepresentationCode = null;
            AddressValidityRange = null;
            EffectiveDate = null;
            ExpirationDate = null;
            ExpirationReason = null;
            TemporaryIndicator = null;
            BadAddressIndicator = null;
            AddressUsage = null;
            Addressee = null;
            Comment = null;
            PreferenceOrder = null;
            ProtectionCode = null;
            AddressIdentifier = null;
            BSNR = null;


            // These returns happen after the clearing, so a call with invalid input still resets
            // the instance.
            if (message == null) return;
            if (string.IsNullOrEmpty(hl7value)) return;
            char componentSeparator = message.BinaryComponentSeparator;
            char subcomponentSeparator = message.BinarySubComponentSeparator;
            // Split keeps empty entries, so the number of parts decides which properties are
            // created. For example, ^^Springfield gives 3 parts, which creates StreetAddress,
            // OtherDesignation and City, and leaves StateOrProvince and every later property null.
            string[] hl7components = hl7value.Split(new[] { componentSeparator });
            if (hl7components.Length > 0)
            {
                // The object is created before the emptiness check, so a position that is present
                // but empty becomes an empty object rather than null. GetFieldValue keeps that
                // difference, because its all-null test treats such a property as present.
                StreetAddress = new SAD();
                if (!string.IsNullOrEmpty(hl7components[0]))
                {
                    // This reverses the swap done in GetFieldValue, turning subcomponent
                    // separators back into component separators so SAD can split its own parts.
                    // Any subcomponent separator in this position is converted, not only those
                    // produced by this class.
                    string hl7component = hl7components[0].Replace(subcomponentSeparator, componentSeparator);
                    StreetAddress.SetFieldValue(message, hl7component);
                }
            }
            if (hl7components.Length > 1)
            {
                OtherDesignation = new ST();
                if (!string.IsNullOrEmpty(hl7components[1]))
                {
                    // Simple components are unescaped by their own types, which reverses their escaping when
                    // writing.
                    string hl7component = hl7components[1];
                    OtherDesignation.SetFieldValue(message, hl7component);
                }
            }
            if (hl7components.Length > 2)
            {
                City = new ST();
                if (!string.IsNullOrEmpty(hl7components[2]))
                {
                    string hl7component = hl7components[2];
                    City.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 3)
            {
                StateOrProvince = new ST();
                if (!string.IsNullOrEmpty(hl7components[3]))
                {
                    string hl7component = hl7components[3];
                    StateOrProvince.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 4)
            {
                ZipOrPostalCode = new ST();
                if (!string.IsNullOrEmpty(hl7components[4]))
                {
                    string hl7component = hl7components[4];
                    ZipOrPostalCode.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 5)
            {
                // Country is a plain ID, so the text is passed through unchanged.
                Country = new ID();
                if (!string.IsNullOrEmpty(hl7components[5]))
                {
                    string hl7component = hl7components[5];
                    Country.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 6)
            {
                AddressType = new ID();
                if (!string.IsNullOrEmpty(hl7components[6]))
                {
                    string hl7component = hl7components[6];
                    AddressType.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 7)
            {
                OtherGeographicDesignation = new ST();
                if (!string.IsNullOrEmpty(hl7components[7]))
                {
                    string hl7component = hl7components[7];
                    OtherGeographicDesignation.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 8)
            {
                CountyParishCode = new IS();
                if (!string.IsNullOrEmpty(hl7components[8]))
                {
                    string hl7component = hl7components[8];
                    CountyParishCode.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 9)
            {
                CensusTract = new IS();
                if (!string.IsNullOrEmpty(hl7components[9]))
                {
                    string hl7component = hl7components[9];
                    CensusTract.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 10)
            {
                AddressRepresentationCode = new ID();
                if (!string.IsNullOrEmpty(hl7components[10]))
                {
                    string hl7component = hl7components[10];
                    AddressRepresentationCode.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 11)
            {
                AddressValidityRange = new DR();
                if (!string.IsNullOrEmpty(hl7components[11]))
                {
                    // DR receives its inner separators restored, which mirrors the swap applied
                    // when writing position 11.
                    string hl7component = hl7components[11].Replace(subcomponentSeparator, componentSeparator);
                    AddressValidityRange.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 12)
            {
                EffectiveDate = new TS();
                if (!string.IsNullOrEmpty(hl7components[12]))
                {
                    // Restores TS separators for position 12; position 13 below follows the same
                    // rule.
                    string hl7component = hl7components[12].Replace(subcomponentSeparator, componentSeparator);
                    EffectiveDate.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 13)
            {
                ExpirationDate = new TS();
                if (!string.IsNullOrEmpty(hl7components[13]))
                {
                    string hl7component = hl7components[13].Replace(subcomponentSeparator, componentSeparator);
                    ExpirationDate.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 14)
            {
                ExpirationReason = new CWE();
                if (!string.IsNullOrEmpty(hl7components[14]))
                {
                    // CWE at position 14 is restored the same way before it parses its own
                    // components.
                    string hl7component = hl7components[14].Replace(subcomponentSeparator, componentSeparator);
                    ExpirationReason.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 15)
            {
                // Positions 15 to 20 hold simple types and are passed without a swap.
                TemporaryIndicator = new ID();
                if (!string.IsNullOrEmpty(hl7components[15]))
                {
                    string hl7component = hl7components[15];
                    TemporaryIndicator.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 16)
            {
                BadAddressIndicator = new ID();
                if (!string.IsNullOrEmpty(hl7components[16]))
                {
                    string hl7component = hl7components[16];
                    BadAddressIndicator.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 17)
            {
                AddressUsage = new ID();
                if (!string.IsNullOrEmpty(hl7components[17]))
                {
                    string hl7component = hl7components[17];
                    AddressUsage.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 18)
            {
                Addressee = new ST();
                if (!string.IsNullOrEmpty(hl7components[18]))
                {
                    string hl7component = hl7components[18];
                    Addressee.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 19)
            {
                Comment = new ST();
                if (!string.IsNullOrEmpty(hl7components[19]))
                {
                    string hl7component = hl7components[19];
                    Comment.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 20)
            {
                // An empty preference order still creates an NM object, with no value set on it.
                PreferenceOrder = new NM();
                if (!string.IsNullOrEmpty(hl7components[20]))
                {
                    string hl7component = hl7components[20];
                    PreferenceOrder.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 21)
            {
                ProtectionCode = new CWE();
                if (!string.IsNullOrEmpty(hl7components[21]))
                {
                    // Positions 21 to 23 are composite and are restored with the reverse swap,
                    // matching GetFieldValue.
                    string hl7component = hl7components[21].Replace(subcomponentSeparator, componentSeparator);
                    ProtectionCode.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 22)
            {
                AddressIdentifier = new EI();
                if (!string.IsNullOrEmpty(hl7components[22]))
                {
                    string hl7component = hl7components[22].Replace(subcomponentSeparator, componentSeparator);
                    AddressIdentifier.SetFieldValue(message, hl7component);
                }
            }

            if (hl7components.Length > 23)
            {
                // This is the last index read; any components after it in the split array are
                // dropped.
                BSNR = new CE();
                if (!string.IsNullOrEmpty(hl7components[23]))
                {
                    string hl7component = hl7components[23].Replace(subcomponentSeparator, componentSeparator);
                    BSNR.SetFieldValue(message, hl7component);
                }
            }
        } //end SetFieldValue
    } //end class XAD
} //end namespace
