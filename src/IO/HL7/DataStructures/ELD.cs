/*
 * Converts an error-location value between four part objects and component-delimited message text,
 * using separators from the given HL7Message. GetFieldValue joins each part's rendered text with
 * the component separator and trims trailing separators. SetFieldValue clears all parts, splits
 * the text and lets each part parse its own piece. The fourth part is a CE, a composite, so its
 * inner component separators are demoted to subcomponent separators on output and promoted back on
 * input.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Error Location data type specifies the segment ID, segment sequence number,
    /// field position, and field repetition in an error message. This data type identifies
    /// where, within a given message, an error exists
    /// </summary>
    public class ELD : Base, IComplex
    {

        #region Public Properties

        /// <summary>
        /// Reflects the first component - Segment ID
        /// </summary>
        public ST SegmentID { get; set; }

        /// <summary>
        /// Reflects the second Component - Segment Sequence
        /// </summary>
        public NM SegmentSequence { get; set; }

        /// <summary>
        /// Reflects the third component - Field Position
        /// </summary>
        public NM FieldPosition { get; set; }


        /// <summary>
        /// Reflects the fourth component - Code Identifying Error
        /// </summary>
        public CE CodeIdentifyingError { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ELD() : this(null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="segmentID"></param>
        public ELD(string segmentID)
        {
            // Only SegmentID is created; the sequence, position and error code stay null and come
            // out as empty positions until set.
            SegmentID = new ST(segmentID);
        }

        #endregion


        #region IComplex Members

        /// ---------------------------------------------------------------------
        /// <copydoc cref="Base.GetFieldValue"/>
        /// ---------------------------------------------------------------------
        public override string GetFieldValue(HL7Message message)
        {
            // A message is required because the separators come from it.
            if (message == null)
            {
                return null;
            }

            // Returns null, not an empty string, when no part is set.
            if (SegmentID == null && SegmentSequence == null && FieldPosition == null && CodeIdentifyingError == null)
            {
                return null;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            char hl7SubComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder sb = new StringBuilder();

            string val = null;
            if (SegmentID != null)
            {
                val = SegmentID.GetFieldValue(message);
            }
            // Simple parts come escaped from their types; the coded error part is added as the CE
            // encodes itself.
            sb.Append(val);
            // Separators are written after the first three positions regardless of value, so the
            // CE always lands in the fourth position.
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (SegmentSequence != null)
            {
                val = SegmentSequence.GetFieldValue(message);
            }
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (FieldPosition != null)
            {
                val = FieldPosition.GetFieldValue(message);
            }
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (CodeIdentifyingError != null)
            {
                // The CE's own component separators become subcomponent separators here; with '^'
                // and '&', a CE text of "E1^Bad^T1" is written as "E1&Bad&T1" inside one ELD
                // position.
                val = CodeIdentifyingError.GetFieldValue(message).Replace(hl7ComponentSeparator, hl7SubComponentSeparator);
            }
            sb.Append(val);

            string result = sb.ToString();

            // Trailing empty positions are removed one character per pass, so a built text of
            // "PID^1^^" becomes "PID^1", and a value whose parts all render empty becomes an empty
            // string.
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
            // Clearing first means an early return below leaves no values from a previous parse.
            SegmentID = null;
            SegmentSequence = null;
            FieldPosition = null;
            CodeIdentifyingError = null;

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
            // Pieces beyond the fourth are discarded. A part is instantiated whenever its position
            // exists, even when the piece is empty, so "PID^^3" yields a non-null but unset
            // SegmentSequence and leaves CodeIdentifyingError null.
            string[] components = hl7value.Split(hl7ComponentSeparator); 
            if ((components != null) && (components.Length > 0))
            {
                SegmentID = new ST();
                if (!String.IsNullOrEmpty(components[0]))
                {
                    string val =  components[0];
                    SegmentID.SetFieldValue(message, val);
                }
            }
            if (components.Length > 1)
            {
                SegmentSequence = new NM();
                if (!String.IsNullOrEmpty(components[1]))
                {
                    string val = components[1];
                    SegmentSequence.SetFieldValue(message, val);
                }
            }
            if (components.Length > 2)
            {
                FieldPosition = new NM();
                if (!String.IsNullOrEmpty(components[2]))
                {
                    string val =  components[2];
                    FieldPosition.SetFieldValue(message, val);
                }
            }
            if (components.Length > 3)
            {
                CodeIdentifyingError = new CE();
                if (!String.IsNullOrEmpty(components[3]))
                {
                    // Undoes the demotion done in GetFieldValue so the CE receives its own
                    // components separated as it expects.
                    string val = components[3].Replace(hl7SubComponentSeparator, hl7ComponentSeparator);
                    CodeIdentifyingError.SetFieldValue(message, val);
                }
            }
        }

        #endregion
    }
}
