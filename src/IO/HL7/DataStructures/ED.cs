/*
 * Converts an encapsulated-data value between five part objects and the component-delimited text
 * used in a message, using the separators that the given HL7Message supplies. GetFieldValue asks
 * each part to render itself, joins the results with the component separator and strips trailing
 * separators. SetFieldValue splits the text and hands each piece to a fresh part object. The
 * source-application part is itself composite, so its inner component separators become
 * subcomponent separators on output and are changed back on input; this keeps its pieces from
 * being read as separate ED components.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The ED data type represents an encapsulated data field containing binary or character data and consists of several
    /// components as described in the table below.
    /// </summary>
    public class ED : Base, IComplex
    {

        #region Public Properties

        /// <summary>
        /// Reflects the first component - Source application
        /// </summary>
        public HD SourceApplication { get; set; }

        /// <summary>
        /// Reflects the second Component - Type of data
        /// </summary>
        public ID TypeOfData { get; set; }

        /// <summary>
        /// Reflects the third component - Data subtype
        /// </summary>
        public ID DataSubtype { get; set; }

        /// <summary>
        /// Reflects the fourth component - Encoding
        /// </summary>
        public ID Encoding { get; set; }

        /// <summary>
        /// Reflects the fifth component - Data
        /// </summary>
        public TX Data { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ED() : this(null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="sourceApplicationNamespaceID"></param>
        public ED(string sourceApplicationNamespaceID)
        {
            // Only the source application is created here, wrapping the given namespace ID; the
            // other four parts stay null and are written as empty positions. The parameterless
            // constructor passes null, so SourceApplication is still a non-null HD after
            // construction.
            SourceApplication = new HD(sourceApplicationNamespaceID);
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

            // With every part unset there is nothing to write, so null is returned rather than an
            // empty string.
            if (SourceApplication == null && TypeOfData == null && DataSubtype == null && Encoding == null && Data == null)
            {
                return null;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            char hl7SubComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder sb = new StringBuilder();

            string val = null;
            if (SourceApplication != null)
            {
                // The HD joins its own parts with the component separator. Demoting those
                // separators to the subcomponent separator nests them inside this single ED
                // position, so with '^' and '&' an HD text of "APP^1.2^ISO" becomes "APP&1.2&ISO".
                val = SourceApplication.GetFieldValue(message).Replace(hl7ComponentSeparator, hl7SubComponentSeparator);
            }
            sb.Append(val);
            // A separator follows each of the first four positions even when its value is null, so
            // every later part keeps its place.
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (TypeOfData != null)
            {
                val = TypeOfData.GetFieldValue(message);
            }
            // Simple components come escaped from their own types so that a separator inside the text cannot be
            // read as a boundary.
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (DataSubtype != null)
            {
                val = DataSubtype.GetFieldValue(message);
            }
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (Encoding != null)
            {
                val = Encoding.GetFieldValue(message);
            }
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (Data != null)
            {
                val = Data.GetFieldValue(message);
            }
            sb.Append(val);

            string result = sb.ToString();

            // Empty trailing positions are dropped one separator at a time: a source application
            // rendered as "APP" followed by four unset parts builds "APP^^^^" and returns "APP".
            // If every part renders empty, the result is an empty string, not null.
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
            // All parts are cleared before any early return, so a null message or empty text
            // leaves the object empty rather than holding values from an earlier parse.
            SourceApplication = null;
            TypeOfData = null;
            DataSubtype = null;
            Encoding = null;
            Data = null;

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
            // Split always yields at least one piece, and pieces past the fifth are ignored. For
            // "APP^TEXT^^Base64" there are four pieces: DataSubtype becomes an unset ID, and Data
            // stays null because there is no fifth piece.
            string[] components = hl7value.Split(hl7ComponentSeparator); 
            if ((components != null) && (components.Length > 0))
            {
                // A part object is created whenever its position is present, even if the piece is
                // empty, so an empty position and a missing one stay distinguishable afterwards.
                SourceApplication = new HD();
                if (!String.IsNullOrEmpty(components[0]))
                {
                    // Reverses the demotion done in GetFieldValue so the HD sees its own
                    // components again.
                    string val = components[0].Replace(hl7SubComponentSeparator, hl7ComponentSeparator);
                    SourceApplication.SetFieldValue(message, val);
                }
            }
            if (components.Length > 1)
            {
                TypeOfData = new ID();
                if (!String.IsNullOrEmpty(components[1]))
                {
                    string val = components[1];
                    TypeOfData.SetFieldValue(message, val);
                }
            }

            if (components.Length > 2)
            {
                DataSubtype = new ID();
                if (!String.IsNullOrEmpty(components[2]))
                {
                    string val = components[2];
                    DataSubtype.SetFieldValue(message, val);
                }
            }

            if (components.Length > 3)
            {
                Encoding = new ID();
                if (!String.IsNullOrEmpty(components[3]))
                {
                    string val = components[3];
                    Encoding.SetFieldValue(message, val);
                }
            }

            if (components.Length > 4)
            {
                Data = new TX();
                if (!String.IsNullOrEmpty(components[4]))
                {
                    string val = components[4];
                    Data.SetFieldValue(message, val);
                }
            }
        }

        #endregion
    }
}
