/*
 * Converts a six-part error-location value, made of a segment ID and five numeric positions,
 * between part objects and component-delimited message text, using the separators of the given
 * HL7Message. GetFieldValue joins each part's rendered text in a fixed order and trims trailing
 * separators. SetFieldValue clears every part, splits the text and hands each piece to a new part
 * object. Every part is a simple type, so no subcomponent separator swapping is done in either
 * direction.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Error Location data type specifies the segment ID, segment sequence #, field position, field repetition, component
    /// number, and sub-component number in an error message. This data type identifies exactly where within a given
    /// message an error exists.
    /// </summary>
    public class ERL : Base, IComplex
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
        /// Reflects the fourth component - Field Repetition
        /// </summary>
        public NM FieldRepetition { get; set; }

        /// <summary>
        /// Reflects the fifth component - Component Number
        /// </summary>
        public NM ComponentNumber { get; set; }

        /// <summary>
        /// Reflects the sixth component - Sub-Component Number
        /// </summary>
        public NM SubComponentNumber { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ERL() : this(null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="segmentID"></param>
        public ERL(string segmentID)
        {
            // Only SegmentID is created; the five numeric parts stay null and are written as empty
            // positions until assigned.
            SegmentID = new ST(segmentID);
        }

        #endregion


        #region IComplex Members

        /// ---------------------------------------------------------------------
        /// <copydoc cref="Base.GetFieldValue"/>
        /// ---------------------------------------------------------------------
        public override string GetFieldValue(HL7Message message)
        {
            // Null is returned when no message is given, since the separator comes from the
            // message.
            if (message == null)
            {
                return null;
            }

            // With all six parts null the field is absent, which is signalled by null rather than
            // an empty string.
            if (SegmentID == null && SegmentSequence == null && FieldPosition == null && FieldRepetition == null && 
                ComponentNumber == null && SubComponentNumber == null)
            {
                return null;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;

            StringBuilder sb = new StringBuilder();

            string val = null;
            if (SegmentID != null)
            {
                val = SegmentID.GetFieldValue(message);
            }
            sb.Append(val);
            // Each of the first five positions is followed by a separator whatever its value, so a
            // null part keeps later parts in place. For example, segment "OBX", a null sequence
            // and field position 5 build "OBX^^5^^^" before trimming.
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
            if (FieldRepetition != null)
            {
                val = FieldRepetition.GetFieldValue(message);
            }
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (ComponentNumber != null)
            {
                val = ComponentNumber.GetFieldValue(message);
            }
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (SubComponentNumber != null)
            {
                val = SubComponentNumber.GetFieldValue(message);
            }
            sb.Append(val);

            string result = sb.ToString();

            // Trailing separators are stripped one per pass, so the example above returns
            // "OBX^^5"; if every part renders empty, the result is an empty string.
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
            // All six parts are reset before the early returns, so a null message or null or empty
            // text leaves the object empty instead of keeping stale values.
            SegmentID = null;
            SegmentSequence = null;
            FieldPosition = null;
            FieldRepetition = null;
            ComponentNumber = null;
            SubComponentNumber = null;
            if (message == null)
            {
                return;
            }
            // Only null or empty text stops here; a text made only of separators, such as "^^",
            // still creates the first three parts, each with no value.
            if (String.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            // Split returns at least one piece, so the first part is always created for non-empty
            // text; pieces past the sixth are ignored.
            string[] components = hl7value.Split(hl7ComponentSeparator); 
            if ((components != null) && (components.Length > 0))
            {
                // A part is created whenever its position exists, even for an empty piece. For
                // "OBX^^5", SegmentSequence is a new unset NM, FieldPosition parses "5", and the
                // last three parts stay null.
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
                FieldRepetition = new NM();
                if (!String.IsNullOrEmpty(components[3]))
                {
                    string val = components[3];
                    FieldRepetition.SetFieldValue(message, val);
                }
            }
            if (components.Length > 4)
            {
                ComponentNumber = new NM();
                if (!String.IsNullOrEmpty(components[4]))
                {
                    string val =  components[4];
                    ComponentNumber.SetFieldValue(message, val);
                }
            }
            if (components.Length > 5)
            {
                SubComponentNumber = new NM();
                if (!String.IsNullOrEmpty(components[5]))
                {
                    string val =  components[5];
                    SubComponentNumber.SetFieldValue(message, val);
                }
            }
        }

        #endregion
    }
}
