namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// Appointment Request Segment
	/// </summary>
	public class ARQSegment : HL7Segment
	{
		/// <summary>
		/// Get/Set [ARQ.1] Placer Appointment ID
		/// </summary>
		public string PlacerAppointmentID
		{
			// This segment has no Set ID, so position 1 is the placer appointment ID.
			get
			{
				HL7Field fld = this[1];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// Appointment IDs are limited to 75 characters. The parent IDs in fields 22 and 23
				// use the same limit.
				string value2 = HL7Field.CutString(value, 75);
				AppendField(new HL7Field(this, 1, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.2] Filler Appointment ID
		/// </summary>
		public string FillerAppointmentID
		{
			get
			{
				HL7Field fld = this[2];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 75);
				AppendField(new HL7Field(this, 2, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.3] Occurrence Number
		/// </summary>
		public string OccurrenceNumber
		{
			get
			{
				HL7Field fld = this[3];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The occurrence number is text of at most 5 characters and is not parsed as a
				// number.
				string value2 = HL7Field.CutString(value, 5);
				AppendField(new HL7Field(this, 3, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.4] Placer Group Number
		/// </summary>
		public string PlacerGroupNumber
		{
			get
			{
				HL7Field fld = this[4];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// Group and order numbers are limited to 22 characters. Fields 24 and 25 use the
				// same limit.
				string value2 = HL7Field.CutString(value, 22);
				AppendField(new HL7Field(this, 4, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.5] Schedule ID
		/// </summary>
		public string ScheduleID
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
		/// Get/Set [ARQ.6] Request Event Reason
		/// </summary>
		public string RequestEventReason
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
		/// Get/Set [ARQ.7] Appointment Reason
		/// </summary>
		public string AppointmentReason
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
		/// Get/Set [ARQ.8] Appointment Type
		/// </summary>
		public string AppointmentType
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
		/// Get/Set [ARQ.9] Appointment Duration
		/// </summary>
		public string AppointmentDuration
		{
			get
			{
				HL7Field fld = this[9];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The duration is text of at most 20 characters. Its units go in field 10.
				string value2 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 9, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.10] Appointment Duration Units
		/// </summary>
		public string AppointmentDurationUnits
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
		/// Get/Set [ARQ.11] Requested Start Date/Time Range
		/// </summary>
		public string RequestedStartDateTimeRange
		{
			get
			{
				HL7Field fld = this[11];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The range is one string of at most 53 characters, not a DateTime pair, so both
				// ends must fit within that length.
				string value2 = HL7Field.CutString(value, 53);
				AppendField(new HL7Field(this, 11, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.12] Priority - ARQ
		/// </summary>
		public string PriorityARQ
		{
			get
			{
				HL7Field fld = this[12];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// Priority is cut to 5 characters.
				string value2 = HL7Field.CutString(value, 5);
				AppendField(new HL7Field(this, 12, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.13] Repeating Interval
		/// </summary>
		public string RepeatingInterval
		{
			get
			{
				HL7Field fld = this[13];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The repeating interval allows up to 100 characters.
				string value2 = HL7Field.CutString(value, 100);
				AppendField(new HL7Field(this, 13, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.14] Repeating Interval Duration
		/// </summary>
		public string RepeatingIntervalDuration
		{
			get
			{
				HL7Field fld = this[14];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The interval duration is cut to 5 characters.
				string value2 = HL7Field.CutString(value, 5);
				AppendField(new HL7Field(this, 14, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.15] Placer Contact Person
		/// </summary>
		public string PlacerContactPerson
		{
			get
			{
				HL7Field fld = this[15];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 15, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.16] Placer Contact Phone Number
		/// </summary>
		public string PlacerContactPhoneNumber
		{
			get
			{
				HL7Field fld = this[16];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 16, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.17] Placer Contact Address
		/// </summary>
		public string PlacerContactAddress
		{
			get
			{
				HL7Field fld = this[17];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 17, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.18] Placer Contact Location
		/// </summary>
		public string PlacerContactLocation
		{
			get
			{
				HL7Field fld = this[18];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// Location fields are limited to 80 characters. Field 21 uses the same limit.
				string value2 = HL7Field.CutString(value, 80);
				AppendField(new HL7Field(this, 18, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.19] Entered By Person
		/// </summary>
		public string EnteredByPerson
		{
			get
			{
				HL7Field fld = this[19];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 19, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.20] Entered By Phone Number
		/// </summary>
		public string EnteredByPhoneNumber
		{
			get
			{
				HL7Field fld = this[20];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 20, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.21] Entered By Location
		/// </summary>
		public string EnteredByLocation
		{
			get
			{
				HL7Field fld = this[21];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 80);
				AppendField(new HL7Field(this, 21, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.22] Parent Placer Appointment ID
		/// </summary>
		public string ParentPlacerAppointmentID
		{
			get
			{
				HL7Field fld = this[22];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 75);
				AppendField(new HL7Field(this, 22, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.23] Parent Filler Appointment ID
		/// </summary>
		public string ParentFillerAppointmentID
		{
			get
			{
				HL7Field fld = this[23];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 75);
				AppendField(new HL7Field(this, 23, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.24] Placer Order Number
		/// </summary>
		public string PlacerOrderNumber
		{
			get
			{
				HL7Field fld = this[24];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 22);
				AppendField(new HL7Field(this, 24, value2));
			}
		}

		/// <summary>
		/// Get/Set [ARQ.25] Filler Order Number
		/// </summary>
		public string FillerOrderNumber
		{
			get
			{
				HL7Field fld = this[25];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 22);
				AppendField(new HL7Field(this, 25, value2));
			}
		}

		#region Constructors
		/// <summary>
		/// Appointment Request Segment
		/// </summary>
		public ARQSegment(HL7Message message) : base(message)
		{
			// Field 0 carries the segment name "ARQ".
			AppendField(new HL7Field(this, 0, "ARQ"));
		}

		/// <summary>
		/// Appointment Request Segment
		/// </summary>
		public ARQSegment(HL7Segment segment) : base(segment.Message)
		{
			// The source segment's field dictionary is reused directly, and no name field is
			// added.
			_FieldDictionary = segment._FieldDictionary;
		}
		#endregion

	}
}
