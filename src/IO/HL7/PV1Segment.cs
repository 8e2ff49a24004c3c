/*
 * Wraps an HL7 PV1 (patient visit) segment as typed properties over numbered fields. Each property
 * is bound to one field position from 1 to 52, and position 0 holds the segment name. Getters
 * fetch the field through the base indexer this[n] and turn a missing field into null, 0 or
 * DateTime.MinValue. Setters pass strings through HL7Field.CutString with a fixed length per
 * position, write dates as digit strings, and hand a new HL7Field to AppendField. The class adds
 * no storage of its own: every value lives in the base segment's fields. One constructor starts a
 * fresh segment tagged "PV1"; the other takes over the fields of an existing segment.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// PV1 - Datos de visita del paciente
    /// </summary>
    public class PV1Segment : HL7Segment
    {
        /// <summary>
        /// Field 1, exposed as a number. The getter returns 0 both when the field is absent and
        /// when it holds zero, so a caller cannot tell those two cases apart through this property.
        /// </summary>
        public ushort SetID
        {
            get
            {
                HL7Field field = this[1];
                // UShortValue does the text-to-number conversion; this getter only guards against
                // a missing field.
                return (field == null) ? (ushort)0 : field.UShortValue;
            }
            set
            {
                // Values above 9999 are clamped rather than rejected. Assigning 12000 stores
                // "9999", while 42 is stored as "42". This keeps the text at four digits at most,
                // which a ushort (up to 65535) could otherwise exceed.
                var val = (value > 9999) ? (ushort)9999 : value;
                AppendField(new HL7Field(this, 1, val.ToString()));
            }
        }
        /// <summary>
        /// Field 2. This is the first of the plain string fields, and every one below follows the
        /// same read and write pattern with its own length.
        /// </summary>
        public string PatientClass
        {
            get
            {
                HL7Field field = this[2];
                // A field that was never set gives null here, so null means "absent" for every
                // string property in this class.
                return (field == null) ? null : field.Value;
            }
            set
            {
                // CutString receives 2 as the length, the cap shared by most of the short code
                // fields (4, 12, 13, 15, 16, 18 and 21 to 24, and 28).
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 2, val));
            }
        }
        /// <summary>
        /// Field 3. The location fields (3, 6, 11, 42 and 43) all use a length of 80.
        /// </summary>
        public string AssignedPatientLocation
        {
            get
            {
                HL7Field field = this[3];
                return (field == null) ? null : field.Value;
            }
            set
            {
                // The value is shortened before the HL7Field is built, so the stored field only
                // ever sees the capped text.
                string val = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 3, val));
            }
        }
        public string AdmissionType
        {
            get
            {
                HL7Field field = this[4];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 4, val));
            }
        }
        /// <summary>
        /// Field 5. This and the other identifier fields (19 and 50) use the large 250 length.
        /// </summary>
        public string PreadmitNumber
        {
            get
            {
                HL7Field field = this[5];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 5, val));
            }
        }
        public string PriorPatientLocation
        {
            get
            {
                HL7Field field = this[6];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 6, val));
            }
        }
        /// <summary>
        /// Field 7. The doctor fields (7, 8, 9 and 17) all share the 250 length, as do diet type
        /// (38), servicing facility (39) and other provider (52).
        /// </summary>
        public string AttendingDoctor
        {
            get
            {
                HL7Field field = this[7];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 7, val));
            }
        }
        public string ReferringDoctor
        {
            get
            {
                HL7Field field = this[8];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 8, val));
            }
        }
        public string ConsultingDoctor
        {
            get
            {
                HL7Field field = this[9];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 9, val));
            }
        }
        /// <summary>
        /// Field 10. It has a length of 3, the same as contract period (27) and discharge
        /// disposition (36).
        /// </summary>
        public string HospitalService
        {
            get
            {
                HL7Field field = this[10];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 10, val));
            }
        }
        public string TemporaryLocation
        {
            get
            {
                HL7Field field = this[11];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 11, val));
            }
        }
        public string PreadmitTestIndicator
        {
            get
            {
                HL7Field field = this[12];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 12, val));
            }
        }
        public string ReAdmissionIndicator
        {
            get
            {
                HL7Field field = this[13];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 13, val));
            }
        }
        /// <summary>
        /// Field 14. Its length of 6 appears nowhere else in the segment.
        /// </summary>
        public string AdmitSource
        {
            get
            {
                HL7Field field = this[14];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 6);
                AppendField(new HL7Field(this, 14, val));
            }
        }
        public string AmbulatoryStatus
        {
            get
            {
                HL7Field field = this[15];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 15, val));
            }
        }
        public string VIPIndicator
        {
            get
            {
                HL7Field field = this[16];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 16, val));
            }
        }
        public string AdmittingDoctor
        {
            get
            {
                HL7Field field = this[17];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 17, val));
            }
        }
        public string PatientType
        {
            get
            {
                HL7Field field = this[18];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 18, val));
            }
        }
        public string VisitNumber
        {
            get
            {
                HL7Field field = this[19];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 19, val));
            }
        }
        /// <summary>
        /// Field 20. It is capped at 50 characters, between the short code fields and the
        /// 250-character ones.
        /// </summary>
        public string FinancialClass
        {
            get
            {
                HL7Field field = this[20];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 50);
                AppendField(new HL7Field(this, 20, val));
            }
        }
        public string ChargePriceIndicator
        {
            get
            {
                HL7Field field = this[21];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 21, val));
            }
        }
        public string CourtesyCode
        {
            get
            {
                HL7Field field = this[22];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 22, val));
            }
        }
        public string CreditRating
        {
            get
            {
                HL7Field field = this[23];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 23, val));
            }
        }
        public string ContractCode
        {
            get
            {
                HL7Field field = this[24];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 24, val));
            }
        }
        /// <summary>
        /// Field 25. It is a date held as a plain string, not a DateTime like fields 30, 35, 44 and
        /// 45.
        /// </summary>
        public string ContractEffectiveDate
        {
            get
            {
                HL7Field field = this[25];
                return (field == null) ? null : field.Value;
            }
            set
            {
                // Unlike its neighbours, this setter skips CutString and passes the value to
                // AppendField exactly as given, with no length applied.
                AppendField(new HL7Field(this, 25, value));
            }
        }
        /// <summary>
        /// Field 26. Money amounts are kept as strings, not numbers, with a length of 12 (also used
        /// by 32, 33 and 46 to 49). Any numeric parsing is left to the caller.
        /// </summary>
        public string ContractAmount
        {
            get
            {
                HL7Field field = this[26];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 26, val));
            }
        }
        public string ContractPeriod
        {
            get
            {
                HL7Field field = this[27];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 27, val));
            }
        }
        public string InterestCode
        {
            get
            {
                HL7Field field = this[28];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 28, val));
            }
        }
        /// <summary>
        /// Field 29. It has a length of 4.
        /// </summary>
        public string TransferToBadDebtCode
        {
            get
            {
                HL7Field field = this[29];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 4);
                AppendField(new HL7Field(this, 29, val));
            }
        }
        /// <summary>
        /// Field 30 as a DateTime. DateTime.MinValue stands for "no date" in both directions: a
        /// missing field reads as MinValue, and assigning MinValue writes an empty field.
        /// </summary>
        public DateTime TransferToBadDebtDate
        {
            get
            {
                HL7Field field = this[30];
                // DateTimeValue does the parsing of the stored digits; this getter only maps a
                // missing field to MinValue.
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Only the date part is written, as eight digits in "yyyyMMdd" form, so any time
                // of day on the assigned value is dropped when it is stored.
                if (value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 30, value.ToString("yyyyMMdd")));
                else
                    AppendField(new HL7Field(this, 30, null));
            }
        }
        /// <summary>
        /// Field 31. It has a length of 10.
        /// </summary>
        public string BadDebtAgencyCode
        {
            get
            {
                HL7Field field = this[31];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                AppendField(new HL7Field(this, 31, val));
            }
        }
        public string BadDebtAgencyAmount
        {
            get
            {
                HL7Field field = this[32];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 32, val));
            }
        }
        public string BadDebtRecoveryAmount
        {
            get
            {
                HL7Field field = this[33];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 33, val));
            }
        }
        /// <summary>
        /// Field 34. It is a one-character flag, as are bed status (40) and visit indicator (51).
        /// </summary>
        public string DeleteAccountIndicator
        {
            get
            {
                HL7Field field = this[34];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 34, val));
            }
        }
        /// <summary>
        /// Field 35. It follows the same MinValue convention and the same date-only format as field
        /// 30.
        /// </summary>
        public DateTime DeleteAccountDate
        {
            get
            {
                HL7Field field = this[35];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // The comparison is exact. A value one tick after MinValue is formatted as a real
                // date rather than treated as empty.
                if (value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 35, value.ToString("yyyyMMdd")));
                else
                    AppendField(new HL7Field(this, 35, null));
            }
        }
        public string DischargeDisposition
        {
            get
            {
                HL7Field field = this[36];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 36, val));
            }
        }
        /// <summary>
        /// Field 37. Its length of 47 is specific to this position.
        /// </summary>
        public string DischargedToLocation
        {
            get
            {
                HL7Field field = this[37];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 47);
                AppendField(new HL7Field(this, 37, val));
            }
        }
        public string DietType
        {
            get
            {
                HL7Field field = this[38];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 38, val));
            }
        }
        public string ServicingFacility
        {
            get
            {
                HL7Field field = this[39];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 39, val));
            }
        }
        public string BedStatus
        {
            get
            {
                HL7Field field = this[40];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 40, val));
            }
        }
        public string AccountStatus
        {
            get
            {
                HL7Field field = this[41];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 41, val));
            }
        }
        public string PendingLocation
        {
            get
            {
                HL7Field field = this[42];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 42, val));
            }
        }
        public string PriorTemporaryLocation
        {
            get
            {
                HL7Field field = this[43];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 43, val));
            }
        }
        /// <summary>
        /// Field 44. This is a timestamp rather than a bare date.
        /// </summary>
        public DateTime AdmitDateTime
        {
            get
            {
                HL7Field field = this[44];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // "yyyyMMddHHmmss" gives 14 digits down to the second. HH is the 24-hour clock, so
                // 3 PM is written as 15, and fractions of a second are not kept.
                if (value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 44, value.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 44, null));
            }
        }
        /// <summary>
        /// Field 45. It works the same way as field 44, including MinValue meaning an empty field.
        /// </summary>
        public DateTime DischargeDateTime
        {
            get
            {
                HL7Field field = this[45];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 45, value.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 45, null));
            }
        }
        /// <summary>
        /// Field 46. It is the first of four balance and charge amounts (46 to 49) kept as
        /// 12-character strings.
        /// </summary>
        public string CurrentPatientBalance
        {
            get
            {
                HL7Field field = this[46];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 46, val));
            }
        }
        public string TotalCharges
        {
            get
            {
                HL7Field field = this[47];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 47, val));
            }
        }
        public string TotalAdjustments
        {
            get
            {
                HL7Field field = this[48];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 48, val));
            }
        }
        public string TotalPayments
        {
            get
            {
                HL7Field field = this[49];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 49, val));
            }
        }
        /// <summary>
        /// Field 50. It is an alternate identifier with the 250 length.
        /// </summary>
        public string AlternateVisitID
        {
            get
            {
                HL7Field field = this[50];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 50, val));
            }
        }
        public string VisitIndicator
        {
            get
            {
                HL7Field field = this[51];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 51, val));
            }
        }
        /// <summary>
        /// Field 52. This is the highest position the class maps; nothing above 52 has a property.
        /// </summary>
        public string OtherHealthcareProvider
        {
            get
            {
                HL7Field field = this[52];
                return (field == null) ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 52, val));
            }
        }
        /// <summary>
        /// Builds an empty PV1 segment belonging to the given message. Fields 1 to 52 stay absent
        /// until their setters run, so their getters return the empty values until then.
        /// </summary>
        public PV1Segment(HL7Message message)
            : base(message)
        {
            // Position 0 carries the segment name. This keeps the property indices 1 to 52 lined
            // up with the PV1 field numbers.
            AppendField(new HL7Field(this, 0, "PV1"));
        }

        /// <summary>
        /// Re-types an existing segment as PV1 so its fields can be read and written through the
        /// properties above.
        /// </summary>
        public PV1Segment(HL7Segment segment)
            : base(segment.Message)
        {
            // Takes over the source segment's field dictionary instead of writing a new name
            // field, so whatever the source held at position 0 stays as it was. A null segment
            // fails when segment.Message is read in the base call, before this line runs.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
