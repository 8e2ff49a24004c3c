/*
 * Wraps an INV segment of an HL7 message as twenty typed properties. Each property is bound to one
 * numbered field position, and position 0 holds the literal segment type "INV". Every getter reads
 * its position through the base indexer. When the indexer yields no field, it returns null, or
 * DateTime.MinValue for the two date properties. String setters pass the value through
 * HL7Field.CutString with a per-field limit, then hand a new HL7Field for that position to
 * AppendField; date setters format the value as text instead. A segment built from a message
 * starts with only position 0, while one built from an existing segment takes over that segment's
 * field dictionary as it stands.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Each property's field position is fixed in its code, from SubstanceIdentifier at 1 to
    /// TargetValue at 20, so renumbering a property changes where its data lands in the segment.
    /// </summary>
    public class INVSegment : HL7Segment
    {
        public string SubstanceIdentifier
        {
            get
            {
                // The null check covers a position that was never set or parsed; the indexer then
                // yields no field, and callers get null rather than an exception.
                HL7Field field = this[1];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // The second CutString argument is the field's limit and differs between
                // properties, so a copied setter needs its number checked. Most text fields here
                // use 250.
                string v = HL7Field.CutString(value, 250);

                // The new field carries this segment as its owner and position 1. The setter
                // changes nothing else, so its whole effect lies in what AppendField does with
                // that field.
                AppendField(new HL7Field(this, 1, v));
            }
        }
        public string SubstanceStatus
        {
            get
            {
                HL7Field field = this[2];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 2, v));
            }
        }
        public string SubstanceType
        {
            get
            {
                HL7Field field = this[3];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 3, v));
            }
        }
        public string InventoryContainerIdentifier
        {
            get
            {
                HL7Field field = this[4];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 4, v));
            }
        }
        public string ContainerCarrierIdentifier
        {
            get
            {
                HL7Field field = this[5];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 5, v));
            }
        }
        public string PositionOnCarrier
        {
            get
            {
                HL7Field field = this[6];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 6, v));
            }
        }
        public string InitialQuantity
        {
            get
            {
                HL7Field field = this[7];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // The four quantity fields, positions 7 to 10, are plain strings with a limit of
                // 20 rather than numbers. Neither the getter nor the setter parses or validates
                // them as numeric values.
                string v = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 7, v));
            }
        }
        public string CurrentQuantity
        {
            get
            {
                HL7Field field = this[8];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 8, v));
            }
        }
        public string AvailableQuantity
        {
            get
            {
                HL7Field field = this[9];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 9, v));
            }
        }
        public string ConsumptionQuantity
        {
            get
            {
                HL7Field field = this[10];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 10, v));
            }
        }
        public string QuantityUnits
        {
            get
            {
                HL7Field field = this[11];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 11, v));
            }
        }
        /// <summary>
        /// Positions 12 and 13 hold dates. DateTime.MinValue stands for no value in both
        /// directions: it is returned when the field is missing, and assigning it writes a field
        /// with a null value.
        /// </summary>
        public DateTime ExpirationDateTime
        {
            get
            {
                HL7Field field = this[12];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                // A real date is written as a 14-character string of four-digit year, month, day,
                // hour, minute and second. Fractions of a second and the DateTimeKind do not reach
                // the text.
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 12, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    // Assigning DateTime.MinValue does not skip the write; it still calls
                    // AppendField for position 12, passing a null value.
                    AppendField(new HL7Field(this, 12, null));
                }
            }
        }
        public DateTime FirstUsedDateTime
        {
            get
            {
                HL7Field field = this[13];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 13, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 13, null));
                }
            }
        }
        public string OnBoardStabilityDuration
        {
            get
            {
                HL7Field field = this[14];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // OnBoardStabilityDuration and ManufacturerLotNumber use a limit of 200, while
                // OnBoardStabilityTime and TargetValue share the quantity limit of 20.
                string v = HL7Field.CutString(value, 200);

                AppendField(new HL7Field(this, 14, v));
            }
        }
        public string TestFluidIdentifiers
        {
            get
            {
                HL7Field field = this[15];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 15, v));
            }
        }
        public string ManufacturerLotNumber
        {
            get
            {
                HL7Field field = this[16];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 200);

                AppendField(new HL7Field(this, 16, v));
            }
        }
        public string ManufacturerIdentifier
        {
            get
            {
                HL7Field field = this[17];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 17, v));
            }
        }
        public string SupplierIdentifier
        {
            get
            {
                HL7Field field = this[18];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 18, v));
            }
        }
        public string OnBoardStabilityTime
        {
            get
            {
                HL7Field field = this[19];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 19, v));
            }
        }
        public string TargetValue
        {
            get
            {
                HL7Field field = this[20];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 20, v));
            }
        }

        /// <summary>
        /// Position 0 is written first, so a freshly created segment carries its type code before
        /// any property is assigned.
        /// </summary>
        public INVSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "INV"));
        }
        /// <summary>
        /// No field is written at position 0 here. Whatever the source segment held there is what
        /// this segment reports, and the source segment's Message becomes this one's.
        /// </summary>
        public INVSegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
