/*
 * Gives typed access to an HL7 v2 IIM segment, fields 1 to 15, using the same read and write
 * scheme as the other segment classes. Getters return null or DateTime.MinValue when the indexer
 * finds no field, and setters pass a new HL7Field for the same index to AppendField. Unlike GT1
 * and IAM, field 1 is a text key rather than a clamped numeric SetID. Quantities and cost are
 * stored as text with limit 12, and all three dates keep a 14-digit timestamp.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Keeps no state beyond the inherited field storage; each property pair maps to one fixed
    /// index.
    /// </summary>
    public class IIMSegment : HL7Segment
    {
        /// <summary>
        /// Первичный ключ
        /// </summary>
        public string PrimaryKey
        {
            // Field 1 is read as plain text, so there is no numeric conversion and no 0 default; a
            // missing field gives null.
            get
            {
                HL7Field field = this[1];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // The key is passed to CutString with 250, like the other free-text fields here.
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 1, text));
            }
        }

        /// <summary>
        /// Код сервиса
        /// </summary>
        public string ServiceItemCode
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, text));
            }
        }

        /// <summary>
        /// Номер партии
        /// </summary>
        public string InventoryLotNumber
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 3, text));
            }
        }

        /// <summary>
        /// Дата истечения срока действия
        /// </summary>
        public DateTime InventoryExpirationDate
        {
            // Expiration date returns DateTime.MinValue when field 4 is absent, the same marker
            // the setter uses to clear it.
            get
            {
                HL7Field field = this[4];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                // Expiration is written with its time of day (yyyyMMddHHmmss, 14 digits); a value
                // at midnight simply ends in 000000.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 4, values.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 4, null));
            }
        }

        /// <summary>
        /// Название производителя
        /// </summary>
        public string InventoryManufacturerName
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 5, text));
            }
        }

        /// <summary>
        /// Место хранения
        /// </summary>
        public string InventoryLocation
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 6, text));
            }
        }

        /// <summary>
        /// Дата получения
        /// </summary>
        public DateTime InventoryReceivedDate
        {
            get
            {
                HL7Field field = this[7];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 7, values.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 7, null));
            }
        }

        /// <summary>
        /// Полученное количество
        /// </summary>
        public string InventoryReceivedQuantity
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
                // Received quantity is text with limit 12, so neither numeric format nor sign is
                // checked before storing.
                string text = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 8, text));
            }
        }

        /// <summary>
        /// Полученная единица
        /// </summary>
        public string InventoryReceivedQuantityUnit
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
                // The unit belongs with field 8, but the two are set independently, so a quantity
                // can be stored without its unit.
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 9, text));
            }
        }

        /// <summary>
        /// Полученная стоимость
        /// </summary>
        public string InventoryReceivedItemCost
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
                // Item cost uses the same 12 limit as the quantity fields and is also kept as
                // text, so the decimal separator is whatever the caller put in the string.
                string text = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 10, text));
            }
        }

        /// <summary>
        /// Дата последней инвентаризации
        /// </summary>
        public DateTime InventoryOnHandDate
        {
            get
            {
                HL7Field field = this[11];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime values = value;
                // On-hand date is formatted the same 14-digit way as fields 4 and 7.
                if (values != DateTime.MinValue)
                    AppendField(new HL7Field(this, 11, values.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 11, null));
            }
        }

        /// <summary>
        /// Количество после инвентаризации
        /// </summary>
        public string InventoryOnHandQuantity
        {
            get
            {
                HL7Field field = this[12];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // On-hand quantity with limit 12, paired with the unit in field 13.
                string text = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 12, text));
            }
        }

        /// <summary>
        /// Ед. измерения после инвентаризации
        /// </summary>
        public string InventoryOnHandQuantityUnit
        {
            get
            {
                HL7Field field = this[13];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 13, text));
            }
        }

        /// <summary>
        /// Код процедуры
        /// </summary>
        public string ProcedureCode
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 14, text));
            }
        }

        /// <summary>
        /// Код модификатора процедуры
        /// </summary>
        public string ProcedureCodeModifier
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
                string text = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 15, text));
            }
        }

        /// <summary>
        /// Starts a new IIM segment in the given message and writes the segment ID into field 0
        /// first.
        /// </summary>
        public IIMSegment(HL7Message message) : base(message)
        {
            // Field 0 gets the three-letter type IIM; the property indices 1 to 15 never reach it.
            AppendField(new HL7Field(this, 0, "IIM"));
        }

        /// <summary>
        /// Views an existing segment as IIM. Field 0 is not written, so the ID comes from the
        /// source, and a null argument fails at segment.Message.
        /// </summary>
        public IIMSegment(HL7Segment segment) : base(segment.Message)
        {
            // Takes the source's _FieldDictionary after the base constructor has run, so each
            // property here reads the source's fields.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
