/*
 * Exposes the HL7 practitioner detail segment as typed properties, reading each field through the
 * base indexer and writing a new HL7Field through AppendField. Text goes through
 * HL7Field.CutString with a limit for each field, and the set id is clamped to 9999. The two
 * practice dates are written without a time of day. Construct from a message for a fresh segment,
 * or from an existing segment to reuse its fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// Typed view over a PRA segment; PrimaryKey is field 1 and SetID field 12.
	/// </summary>
	public class PRASegment : HL7Segment
	{
		public string PrimaryKey
		{
			get
			{
				HL7Field f = this[1];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 1, v));
			}
		}
		public string PractitionerGroup
		{
			get
			{
				HL7Field f = this[2];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 2, v));
			}
		}
		public string PractitionerCategory
		{
			get
			{
				HL7Field f = this[3];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 3);
				AppendField(new HL7Field(this, 3, v));
			}
		}
		public string ProviderBilling
		{
			get
			{
				HL7Field f = this[4];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 4, v));
			}
		}
		public string Specialty
		{
			get
			{
				HL7Field f = this[5];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 112);
				AppendField(new HL7Field(this, 5, v));
			}
		}
		public string PractitionerIDNumbers
		{
			get
			{
				HL7Field f = this[6];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 99);
				AppendField(new HL7Field(this, 6, v));
			}
		}
		public string Privileges
		{
			get
			{
				HL7Field f = this[7];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 770);
				AppendField(new HL7Field(this, 7, v));
			}
		}
		public DateTime DateEnteredPractice
		{
			get
			{
				HL7Field f = this[8];
				if (f == null) return DateTime.MinValue;
				return f.DateTimeValue;
			}
			set
			{
				DateTime v = value;
				// MinValue is the "no date" marker. The setter writes a null value for it, and the
				// getter returns it when field 8 is missing. DateLeftPractice uses the same rule.
				if (v != DateTime.MinValue)
				{
					// Uses a date-only format, so 9 May 2001 15:30 is written as "20010509". The
					// time of day is not stored, unlike the 14-digit stamps of the other segments.
					AppendField(new HL7Field(this, 8, v.ToString("yyyyMMdd")));
				}
				else
				{
					AppendField(new HL7Field(this, 8, null));
				}
			}
		}
		public string EventReportTimingType
		{
			get
			{
				HL7Field f = this[9];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 9, v));
			}
		}
		public DateTime DateLeftPractice
		{
			get
			{
				HL7Field f = this[10];
				if (f == null) return DateTime.MinValue;
				return f.DateTimeValue;
			}
			set
			{
				DateTime v = value;
				if (v != DateTime.MinValue)
				{
					AppendField(new HL7Field(this, 10, v.ToString("yyyyMMdd")));
				}
				else
				{
					AppendField(new HL7Field(this, 10, null));
				}
			}
		}
		public string GovernmentReimbursementBillingEligibility
		{
			get
			{
				HL7Field f = this[11];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 11, v));
			}
		}

		/// <summary>
		/// Set ID - PRA, field 12.
		/// </summary>
		public ushort SetID
		{
			get
			{
				HL7Field f = this[12];
				if (f == null) return 0;
				return f.UShortValue;
			}
			set
			{
				ushort v = value;
				// Clamps like the other set ids, so 10000 becomes "9999".
				if (v > 9999) v = 9999;
				AppendField(new HL7Field(this, 12, v.ToString()));
			}
		}


		public PRASegment(HL7Message message)
			: base(message)
		{
			// Writes "PRA" into field 0 as the segment id.
			this.AppendField(new HL7Field(this, 0, "PRA"));
		}

		public PRASegment(HL7Segment segment)
			: base(segment.Message)
		{
			// Reuses the given segment's _FieldDictionary without writing field 0. Its id must
			// already be PRA for the positions above to line up.
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
