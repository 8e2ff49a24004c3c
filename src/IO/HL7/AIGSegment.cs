using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// Appointment Information - General Resource Segment
	/// </summary>
	public class AIGSegment : HL7Segment
	{
		/// <summary>
		/// Get/Set [AIG.1] Set ID - AIG
		/// </summary>
		public ushort SetID
		{
			get
			{
				// A missing field 1 reads as 0. Any stored value is read back through UShortValue.
				HL7Field fld = this[1];
				if (fld == null) return 0;
				return fld.UShortValue;
			}
			set
			{
				ushort intValue = value;
				// The Set ID is capped at 9999, so any larger ushort is stored as "9999".
				if (intValue > 9999)
					intValue = 9999;
				AppendField(new HL7Field(this, 1, intValue.ToString()));
			}
		}

		/// <summary>
		/// Get/Set [AIG.2] Segment Action Code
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
				// The action code is limited to 3 characters, and longer input is cut.
				string value2 = HL7Field.CutString(value, 3);
				AppendField(new HL7Field(this, 2, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIG.3] Resource ID
		/// </summary>
		public string ResourceID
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
		/// Get/Set [AIG.4] Resource Type
		/// </summary>
		public string ResourceType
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
		/// Get/Set [AIG.5] Resource Group
		/// </summary>
		public string ResourceGroup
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
		/// Get/Set [AIG.6] Resource Quantity
		/// </summary>
		public string ResourceQuantity
		{
			get
			{
				HL7Field fld = this[6];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The quantity is kept as text limited to 5 characters, so a number such as
				// "123456" becomes "12345".
				string value2 = HL7Field.CutString(value, 5);
				AppendField(new HL7Field(this, 6, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIG.7] Resource Quantity Units
		/// </summary>
		public string ResourceQuantityUnits
		{
			get
			{
				HL7Field fld = this[7];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 7, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIG.8] Start Date/Time
		/// </summary>
		public DateTime StartDateTime
		{
			get
			{
				// A missing field reads as DateTime.MinValue, the same value the setter treats as
				// "no date".
				HL7Field fld = this[8];
				if (fld == null) return DateTime.MinValue;
				return fld.DateTimeValue;
			}
			set
			{
				DateTime value2 = value;
				// DateTime.MinValue means "clear": the field is written with null instead of a
				// formatted date. Any other value becomes 14 digits of year, month, day, hour,
				// minute and second, with no fractions or offset.
				if (value2 != DateTime.MinValue)
					AppendField(new HL7Field(this, 8, value2.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 8, null));
			}
		}

		/// <summary>
		/// Get/Set [AIG.9] Start Date/Time Offset
		/// </summary>
		public string StartDateTimeOffset
		{
			get
			{
				HL7Field fld = this[9];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The offset is free text of at most 20 characters and is not checked as a number.
				string value2 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 9, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIG.10] Start Date/Time Offset Units
		/// </summary>
		public string StartDateTimeOffsetUnits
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
		/// Get/Set [AIG.11] Duration
		/// </summary>
		public string Duration
		{
			get
			{
				HL7Field fld = this[11];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The duration is text limited to 20 characters. Its units go separately in field
				// 12.
				string value2 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 11, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIG.12] Duration Units
		/// </summary>
		public string DurationUnits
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

		/// <summary>
		/// Get/Set [AIG.13] Allow Substitution Code
		/// </summary>
		public string AllowSubstitutionCode
		{
			get
			{
				HL7Field fld = this[13];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The substitution code is limited to 10 characters.
				string value2 = HL7Field.CutString(value, 10);
				AppendField(new HL7Field(this, 13, value2));
			}
		}

		/// <summary>
		/// Get/Set [AIG.14] Filler Status Code
		/// </summary>
		public string FillerStatusCode
		{
			get
			{
				HL7Field fld = this[14];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 14, value2));
			}
		}

		#region Constructors
		/// <summary>
		/// Appointment Information - General Resource Segment
		/// </summary>
		public AIGSegment(HL7Message message) : base(message)
		{
			// Field 0 carries the segment name "AIG".
			AppendField(new HL7Field(this, 0, "AIG"));
		}

		/// <summary>
		/// Appointment Information - General Resource Segment
		/// </summary>
		public AIGSegment(HL7Segment segment) : base(segment.Message)
		{
			// The source segment's fields are taken as they stand, including its field 0. No name
			// is added here.
			_FieldDictionary = segment._FieldDictionary;
		}
		#endregion

	}
}
