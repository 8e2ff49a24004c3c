// BRARETIA.IO.HL7
//
namespace BRARETIA.IO.HL7.DataStructures
{
    using System;
    using System.Text;

    /// <summary>
    /// HL7: Order Sequence Definition
    /// </summary>
    public class OSD : Base, IComplex
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OSD()
            : this(null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sequenceResultsFlag"></param>
        public OSD(string sequenceResultsFlag)
        {
            // Only Sequence is created from the argument; the other ten parts start null and add
            // only empty components when written, which the trailing trim drops.
            Sequence = new ID(sequenceResultsFlag);

        }

        /// <summary>
        /// Sequence
        /// </summary>
        public ID Sequence { get; set; }

        /// <summary>
        /// PlacerOrderNumberEntityIdentifier
        /// </summary>
        public ST PlacerOrderNumberEntityIdentifier { get; set; }

        /// <summary>
        /// PlacerOrderNumberNamespaceID
        /// </summary>
        public IS PlacerOrderNumberNamespaceID { get; set; }

        /// <summary>
        /// FillerOrderNumberEntityIdentifier
        /// </summary>
        public ST FillerOrderNumberEntityIdentifier { get; set; }

        /// <summary>
        /// FillerOrderNumberNamespaceID
        /// </summary>
        public IS FillerOrderNumberNamespaceID { get; set; }

        /// <summary>
        /// SequenceConditionValue
        /// </summary>
        public ST SequenceConditionValue { get; set; }

        /// <summary>
        /// MaximumNumberOfRepeats 
        /// </summary>
        public NM MaximumNumberOfRepeats { get; set; }

        /// <summary>
        /// PlacerOrderNumberUniversalID 
        /// </summary>
        public ST PlacerOrderNumberUniversalID { get; set; }

        /// <summary>
        /// PlacerOrderNumberUniversalIDType 
        /// </summary>
        public ID PlacerOrderNumberUniversalIDType { get; set; }

        /// <summary>
        /// FillerOrderNumberUniversalID 
        /// </summary>
        public ST FillerOrderNumberUniversalID { get; set; }

        /// <summary>
        /// FillerOrderNumberUniversalIDType 
        /// </summary>
        public ID FillerOrderNumberUniversalIDType { get; set; }


        /// <summary>
        /// Generate and return the HL7 formatted value
        /// </summary>
        /// <param name="message">HL7Message</param>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;
            
            // Null is returned only when all eleven parts are null; setting any single part causes
            // the full positional layout to be built.
            if (Sequence == null && PlacerOrderNumberEntityIdentifier == null && PlacerOrderNumberNamespaceID == null && FillerOrderNumberEntityIdentifier == null && FillerOrderNumberNamespaceID == null && SequenceConditionValue == null && MaximumNumberOfRepeats == null && PlacerOrderNumberUniversalID == null && PlacerOrderNumberUniversalIDType == null && FillerOrderNumberUniversalID == null && FillerOrderNumberUniversalIDType == null)
                return null;

            // The separator is taken from the message on each call, so the text matches that
            // message's delimiter.
            char componentSeparator = message.BinaryComponentSeparator;

            StringBuilder s = new StringBuilder();

            // Each part is plain text, escaped by its own type, before its separator; no part
            // is nested, so no subcomponent swap is needed here.
            string seq = null;
            if (Sequence != null)
                seq = Sequence.GetFieldValue(message);
            s.Append(seq);
            // Every part but the last appends its separator even when it is null, so each part
            // keeps the fixed index that SetFieldValue relies on when it splits.
            s.Append(componentSeparator);

            string placerEntityId = null;
            if (PlacerOrderNumberEntityIdentifier != null)
                placerEntityId = PlacerOrderNumberEntityIdentifier.GetFieldValue(message);
            s.Append(placerEntityId);
            // The placer number is spread over non-adjacent components: the entity identifier
            // here, the namespace next, and the universal ID with its type at indexes 7 and 8.
            s.Append(componentSeparator);

            string placerNamespace = null;
            if (PlacerOrderNumberNamespaceID != null)
                placerNamespace = PlacerOrderNumberNamespaceID.GetFieldValue(message);
            s.Append(placerNamespace);
            s.Append(componentSeparator);

            string fillerEntityId = null;
            if (FillerOrderNumberEntityIdentifier != null)
                fillerEntityId = FillerOrderNumberEntityIdentifier.GetFieldValue(message);
            s.Append(fillerEntityId);
            // The filler number follows the same layout as the placer number: entity identifier at
            // index 3, namespace at 4, and universal ID with its type at 9 and 10.
            s.Append(componentSeparator);

            string fillerNamespace = null;
            if (FillerOrderNumberNamespaceID != null)
                fillerNamespace = FillerOrderNumberNamespaceID.GetFieldValue(message);
            s.Append(fillerNamespace);
            s.Append(componentSeparator);

            string scv = null;
            if (SequenceConditionValue != null)
                scv = SequenceConditionValue.GetFieldValue(message);
            // SequenceConditionValue sits at index 5, between the two namespace IDs and the repeat
            // count, so moving any part shifts the index every later part is read from.
            s.Append(scv);
            s.Append(componentSeparator);

            string mnor = null;
            if (MaximumNumberOfRepeats != null)
                mnor = MaximumNumberOfRepeats.GetFieldValue(message);
            // MaximumNumberOfRepeats is an NM, so it is written from its decimal value, formatted
            // with invariant culture before escaping, and the decimal point is '.' whatever the
            // current culture.
            s.Append(mnor);
            s.Append(componentSeparator);

            string ponuid = null;
            if (PlacerOrderNumberUniversalID != null)
                ponuid = PlacerOrderNumberUniversalID.GetFieldValue(message);
            s.Append(ponuid);
            s.Append(componentSeparator);

            string ponuidType = null;
            if (PlacerOrderNumberUniversalIDType != null)
                ponuidType = PlacerOrderNumberUniversalIDType.GetFieldValue(message);
            // Each universal ID type is written directly after its universal ID, so the pairs at
            // indexes 7/8 and 9/10 stay together.
            s.Append(ponuidType);
            s.Append(componentSeparator);

            string fonuid = null;
            if (FillerOrderNumberUniversalID != null)
                fonuid = FillerOrderNumberUniversalID.GetFieldValue(message);
            s.Append(fonuid);
            s.Append(componentSeparator);

            string fonuidType = null;
            if (FillerOrderNumberUniversalIDType != null)
                fonuidType = FillerOrderNumberUniversalIDType.GetFieldValue(message);
            // The last part has no separator after it.
            s.Append(fonuidType);

            string str = s.ToString();
            // Trailing separators left by empty trailing parts are removed; with '^', a value with
            // only Sequence set to "S" is "S^^^^^^^^^^" before the trim and "S" after it.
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
            // All eleven parts are reset first, so a null message or empty input leaves every part
            // null, including the Sequence the constructor had set.
            Sequence = null;
            PlacerOrderNumberEntityIdentifier = null;
            PlacerOrderNumberNamespaceID = null;
            FillerOrderNumberEntityIdentifier = null;
            FillerOrderNumberNamespaceID = null;
            SequenceConditionValue = null;
            MaximumNumberOfRepeats = null;
            PlacerOrderNumberUniversalID = null;
            PlacerOrderNumberUniversalIDType = null;
            FillerOrderNumberUniversalID = null;
            FillerOrderNumberUniversalIDType = null;

            if (message == null)
                return;

            // An empty string also returns here, so "" and null both leave all parts null; a value
            // made only of separators, such as "^^", does not return, and it creates three empty
            // parts.
            if (String.IsNullOrEmpty(hl7value))
                return;

            char componentSeparator = message.BinaryComponentSeparator;

            // The value is split on the component separator only, and tokens are used as they come
            // with no separator swap, since none of the parts is composite.
            string[] tokens = hl7value.Split(componentSeparator);
            if (tokens.Length > 0)
            {
                // Each index present in the token array creates its part even when the token is
                // empty, and a missing index leaves the part null; "S^^^7" creates Sequence
                // through FillerOrderNumberEntityIdentifier and fills only Sequence and the filler
                // entity identifier.
                Sequence = new ID();
                if (String.IsNullOrEmpty(tokens[0]) == false)
                {
                    string token = tokens[0];
                    Sequence.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 1)
            {
                PlacerOrderNumberEntityIdentifier = new ST();
                if (String.IsNullOrEmpty(tokens[1]) == false)
                {
                    string token = tokens[1];
                    PlacerOrderNumberEntityIdentifier.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 2)
            {
                PlacerOrderNumberNamespaceID = new IS();
                if (String.IsNullOrEmpty(tokens[2]) == false)
                {
                    string token = tokens[2];
                    PlacerOrderNumberNamespaceID.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 3)
            {
                FillerOrderNumberEntityIdentifier = new ST();
                if (String.IsNullOrEmpty(tokens[3]) == false)
                {
                    string token = tokens[3];
                    FillerOrderNumberEntityIdentifier.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 4)
            {
                FillerOrderNumberNamespaceID = new IS();
                if (String.IsNullOrEmpty(tokens[4]) == false)
                {
                    string token = tokens[4];
                    FillerOrderNumberNamespaceID.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 5)
            {
                SequenceConditionValue = new ST();
                if (String.IsNullOrEmpty(tokens[5]) == false)
                {
                    string token = tokens[5];
                    SequenceConditionValue.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 6)
            {
                // A MaximumNumberOfRepeats token that is not a number leaves the NM at 0, the same
                // as an empty token.
                MaximumNumberOfRepeats = new NM();
                if (String.IsNullOrEmpty(tokens[6]) == false)
                {
                    string token = tokens[6];
                    MaximumNumberOfRepeats.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 7)
            {
                // Indexes 7 to 10 are read only when the value has eight to eleven components;
                // shorter values leave these universal IDs and their types null.
                PlacerOrderNumberUniversalID = new ST();
                if (String.IsNullOrEmpty(tokens[7]) == false)
                {
                    string token = tokens[7];
                    PlacerOrderNumberUniversalID.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 8)
            {
                PlacerOrderNumberUniversalIDType = new ID();
                if (String.IsNullOrEmpty(tokens[8]) == false)
                {
                    string token = tokens[8];
                    PlacerOrderNumberUniversalIDType.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 9)
            {
                FillerOrderNumberUniversalID = new ST();
                if (String.IsNullOrEmpty(tokens[9]) == false)
                {
                    string token = tokens[9];
                    FillerOrderNumberUniversalID.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 10)
            {
                // Index 10 is the last one read; components after the eleventh are dropped.
                FillerOrderNumberUniversalIDType = new ID();
                if (String.IsNullOrEmpty(tokens[10]) == false)
                {
                    string token = tokens[10];
                    FillerOrderNumberUniversalIDType.SetFieldValue(message, token);
                }
            }
        }
    }
}
