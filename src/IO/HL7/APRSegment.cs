namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// Appointment Preferences Segment
	/// </summary>
	public class APRSegment : HL7Segment
	{
		/// <summary>
		/// Get/Set [APR.1] Time Selection Criteria
		/// </summary>
		public string TimeSelectionCriteria
		{
			// This segment has no Set ID, so the fields start directly at position 1.
			get
			{
				HL7Field fld = this[1];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The criteria text is limited to 80 characters.
				string value2 = HL7Field.CutString(value, 80);
				AppendField(new HL7Field(this, 1, value2));
			}
		}

		/// <summary>
		/// Get/Set [APR.2] Resource Selection Criteria
		/// </summary>
		public string ResourceSelectionCriteria
		{
			get
			{
				HL7Field fld = this[2];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 80);
				AppendField(new HL7Field(this, 2, value2));
			}
		}

		/// <summary>
		/// Get/Set [APR.3] Location Selection Criteria
		/// </summary>
		public string LocationSelectionCriteria
		{
			get
			{
				HL7Field fld = this[3];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 80);
				AppendField(new HL7Field(this, 3, value2));
			}
		}

		/// <summary>
		/// Get/Set [APR.4] Slot Spacing Criteria
		/// </summary>
		public string SlotSpacingCriteria
		{
			get
			{
				HL7Field fld = this[4];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// Slot spacing has a 250-character limit, unlike the 80-character criteria fields
				// before it.
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 4, value2));
			}
		}

		/// <summary>
		/// Get/Set [APR.5] Filler Override Criteria
		/// </summary>
		public string FillerOverrideCriteria
		{
			get
			{
				HL7Field fld = this[5];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The override criteria are cut to 15 characters.
				string value2 = HL7Field.CutString(value, 15);
				AppendField(new HL7Field(this, 5, value2));
			}
		}

		#region Constructors
		/// <summary>
		/// Appointment Preferences Segment
		/// </summary>
		public APRSegment(HL7Message message) : base(message)
		{
			// Field 0 carries the segment name "APR".
			AppendField(new HL7Field(this, 0, "APR"));
		}

		/// <summary>
		/// Appointment Preferences Segment
		/// </summary>
		public APRSegment(HL7Segment segment) : base(segment.Message)
		{
			// The other segment's fields, including field 0, are taken as they stand.
			_FieldDictionary = segment._FieldDictionary;
		}
		#endregion

	}
}
