using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// Appointment Information - Location Resource Segment
	/// </summary>
	public class AILSegment : HL7Segment
	{
		/// <summary>
		/// Get/Set [AIL.1] Set ID - AIL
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
				// Values above 9999 are stored as 9999, so the written ID never has more than four
				// digits.
				if (intValue > 9999)
					intValue = 9999;
				AppendField(new HL7Field(this, 1, intValue.ToString()));
			}
		}

		/// <summary>
		/// Get/Set [AIL.2] Segment Action Code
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
		/// Get/Set [AIL.3] Location Resource ID
		/// </summary>
		public string LocationResourceID
		{
			get
			{
				HL7Field fld = this[3];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 3, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIL.4] Location Type
		/// </summary>
		public string LocationType
		{
			get
			{
				HL7Field fld = this[4];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 4, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIL.5] Location Group
		/// </summary>
		public string LocationGroup
		{
			get
			{
				HL7Field fld = this[5];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 5, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIL.6] Start Date/Time
		/// </summary>
		public DateTime StartDateTime
		{
			get
			{
				// A missing start reads as DateTime.MinValue.
				HL7Field fld = this[6];
				if (fld == null) return DateTime.MinValue;
				return fld.DateTimeValue;
			}
			set
			{
				DateTime value2 = value;
				// Setting DateTime.MinValue writes a null field. Any other value is written as
				// yyyyMMddHHmmss, so seconds are kept and fractions are dropped.
				if (value2 != DateTime.MinValue)
					AppendField(new HL7Field(this, 6, value2.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 6, null));
			}
		}

		/// <summary>
		/// Get/Set [AIL.7] Start Date/Time Offset
		/// </summary>
		public string StartDateTimeOffset
		{
			get
			{
				HL7Field fld = this[7];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The offset is text of at most 20 characters. Its units go in field 8.
				string value2 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 7, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIL.8] Start Date/Time Offset Units
		/// </summary>
		public string StartDateTimeOffsetUnits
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
		/// Get/Set [AIL.9] Duration
		/// </summary>
		public string Duration
		{
			get
			{
				HL7Field fld = this[9];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The duration is text limited to 20 characters. Its units go in field 10.
				string value2 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 9, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIL.10] Duration Units
		/// </summary>
		public string DurationUnits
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
		/// Get/Set [AIL.11] Allow Substitution Code
		/// </summary>
		public string AllowSubstitutionCode
		{
			get
			{
				HL7Field fld = this[11];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The substitution code is limited to 10 characters.
				string value2 = HL7Field.CutString(value, 10);
				AppendField(new HL7Field(this, 11, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIL.12] Filler Status Code
		/// </summary>
		public string FillerStatusCode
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
		/// Appointment Information - Location Resource Segment
		/// </summary>
		public AILSegment(HL7Message message) : base(message)
		{
			// Field 0 carries the segment name "AIL".
			AppendField(new HL7Field(this, 0, "AIL"));
		}

		/// <summary>
		/// Appointment Information - Location Resource Segment
		/// </summary>
		public AILSegment(HL7Segment segment) : base(segment.Message)
		{
			// The other segment's field dictionary is taken directly, so its field 0 stays as the
			// name.
			_FieldDictionary = segment._FieldDictionary;
		}
		#endregion

	}
}
