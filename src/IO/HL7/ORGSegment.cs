/*
 * Wraps an ORG segment, positions 1 to 12, as typed properties over the HL7Segment field store.
 * Reads return null, or 0 for the set ID, when a position is empty. Writes format the value, apply
 * a CutString limit to text, and hand a new HL7Field to AppendField. The constructors either tag a
 * new segment "ORG" or take over an existing segment's fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
	public class ORGSegment : HL7Segment
	{
		/// <summary>
		/// SetIDORG
		/// </summary>
		public UInt16 SetID
		{
			// Returns 0 when position 1 is absent; otherwise the value comes from UShortValue, so
			// any parsing of the stored text happens there.
			get
			{
				HL7Field field = this[1];
				if (field == null)
					return 0;
				return field.UShortValue;
			}
			set
			{
				UInt16 setID = value;
				// SetID is clamped to 9999 before being written as plain decimal text: 65535
				// becomes "9999", and 7 becomes "7".
				if (setID > 9999)
					setID = 9999;

				AppendField(new HL7Field(this, 1, setID.ToString()));
			}
		}

		/// <summary>
		/// OrganizationUnitCode
		/// </summary>
		public string OrganizationUnitCode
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
				string organizationUnitCode = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 2, organizationUnitCode));
			}
		}

		/// <summary>
		/// OrganizationUnitTypeCode
		/// </summary>
		public string OrganizationUnitTypeCode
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
				string organizationUnitTypeCode = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 3, organizationUnitTypeCode));
			}
		}

		/// <summary>
		/// PrimaryOrgUnitIndicator
		/// </summary>
		public string PrimaryOrgUnitIndicator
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
				// Three properties here take a CutString limit of 1: PrimaryOrgUnitIndicator,
				// BoardApprovalIndicator and PrimaryCarePhysicianIndicator.
				string primaryOrgUnitIndicator = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 4, primaryOrgUnitIndicator));
			}
		}

		/// <summary>
		/// PractitionerOrgUnitIdentifier
		/// ST 60
		/// </summary>
		public string PractitionerOrgUnitIdentifier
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
				string practitionerOrgUnitIdentifier = HL7Field.CutString(value, 60 );
				AppendField(new HL7Field(this, 5, practitionerOrgUnitIdentifier));
			}
		}

		/// <summary>
		/// HealthCareProviderTypeCode
		/// ST 250
		/// </summary>
		public string HealthCareProviderTypeCode
		{
			get
			{
				HL7Field field = this[6];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string healthCareProviderTypeCode = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 6, healthCareProviderTypeCode));
			}
		}

		/// <summary>
		/// HealthCareProviderClassificationCode
		/// ST 250
		/// </summary>
		public string HealthCareProviderClassificationCode
		{
			get
			{
				HL7Field field = this[7];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string healthCareProviderClassificationCode = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 7, healthCareProviderClassificationCode));
			}
		}

		/// <summary>
		/// HealthCareProviderAreaOfSpecializationCode
		/// ST 250
		/// </summary>
		public string HealthCareProviderAreaOfSpecializationCode
		{
			get
			{
				HL7Field field = this[8];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string healthCareProviderAreaOfSpecializationCode = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 8, healthCareProviderAreaOfSpecializationCode));
			}
		}

		/// <summary>
		/// EffectiveDateRange
		/// ST 52
		/// </summary>
		public string EffectiveDateRange
		{
			get
			{
				HL7Field field = this[9];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				// The date range is stored as a single string with limit 52, not as DateTime
				// values, so no fourteen-digit date formatting applies to it.
				string effectiveDateRange = HL7Field.CutString(value, 52 );
				AppendField(new HL7Field(this, 9, effectiveDateRange));
			}
		}

		/// <summary>
		/// EmploymentStatusCode
		/// ST 250
		/// </summary>
		public string EmploymentStatusCode
		{
			get
			{
				HL7Field field = this[10];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string employmentStatusCode = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 10, employmentStatusCode));
			}
		}

		/// <summary>
		/// BoardApprovalIndicator
		/// ST 1
		/// </summary>
		public string BoardApprovalIndicator
		{
			get
			{
				HL7Field field = this[11];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string boardApprovalIndicator = HL7Field.CutString(value, 1 );
				AppendField(new HL7Field(this, 11, boardApprovalIndicator));
			}
		}

		/// <summary>
		/// PrimaryCarePhysicianIndicator
		/// ST 1
		/// </summary>
		public string PrimaryCarePhysicianIndicator
		{
			get
			{
				HL7Field field = this[12];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string primaryCarePhysicianIndicator = HL7Field.CutString(value, 1 );
				AppendField(new HL7Field(this, 12, primaryCarePhysicianIndicator));
			}
		}

		/// <summary>
		/// Writes "ORG" at position 0 so that a segment created for a message carries its tag from
		/// the start.
		/// </summary>
		public ORGSegment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "ORG"));
		}

		/// <summary>
		/// Adopts another segment's Message and _FieldDictionary; position 0 is not set here, so
		/// the tag is whatever the source segment already had.
		/// </summary>
		public ORGSegment(HL7Segment segment)
			: base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
