/*
 * Exposes the HL7 procedure segment as typed properties over fields 1 through 20. Each property
 * reads through the base indexer and writes by building a new HL7Field and passing it to
 * AppendField. A missing field reads as 0 for the set id, DateTime.MinValue for the procedure time
 * and null for text. Setters clamp the set id to 9999, pass text through HL7Field.CutString with a
 * limit for each field, and write the time as a 14-digit stamp. Construct from a message to start
 * a fresh segment, or from an existing segment to reuse its fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
	public class PR1Segment : HL7Segment
	{
		public ushort SetID
		{
			get
			{
				HL7Field f = this[1];
				if (f == null) return 0;
				return f.UShortValue;
			}
			set
			{
				ushort v = value;
				// Four-digit cap, so 20000 is written as "9999". A missing field and an id of 0
				// both read as 0.
				if (v > 9999) v = 9999;
				AppendField(new HL7Field(this, 1, v.ToString()));
			}
		}
		public string ProcedureCodingMethod
		{
			get
			{
				HL7Field f = this[2];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 3);
				AppendField(new HL7Field(this, 2, v));
			}
		}
		public string ProcedureCode
		{
			get
			{
				HL7Field f = this[3];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 3, v));
			}
		}
		public string ProcedureDescription
		{
			get
			{
				HL7Field f = this[4];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 40);
				AppendField(new HL7Field(this, 4, v));
			}
		}
		public DateTime ProcedureDateTime
		{
			get
			{
				HL7Field f = this[5];
				if (f == null) return DateTime.MinValue;
				return f.DateTimeValue;
			}
			set
			{
				DateTime v = value;
				// Setting MinValue clears the value by writing null. Any other time is written to
				// the second, so 2 June 2015 08:30:00 becomes "20150602083000".
				if (v != DateTime.MinValue)
				{
					AppendField(new HL7Field(this, 5, v.ToString("yyyyMMddHHmmss")));
				}
				else
				{
					AppendField(new HL7Field(this, 5, null));
				}
			}
		}
		public string ProcedureFunctionalType
		{
			get
			{
				HL7Field f = this[6];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 2);
				AppendField(new HL7Field(this, 6, v));
			}
		}
		/// <summary>
		/// Minutes are kept as text limited to 4 characters rather than as a number, so callers
		/// must format the count themselves. AnesthesiaMinutes works the same way.
		/// </summary>
		public string ProcedureMinutes
		{
			get
			{
				HL7Field f = this[7];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 4);
				AppendField(new HL7Field(this, 7, v));
			}
		}
		public string Anesthesiologist
		{
			get
			{
				HL7Field f = this[8];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 8, v));
			}
		}
		public string AnesthesiaCode
		{
			get
			{
				HL7Field f = this[9];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 2);
				AppendField(new HL7Field(this, 9, v));
			}
		}
		public string AnesthesiaMinutes
		{
			get
			{
				HL7Field f = this[10];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 4);
				AppendField(new HL7Field(this, 10, v));
			}
		}
		public string Surgeon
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
		public string ProcedurePractitioner
		{
			get
			{
				HL7Field f = this[12];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 12, v));
			}
		}
		public string ConsentCode
		{
			get
			{
				HL7Field f = this[13];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 13, v));
			}
		}
		public string ProcedurePriority
		{
			get
			{
				HL7Field f = this[14];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 2);
				AppendField(new HL7Field(this, 14, v));
			}
		}
		public string AssociatedDiagnosisCode
		{
			get
			{
				HL7Field f = this[15];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 15, v));
			}
		}
		public string ProcedureCodeModifier
		{
			get
			{
				HL7Field f = this[16];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 16, v));
			}
		}
		public string ProcedureDRGType
		{
			get
			{
				HL7Field f = this[17];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 17, v));
			}
		}
		public string TissueTypeCode
		{
			get
			{
				HL7Field f = this[18];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 18, v));
			}
		}
		public string ProcedureIdentifier
		{
			get
			{
				HL7Field f = this[19];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				// At 427, this is the longest text limit in the segment; the next longest is 250,
				// and the coded fields use 1 to 3.
				string v = HL7Field.CutString(value, 427);
				AppendField(new HL7Field(this, 19, v));
			}
		}
		public string ProcedureActionCode
		{
			get
			{
				HL7Field f = this[20];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 20, v));
			}
		}

		/// <summary>
		/// Writes "PR1" as field 0 so a fresh segment carries its id before any property is set.
		/// </summary>
		public PR1Segment(HL7Message message)
			: base(message)
		{
			this.AppendField(new HL7Field(this, 0, "PR1"));
		}

		/// <summary>
		/// Takes over another segment's _FieldDictionary instead of writing field 0. Nothing here
		/// checks that the source carries the PR1 id, so the caller must ensure it.
		/// </summary>
		public PR1Segment(HL7Segment segment)
			: base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
