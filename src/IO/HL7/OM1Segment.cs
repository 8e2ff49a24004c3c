/*
 * Exposes the fields of an OM1 segment as typed properties, one for each position from 1 to 47.
 * Each getter reads through the inherited indexer and returns null, 0 or DateTime.MinValue when no
 * field exists at that position. Each setter first passes strings through HL7Field.CutString with
 * a limit specific to that property, caps the sequence number at 9999, or renders dates as
 * fourteen digits, then hands a new HL7Field to AppendField. The integer given to this[...] and to
 * the HL7Field constructor alone decides which field a property touches. A new segment gets "OM1"
 * at position 0, while the attach constructor reuses an existing segment's field dictionary.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// This segment defines the attributes of observations that are created by a producer ordered by a General Order Message or General
    /// Clinical Observation Message.
    /// </summary>
    public class OM1Segment : HL7Segment
    {
        /// <summary>
        /// Sequence Number
        /// </summary>
        public UInt16 SequenceNumber
        {
            // Returns 0 when the indexer finds no field at position 1, so an absent sequence
            // number reads the same as one stored as "0". When a field does exist, its UShortValue
            // conversion decides the number.
            get
            {
                // The indexer result is held in a local so the null check and the value read use
                // the same field object.
                HL7Field Field01 = this[1];
                if (Field01 == null) return 0;
                return Field01.UShortValue;
            }
            set
            {
                UInt16 val = value;
                // Caps the value before storing it. UInt16 allows up to 65535, but anything above
                // 9999 is written as 9999, so setting 12345 stores "9999". Smaller values are
                // written as plain decimal with no zero padding, so 42 stores "42".
                if (val > 9999) val = 9999;
                // Builds a fresh HL7Field bound to this segment at index 1 and hands it to
                // AppendField. Every setter in the class has this shape, so AppendField decides
                // what happens on a second write to the same position.
                AppendField(new HL7Field(this, 1, val.ToString()));
            }
        }
        /// <summary>
        /// Producer's Service/Test/Observation ID
        /// </summary>
        public string ProducersServiceTestObservationID
        {
            // String getters return null rather than an empty string when the position has no
            // field. A null result therefore means either no field at position 2 or a field whose
            // Value is itself null.
            get
            {
                HL7Field Field02 = this[2];
                if (Field02 == null) return null;
                return Field02.Value;
            }
            set
            {
                // The 250 passed to CutString is this property's limit. The string setters differ
                // only in that number and in the position index. The limits range from 1 for
                // single-character codes up to 65536 for the free-text fields at positions 32 and
                // 41.
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, val));
            }
        }
        /// <summary>
        /// Permitted Data Types
        /// </summary>
        public string PermittedDataTypes
        {
            get
            {
                HL7Field Field03 = this[3];
                if (Field03 == null) return null;
                return Field03.Value;
            }
            set
            {
                // Permitted data types get a limit of 12, much shorter than the 250 used by the
                // identifier fields around it. Changing the number affects only what CutString
                // lets through for position 3.
                string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 3, val));
            }
        }
        /// <summary>
        /// Specimen Required
        /// </summary>
        public string SpecimenRequired
        {
            get
            {
                HL7Field Field04 = this[4];
                if (Field04 == null) return null;
                return Field04.Value;
            }
            set
            {
                // With a limit of 1, CutString is asked to keep at most one character. Positions
                // 12, 15 and 18 use the same limit.
                string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 4, val));
            }
        }
        /// <summary>
        /// Producer ID
        /// </summary>
        public string ProducerID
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
        /// Observation Description*
        /// </summary>
        public string ObservationDescription
        {
            get
            {
                HL7Field Field06 = this[6];
                if (Field06 == null) return null;
                return Field06.Value;
            }
            set
            {
                // Descriptive text is limited to 200 here and at positions 8, 11, 37, 39 and 44,
                // which sits between the short name fields and the 250 used for coded identifiers.
                string val = HL7Field.CutString(value, 200);
                AppendField(new HL7Field(this, 6, val));
            }
        }
        /// <summary>
        /// Other Service/Test/Observation IDs for the Observation
        /// </summary>
        public string OtherServiceTestObservationIDsForTheObservation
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
        /// Other Names
        /// </summary>
        public string OtherNames
        {
            get
            {
                HL7Field Field08 = this[8];
                if (Field08 == null) return null;
                return Field08.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 200);
                AppendField(new HL7Field(this, 8, val));
            }
        }
        /// <summary>
        /// Preferred Report Name for the Observation
        /// </summary>
        public string PreferredReportNameForTheObservation
        {
            get
            {
                HL7Field Field09 = this[9];
                if (Field09 == null) return null;
                return Field09.Value;
            }
            set
            {
                // Report names are limited by length: 30 for this preferred report name and 8 for
                // the short mnemonic at position 10. The same text can therefore fit here but be
                // cut there.
                string val = HL7Field.CutString(value, 30);
                AppendField(new HL7Field(this, 9, val));
            }
        }
        /// <summary>
        /// Preferred Short Name or Mnemonic for Observation
        /// </summary>
        public string PreferredShortNameOrMnemonicForObservation
        {
            get
            {
                HL7Field Field10 = this[10];
                if (Field10 == null) return null;
                return Field10.Value;
            }
            set
            {
                // At 8 characters this is one of the tightest limits in the segment apart from the
                // single-character flags. A longer mnemonic is passed through CutString with that
                // limit before storage.
                string val = HL7Field.CutString(value, 8);
                AppendField(new HL7Field(this, 10, val));
            }
        }
        /// <summary>
        /// Preferred Long Name for the Observation
        /// </summary>
        public string PreferredLongNameForTheObservation
        {
            get
            {
                HL7Field Field11 = this[11];
                if (Field11 == null) return null;
                return Field11.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 200);
                AppendField(new HL7Field(this, 11, val));
            }
        }
        /// <summary>
        /// Orderability
        /// </summary>
        public string Orderability
        {
            get
            {
                HL7Field Field12 = this[12];
                // Like every string getter, this one reads only by position. Index 12 here must
                // stay paired with the 12 used in the setter below, or a value written through
                // this property would be read back from a different field.
                if (Field12 == null) return null;
                return Field12.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 12, val));
            }
        }
        /// <summary>
        /// Identity of Instrument Used to Perform This Study
        /// </summary>
        public string IdentityOfInstrumentUsedToPerformThisStudy
        {
            get
            {
                HL7Field Field13 = this[13];
                if (Field13 == null) return null;
                return Field13.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 13, val));
            }
        }
        /// <summary>
        /// Coded Representation of Method
        /// </summary>
        public string CodedRepresentationOfMethod
        {
            get
            {
                HL7Field Field14 = this[14];
                if (Field14 == null) return null;
                return Field14.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 14, val));
            }
        }
        /// <summary>
        /// Portable Device Indicator
        /// </summary>
        public string PortableDeviceIndicator
        {
            get
            {
                HL7Field Field15 = this[15];
                if (Field15 == null) return null;
                return Field15.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 15, val));
            }
        }
        /// <summary>
        /// Observation Producing Department/Section
        /// </summary>
        public string ObservationProducingDepartmentSection
        {
            get
            {
                HL7Field Field16 = this[16];
                if (Field16 == null) return null;
                return Field16.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 16, val));
            }
        }
        /// <summary>
        /// Telephone Number of Section
        /// </summary>
        public string TelephoneNumberOfSection
        {
            get
            {
                HL7Field Field17 = this[17];
                if (Field17 == null) return null;
                return Field17.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 17, val));
            }
        }
        /// <summary>
        /// Nature of Service/Test/Observation
        /// </summary>
        public string NatureOfServiceTestObservation
        {
            get
            {
                HL7Field Field18 = this[18];
                if (Field18 == null) return null;
                return Field18.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 18, val));
            }
        }
        /// <summary>
        /// Report Subheader
        /// </summary>
        public string ReportSubheader
        {
            get
            {
                HL7Field Field19 = this[19];
                if (Field19 == null) return null;
                return Field19.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 19, val));
            }
        }
        /// <summary>
        /// Report Display Order
        /// </summary>
        public string ReportDisplayOrder
        {
            get
            {
                HL7Field Field20 = this[20];
                if (Field20 == null) return null;
                return Field20.Value;
            }
            set
            {
                // The display order is kept as a string with a limit of 20 rather than as a
                // number. Unlike SequenceNumber, it gets no numeric parsing or capping.
                string val = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 20, val));
            }
        }
        /// <summary>
        /// Date/Time Stamp for any Change in Definition for the Observation
        /// </summary>
        public System.DateTime DateTimeStampForAnyChangeInDefinitionForTheObservation
        {
            // An absent field maps to DateTime.MinValue, the same value the setter below treats as
            // meaning no date.
            get
            {
                HL7Field Field21 = this[21];
                if (Field21 == null) return System.DateTime.MinValue;
                return Field21.DateTimeValue;
            }
            set
            {
                System.DateTime val = value;
                // MinValue is the only empty marker. Any other value, including midnight of a real
                // date, is formatted and stored.
                if (val != System.DateTime.MinValue)
                {
                    // The custom format yields fourteen digits with no separators: four-digit
                    // year, then month, day, 24-hour hour, minute and second. Milliseconds and the
                    // DateTimeKind are dropped, so the stored text carries no time zone.
                    AppendField(new HL7Field(this, 21, val.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    // The cast to string makes the null literal bind to the HL7Field constructor
                    // that takes a string. Clearing the date therefore still appends a field at
                    // position 21, with a null value.
                    AppendField(new HL7Field(this, 21, (string)null));
                }
            }
        }
        /// <summary>
        /// Effective Date/Time of Change
        /// </summary>
        public System.DateTime EffectiveDateTimeOfChange
        {
            get
            {
                HL7Field Field22 = this[22];
                if (Field22 == null) return System.DateTime.MinValue;
                return Field22.DateTimeValue;
            }
            set
            {
                System.DateTime val = value;
                // Uses the same MinValue rule and format as the definition-change timestamp above,
                // applied to position 22. The two setters must be changed together if the format
                // or the empty marker changes.
                if (val != System.DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 22, val.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 22, (string)null));
                }
            }
        }
        /// <summary>
        /// Typical Turn-Around Time
        /// </summary>
        public string TypicalTurnAroundTime
        {
            get
            {
                HL7Field Field23 = this[23];
                if (Field23 == null) return null;
                return Field23.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 23, val));
            }
        }
        /// <summary>
        /// Processing Time
        /// </summary>
        public string ProcessingTime
        {
            get
            {
                HL7Field Field24 = this[24];
                if (Field24 == null) return null;
                return Field24.Value;
            }
            set
            {
                // Turn-around time and processing time are both stored as strings limited to 20.
                // No duration parsing happens in either setter.
                string val = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 24, val));
            }
        }
        /// <summary>
        /// Processing Priority
        /// </summary>
        public string ProcessingPriority
        {
            get
            {
                HL7Field Field25 = this[25];
                if (Field25 == null) return null;
                return Field25.Value;
            }
            set
            {
                // Both priority fields, here and at position 26, allow 40 characters.
                string val = HL7Field.CutString(value, 40);
                AppendField(new HL7Field(this, 25, val));
            }
        }
        /// <summary>
        /// Reporting Priority
        /// </summary>
        public string ReportingPriority
        {
            get
            {
                HL7Field Field26 = this[26];
                if (Field26 == null) return null;
                return Field26.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 40);
                AppendField(new HL7Field(this, 26, val));
            }
        }
        /// <summary>
        /// Outside Sites Where Observation May Be Performed
        /// </summary>
        public string OutsideSitesWhereObservationMayBePerformed
        {
            get
            {
                HL7Field Field27 = this[27];
                if (Field27 == null) return null;
                return Field27.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 27, val));
            }
        }
        /// <summary>
        /// Address of Outside Sites
        /// </summary>
        public string AddressOfOutsideSites
        {
            get
            {
                HL7Field Field28 = this[28];
                if (Field28 == null) return null;
                return Field28.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 28, val));
            }
        }
        /// <summary>
        /// Phone Number of Outside Site
        /// </summary>
        public string PhoneNumberOfOutsideSite
        {
            get
            {
                HL7Field Field29 = this[29];
                if (Field29 == null) return null;
                return Field29.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 29, val));
            }
        }
        /// <summary>
        /// Confidentiality Code
        /// </summary>
        public string ConfidentialityCode
        {
            get
            {
                HL7Field Field30 = this[30];
                if (Field30 == null) return null;
                return Field30.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 30, val));
            }
        }
        /// <summary>
        /// Observations Required to Interpret the Observation
        /// </summary>
        public string ObservationsRequiredToInterpretTheObservation
        {
            get
            {
                HL7Field Field31 = this[31];
                if (Field31 == null) return null;
                return Field31.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 31, val));
            }
        }
        /// <summary>
        /// Interpretation of Observations
        /// </summary>
        public string InterpretationOfObservations
        {
            get
            {
                HL7Field Field32 = this[32];
                if (Field32 == null) return null;
                return Field32.Value;
            }
            set
            {
                // Only this field and DescriptionOfTestMethods at position 41 use the 65536 limit,
                // by far the largest in the segment. Long interpretive text therefore fits here
                // where the 250 limit elsewhere would cut it.
                string val = HL7Field.CutString(value, 65536);
                AppendField(new HL7Field(this, 32, val));
            }
        }
        /// <summary>
        /// Contraindications to Observations
        /// </summary>
        public string ContraindicationsToObservations
        {
            get
            {
                HL7Field Field33 = this[33];
                if (Field33 == null) return null;
                return Field33.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 33, val));
            }
        }
        /// <summary>
        /// Reflex Tests/Observations
        /// </summary>
        public string ReflexTestsObservations
        {
            get
            {
                HL7Field Field34 = this[34];
                if (Field34 == null) return null;
                return Field34.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 34, val));
            }
        }
        /// <summary>
        /// Rules that Trigger Reflex Testing
        /// </summary>
        public string RulesThatTriggerReflexTesting
        {
            get
            {
                HL7Field Field35 = this[35];
                if (Field35 == null) return null;
                return Field35.Value;
            }
            set
            {
                // Rules that trigger reflex testing get 80, while the reflex tests themselves at
                // position 34 get 250.
                string val = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 35, val));
            }
        }
        /// <summary>
        /// Fixed Canned Message
        /// </summary>
        public string FixedCannedMessage
        {
            get
            {
                HL7Field Field36 = this[36];
                if (Field36 == null) return null;
                return Field36.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 36, val));
            }
        }
        /// <summary>
        /// Patient Preparation
        /// </summary>
        public string PatientPreparation
        {
            get
            {
                HL7Field Field37 = this[37];
                if (Field37 == null) return null;
                return Field37.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 200);
                AppendField(new HL7Field(this, 37, val));
            }
        }
        /// <summary>
        /// Procedure Medication
        /// </summary>
        public string ProcedureMedication
        {
            get
            {
                HL7Field Field38 = this[38];
                if (Field38 == null) return null;
                return Field38.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 38, val));
            }
        }
        /// <summary>
        /// Factors that May Affect the Observation
        /// </summary>
        public string FactorsThatMayAffectTheObservation
        {
            get
            {
                HL7Field Field39 = this[39];
                if (Field39 == null) return null;
                return Field39.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 200);
                AppendField(new HL7Field(this, 39, val));
            }
        }
        /// <summary>
        /// Service/Test/Observation Performance Schedule
        /// </summary>
        public string ServiceTestObservationPerformanceSchedule
        {
            get
            {
                HL7Field Field40 = this[40];
                if (Field40 == null) return null;
                return Field40.Value;
            }
            set
            {
                // The performance schedule is limited to 60, a value no other property in this
                // segment uses.
                string val = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 40, val));
            }
        }
        /// <summary>
        /// Description of Test Methods
        /// </summary>
        public string DescriptionOfTestMethods
        {
            get
            {
                HL7Field Field41 = this[41];
                if (Field41 == null) return null;
                return Field41.Value;
            }
            set
            {
                // This is the second and last property with the 65536 limit. Text that fits here
                // may still be cut if it is moved to a neighbouring field with 200 or 250.
                string val = HL7Field.CutString(value, 65536);
                AppendField(new HL7Field(this, 41, val));
            }
        }
        /// <summary>
        /// Kind of Quantity Observed
        /// </summary>
        public string KindOfQuantityObserved
        {
            get
            {
                HL7Field Field42 = this[42];
                if (Field42 == null) return null;
                return Field42.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 42, val));
            }
        }
        /// <summary>
        /// Point versus Interval
        /// </summary>
        public string PointVersusInterval
        {
            get
            {
                HL7Field Field43 = this[43];
                if (Field43 == null) return null;
                return Field43.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 43, val));
            }
        }
        /// <summary>
        /// Challenge Information
        /// </summary>
        public string ChallengeInformation
        {
            get
            {
                HL7Field Field44 = this[44];
                if (Field44 == null) return null;
                return Field44.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 200);
                AppendField(new HL7Field(this, 44, val));
            }
        }
        /// <summary>
        /// Relationship Modifier
        /// </summary>
        public string RelationshipModifier
        {
            get
            {
                HL7Field Field45 = this[45];
                if (Field45 == null) return null;
                return Field45.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 45, val));
            }
        }
        /// <summary>
        /// Target Anatomic Site of Test
        /// </summary>
        public string TargetAnatomicSiteOfTest
        {
            get
            {
                HL7Field Field46 = this[46];
                if (Field46 == null) return null;
                return Field46.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 46, val));
            }
        }
        /// <summary>
        /// Modality of Imaging Measurement
        /// </summary>
        public string ModalityOfImagingMeasurement
        {
            get
            {
                HL7Field Field47 = this[47];
                if (Field47 == null) return null;
                return Field47.Value;
            }
            set
            {
                // This is the highest position any property maps to. No property in the class
                // reads or writes a position beyond 47.
                string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 47, val));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        public OM1Segment(HL7Message message)
            : base(message)
        {
            // Position 0 holds the segment name, so a segment built this way starts with "OM1"
            // already stored, and the data properties begin at 1. The attach constructor below
            // skips this step.
            AppendField(new HL7Field(this, 0, "OM1"));
        }
        /// <summary>
        /// Attach to an existing segment
        /// </summary>
        /// <param name="segment">Existing segment in the message</param>
        public OM1Segment(HL7Segment segment) : base(segment.Message)
        {
            // Instead of writing a name at position 0, this adopts the field dictionary of the
            // given segment. The properties then read the fields already held there, and position
            // 0 holds whatever that segment had. The argument must not be null, since
            // segment.Message is read in the base call.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
