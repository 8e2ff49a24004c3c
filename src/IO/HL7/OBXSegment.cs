using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Observation result segment. Position 0 holds "OBX" and positions 1 to 19 map the result
    /// fields. They follow the same null, MinValue and 9999 rules as the order segment.
    /// </summary>
    public class OBXSegment : HL7Segment
    {
        #region Class Members
        /// <summary>
        /// Sequence number.
        /// </summary>
        public UInt16 SetID
        {
            get
            {//1
                HL7Field field = this[1];
                // A missing set ID reads as 0, but writing 0 stores the text "0".
                return field == null ? (UInt16)0 : field.UShortValue;
            }
            set
            {
                UInt16 val = value;
                // Any value above 9999, up to 65535, is written as "9999".
                if (val > 9999)
                    val = 9999;

                base.AppendField(new HL7Field(this, 1, val.ToString()));
            }
        }

        /// <summary>
        /// The data type of the data contained in this OBX segment.
        /// </summary>
        public string ValueType
        {
            get
            {//2
                HL7Field field = this[2];
                return field == null ? null : field.Value;
            }
            set
            {
                // The data type code is limited to two characters, and it is not checked against
                // the value at position 5.
                string val = HL7Field.CutString(value, 2);
                base.AppendField(new HL7Field(this, 2, val));
            }
        }


        /// <summary>
        /// The observation identifier is the test number.
        /// </summary>
        public string ObservationIdentifier
        {
            get
            {//3
                HL7Field field = this[3];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 3, val));
            }
        }

        /// <summary>
        /// This field is used to differentiate between multiple observations 
        /// with the same observation identifier (OBX-3).
        /// </summary>
        public string ObservationSubID
        {
            get
            {//4
                HL7Field field = this[4];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 20);
                base.AppendField(new HL7Field(this, 4, val));
            }
        }


        /// <summary>
        /// The value of the analytic observation, such as 0.75 inch or 
        /// 7.5 mg/dl.  Carriage returns, tabs, and other formatting 
        /// characters can only be used in an OBX-5 when the OBX-2 data type 
        /// is TX (formatted text).
        /// </summary>
        public string ObservationValue
        {
            get
            {//5
                HL7Field field = this[5];
                return field == null ? null : field.Value;
            }
            set
            {
                // The observation value has no length cut, so long or formatted text passes
                // through whole. This setter does not check ValueType before accepting formatting
                // characters.
                string val = value;
                base.AppendField(new HL7Field(this, 5, val));
            }
        }

        public string Units
        {
            get
            {//6
                HL7Field field = this[6];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 6, val));
            }
        }


        /// <summary>
        /// Reference range for this observation (the same kind of information 
        /// as the reference range in the RF1 segment).
        /// </summary>
        public string ReferencesRange
        {
            get
            {//7
                HL7Field field = this[7];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 60);
                base.AppendField(new HL7Field(this, 7, val));
            }
        }


        /// <summary>
        /// Abnormal flags for the observation (the R component for the RF1 
        /// 5.1 Reference range.  See HL7 Table 0078 - Abnormal Flags in 
        /// Chapter 2, Control.
        /// </summary>
        public string AbnormalFlags
        {
            get
            {//8
                HL7Field field = this[8];
                return field == null ? null : field.Value;
            }
            set
            {
                // Five characters fit a flag code; longer input is cut.
                string val = HL7Field.CutString(value, 5);
                base.AppendField(new HL7Field(this, 8, val));
            }
        }


        /// <summary>
        /// The likelihood of the observation being normal on a scale of 
        /// 0.0 (abnormal) to 1.0 (normal), typically used in newborn screening.
        /// </summary>
        public string Probability
        {
            get
            {//9
                HL7Field field = this[9];
                return field == null ? null : field.Value;
            }
            set
            {
                // Probability is kept as text and is not parsed. The five-character limit fits a
                // value such as "0.125", and the 0.0 to 1.0 scale is not enforced here.
                string val = HL7Field.CutString(value, 5);
                base.AppendField(new HL7Field(this, 9, val));
            }
        }


        /// <summary>
        /// For laboratory applications, the N component of Reference range
        /// (5.1).  See HL7 Table 0080 - Nature of Abnormal Test in 
        /// Chapter 2, Control.
        /// </summary>
        public string NatureOfAbnormalTest
        {
            get
            {//10
                HL7Field field = this[10];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 2);
                base.AppendField(new HL7Field(this, 10, val));
            }
        }


        /// <summary>
        /// This component is how you send the status of an individual OBX.  
        /// For example, the results of an individual test on a panel may 
        /// be preliminary while other tests may be final.
        /// </summary>
        public string ObservationResultStatus
        {
            get
            {//11
                HL7Field field = this[11];
                return field == null ? null : field.Value;
            }
            set
            {
                // The result status is a single character, and longer input is cut.
                string val = HL7Field.CutString(value, 1);
                base.AppendField(new HL7Field(this, 11, val));
            }
        }


        /// <summary>
        /// Required only when the referenced range in this OBX field is 
        /// different than the most recently transmitted version.
        /// </summary>
        public DateTime EffectiveDateOfReferenceRange
        {
            get
            {//12
                HL7Field field = this[12];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime val = value;
                // MinValue clears the field with a null value; any other value is written as 14
                // digits without fractional seconds.
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 12, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 12, null));
            }
        }


        /// <summary>
        /// Field for system-specific local use.
        /// </summary>
        public string UserDefinedAccessChecks
        {
            get
            {//13
                HL7Field field = this[13];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 20);
                base.AppendField(new HL7Field(this, 13, val));
            }
        }


        public DateTime DateTimeOfTheObservation
        {
            get
            {//14
                HL7Field field = this[14];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime val = value;
                // Observation time uses the same sentinel and 14-digit format as the other dates.
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 14, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 14, null));
            }
        }


        /// <summary>
        /// Defines who produced the result.  Fields 15.1 and 15.2 are 
        /// required. Fields 15.3 through 15.9 are optional.
        /// </summary>
        public string ProducersID
        {
            get
            {//15
                HL7Field field = this[15];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 15, val));
            }
        }


        public string ResponsibleObserver
        {
            get
            {//16
                HL7Field field = this[16];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 16, val));
            }
        }


        public string ObservationMethod
        {
            get
            {//17
                HL7Field field = this[17];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 17, val));
            }
        }


        /// <summary>
        /// The unique instance identifier of the analyzer (device)  that&apos;s is 
        /// transmitting the results.
        /// </summary>
        public string EquipmentInstanceIdentifier
        {
            get
            {//18
                HL7Field field = this[18];
                return field == null ? null : field.Value;
            }
            set
            {
                // The equipment identifier is limited to 22 characters, the same width as the
                // order numbers in the request segment.
                string val = HL7Field.CutString(value, 22);
                base.AppendField(new HL7Field(this, 18, val));
            }
        }


        /// <summary>
        /// The time when the analysis was complete on the analyzing device.
        /// </summary>
        public DateTime DateTimeOfTheAnalysis
        {
            get
            {//19
                HL7Field field = this[19];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime val = value;
                // Analysis time uses the same sentinel and format, and nothing orders it against
                // the observation time.
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 19, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 19, null));
            }
        }

        #endregion Class Members

        public OBXSegment(HL7Message message)
            : base(message)
        {
            // The segment name is written at position 0 before any field setter runs.
            base.AppendField(new HL7Field(this, 0, "OBX"));
        }

        /// <summary>
        /// Takes over the given segment's field store and does not write position 0, so the name
        /// comes from the source segment.
        /// </summary>
        public OBXSegment(HL7Segment segment)
            : base(segment.Message)
        { base._FieldDictionary = segment._FieldDictionary; }
    }//	end of class


}
