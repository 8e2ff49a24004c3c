/*
 * Exposes positions 1 to 14 of an OM4 segment as properties. Reads go through the inherited
 * indexer and yield null or 0 when no field exists. Writes pass strings through HL7Field.CutString
 * with a limit specific to each field, then AppendField stores a new HL7Field at the same
 * position. Volumes, units and retention time stay plain strings, with no unit conversion or
 * number parsing. A new segment gets "OM4" at position 0, while the attach constructor reuses the
 * field dictionary of a segment that already exists.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// This segment defines the attributes of a sample that is derived from another sample. For example, serum is derived from whole blood by
    /// centrifugation and fractionation. AP slides may be derived from cells by a cytospin process. AP derived blocks may be derived from
    /// AP sources.
    /// </summary>
    public class OM4Segment : HL7Segment
    {
        /// <summary>
        /// Sequence Number - OM4
        /// </summary>
        public UInt16 SequenceNumber
        {
            get
            {
                HL7Field Field01 = this[1];
                if (Field01 == null) return 0;
                // Any conversion of the stored text happens inside UShortValue. This property only
                // adds the 0 fallback for a missing field.
                return Field01.UShortValue;
            }
            set
            {
                UInt16 val = value;
                // Values above 9999 are capped, so anything from 10000 to 65535 stores "9999".
                if (val > 9999) val = 9999;
                AppendField(new HL7Field(this, 1, val.ToString()));
            }
        }
        /// <summary>
        /// Derived Specimen
        /// </summary>
        public string DerivedSpecimen
        {
            get
            {
                HL7Field Field02 = this[2];
                if (Field02 == null) return null;
                return Field02.Value;
            }
            set
            {
                // With a limit of 1, CutString keeps at most one character here, the same limit
                // used for specimen priorities at position 13.
                string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 2, val));
            }
        }
        /// <summary>
        /// Container Description
        /// </summary>
        public string ContainerDescription
        {
            get
            {
                HL7Field Field03 = this[3];
                if (Field03 == null) return null;
                return Field03.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 3, val));
            }
        }
        /// <summary>
        /// Container Volume
        /// </summary>
        public string ContainerVolume
        {
            get
            {
                HL7Field Field04 = this[4];
                if (Field04 == null) return null;
                return Field04.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 20);
                // Container volume and the normal and minimum collection volumes at positions 10
                // and 11 are all limited to 20 and kept as text. Container units at position 5 get
                // 250, so a volume and its unit are stored in separate fields with different
                // limits.
                AppendField(new HL7Field(this, 4, val));
            }
        }
        /// <summary>
        /// Container Units
        /// </summary>
        public string ContainerUnits
        {
            get
            {
                HL7Field Field05 = this[5];
                if (Field05 == null) return null;
                return Field05.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 5, val));
            }
        }
        /// <summary>
        /// Specimen
        /// </summary>
        public string Specimen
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
        /// Additive
        /// </summary>
        public string Additive
        {
            get
            {
                HL7Field Field07 = this[7];
                if (Field07 == null) return null;
                return Field07.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 7, val));
            }
        }
        /// <summary>
        /// Preparation
        /// </summary>
        public string Preparation
        {
            get
            {
                HL7Field Field08 = this[8];
                if (Field08 == null) return null;
                return Field08.Value;
            }
            set
            {
                // Preparation, special handling at position 9 and specimen requirements at
                // position 12 share the segment's largest limit, 10240, for long free text.
                string val = HL7Field.CutString(value, 10240);
                AppendField(new HL7Field(this, 8, val));
            }
        }
        /// <summary>
        /// Special Handling Requirements
        /// </summary>
        public string SpecialHandlingRequirements
        {
            get
            {
                HL7Field Field09 = this[9];
                if (Field09 == null) return null;
                return Field09.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10240);
                AppendField(new HL7Field(this, 9, val));
            }
        }
        /// <summary>
        /// Normal Collection Volume
        /// </summary>
        public string NormalCollectionVolume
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
        /// Minimum Collection Volume
        /// </summary>
        public string MinimumCollectionVolume
        {
            get
            {
                HL7Field Field11 = this[11];
                if (Field11 == null) return null;
                return Field11.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 11, val));
            }
        }
        /// <summary>
        /// Specimen Requirements
        /// </summary>
        public string SpecimenRequirements
        {
            get
            {
                HL7Field Field12 = this[12];
                if (Field12 == null) return null;
                return Field12.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10240);
                AppendField(new HL7Field(this, 12, val));
            }
        }
        /// <summary>
        /// Specimen Priorities
        /// </summary>
        public string SpecimenPriorities
        {
            get
            {
                HL7Field Field13 = this[13];
                if (Field13 == null) return null;
                return Field13.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 13, val));
            }
        }
        /// <summary>
        /// Specimen Retention Time
        /// </summary>
        public string SpecimenRetentionTime
        {
            get
            {
                HL7Field Field14 = this[14];
                if (Field14 == null) return null;
                return Field14.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 20);
                // Retention time is text limited to 20. No duration is parsed or checked.
                AppendField(new HL7Field(this, 14, val));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        public OM4Segment(HL7Message message)
            : base(message)
        {
            // Writes the segment name at position 0 so a newly built segment is labelled before
            // any property is set.
            AppendField(new HL7Field(this, 0, "OM4"));
        }
        /// <summary>
        /// Attach to an existing segment
        /// </summary>
        /// <param name="segment">Existing segment in the message</param>
        public OM4Segment(HL7Segment segment) : base(segment.Message)
        {
            // Skips writing the name and adopts the given segment's field dictionary instead.
            // Reading segment.Message in the base call means a null argument fails before this
            // line runs.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
