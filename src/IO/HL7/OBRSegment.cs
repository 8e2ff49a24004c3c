using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Observation request segment. Position 0 holds "OBR" and positions 1 to 49 map the order
    /// fields. String setters cut input to each field's limit. Dates use the 14-digit
    /// yyyyMMddHHmmss form, with DateTime.MinValue meaning unset. The set ID and container count
    /// are clamped to 9999.
    /// </summary>
    public class OBRSegment : HL7Segment
    {
        #region Class Members
        public UInt16 SetID
        {
            get
            {//1
                HL7Field field = this[1];
                // A missing field reads as 0, but writing 0 stores the text "0", so 0 does not
                // clear the field.
                return field == null ? (UInt16)0 : field.UShortValue;
            }
            set
            {
                UInt16 val = value;
                // Values from 10000 to 65535 all collapse to 9999, and the caller gets no sign
                // that the number changed.
                if (val > 9999)
                    val = 9999;

                base.AppendField(new HL7Field(this, 1, val.ToString()));
            }
        }

        /// <summary>
        /// This is the primary means of matching an OBR with related Order 
        /// related segments OBX, NTE, SPM, CTD.
        /// </summary>
        public string PlacerOrderNumber
        {
            get
            {//2
                HL7Field field = this[2];
                return field == null ? null : field.Value;
            }
            set
            {
                // The placer and filler order numbers share a 22-character limit, so both
                // identifiers are held to the same width.
                string val = HL7Field.CutString(value, 22);
                base.AppendField(new HL7Field(this, 2, val));
            }
        }

        /// <summary>
        /// This is identical to the ORC-3-filler order number. 
        /// It is the primary means of matching an OBR with OBX, NTE, and CTD 
        /// segments that usually only appear in unsolicited updates.
        /// </summary>
        public string FillerOrderNumber
        {
            get
            {//3
                HL7Field field = this[3];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 22);
                base.AppendField(new HL7Field(this, 3, val));
            }
        }

        public string UniversalServiceIdentifier
        {
            get
            {//4
                HL7Field field = this[4];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 4, val));
            }
        }

        public string Priority
        {
            get
            {//5
                HL7Field field = this[5];
                return field == null ? null : field.Value;
            }
            set
            {
                // Two characters fit a one- or two-letter priority code; longer input is cut.
                string val = HL7Field.CutString(value, 2);
                base.AppendField(new HL7Field(this, 5, val));
            }
        }

        public DateTime RequestedDateTime
        {
            get
            {//6
                // Every date getter in this segment returns DateTime.MinValue for an empty
                // position, which is the same value the setters treat as "clear this field".
                HL7Field field = this[6];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime val = value;
                // MinValue clears the field with a null value. Any other value is written as 14
                // digits, so milliseconds and the DateTimeKind are not kept and reading back can
                // differ from what was set.
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 6, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 6, null));
            }
        }

        /// <summary>
        /// The date/time of the start of the observation.
        /// </summary>
        public DateTime ObservationDateTime
        {
            get
            {//7
                HL7Field field = this[7];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // This uses the same format as RequestedDateTime, and nothing here ties it to
                // ObservationEndDateTime.
                DateTime val = value;
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 7, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 7, null));
            }
        }


        /// <summary>
        /// The date/time of the end of observation; can be used in waveform result 
        /// to define a time interval, starting at observation date/time, 
        /// for which the waveforms are to be found.
        /// </summary>
        public DateTime ObservationEndDateTime
        {
            get
            {//8
                HL7Field field = this[8];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // The end is stored independently of the start, and nothing here requires it to be
                // later.
                DateTime val = value;
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 8, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 8, null));
            }
        }

        public string CollectionVolume
        {
            get
            {//9
                HL7Field field = this[9];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 20);
                base.AppendField(new HL7Field(this, 9, val));
            }
        }

        public string CollectorIdentifier
        {
            get
            {//10
                HL7Field field = this[10];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 10, val));
            }
        }

        public string SpecimenActionCode
        {
            get
            {//11
                HL7Field field = this[11];
                return field == null ? null : field.Value;
            }
            set
            {
                // The specimen action code is a single character; longer input is cut.
                string val = HL7Field.CutString(value, 1);
                base.AppendField(new HL7Field(this, 11, val));
            }
        }

        public string DangerCode
        {
            get
            {//12
                HL7Field field = this[12];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 12, val));
            }
        }


        /// <summary>
        /// Relevant clinical condition or history.
        /// </summary>
        public string RelevantClinicalInformation
        {
            get
            {//13
                HL7Field field = this[13];
                return field == null ? null : field.Value;
            }
            set
            {
                // Clinical information and specimen source allow 300 characters, more than the 250
                // used by most text fields in this segment.
                string val = HL7Field.CutString(value, 300);
                base.AppendField(new HL7Field(this, 13, val));
            }
        }

        public DateTime SpecimenReceivedDateTime
        {
            get
            {//14
                HL7Field field = this[14];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Specimen receipt time uses the same MinValue sentinel and 14-digit format as the
                // other dates.
                DateTime val = value;
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 14, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 14, null));
            }
        }


        /// <summary>
        /// The anatomical source of the specimen of this test order.  For example, 
        /// Blood, Serum, Urine, Tissue, Amniotic Fluid, CSF, Plasma, Biopsy, etc.
        /// </summary>
        public string SpecimenSource
        {
            get
            {//15
                HL7Field field = this[15];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 300);
                base.AppendField(new HL7Field(this, 15, val));
            }
        }


        /// <summary>
        /// The person responsible for the provision of the order.
        /// </summary>
        public string OrderingProvider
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

        /// <summary>
        /// A telephone number associated with the person who ordered the test.
        /// </summary>
        public string OrderCallbackPhoneNumber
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
        /// In OBR-18 through OBR-21 allow placers and fillers to add 
        /// appropriate information that can be used to verify a result report 
        /// (e.g., to include on a order requisition so that it is available on a 
        /// result report for identification purposes).
        /// </summary>
        public string PlacerField1
        {
            get
            {//18
                HL7Field field = this[18];
                return field == null ? null : field.Value;
            }
            set
            {
                // Positions 18 to 21 are written as given, with no length cut, so the caller alone
                // controls their size.
                string val = value;
                base.AppendField(new HL7Field(this, 18, val));
            }
        }

        public string PlacerField2
        {
            get
            {//19
                HL7Field field = this[19];
                return field == null ? null : field.Value;
            }
            set
            {
                // This is stored without a length cut, like PlacerField1.
                string val = value;
                base.AppendField(new HL7Field(this, 19, val));
            }
        }

        public string FillerField1
        {
            get
            {//20
                HL7Field field = this[20];
                return field == null ? null : field.Value;
            }
            set
            {
                // This is stored without a length cut, like PlacerField1.
                string val = value;
                base.AppendField(new HL7Field(this, 20, val));
            }
        }

        public string FillerField2
        {
            get
            {//21
                HL7Field field = this[21];
                return field == null ? null : field.Value;
            }
            set
            {
                // This is stored without a length cut, like PlacerField1.
                string val = value;
                base.AppendField(new HL7Field(this, 21, val));
            }
        }


        /// <summary>
        /// The date and time at which the result report has been updated to 
        /// the value reflected by the OBR status field.  For example, if the 
        /// status is F (final), the date and time the report became final.
        /// </summary>
        public DateTime ResultsReportStatusChangeDateTime
        {
            get
            {//22
                HL7Field field = this[22];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime val = value;
                // The format and MinValue handling match the other date setters, so a cleared
                // status change time reads back as DateTime.MinValue.
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 22, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 22, null));
            }
        }


        /// <summary>
        /// OBR-23, OBR-24, OBR-38 can be used to pass billing information about this OBR.
        /// </summary>
        public string ChargeToPractice
        {
            get
            {//23
                HL7Field field = this[23];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 40);
                base.AppendField(new HL7Field(this, 23, val));
            }
        }

        public string DiagnosticServSectID
        {
            get
            {//24
                HL7Field field = this[24];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 10);
                base.AppendField(new HL7Field(this, 24, val));
            }
        }


        /// <summary>
        /// The status of the OBR, indicating whether it is preliminary, complete, 
        /// being modified, deleted, or other.
        /// </summary>
        public string ResultStatus
        {
            get
            {//25
                HL7Field field = this[25];
                return field == null ? null : field.Value;
            }
            set
            {
                // The status is a single character, and longer input is cut.
                string val = HL7Field.CutString(value, 1);
                base.AppendField(new HL7Field(this, 25, val));
            }
        }


        /// <summary>
        /// This is the parent result for observations that require an OBX segment.  
        /// (Used only when the parent observation (and its OBR) reports an antibiotic 
        /// susceptibility whose individual suscep-tibility observations are each sent 
        /// in an OBX segment.)  The first field (result id is the value of OBX-3 
        /// of the parent antibiotic observation and its sub ID (if applicable)).  
        /// This append sub ID in OBX-4.
        /// </summary>
        public string ParentResult
        {
            get
            {//26
                HL7Field field = this[26];
                return field == null ? null : field.Value;
            }
            set
            {
                // At 400 characters this is the widest limit in the segment. It leaves room for
                // the parent's observation identifier together with its sub ID, as described
                // above.
                string val = HL7Field.CutString(value, 400);
                base.AppendField(new HL7Field(this, 26, val));
            }
        }


        /// <summary>
        /// OBR-27 (Quantity/Timing) is included in this definition because it 
        /// collates the ISO 2382 concepts of start and end date/time of service.
        /// </summary>
        public string QuantityTiming
        {
            get
            {//27
                HL7Field field = this[27];
                return field == null ? null : field.Value;
            }
            set
            {
                // Quantity/timing is held as one flat string of up to 200 characters, and no
                // component parsing happens here.
                string val = HL7Field.CutString(value, 200);
                base.AppendField(new HL7Field(this, 27, val));
            }
        }


        public string ResultCopiesTo
        {
            get
            {//28
                HL7Field field = this[28];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 28, val));
            }
        }


        public string Parent
        {
            get
            {//29
                HL7Field field = this[29];
                return field == null ? null : field.Value;
            }
            set
            {
                // The parent reference is kept as plain text of up to 200 characters and is not
                // checked against any other segment.
                string val = HL7Field.CutString(value, 200);
                base.AppendField(new HL7Field(this, 29, val));
            }
        }


        public string TransportationMode
        {
            get
            {//30
                HL7Field field = this[30];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 20);
                base.AppendField(new HL7Field(this, 30, val));
            }
        }


        /// <summary>
        /// This repeating field serves as an initial comment field in addition 
        /// to providing a code identifying the reason for the study.
        /// </summary>
        public string ReasonForStudy
        {
            get
            {//31
                HL7Field field = this[31];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 31, val));
            }
        }


        /// <summary>
        /// This field contains the name of the principal interpreter of the 
        /// procedure or procedures associated with this OBR segment.  
        /// For example, the name of the radiologist.
        /// </summary>
        public string PrincipalResultInterpreter
        {
            get
            {//32
                HL7Field field = this[32];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 200);
                base.AppendField(new HL7Field(this, 32, val));
            }
        }


        /// <summary>
        /// The assistant (or assistants) to the principal interpreter.
        /// </summary>
        public string AssistantResultInterpreter
        {
            get
            {//33
                HL7Field field = this[33];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 200);
                base.AppendField(new HL7Field(this, 33, val));
            }
        }


        /// <summary>
        /// The technician (or technicians) who performed the test (or tests)  
        /// associated with this results report.
        /// </summary>
        public string Technician
        {
            get
            {//34
                HL7Field field = this[34];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 200);
                base.AppendField(new HL7Field(this, 34, val));
            }
        }


        /// <summary>
        /// The transcriptionist or transcriptionists.
        /// </summary>
        public string Transcriptionist
        {
            get
            {//35
                HL7Field field = this[35];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 200);
                base.AppendField(new HL7Field(this, 35, val));
            }
        }


        public DateTime ScheduledDateTime
        {
            get
            {//36
                HL7Field field = this[36];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime val = value;
                // Scheduled time uses the same MinValue sentinel and 14-digit format as the other
                // dates.
                if (val != DateTime.MinValue)
                    base.AppendField(new HL7Field(this, 36, val.ToString("yyyyMMddHHmmss")));
                else
                    base.AppendField(new HL7Field(this, 36, null));
            }
        }


        /// <summary>
        /// Number of sample containers associated with the test order.
        /// </summary>
        public UInt16 NumberOfSampleContainers
        {
            get
            {//37
                HL7Field field = this[37];
                // A missing count reads as 0, but a count written as 0 is stored as "0".
                return field == null ? (UInt16)0 : field.UShortValue;
            }
            set
            {
                UInt16 val = value;
                // Container counts above 9999 are clamped to 9999, the same four-digit ceiling as
                // SetID.
                if (val > 9999)
                    val = 9999;

                base.AppendField(new HL7Field(this, 37, val.ToString()));
            }
        }


        public string TransportLogisticsOfCollectedSample
        {
            get
            {//38
                HL7Field field = this[38];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 38, val));
            }
        }


        /// <summary>
        /// The institution or person who collected the sample associated with this schedule.
        /// For example, EMS, Blood Bank, Phlebotomy, Main Lab.
        /// </summary>
        public string CollectorsComment
        {
            get
            {//39
                HL7Field field = this[39];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 39, val));
            }
        }


        public string TransportArrangementResponsibility
        {
            get
            {//40
                HL7Field field = this[40];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 40, val));
            }
        }


        public string TransportArranged
        {
            get
            {//41
                HL7Field field = this[41];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 30);
                base.AppendField(new HL7Field(this, 41, val));
            }
        }


        public string EscortRequired
        {
            get
            {//42
                HL7Field field = this[42];
                return field == null ? null : field.Value;
            }
            set
            {
                // The escort flag is a single character, and longer input is cut.
                string val = HL7Field.CutString(value, 1);
                base.AppendField(new HL7Field(this, 42, val));
            }
        }


        public string PlannedPatientTransportComment
        {
            get
            {//43
                HL7Field field = this[43];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 43, val));
            }
        }

        public string ProcedureCode
        {
            get
            {//44
                HL7Field field = this[44];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 44, val));
            }
        }


        public string ProcedureCodeModifier
        {
            get
            {//45
                HL7Field field = this[45];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 45, val));
            }
        }

        public string PlacerSupplementalServiceInformation
        {
            get
            {//46
                HL7Field field = this[46];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 46, val));
            }
        }


        public string FillerSupplementalServiceInformation
        {
            get
            {//47
                HL7Field field = this[47];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 47, val));
            }
        }


        public string MedicallyNecessaryDuplicateProcedureReason
        {
            get
            {//48
                HL7Field field = this[48];
                return field == null ? null : field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                base.AppendField(new HL7Field(this, 48, val));
            }
        }


        public string ResultHandling
        {
            get
            {//49
                HL7Field field = this[49];
                return field == null ? null : field.Value;
            }
            set
            {
                // Position 49 is the last field this class maps and holds a two-character code.
                string val = HL7Field.CutString(value, 2);
                base.AppendField(new HL7Field(this, 49, val));
            }
        }
        #endregion Class Members

        /// <summary>
        /// The segment name is written at position 0 first, so the segment starts with its type
        /// before any field setter runs.
        /// </summary>
        public OBRSegment(HL7Message message)
            : base(message)
        {
            base.AppendField(new HL7Field(this, 0, "OBR"));
        }

        /// <summary>
        /// Takes over the given segment's field store instead of building one. It does not write
        /// position 0, so the name comes from the source segment.
        /// </summary>
        public OBRSegment(HL7Segment segment)
            : base(segment.Message)
        { base._FieldDictionary = segment._FieldDictionary; }
    }//	end of class

}
