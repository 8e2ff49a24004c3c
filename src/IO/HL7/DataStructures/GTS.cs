using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The General Timing Specification data type defines a general syntax that can be used to communicate when a new procedure should start/end/etc.
    /// </summary>
    public class GTS : Base, ISimple
    {

        #region Public Properties

        /// <summary>
        /// Getter/setter for GeneralTimingSpecification without text.
        /// </summary>
        public string GeneralTimingSpecification { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public GTS() : this(null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="gts"></param>
        public GTS(string gts)
        {
            GeneralTimingSpecification = gts;
        }

        #endregion


        #region ISimple Members

        /// ---------------------------------------------------------------------
        /// <copydoc cref="Base.GetFieldValue"/>
        /// ---------------------------------------------------------------------
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            // An unset value gives null, while an empty string is escaped and returned.
            if (GeneralTimingSpecification == null)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(message.EscapeText(GeneralTimingSpecification));

            return sb.ToString();
        }
        /// ---------------------------------------------------------------------
        /// <copydoc cref="Base.SetFieldValue"/>
        /// ---------------------------------------------------------------------
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            GeneralTimingSpecification = null;

            if (message == null)
            {
                return;
            }
            // Only null is rejected; an empty input sets the value to the unescaped empty text.
            if (hl7value == null)
            {
                return;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            // Only text before the first component separator is kept.
            string[] components = hl7value.Split(hl7ComponentSeparator);
            if ((components != null) && (components.Length > 0))
            {
                GeneralTimingSpecification = message.UnescapeText(components[0]);
            }
        }

        #endregion
    }
}
