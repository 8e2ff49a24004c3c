using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Insurance Certification Definition data type defines the conditions for medical certification for insurance. 
    /// It is primarily used for the ICD segment, but it may be used for other purposes as well.
    /// </summary>
    /// <remarks>
    /// The Insurance Certification Definition data type is primarily used for the ICD segment, but it may be used for other
    /// purposes as well. Some insurance companies use “IP” for inpatient indicator. The validities and/or lengths of these
    /// fields may change based on one’s country and/or locality.
    /// </remarks>
    public class ICD : Base, IComplex
    {

        #region Public Properties

        /// <summary>
        /// Reflects the first component - Certification patient type
        /// </summary>
        public IS CertificationPatientType { get; set; }

        /// <summary>
        /// Reflects the second Component - Certification required
        /// </summary>
        public ID CertificationRequired { get; set; }

        /// <summary>
        /// Reflects the third component - Date/time certification required
        /// </summary>
        public TS DateTimeCertificationRequired { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ICD() : this(null, null, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="certificationPatientType"></param>
        public ICD(string certificationPatientType) : this(certificationPatientType, null, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="certificationPatientType"></param>
        /// <param name="certificationRequired"></param>
        /// <param name="dateTimeCertificationRequired"></param>
        public ICD(string certificationPatientType, string certificationRequired, DateTime dateTimeCertificationRequired)
        {
            // All three parts are always created; DateTime.MinValue is passed for the date when
            // none is given.
            CertificationPatientType = new IS(certificationPatientType);
            CertificationRequired = new ID(certificationRequired);
            DateTimeCertificationRequired = new TS(dateTimeCertificationRequired);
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

            // Null only when all three parts are unset.
            if (CertificationPatientType == null && CertificationRequired == null && DateTimeCertificationRequired == null)
            {
                return null;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            char hl7SubComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder sb = new StringBuilder();

            string val = null;
            if (CertificationPatientType != null)
            {
                val = CertificationPatientType.GetFieldValue(message);
            }

            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (CertificationRequired != null)
            {
                val = CertificationRequired.GetFieldValue(message);
            }

            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (DateTimeCertificationRequired != null)
            {
                // The TS's component separators become sub-component separators so its parts stay
                // inside the third component; it is not escaped again.
                val = DateTimeCertificationRequired.GetFieldValue(message).Replace(hl7ComponentSeparator, hl7SubComponentSeparator);
            }
            sb.Append(val);


            string result = sb.ToString();
            // Trailing separators from unset trailing parts are removed.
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
            // Clearing first prevents stale values surviving a shorter input.
            CertificationPatientType = null;
            CertificationRequired = null;
            DateTimeCertificationRequired = null;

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
                CertificationPatientType = new IS();
                if (!String.IsNullOrEmpty(components[0]))
                {
                    string val = components[0];
                    CertificationPatientType.SetFieldValue(message, val);
                }
            }
            if (components.Length > 1)
            {
                CertificationRequired = new ID();
                if (!String.IsNullOrEmpty(components[1]))
                {
                    string val = components[1];
                    CertificationRequired.SetFieldValue(message, val);
                }
            }
            if (components.Length > 2)
            {
                DateTimeCertificationRequired = new TS();
                if (!String.IsNullOrEmpty(components[2]))
                {
                    // Restores the TS's own separators before it parses.
                    string val = components[2].Replace(hl7SubComponentSeparator, hl7ComponentSeparator);
                    DateTimeCertificationRequired.SetFieldValue(message, val);
                }
            }
        }

        #endregion
    }
}
