/*
 * Exposes the HL7 problem detail segment as typed properties over fields 1 through 25. Each
 * property reads through the base indexer and writes by passing a new HL7Field to AppendField. The
 * segment has no numeric set id: every field is either text, written through HL7Field.CutString
 * with a limit for that field, or one of six timestamps. A missing field reads as null for text
 * and as DateTime.MinValue for timestamps, and setting MinValue writes a null value instead of a
 * date. Construct from a message to start a fresh segment, or from an existing segment to reuse
 * its fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
	public class PRBSegment : HL7Segment
	{
		/// <summary>
		/// Field 1 holds a short action code limited to 2 characters, where the other segments here
		/// keep their set id.
		/// </summary>
		public string ActionCode
		{
			get
			{
				HL7Field f = this[1];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 2);
				AppendField(new HL7Field(this, 1, v));
			}
		}
		public DateTime ActionDateTime
		{
			get
			{
				HL7Field f = this[2];
				if (f == null) return DateTime.MinValue;
				return f.DateTimeValue;
			}
			set
			{
				DateTime v = value;
				if (v != DateTime.MinValue)
				{
					// Written to the second with no separators or offset, so 1 April 2020 09:15:30
					// becomes "20200401091530". The other five timestamps use the same format.
					AppendField(new HL7Field(this, 2, v.ToString("yyyyMMddHHmmss")));
				}
				else
				{
					AppendField(new HL7Field(this, 2, null));
				}
			}
		}
		public string ProblemID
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
		/// <summary>
		/// The instance, episode and priority ids in fields 4 to 6 share a 60-character limit.
		/// </summary>
		public string ProblemInstanceID
		{
			get
			{
				HL7Field f = this[4];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 60);
				AppendField(new HL7Field(this, 4, v));
			}
		}
		public string EpisodeOfCareID
		{
			get
			{
				HL7Field f = this[5];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 60);
				AppendField(new HL7Field(this, 5, v));
			}
		}
		public string ProblemListPriority
		{
			get
			{
				HL7Field f = this[6];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 60);
				AppendField(new HL7Field(this, 6, v));
			}
		}
		public DateTime ProblemEstablishedDateTime
		{
			get
			{
				HL7Field f = this[7];
				if (f == null) return DateTime.MinValue;
				return f.DateTimeValue;
			}
			set
			{
				DateTime v = value;
				if (v != DateTime.MinValue)
				{
					AppendField(new HL7Field(this, 7, v.ToString("yyyyMMddHHmmss")));
				}
				else
				{
					AppendField(new HL7Field(this, 7, null));
				}
			}
		}
		/// <summary>
		/// Anticipated and actual resolution times are separate fields, 8 and 9. A resolution that
		/// has not been set reads as DateTime.MinValue, so check for it before comparing the two.
		/// </summary>
		public DateTime AnticipatedProblemResolutionDateTime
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
				if (v != DateTime.MinValue)
				{
					AppendField(new HL7Field(this, 8, v.ToString("yyyyMMddHHmmss")));
				}
				else
				{
					AppendField(new HL7Field(this, 8, null));
				}
			}
		}
		public DateTime ActualProblemResolutionDateTime
		{
			get
			{
				HL7Field f = this[9];
				if (f == null) return DateTime.MinValue;
				return f.DateTimeValue;
			}
			set
			{
				DateTime v = value;
				if (v != DateTime.MinValue)
				{
					AppendField(new HL7Field(this, 9, v.ToString("yyyyMMddHHmmss")));
				}
				else
				{
					AppendField(new HL7Field(this, 9, null));
				}
			}
		}
		public string ProblemClassification
		{
			get
			{
				HL7Field f = this[10];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 10, v));
			}
		}
		public string ProblemManagementDiscipline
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
		public string ProblemPersistence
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
		public string ProblemConfirmationStatus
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
		public string ProblemLifeCycleStatus
		{
			get
			{
				HL7Field f = this[14];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 14, v));
			}
		}
		public DateTime ProblemLifeCycleStatusDateTime
		{
			get
			{
				HL7Field f = this[15];
				if (f == null) return DateTime.MinValue;
				return f.DateTimeValue;
			}
			set
			{
				DateTime v = value;
				if (v != DateTime.MinValue)
				{
					AppendField(new HL7Field(this, 15, v.ToString("yyyyMMddHHmmss")));
				}
				else
				{
					AppendField(new HL7Field(this, 15, null));
				}
			}
		}
		/// <summary>
		/// Although the field holds an onset date, the setter still writes a full 14-digit stamp. A
		/// date at midnight such as 3 January 2019 becomes "20190103000000" rather than 8 digits.
		/// </summary>
		public DateTime ProblemDateOfOnset
		{
			get
			{
				HL7Field f = this[16];
				if (f == null) return DateTime.MinValue;
				return f.DateTimeValue;
			}
			set
			{
				DateTime v = value;
				if (v != DateTime.MinValue)
				{
					AppendField(new HL7Field(this, 16, v.ToString("yyyyMMddHHmmss")));
				}
				else
				{
					AppendField(new HL7Field(this, 16, null));
				}
			}
		}
		/// <summary>
		/// Free-text description of the onset, limited to 80 characters and kept apart from the
		/// timestamp in field 16.
		/// </summary>
		public string ProblemOnsetText
		{
			get
			{
				HL7Field f = this[17];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 80);
				AppendField(new HL7Field(this, 17, v));
			}
		}
		public string ProblemRanking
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
		public string CertaintyOfProblem
		{
			get
			{
				HL7Field f = this[19];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 19, v));
			}
		}
		public string ProbabilityOfProblem
		{
			get
			{
				HL7Field f = this[20];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				// Probability is kept as text limited to 5 characters rather than as a number, so
				// callers must format it themselves.
				string v = HL7Field.CutString(value, 5);
				AppendField(new HL7Field(this, 20, v));
			}
		}
		public string IndividualAwarenessOfProblem
		{
			get
			{
				HL7Field f = this[21];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 21, v));
			}
		}
		public string ProblemPrognosis
		{
			get
			{
				HL7Field f = this[22];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 22, v));
			}
		}
		public string IndividualAwarenessOfPrognosis
		{
			get
			{
				HL7Field f = this[23];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 23, v));
			}
		}
		public string FamilySignificantOtherAwarenessOfProblemPrognosis
		{
			get
			{
				HL7Field f = this[24];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				// Limit 200, unlike the 250 used for most coded fields of this segment.
				string v = HL7Field.CutString(value, 200);
				AppendField(new HL7Field(this, 24, v));
			}
		}
		public string SecuritySensitivity
		{
			get
			{
				HL7Field f = this[25];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 25, v));
			}
		}


		/// <summary>
		/// Writes "PRB" into field 0 so a fresh segment carries its id.
		/// </summary>
		public PRBSegment(HL7Message message)
			: base(message)
		{
			this.AppendField(new HL7Field(this, 0, "PRB"));
		}

		/// <summary>
		/// Takes over the given segment's _FieldDictionary without writing field 0. Nothing checks
		/// that its id is PRB, so the caller must ensure it.
		/// </summary>
		public PRBSegment(HL7Segment segment)
			: base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
