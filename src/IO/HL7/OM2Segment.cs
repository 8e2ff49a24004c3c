/*
 * Maps positions 1 to 10 of an OM2 segment onto properties. Getters read through the inherited
 * indexer and fall back to null or 0 when no field exists. Setters pass strings through
 * HL7Field.CutString with a limit specific to each field, then hand a new HL7Field to AppendField.
 * Units, ranges and the conversion factor all stay as text, so nothing here parses or checks
 * numbers. The two constructors either write "OM2" at position 0 or adopt an existing segment's
 * field dictionary.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// This segment defines the attributes of numeric observations ordered by a General Order Message or General Clinical Observation
    /// Message.
    /// </summary>
    public class OM2Segment : HL7Segment
    {
        /// <summary>
        /// Sequence Number
        /// </summary>
        public UInt16 SequenceNumber
        {
            get
            {
                HL7Field Field01 = this[1];
                if (Field01 == null) return 0;
                // Reached only when a field exists at position 1. An absent field returns 0 above,
                // so a missing number and a stored zero look the same.
                return Field01.UShortValue;
            }
            set
            {
                UInt16 val = value;
                // Applies the same four-digit cap as the other segments: any value from 10000 to
                // 65535 is stored as "9999".
                if (val > 9999) val = 9999;
                AppendField(new HL7Field(this, 1, val.ToString()));
            }
        }
        /// <summary>
        /// Units of Measure
        /// </summary>
        public string UnitsOfMeasure
        {
            get
            {
                HL7Field Field02 = this[2];
                if (Field02 == null) return null;
                return Field02.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, val));
            }
        }
        /// <summary>
        /// Range of Decimal Precision
        /// </summary>
        public string RangeOfDecimalPrecision
        {
            get
            {
                HL7Field Field03 = this[3];
                if (Field03 == null) return null;
                return Field03.Value;
            }
            set
            {
                // Decimal precision gets a limit of 10, the smallest in this segment.
                string val = HL7Field.CutString(value, 10);
                AppendField(new HL7Field(this, 3, val));
            }
        }
        /// <summary>
        /// Corresponding SI Units of Measure
        /// </summary>
        public string CorrespondingSIUnitsOfMeasure
        {
            get
            {
                HL7Field Field04 = this[4];
                if (Field04 == null) return null;
                return Field04.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 4, val));
            }
        }
        /// <summary>
        /// SI Conversion Factor
        /// </summary>
        public string SIConversionFactor
        {
            get
            {
                HL7Field Field05 = this[5];
                if (Field05 == null) return null;
                return Field05.Value;
            }
            set
            {
                // The conversion factor is text limited to 60. The class never parses it as a
                // number.
                string val = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 5, val));
            }
        }
        /// <summary>
        /// Reference (Normal) Range for Ordinal and Continuous Observations
        /// </summary>
        public string ReferenceNormalRangeOrdinalandContinuousObservations
        {
            get
            {
                HL7Field Field06 = this[6];
                if (Field06 == null) return null;
                return Field06.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 6, val));
            }
        }
        /// <summary>
        /// Critical Range for Ordinal and Continuous Observations
        /// </summary>
        public string CriticalRangeForOrdinalAndContinuousObservations
        {
            get
            {
                HL7Field Field07 = this[7];
                if (Field07 == null) return null;
                return Field07.Value;
            }
            set
            {
                // The critical range uses 205, while the reference range at position 6 and the
                // absolute range at position 8 use 250. The same range text may therefore fit in
                // one of them but be cut in another.
                string val = HL7Field.CutString(value, 205);
                AppendField(new HL7Field(this, 7, val));
            }
        }
        /// <summary>
        /// Absolute Range for Ordinal and Continuous Observations
        /// </summary>
        public string AbsoluteRangeForOrdinalAndContinuousObservations
        {
            get
            {
                HL7Field Field08 = this[8];
                if (Field08 == null) return null;
                return Field08.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 8, val));
            }
        }
        /// <summary>
        /// Delta Check Criteria
        /// </summary>
        public string DeltaCheckCriteria
        {
            get
            {
                HL7Field Field09 = this[9];
                if (Field09 == null) return null;
                return Field09.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 9, val));
            }
        }
        /// <summary>
        /// Minimum Meaningful Increments
        /// </summary>
        public string MinimumMeaningfulIncrements
        {
            get
            {
                HL7Field Field10 = this[10];
                if (Field10 == null) return null;
                return Field10.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 10, val));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        public OM2Segment(HL7Message message)
            : base(message)
        {
            // Writes the segment name at position 0 so a new segment starts labelled. The attach
            // constructor does not do this.
            AppendField(new HL7Field(this, 0, "OM2"));
        }
        /// <summary>
        /// Attach to an existing segment
        /// </summary>
        /// <param name="segment">Existing segment in the message</param>
        public OM2Segment(HL7Segment segment) : base(segment.Message)
        {
            // Adopts the given segment's field dictionary, so the properties see its existing
            // fields. The argument must not be null, because its Message is read in the base call.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
