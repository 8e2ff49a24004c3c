using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// Appointment Information Segment
	/// </summary>
	public class AISSegment : HL7Segment
	{
		/// <summary>
		/// Get/Set [AIS.1] Set ID - AIS
		/// </summary>
		public ushort SetID
		{
			get
			{
				// A missing field 1 reads as 0.
				HL7Field fld = this[1];
				if (fld == null) return 0;
				return fld.UShortValue;
			}
			set
			{
				ushort intValue = value;
				// The Set ID is capped at 9999, so 12000 is stored as "9999".
				if (intValue > 9999)
					intValue = 9999;
				AppendField(new HL7Field(this, 1, intValue.ToString()));
			}
		}

		/// <summary>
		/// Get/Set [AIS.2] Segment Action Code
		/// </summary>
		public string SegmentActionCode
		{
			get
			{
				HL7Field fld = this[2];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The action code is cut to 3 characters.
				string value2 = HL7Field.CutString(value, 3);
				AppendField(new HL7Field(this, 2, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIS.3] Universal Service Identifier
		/// </summary>
		public string UniversalServiceIdentifier
		{
			get
			{
				HL7Field fld = this[3];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The service identifier is limited to 250 characters.
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 3, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIS.4] Start Date/Time
		/// </summary>
		public DateTime StartDateTime
		{
			get
			{
				// A missing start reads as DateTime.MinValue.
				HL7Field fld = this[4];
				if (fld == null) return DateTime.MinValue;
				return fld.DateTimeValue;
			}
			set
			{
				DateTime value2 = value;
				// DateTime.MinValue writes a null field. Other values are written as
				// yyyyMMddHHmmss, with seconds and without fractions.
				if (value2 != DateTime.MinValue)
					AppendField(new HL7Field(this, 4, value2.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 4, null));
			}
		}

		/// <summary>
		/// Get/Set [AIS.5] Start Date/Time Offset
		/// </summary>
		public string StartDateTimeOffset
		{
			get
			{
				HL7Field fld = this[5];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The offset is text of at most 20 characters. Its units go in field 6.
				string value2 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 5, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIS.6] Start Date/Time Offset Units
		/// </summary>
		public string StartDateTimeOffsetUnits
		{
			get
			{
				HL7Field fld = this[6];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 6, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIS.7] Duration
		/// </summary>
		public string Duration
		{
			get
			{
				HL7Field fld = this[7];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The duration is text limited to 20 characters. Its units go in field 8.
				string value2 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 7, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIS.8] Duration Units
		/// </summary>
		public string DurationUnits
		{
			get
			{
				HL7Field fld = this[8];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 8, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIS.9] Allow Substitution Code
		/// </summary>
		public string AllowSubstitutionCode
		{
			get
			{
				HL7Field fld = this[9];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The substitution code is limited to 10 characters.
				string value2 = HL7Field.CutString(value, 10);
				AppendField(new HL7Field(this, 9, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIS.10] Filler Status Code
		/// </summary>
		public string FillerStatusCode
		{
			get
			{
				HL7Field fld = this[10];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 10, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIS.11] Placer Supplemental Service Information
		/// </summary>
		public string PlacerSupplementalServiceInformation
		{
			get
			{
				HL7Field fld = this[11];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 11, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIS.12] Filler Supplemental Service Information
		/// </summary>
		public string FillerSupplementalServiceInformation
		{
			get
			{
				HL7Field fld = this[12];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 12, value2));
			}
		}

		#region Constructors
		/// <summary>
		/// Appointment Information Segment
		/// </summary>
		public AISSegment(HL7Message message) : base(message)
		{
			// Field 0 carries the segment name "AIS".
			AppendField(new HL7Field(this, 0, "AIS"));
		}

		/// <summary>
		/// Appointment Information Segment
		/// </summary>
		public AISSegment(HL7Segment segment) : base(segment.Message)
		{
			// The other segment's field dictionary is taken as is, with its existing field 0.
			_FieldDictionary = segment._FieldDictionary;
		}
		#endregion

	}
}
