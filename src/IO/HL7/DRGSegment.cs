/*
 * Typed wrapper over an HL7 segment whose field 0 holds the name "DRG", with each property reading
 * or writing one numbered field through the base class. Getters look the field up with the indexer
 * and turn a missing entry into null, or into DateTime.MinValue for the date. Setters pass strings
 * through HL7Field.CutString with a per-field bound, or format the date as text, and then hand a
 * new HL7Field built for this segment and that index to AppendField. One constructor starts a
 * segment tied to a message and writes the name into field 0; the other wraps an existing segment
 * by taking over its field dictionary.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Diagnostic related group.
    /// </summary>
    public class DRGSegment : HL7Segment
    {
        /// <summary>
        /// Diagnostic related group code.
        /// </summary>
        public string DiagnosticRelatedGroup
        {
            get
            {
                // Field 1 is the first position after the segment name. The indexer yields null
                // when nothing is stored there, which is why every getter checks for null before
                // reading Value.
                HL7Field f = this[1];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The second argument is the bound that CutString receives for this field, here
                // 250. Each setter in this class passes its own bound, from 1 for the approval,
                // payor and confidential fields up to 250.
                _value = HL7Field.CutString(_value, 250);

                // The field is rebuilt rather than edited. A new HL7Field carrying this segment,
                // the index and the value goes to AppendField, so every assignment names index 1
                // again.
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        /// <summary>
        /// DRG assigned date time.
        /// </summary>
        public DateTime DRGAssignedDateTime
        {
            get
            {
                HL7Field f = this[2];

                // DateTime.MinValue stands for "no date". An absent field reads as MinValue, and
                // the setter below writes a null value when it is given MinValue, so the marker
                // survives a write followed by a read.
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                DateTime _value = value;

                // Any other value becomes 14 characters with no separators: a four-digit year,
                // then two digits each for month, day, hour on a 24-hour clock, minute and second.
                // Fractions of a second and the DateTime's kind or offset are not written.
                if (_value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 2, _value.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 2, null));
            }
        }

        /// <summary>
        /// DRG approval indicator.
        /// </summary>
        public string DRGApprovalIndicator
        {
            get
            {
                HL7Field f = this[3];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 1);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        /// <summary>
        /// DRG grouper review code.
        /// </summary>
        public string DRGGrouperReviewCode
        {
            get
            {
                HL7Field f = this[4];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 2);
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        /// <summary>
        /// Outlier type.
        /// </summary>
        public string OutlierType
        {
            get
            {
                HL7Field f = this[5];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 5, _value));
            }
        }

        /// <summary>
        /// Outlier days.
        /// </summary>
        public string OutlierDays
        {
            get
            {
                HL7Field f = this[6];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // Outlier days is kept as text with a bound of 3, so no numeric check is made
                // here; the caller's digits pass through as given.
                _value = HL7Field.CutString(_value, 3);
                AppendField(new HL7Field(this, 6, _value));
            }
        }

        /// <summary>
        /// Outlier cost.
        /// </summary>
        public string OutlierCost
        {
            get
            {
                HL7Field f = this[7];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // Outlier cost is also a string rather than a number, with a bound of 12, so
                // amount formatting is left entirely to the caller.
                _value = HL7Field.CutString(_value, 12);
                AppendField(new HL7Field(this, 7, _value));
            }
        }

        /// <summary>
        /// DRG payor.
        /// </summary>
        public string DRGPayor
        {
            get
            {
                HL7Field f = this[8];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 1);
                AppendField(new HL7Field(this, 8, _value));
            }
        }

        /// <summary>
        /// Outlier reimbursement.
        /// </summary>
        public string OutlierReimbursement
        {
            get
            {
                HL7Field f = this[9];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 9);
                AppendField(new HL7Field(this, 9, _value));
            }
        }

        /// <summary>
        /// Confidential indicator.
        /// </summary>
        public string ConfidentialIndicator
        {
            get
            {
                HL7Field f = this[10];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 1);
                AppendField(new HL7Field(this, 10, _value));
            }
        }

        /// <summary>
        /// DRG tranfer type.
        /// </summary>
        public string DRGTransferType
        {
            get
            {
                HL7Field f = this[11];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The transfer type uses a bound of 21, the only odd-sized limit in this class.
                _value = HL7Field.CutString(_value, 21);
                AppendField(new HL7Field(this, 11, _value));
            }
        }

        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public DRGSegment(HL7Message message)
            : base(message)
        {
            // The only field this constructor appends is the name at index 0. Numbered fields are
            // left for the property setters to add.
            AppendField(new HL7Field(this, 0, "DRG"));
        }

        /// <summary>
        /// Reinterprets an existing segment as a DRG segment. Because segment.Message is read for
        /// the base call, a null argument throws NullReferenceException before the body runs.
        /// </summary>
        public DRGSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source's _FieldDictionary is assigned here instead of "DRG" being written at
            // index 0. Whatever the source held at each position, index 0 included, is therefore
            // what the getters read, and the name is not checked.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
