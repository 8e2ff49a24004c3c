/*
 * Holds a twelve-component composite value and converts it to and from one HL7 field string split
 * by the message's component separator. GetFieldValue walks the twelve properties in a fixed
 * order, appends each present component's own field text followed by a separator, and then trims
 * trailing separators. SetFieldValue clears all twelve properties, splits the input, and creates
 * one component object for each piece present. Component positions are fixed by the hard-coded
 * order inside both methods, so that order must stay identical in each. Both methods need a
 * non-null HL7Message because the separator comes from it.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class XTN : Base, IComplex
    {
        /// <summary>
        /// The two methods below map these twelve properties, in this order, to positions 0 to 11
        /// of the field; a null property means that the component is absent.
        /// </summary>
        public ST TelephoneNumber { get; set; }

        public ID TelecommunicationUseCode { get; set; }

        public ID TelecommunicationEquipmentType { get; set; }

        public ST EmailAddress { get; set; }

        public NM CountryCode { get; set; }

        public NM AreaCityCode { get; set; }

        public NM LocalNumber { get; set; }

        public NM Extension { get; set; }

        public ST AnyText { get; set; }

        public ST ExtensionPrefix { get; set; }

        public ST SpeedDialCode { get; set; }

        public ST UnformattedTelephoneNumber { get; set; }

        /// <summary>
        /// The parameterless constructor chains to the other one, so a new XTN always has a
        /// TelephoneNumber object, with null text, while the other eleven properties stay null.
        /// </summary>
        public XTN()
            : this(null)
        {
        }

        public XTN(string? telephoneNumber)
        {
            TelephoneNumber = new ST(telephoneNumber);
        }

        public override string? GetFieldValue(HL7Message? message)
        {
            // Without a message there is no separator to join with, so the result is null rather
            // than an empty string.
            if (message is null)
            {
                return null;
            }

            // The result is null only when all twelve properties are null. If any one exists, the
            // method returns a string, which is empty when every present component yields no text,
            // because all trailing separators are then trimmed.
            if (TelephoneNumber is null &&
                TelecommunicationUseCode is null && TelecommunicationEquipmentType is null && EmailAddress is null &&
                CountryCode is null && AreaCityCode is null && LocalNumber is null && Extension is null &&
                AnyText is null && ExtensionPrefix is null && SpeedDialCode is null &&
                UnformattedTelephoneNumber is null)
            {
                return null;
            }

            var componentstringseparator = message.BinaryComponentSeparator;
            var s = new StringBuilder();
            // The value is reset to null before each component so that a null property leaves its
            // slot empty instead of repeating the previous text; StringBuilder.Append adds nothing
            // for a null string.
            var componentvalue = (string?)null;
            if (TelephoneNumber is not null)
            {
                componentvalue = TelephoneNumber.GetFieldValue(message);
            }

            s.Append(componentvalue);
            // A separator follows each of the first eleven components, even absent ones, so later
            // components keep their positions; the twelfth component gets no separator after it.
            s.Append(componentstringseparator);
            componentvalue = null;
            if (TelecommunicationUseCode is not null)
            {
                componentvalue = TelecommunicationUseCode.GetFieldValue(message);
            }

            s.Append(componentvalue);
            s.Append(componentstringseparator);
            componentvalue = null;
            if (TelecommunicationEquipmentType is not null)
            {
                componentvalue = TelecommunicationEquipmentType.GetFieldValue(message);
            }

            s.Append(componentvalue);
            s.Append(componentstringseparator);
            componentvalue = null;
            if (EmailAddress is not null)
            {
                componentvalue = EmailAddress.GetFieldValue(message);
            }

            s.Append(componentvalue);
            s.Append(componentstringseparator);
            componentvalue = null;
            if (CountryCode is not null)
            {
                componentvalue = CountryCode.GetFieldValue(message);
            }

            s.Append(componentvalue);
            s.Append(componentstringseparator);
            componentvalue = null;
            if (AreaCityCode is not null)
            {
                componentvalue = AreaCityCode.GetFieldValue(message);
            }

            s.Append(componentvalue);
            s.Append(componentstringseparator);
            componentvalue = null;
            if (LocalNumber is not null)
            {
                componentvalue = LocalNumber.GetFieldValue(message);
            }

            s.Append(componentvalue);
            s.Append(componentstringseparator);
            componentvalue = null;
            if (Extension is not null)
            {
                componentvalue = Extension.GetFieldValue(message);
            }

            s.Append(componentvalue);
            s.Append(componentstringseparator);
            componentvalue = null;
            if (AnyText is not null)
            {
                componentvalue = AnyText.GetFieldValue(message);
            }

            s.Append(componentvalue);
            s.Append(componentstringseparator);
            componentvalue = null;
            if (ExtensionPrefix is not null)
            {
                componentvalue = ExtensionPrefix.GetFieldValue(message);
            }

            s.Append(componentvalue);
            s.Append(componentstringseparator);
            componentvalue = null;
            if (SpeedDialCode is not null)
            {
                componentvalue = SpeedDialCode.GetFieldValue(message);
            }

            s.Append(componentvalue);
            s.Append(componentstringseparator);
            componentvalue = null;
            if (UnformattedTelephoneNumber is not null)
            {
                componentvalue = UnformattedTelephoneNumber.GetFieldValue(message);
            }

            s.Append(componentvalue);

            var hl7value = s.ToString();
            // Trailing separators are stripped one at a time, so the text ends at the last
            // component that produced text. For example, TelephoneNumber "123" with the other
            // eleven null builds "123" plus eleven separators, which trims to "123". Inner empty
            // slots stay, so EmailAddress "x" alone gives "^^^x".
            while (hl7value.EndsWith(componentstringseparator.ToString(), StringComparison.Ordinal))
            {
                hl7value = hl7value.Substring(0, hl7value.Length - componentstringseparator.ToString().Length);
            }

            return hl7value;
        }

        public override void SetFieldValue(HL7Message? message, string? hl7value)
        {
            // All twelve properties are cleared before any check, so a null message or an empty
            // value leaves a previously filled XTN empty instead of keeping old components.
            TelephoneNumber = null;
            TelecommunicationUseCode = null;
            TelecommunicationEquipmentType = null;
            EmailAddress = null;
            CountryCode = null;
            AreaCityCode = null;
            LocalNumber = null;
            Extension = null;
            AnyText = null;
            ExtensionPrefix = null;
            SpeedDialCode = null;
            UnformattedTelephoneNumber = null;
            if (message is null)
            {
                return;
            }

            if (string.IsNullOrEmpty(hl7value))
            {
                return;
            }

            var componentstringseparator = message.BinaryComponentSeparator;
            // Split keeps empty pieces, so n separators give n + 1 pieces. For example, "123^^x"
            // yields three pieces and sets TelephoneNumber, TelecommunicationUseCode and
            // TelecommunicationEquipmentType, leaving the other nine null. A non-empty string
            // splits into at least one piece, so the first branch always runs here.
            var components = hl7value.Split(componentstringseparator);
            if (components.Length > 0)
            {
                TelephoneNumber = new ST();
                // Only non-empty text is assigned; an empty slot leaves the new
                // object at its default.
                if (!string.IsNullOrEmpty(components[0]))
                {
                    var componentvalue = components[0];
                    TelephoneNumber.SetFieldValue(message, componentvalue);
                }
            }

            // Each later index is guarded the same way: a component object is created exactly when
            // the input reaches its position, even if that slot is empty.
            if (components.Length > 1)
            {
                TelecommunicationUseCode = new ID();
                if (!string.IsNullOrEmpty(components[1]))
                {
                    var componentvalue = components[1];
                    TelecommunicationUseCode.SetFieldValue(message, componentvalue);
                }
            }

            if (components.Length > 2)
            {
                TelecommunicationEquipmentType = new ID();
                if (!string.IsNullOrEmpty(components[2]))
                {
                    var componentvalue = components[2];
                    TelecommunicationEquipmentType.SetFieldValue(message, componentvalue);
                }
            }

            if (components.Length > 3)
            {
                EmailAddress = new ST();
                if (!string.IsNullOrEmpty(components[3]))
                {
                    var componentvalue = components[3];
                    EmailAddress.SetFieldValue(message, componentvalue);
                }
            }

            if (components.Length > 4)
            {
                CountryCode = new NM();
                if (!string.IsNullOrEmpty(components[4]))
                {
                    var componentvalue = components[4];
                    CountryCode.SetFieldValue(message, componentvalue);
                }
            }

            if (components.Length > 5)
            {
                AreaCityCode = new NM();
                if (!string.IsNullOrEmpty(components[5]))
                {
                    var componentvalue = components[5];
                    AreaCityCode.SetFieldValue(message, componentvalue);
                }
            }

            if (components.Length > 6)
            {
                LocalNumber = new NM();
                if (!string.IsNullOrEmpty(components[6]))
                {
                    var componentvalue = components[6];
                    LocalNumber.SetFieldValue(message, componentvalue);
                }
            }

            if (components.Length > 7)
            {
                Extension = new NM();
                if (!string.IsNullOrEmpty(components[7]))
                {
                    var componentvalue = components[7];
                    Extension.SetFieldValue(message, componentvalue);
                }
            }

            if (components.Length > 8)
            {
                AnyText = new ST();
                if (!string.IsNullOrEmpty(components[8]))
                {
                    var componentvalue = components[8];
                    AnyText.SetFieldValue(message, componentvalue);
                }
            }

            if (components.Length > 9)
            {
                ExtensionPrefix = new ST();
                if (!string.IsNullOrEmpty(components[9]))
                {
                    var componentvalue = components[9];
                    ExtensionPrefix.SetFieldValue(message, componentvalue);
                }
            }

            if (components.Length > 10)
            {
                SpeedDialCode = new ST();
                if (!string.IsNullOrEmpty(components[10]))
                {
                    var componentvalue = components[10];
                    SpeedDialCode.SetFieldValue(message, componentvalue);
                }
            }

            // Pieces past index 11 have no property and are dropped without error, so input with
            // more than twelve pieces keeps only the first twelve.
            if (components.Length > 11)
            {
                UnformattedTelephoneNumber = new ST();
                if (!string.IsNullOrEmpty(components[11]))
                {
                    var componentvalue = components[11];
                    UnformattedTelephoneNumber.SetFieldValue(message, componentvalue);
                }
            }
        }
    }
}
