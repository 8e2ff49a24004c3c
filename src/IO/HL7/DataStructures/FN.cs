using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Financial statement data type allows a description of family names that does not use the rules for 
    /// single individuals. It includes the surname of one or more individuals in the family, the surname and |surname
    /// | prefix of the family as a whole, as well as the optional surname prefixes or titles that apply to the 
    /// combination of the family name and the grouping (e.g., Baron von Trapp, Mr. and Mrs. Wellesley–
    /// Smythe). The Financial statement data type has the five components described in the table below.
    /// </summary>
    public class FN : Base, IComplex
    {

        #region Public Properties

        /// <summary>
        /// Reflects the first component - Surname
        /// </summary>
        public ST Surname { get; set; }

        /// <summary>
        /// Reflects the second Component - Own surname prefix
        /// </summary>
        public ST OwnSurnamePrefix { get; set; }

        /// <summary>
        /// Reflects the third component - Own surname
        /// </summary>
        public ST OwnSurname { get; set; }

        /// <summary>
        /// Reflects the fourth component -Surname prefix from partner/spouse
        /// </summary>
        public ST PartnerSurnamePrefix { get; set; }

        /// <summary>
        /// Reflects the fifth component - Surname from partner/spouse
        /// </summary>
        public ST PartnerSurname { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public FN() : this(null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="surname"></param>
        public FN(string surname)
        {
            // Only the surname is created; the prefixes and partner names stay null until set or
            // parsed.
            Surname = new ST(surname);
        }

        #endregion


        #region IComplex Members

        /// ---------------------------------------------------------------------
        /// <copydoc cref="Base.GetFieldValue"/>
        /// ---------------------------------------------------------------------
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            // Null only when all five parts are unset.
            if (Surname == null && OwnSurnamePrefix == null && OwnSurname == null && PartnerSurnamePrefix == null && PartnerSurname == null)
            {
                return null;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;

            StringBuilder sb = new StringBuilder();

            string val = null;
            if (Surname != null)
            {
                val = Surname.GetFieldValue(message);
            }
            // Each name part is escaped so a separator in a name cannot split it.
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (OwnSurnamePrefix != null)
            {
                val = OwnSurnamePrefix.GetFieldValue(message);
            }
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (OwnSurname != null)
            {
                val = OwnSurname.GetFieldValue(message);
            }
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (PartnerSurnamePrefix != null)
            {
                val = PartnerSurnamePrefix.GetFieldValue(message);
            }
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (PartnerSurname != null)
            {
                val = PartnerSurname.GetFieldValue(message);
            }
            sb.Append(val);

            string result = sb.ToString();

            // Trailing separators from unset trailing parts are removed, e.g. "Smythe^^^^" becomes
            // "Smythe".
            while (result.EndsWith(hl7ComponentSeparator.ToString(), StringComparison.Ordinal))
            {
                result = result.Substring(0, result.Length-hl7ComponentSeparator.ToString().Length);
            }

            return result;
        }
        /// ---------------------------------------------------------------------
        /// <copydoc cref="Base.SetFieldValue"/>
        /// ---------------------------------------------------------------------
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Clearing first keeps parts from an earlier value out of a shorter parse.
            Surname = null;
            OwnSurnamePrefix = null;
            OwnSurname = null;
            PartnerSurnamePrefix = null;
            PartnerSurname = null;

            if (message == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            string[] components = hl7value.Split(hl7ComponentSeparator);
            // Split always gives at least one element, so Surname is always created for non-empty
            // input.
            if ((components != null) && (components.Length > 0))
            {
                Surname = new ST();
                if (!String.IsNullOrEmpty(components[0]))
                {
                    string val =  components[0];
                    Surname.SetFieldValue(message, val);
                }
            }
            // Later parts are created only when the input reaches them; an empty part gives an
            // empty ST, a missing one stays null.
            if (components.Length > 1)
            {
                OwnSurnamePrefix = new ST();
                if (!String.IsNullOrEmpty(components[1]))
                {
                    string val =  components[1];
                    OwnSurnamePrefix.SetFieldValue(message, val);
                }
            }
            if (components.Length > 2)
            {
                OwnSurname = new ST();
                if (!String.IsNullOrEmpty(components[2]))
                {
                    string val =  components[2];
                    OwnSurname.SetFieldValue(message, val);
                }
            }
            if (components.Length > 3)
            {
                PartnerSurnamePrefix = new ST();
                if (!String.IsNullOrEmpty(components[3]))
                {
                    string val =  components[3];
                    PartnerSurnamePrefix.SetFieldValue(message, val);
                }
            }
            if (components.Length > 4)
            {
                PartnerSurname = new ST();
                if (!String.IsNullOrEmpty(components[4]))
                {
                    string val =  components[4];
                    PartnerSurname.SetFieldValue(message, val);
                }
            }
        }

        #endregion
    }
}
