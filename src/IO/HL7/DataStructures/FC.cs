using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Financial Class data type describes, in the case of a PV1-20 field, the patient’s financial class. 
    /// In the case of an RGS-3 field, however, this data type is used to describe a financial class of a therapy.
    /// </summary>
    public class FC : Base, IComplex
    {

        #region Public Properties

        /// <summary>
        /// Reflects the first component - Financial Class Code
        /// </summary>
        public IS FinancialClassCode { get; set; }

        /// <summary>
        /// Reflects the second Component - Effective Date
        /// </summary>
        public TS EffectiveDate { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public FC() : this(null, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="financialClassCode"></param>
        public FC(string financialClassCode) : this(financialClassCode, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="financialClassCode"></param>
        /// <param name="effectiveDate"></param>
        public FC(string financialClassCode, DateTime effectiveDate)
        {
            // Both parts are always created; the default and single-argument constructors pass
            // DateTime.MinValue for the date.
            FinancialClassCode = new IS(financialClassCode);
            EffectiveDate = new TS(effectiveDate);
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

            // Null only when both parts are unset.
            if (FinancialClassCode == null && EffectiveDate == null)
            {
                return null;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            char hl7SubComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder sb = new StringBuilder();

            string val = null;
            if (FinancialClassCode != null)
            {
                val = FinancialClassCode.GetFieldValue(message);
            }

            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (EffectiveDate != null)
            {
                // The TS's component separators become sub-component separators so its parts stay
                // inside the second component; it is not escaped again here.
                val = EffectiveDate.GetFieldValue(message).Replace(hl7ComponentSeparator, hl7SubComponentSeparator);
            }
            sb.Append(val);


            string result = sb.ToString();

            // A trailing separator from an unset date is removed.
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
            // Clearing first keeps a stale date out when the input has only a class code.
            FinancialClassCode = null;
            EffectiveDate = null;

            if (message == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            char hl7SubComponentSeparator = message.BinarySubComponentSeparator;
            string[] components = hl7value.Split(hl7ComponentSeparator); 
            if ((components != null) && (components.Length > 0))
            {
                FinancialClassCode = new IS();
                if (!String.IsNullOrEmpty(components[0]))
                {
                    string val =  components[0];
                    FinancialClassCode.SetFieldValue(message, val);
                }
            }
            if (components.Length > 1)
            {
                EffectiveDate = new TS();
                if (!String.IsNullOrEmpty(components[1]))
                {
                    // Restores the TS's own separators before it parses.
                    string val = components[1].Replace(hl7SubComponentSeparator, hl7ComponentSeparator);
                    EffectiveDate.SetFieldValue(message, val);
                }
            }
        }

        #endregion
    }
}
