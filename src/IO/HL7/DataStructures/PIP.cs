// BRARETIA.IO.HL7
//
namespace BRARETIA.IO.HL7.DataStructures
{
    using System;
    using System.Text;

    /// <summary>
    /// HL7: Role Privilege
    /// </summary>
    public class PIP : Base, IComplex
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PIP()
            : this(null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="privilege"></param>
        public PIP(string privilege)
        {
            // Only Privilege is created; the class, both dates and Facility start null and add
            // only empty trailing components, which GetFieldValue trims.
            Privilege = new CE(privilege);
        }

        /// <summary>
        /// Privilege
        /// </summary>
        public CE Privilege { get; set; }

        /// <summary>
        /// PrivilegeClass
        /// </summary>
        public CE PrivilegeClass { get; set; }

        /// <summary>
        /// ExpirationDate
        /// </summary>
        public DT ExpirationDate { get; set; }

        /// <summary>
        /// ActivationDate
        /// </summary>
        public DT ActivationDate { get; set; }

        /// <summary>
        /// Facility
        /// </summary>
        public DataStructures.EI Facility { get; set; }

        /// <summary>
        /// Generate and return the HL7 formatted value
        /// </summary>
        /// <param name="message">HL7Message</param>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;
            
            // Null is returned only when all five parts are null, as after SetFieldValue with null
            // or empty input.
            if (Privilege == null && PrivilegeClass == null && ExpirationDate == null && ActivationDate == null && Facility == null)
                return null;

            char componentSeparator = message.BinaryComponentSeparator;
            // Three of the five parts, Privilege, PrivilegeClass and Facility, are composite and
            // need their component separators demoted to this one.
            char subcomponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder s = new StringBuilder();

            string privilege = null;
            if (Privilege != null)
                privilege = Privilege.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(privilege);
            // Every part but Facility appends its separator even when it is null, which keeps
            // indexes 0 to 4 fixed for SetFieldValue; with '^', an expiration date "D" alone gives
            // "^^D^^" and trims to "^^D".
            s.Append(componentSeparator);

            string privilegeClass = null;
            if (PrivilegeClass != null)
                privilegeClass = PrivilegeClass.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(privilegeClass);
            s.Append(componentSeparator);

            // The two dates are single values and are appended as DT gives them, without any swap.
            string expirationDate = null;
            if (ExpirationDate != null)
                expirationDate = ExpirationDate.GetFieldValue(message);
            s.Append(expirationDate);
            s.Append(componentSeparator);

            string activationDate = null;
            if (ActivationDate != null)
                activationDate = ActivationDate.GetFieldValue(message);
            s.Append(activationDate);
            s.Append(componentSeparator);

            // Facility is an EI composite, so, like the two CE parts, its component separators
            // become subcomponent separators; with '^' and '&', "X^Y" is embedded as "X&Y".
            string facility = null;
            if (Facility != null)
                facility = Facility.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(facility);

            string str = s.ToString();
            // Empty trailing parts leave separators at the end, which are removed one at a time.
            while (str.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                str = str.Substring(0, str.Length - componentSeparator.ToString().Length);
            }

            return str;
        }

        /// <summary>
        /// parse the HL7 field value
        /// </summary>
        /// <param name="message">HL7Message</param>
        /// <param name="hl7value">HL7 field value</param>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // All five parts are reset first, so a null message or empty input leaves the object
            // with no parts, including the Privilege the constructor created.
            Privilege = null;
            PrivilegeClass = null;
            ExpirationDate = null;
            ActivationDate = null;
            Facility = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            char componentSeparator = message.BinaryComponentSeparator;
            char subcomponentSeparator = message.BinarySubComponentSeparator;

            // The value is split on the component separator only; subcomponent separators inside
            // composite tokens stay in place and are turned back per token.
            string[] tokens = hl7value.Split(componentSeparator);
            if (tokens.Length > 0)
            {
                Privilege = new CE();
                if (String.IsNullOrEmpty(tokens[0]) == false)
                {
                    // Composite tokens have their separators swapped back and are not unescaped;
                    // date tokens are passed on as they are.
                    string token = tokens[0].Replace(subcomponentSeparator, componentSeparator);
                    Privilege.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 1)
            {
                PrivilegeClass = new CE();
                if (String.IsNullOrEmpty(tokens[1]) == false)
                {
                    // PrivilegeClass gets the same swap back as Privilege, so "C&D" is parsed as
                    // "C^D".
                    string token = tokens[1].Replace(subcomponentSeparator, componentSeparator);
                    PrivilegeClass.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 2)
            {
                // A date token that is present but empty still creates a DT left unparsed, while a
                // missing index leaves the date null.
                ExpirationDate = new DT();
                if (String.IsNullOrEmpty(tokens[2]) == false)
                {
                    string token = tokens[2];
                    ExpirationDate.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 3)
            {
                ActivationDate = new DT();
                if (String.IsNullOrEmpty(tokens[3]) == false)
                {
                    string token = tokens[3];
                    ActivationDate.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 4)
            {
                Facility = new DataStructures.EI();
                if (String.IsNullOrEmpty(tokens[4]) == false)
                {
                    // Facility at index 4 is swapped back like the CE parts; anything after the
                    // fifth component is ignored.
                    string token = tokens[4].Replace(subcomponentSeparator, componentSeparator);
                    Facility.SetFieldValue(message, token);
                }
            }
        }
    }
}
