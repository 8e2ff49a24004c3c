/*
 * Exposes positions 1 to 5 of an OVR segment as string properties, each reading raw field text or
 * null and writing through HL7Field.CutString and AppendField, with constructors that either tag a
 * new segment "OVR" or take over another segment's fields.
 */
namespace BRARETIA.IO.HL7
{
	public class OVRSegment : HL7Segment
	{
		/// <summary>
		/// BusinessRuleOverrideType
		/// </summary>
		public string BusinessRuleOverrideType
		{
			get
			{
				HL7Field field = this[1];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				// The override type and code at positions 1 and 2 take a limit of 705, the largest
				// used in these segment classes.
				string businessRuleOverrideType = HL7Field.CutString(value, 705);
				AppendField(new HL7Field(this, 1, businessRuleOverrideType));
			}
		}

		/// <summary>
		/// BusinessRuleOverrideCode
		/// </summary>
		public string BusinessRuleOverrideCode
		{
			get
			{
				HL7Field field = this[2];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string businessRuleOverrideCode = HL7Field.CutString(value, 705);
				AppendField(new HL7Field(this, 2, businessRuleOverrideCode));
			}
		}

		/// <summary>
		/// OverrideComments
		/// </summary>
		public string OverrideComments
		{
			get
			{
				HL7Field field = this[3];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string overrideComments = HL7Field.CutString(value, 200);
				AppendField(new HL7Field(this, 3, overrideComments));
			}
		}

		/// <summary>
		/// OverrideEnteredBy
		/// ST 250
		/// </summary>
		public string OverrideEnteredBy
		{
			get
			{
				HL7Field field = this[4];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string overrideEnteredBy = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 4, overrideEnteredBy));
			}
		}

		/// <summary>
		/// OverrideAuthorizedBy
		/// ST 250
		/// </summary>
		public string OverrideAuthorizedBy
		{
			get
			{
				HL7Field field = this[5];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string overrideAuthorizedBy = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 5, overrideAuthorizedBy));
			}
		}

		/// <summary>
		/// Writes "OVR" at position 0 for a new segment created for the given message.
		/// </summary>
		public OVRSegment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "OVR"));
		}

		/// <summary>
		/// Reuses the given segment's Message and field dictionary without writing or checking the
		/// tag.
		/// </summary>
		public OVRSegment(HL7Segment segment)
			: base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
