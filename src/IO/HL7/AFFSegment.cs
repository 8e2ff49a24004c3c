namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// Professional Affiliation Segment
	/// </summary>
	public class AFFSegment : HL7Segment
	{
		/// <summary>
		/// Get/Set [AFF.1] Set ID - AFF
		/// </summary>
		public ushort SetID
		{
			// Reads return 0 when the segment has no field at position 1, so a missing ID and an
			// ID of zero look the same.
			get
			{
				HL7Field fld = this[1];
				if (fld == null) return 0;
				return fld.UShortValue;
			}
			set
			{
				ushort intValue = value;
				// The value is clamped to four digits: 10000 or 65535 is written as "9999",
				// anything up to 9999 is written unchanged.
				if (intValue > 9999)
					intValue = 9999;
				AppendField(new HL7Field(this, 1, intValue.ToString()));
			}
		}

		/// <summary>
		/// Get/Set [AFF.2] Professional Organization
		/// </summary>
		public string ProfessionalOrganization
		{
			get
			{
				HL7Field fld = this[2];
				// A field that is not present reads as null, not as an empty string.
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// Text longer than 250 characters is cut to 250 before storing. Reading it back
				// gives the shortened value.
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 2, value2));
			}
		}

		/// <summary>
		/// Get/Set [AFF.3] Professional Organization Address
		/// </summary>
		public string ProfessionalOrganizationAddress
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
		/// Get/Set [AFF.4] Professional Organization Affiliation Date Rang
		/// </summary>
		public string ProfessionalOrganizationAffiliationDateRang
		{
			get
			{
				HL7Field fld = this[4];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The range text is limited to 52 characters, so a longer range loses its tail.
				string value2 = HL7Field.CutString(value, 52);
				AppendField(new HL7Field(this, 4, value2));
			}
		}

		/// <summary>
		/// Get/Set [AFF.5] Professional Affiliation Additional Information
		/// </summary>
		public string ProfessionalAffiliationAdditionalInformation
		{
			get
			{
				HL7Field fld = this[5];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 60);
				AppendField(new HL7Field(this, 5, value2));
			}
		}

		#region Constructors
		/// <summary>
		/// Professional Affiliation Segment
		/// </summary>
		public AFFSegment(HL7Message message) : base(message)
		{
			// Field 0 holds the segment name, so a new segment always starts with "AFF".
			AppendField(new HL7Field(this, 0, "AFF"));
		}

		/// <summary>
		/// Professional Affiliation Segment
		/// </summary>
		public AFFSegment(HL7Segment segment) : base(segment.Message)
		{
			// This takes the given segment's field dictionary as it is and does not add field 0.
			// The name comes from the source segment.
			_FieldDictionary = segment._FieldDictionary;
		}
		#endregion

	}
}
