/*
 * Presents fields 1 to 23 of the TXA segment as properties on top of HL7Segment's indexer and
 * AppendField. Strings are cut to per-field widths by HL7Field.CutString, SetID is clamped to
 * 9999, and the four DateTime fields at 4, 6, 7 and 8 are written as yyyyMMddHHmmss text. A
 * missing field reads as null, 0 or DateTime.MinValue. Writing DateTime.MinValue stores a field
 * with a null value, so MinValue is the empty marker both ways. A new segment gets TXA in field 0,
 * while the second constructor takes its fields from an existing segment.
 */
using System;


namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Each property is bound to one field number, used both by the getter's this[n] and by the
    /// setter's HL7Field; the numbers run from 1 to 23 with no gaps.
    /// </summary>
    public class TXASegment : HL7Segment
    {
        /// <summary>
        /// /// 10.3.1 Set ID (SI4.004) 00939
        /// /// </summary>        
        public ushort SetID
        {
            // A missing field 1 reads as 0.
            get
            {
                HL7Field field = this[1];

                if (field == null)
                {
                    return 0;                
                }

                return field.UShortValue;
            }
            // A value of 9999 or less is stored as written; 65535, the largest ushort, is stored
            // as 9999.
            set
            {
                ushort setId = value;

                if (setId > 9999)
                {
                    setId = 9999;
                }

                AppendField(new HL7Field(this, 1, setId.ToString()));
            }
        }

        /// <summary>
        /// 10.3.2 DocumentType (IS1.030) 00940
        /// </summary>
        public string DocumentType
        {
            get
            {
                HL7Field field = this[2];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            // The document type passes width 30, the same width used for fields 12, 13, 16 and 21.
            set
            {
                string str = HL7Field.CutString(value, 30);

                AppendField(new HL7Field(this, 2, str));
            }
        }

        /// <summary>
        /// 	10.3.3 Document Content Presentation (ID1.002) 00941
        /// /// </summary>        
        public string DocumentContentPresentation
        {
            get
            {
                HL7Field field = this[3];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            // Width 2 here, and also for the status fields 17 to 20.
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 3, str));
            }
        }

        /// <summary>
        /// 10.3.4 ActivityDateTime (TS0.026) 00942
        /// </summary>
        public DateTime ActivityDateTime
        {
            // Returns DateTime.MinValue for a missing field 4; for a present field the conversion
            // is done by HL7Field.DateTimeValue.
            get
            {
                HL7Field field = this[4];

                if (field == null)
                {
                    return DateTime.MinValue;
                }

                return field.DateTimeValue;
            }
            // A value other than MinValue is written as 14 characters, yyyyMMddHHmmss, so
            // milliseconds and the DateTime's Kind are not stored.
            set
            {
                DateTime date = value;

                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 4, date.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    // DateTime.MinValue stores field 4 with a null value instead of the formatted
                    // minimum date.
                    AppendField(new HL7Field(this, 4, null));
                }
            }
        }

        /// <summary>
        /// 10.3.5 PrimaryActivityProviderCode/Name (XCN2.250) 00943
        /// </summary>
        public string PrimaryActivityProvider
        {
            get
            {
                HL7Field field = this[5];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            // Provider names in field 5 pass 250; the same width applies to fields 9, 10, 11, 22
            // and 23.
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 5, str));
            }
        }

        /// <summary>
        /// 	10.3.6 Origination DateTime (TS0.026) 00944
        /// /// </summary>        
        public DateTime OriginationDateTime
        {
            // The origination time follows the same MinValue rule as ActivityDateTime, but on
            // field 6.
            get
            {
                HL7Field field = this[6];

                if (field == null)
                {
                    return DateTime.MinValue;                
                }

                return field.DateTimeValue;
            }
            // Field 6 uses the full date-and-time pattern; each of the four time setters carries
            // its own format literal, so changing one leaves the others as they are.
            set
            {
                DateTime date = value;

                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 6, date.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 6, null));
                }
            }
        }

        /// <summary>
        /// 10.3.7 TranscriptionDateTime (TS0.026) 00945
        /// </summary>
        public DateTime TranscriptionDateTime
        {
            get
            {
                HL7Field field = this[7];

                if (field == null)
                {
                    return DateTime.MinValue;
                }

                return field.DateTimeValue;
            }
            // The transcription time uses the same 14-character format and MinValue handling as
            // fields 4 and 6.
            set
            {
                DateTime date = value;

                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 7, date.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 7, null));
                }
            }
        }

        /// <summary>
        /// 10.3.8 EditDateTime (TS.026) 00946
        /// </summary>
        public DateTime EditDateTime
        {
            get
            {
                HL7Field field = this[8];

                if (field == null)
                {
                    return DateTime.MinValue;
                }

                return field.DateTimeValue;
            }
            // The edit time on field 8 is the last of the four time fields, and like the others it
            // pairs MinValue with a null field value.
            set
            {
                DateTime date = value;

                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 8, date.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 8, null));
                }
            }
        }

        /// <summary>
        /// 10.3.9 Originator Code/Name (XCN2.250) 00947
        /// </summary>
        public string Originator
        {
            get
            {
                HL7Field field = this[9];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 9, str));
            }
        }

        /// <summary>
        /// 10.3.10 Assigned Document Authenticator (XCN.250) 00948
        /// </summary>
        public string AssignedDocumentAuthenticator
        {
            get
            {
                HL7Field field = this[10];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 10, str));
            }
        }

        /// <summary>
        /// /// 10.3.11 Transcriptionist Code/Name (XCN.250) 00949
        /// /// </summary>        
        public string Transcriptionist
        {
            get
            {
                HL7Field field = this[11];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 11, str));
            }
        }

        /// <summary>
        /// 	10.3.12 Unique Document Number (EI1.030) 00950
        /// /// </summary>        
        public string UniqueDocumentNumber
        {
            get
            {
                HL7Field field = this[12];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            // The document numbers in fields 12 and 13 pass 30, while the order numbers in 14 and
            // 15 pass 22.
            set
            {
                string str = HL7Field.CutString(value, 30);

                AppendField(new HL7Field(this, 12, str));
            }
        }

        /// <summary>
        /// /// 10.3.13 Parent Document Number (EI.030) 00951
        /// /// </summary>        
        public string ParentDocumentNumber
        {
            get
            {
                HL7Field field = this[13];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 30);

                AppendField(new HL7Field(this, 13, str));
            }
        }

        /// <summary>
        /// /// 10.3.14 Placer Order Number (EI2.22) 00952
        /// /// </summary>        
        public string PlacerOrderNumber
        {
            get
            {
                HL7Field field = this[14];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            // Width 22 for the placer order number; the filler order number in field 15 uses the
            // same width.
            set
            {
                string str = HL7Field.CutString(value, 22);

                AppendField(new HL7Field(this, 14, str));
            }
        }

        /// <summary>
        /// 	10.3.15 Filler Order Number (EI2.22) 00953
        /// /// </summary>        
        public string FillerOrderNumber
        {
            get
            {
                HL7Field field = this[15];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 22);

                AppendField(new HL7Field(this, 15, str));
            }
        }

        /// <summary>
        /// 10.3.16 Unique Document File Name (ST.030) 00954
        /// </summary>
        public string UniqueDocumentFileName
        {
            get
            {
                HL7Field field = this[16];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 30);

                AppendField(new HL7Field(this, 16, str));
            }
        }

        /// <summary>
        /// 10.3.17 DocumentCompletionStatus (ID2.002) 00955
        /// </summary>
        public string DocumentCompletionStatus
        {
            get
            {
                HL7Field field = this[17];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 17, str));
            }
        }

        /// <summary>
        /// /// 10.3.18 DocumentConfidentialityStatus (ID2.002) 00956
        /// /// </summary>        
        public string DocumentConfidentialityStatus
        {
            get
            {
                HL7Field field = this[18];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            // The confidentiality status passes width 2, like the other status fields.
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 18, str));
            }
        }
        
        /// <summary>
        /// 10.3.19 Document Availability Status (ID2.002) 00957
        /// </summary>
        public string DocumentAvailabilityStatus
        {
            get
            {
                HL7Field field = this[19];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 19, str));
            }
        }

        /// <summary>
        /// 10.3.20 Document Storage Status (ID2.002) 00958
        /// </summary>
        public string DocumentStorageStatus
        {
            get
            {
                HL7Field field = this[20];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 20, str));
            }
        }

        /// <summary>
        /// 10.3.21 DocumentChangeReason (ST.030) 00959
        /// </summary>
        public string DocumentChangeReason
        {
            get
            {
                HL7Field field = this[21];

                if (field == null)
                {
                    return null;
                }

                return field.Value;
            }
            set
            {
                string str = HL7Field.CutString(value, 30);

                AppendField(new HL7Field(this, 21, str));
            }
        }

        /// <summary>
        /// 	10.3.22 Authentication (XCN2.250) 01319
        /// /// </summary>        
        public string AuthenticationPersonTimeStamp
        {
            get
            {
                HL7Field field = this[22];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            // The property name differs from its field label, but the number 22 alone decides
            // where the value goes.
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 22, str));
            }
        }

        /// <summary>
        /// 	10.3.23 Distributed Copies (XCN2.250) 01320
        /// /// </summary>        
        public string DistributedCopies
        {
            get
            {
                HL7Field field = this[23];

                if (field == null)
                {
                    return null;                
                }

                return field.Value;
            }
            // Field 23 is the highest number this class writes.
            set
            {
                string str = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 23, str));
            }
        }

        /// <summary>
        /// Puts the TXA type name into field 0; no numbered property writes field 0, so this is the
        /// only place in this class that sets it.
        /// </summary>
        public TXASegment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, SegmentType.TXA.ToString()));
        }

        /// <summary>
        /// Takes the Message and the field dictionary of another segment; field 0 and all values
        /// come from that segment without the widths, the clamp or the date formatting of the
        /// setters.
        /// </summary>
        public TXASegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
