/*
 * Exposes the HL7 patient identification segment as typed properties, each bound to a fixed field
 * position from 1 to 39 and read through the base class indexer. Writes build a new HL7Field for
 * that position and pass it to AppendField. A getter falls back to a neutral value when the
 * indexer returns null: null for text, 0 for counters, DateTime.MinValue for timestamps and false
 * for the flag. Setters pass text to HL7Field.CutString with a limit for each field, clamp the
 * numbers, and format dates as text. One constructor starts an empty segment by writing the id
 * into field 0, and the other takes over the field dictionary of an existing generic segment.
 */
using System;

namespace BRARETIA.IO.HL7
{
	public class PIDSegment : HL7Segment
	{
		/// <summary>
		/// Reads field 1 as an unsigned number. When the indexer returns null for a missing field
		/// the result is 0, so an unset id and an explicit 0 look the same to callers.
		/// </summary>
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
				// Clamps to four digits before writing the decimal text: 12345 is stored as
				// "9999", while 0 through 9999 pass unchanged.
				if (v > 9999) v = 9999;
				AppendField(new HL7Field(this, 1, v.ToString()));
			}
		}
		public string PatientID
		{
			get
			{
				HL7Field f = this[2];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				// Each text setter passes its value to HL7Field.CutString with the limit for its
				// position and writes whatever comes back as a new field. The limit is 20 here,
				// 250 for most free-text fields and 1 for single-letter codes.
				string v = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 2, v));
			}
		}
		public string PatientIDList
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
		public string AlternatePatientID
		{
			get
			{
				HL7Field f = this[4];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 4, v));
			}
		}
		public string PatientName
		{
			get
			{
				HL7Field f = this[5];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 5, v));
			}
		}
		public string MothersMaidenName
		{
			get
			{
				HL7Field f = this[6];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 6, v));
			}
		}
		/// <summary>
		/// DateTime.MinValue means "no value" in both directions. The getter returns it when field
		/// 7 is missing, and the setter writes a field with a null value instead of formatting it.
		/// The other timestamp properties in this segment follow the same rule.
		/// </summary>
		public DateTime DateTimeOfBirth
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
					// Formats to the second with no separators and no time zone offset, so 7 March
					// 1980 14:05:00 becomes "19800307140500". Milliseconds and DateTimeKind are
					// not written.
					AppendField(new HL7Field(this, 7, v.ToString("yyyyMMddHHmmss")));
				}
				else
				{
					AppendField(new HL7Field(this, 7, null));
				}
			}
		}
		public string AdministrativeSex
		{
			get
			{
				HL7Field f = this[8];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				// Limit 1, the same single-character limit used for DeathIndicator and
				// IdentityUnknownIndicator.
				string v = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 8, v));
			}
		}
		public string PatientAlias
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
		public string Race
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
		public string PatientAddress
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
		public string CountyCode
		{
			get
			{
				HL7Field f = this[12];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 4);
				AppendField(new HL7Field(this, 12, v));
			}
		}
		public string PhoneNumberHome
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
		public string PhoneNumberBusiness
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
		public string PrimaryLanguage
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
		public string MaritalStatus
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
		public string Religion
		{
			get
			{
				HL7Field f = this[17];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 17, v));
			}
		}
		public string PatientAccountNumber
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
		public string SSNNumberPatient
		{
			get
			{
				HL7Field f = this[19];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 16);
				AppendField(new HL7Field(this, 19, v));
			}
		}
		public string DriversLicenseNumberPatient
		{
			get
			{
				HL7Field f = this[20];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 25);
				AppendField(new HL7Field(this, 20, v));
			}
		}
		public string MothersIdentifier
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
		public string EthnicGroup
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
		public string BirthPlace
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
		/// <summary>
		/// Interprets field 24 as a flag. "y" or "j" in either case reads as true, while "n", any
		/// other text, an empty value or a missing field reads as false.
		/// </summary>
		public bool MultipleBirthIndicator
		{
			get
			{
				HL7Field f = this[24];
				if (f == null) return false;
				// This check comes before the switch because calling ToLower on a null value would
				// throw. An empty string would fall to the default case anyway.
				if (string.IsNullOrEmpty(f.Value)) return false;
				switch (f.Value.ToLower())
				{
					case "j":
					case "y":
						return true;
					case "n":
					default:
						return false;
				}
			}
			set
			{
				// Only "Y" or "N" is ever written, so "J" is accepted on read but never produced
				// here. Setting false writes "N" rather than clearing the field.
				if (value)
				{
					AppendField(new HL7Field(this, 24, "Y"));
				}
				else
				{
					AppendField(new HL7Field(this, 24, "N"));
				}
			}
		}
		public ushort BirthOrder
		{
			get
			{
				HL7Field f = this[25];
				if (f == null) return 0;
				return f.UShortValue;
			}
			set
			{
				ushort v = value;
				// Clamps to two digits, so a birth order of 150 is written as "99". Writing 0
				// stores "0", which reads back the same as a missing field.
				if (v > 99) v = 99;
				AppendField(new HL7Field(this, 25, v.ToString()));
			}
		}
		public string Citizenship
		{
			get
			{
				HL7Field f = this[26];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 26, v));
			}
		}
		public string VeteransMilitaryStatus
		{
			get
			{
				HL7Field f = this[27];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 27, v));
			}
		}
		public string Nationality
		{
			get
			{
				HL7Field f = this[28];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 28, v));
			}
		}
		public DateTime DateTimeOfDeath
		{
			get
			{
				HL7Field f = this[29];
				if (f == null) return DateTime.MinValue;
				return f.DateTimeValue;
			}
			set
			{
				DateTime v = value;
				if (v != DateTime.MinValue)
				{
					AppendField(new HL7Field(this, 29, v.ToString("yyyyMMddHHmmss")));
				}
				else
				{
					AppendField(new HL7Field(this, 29, null));
				}
			}
		}
		public string DeathIndicator
		{
			get
			{
				HL7Field f = this[30];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 30, v));
			}
		}
		public string IdentityUnknownIndicator
		{
			get
			{
				HL7Field f = this[31];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 31, v));
			}
		}
		public string IdentityReliabilityCode
		{
			get
			{
				HL7Field f = this[32];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 32, v));
			}
		}
		public DateTime LastUpdateDateTime
		{
			get
			{
				HL7Field f = this[33];
				if (f == null) return DateTime.MinValue;
				return f.DateTimeValue;
			}
			set
			{
				DateTime v = value;
				if (v != DateTime.MinValue)
				{
					AppendField(new HL7Field(this, 33, v.ToString("yyyyMMddHHmmss")));
				}
				else
				{
					AppendField(new HL7Field(this, 33, null));
				}
			}
		}
		public string LastUpdateFacility
		{
			get
			{
				HL7Field f = this[34];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				// The limit of 241 belongs only to this field. The other text fields of this
				// segment use 1, 4, 16, 20, 25, 80 or 250.
				string v = HL7Field.CutString(value, 241);
				AppendField(new HL7Field(this, 34, v));
			}
		}
		public string SpeciesCode
		{
			get
			{
				HL7Field f = this[35];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 35, v));
			}
		}
		public string BreedCode
		{
			get
			{
				HL7Field f = this[36];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 36, v));
			}
		}
		public string Strain
		{
			get
			{
				HL7Field f = this[37];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 80);
				AppendField(new HL7Field(this, 37, v));
			}
		}
		public string ProductionClassCode
		{
			get
			{
				HL7Field f = this[38];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 38, v));
			}
		}
		public string TribalCitizenship
		{
			get
			{
				HL7Field f = this[39];
				if (f == null) return null;
				return f.Value;
			}
			set
			{
				string v = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 39, v));
			}
		}


		/// <summary>
		/// Starts an empty segment for the message by writing "PID" into field 0, the segment id.
		/// The properties then fill positions 1 and up.
		/// </summary>
		public PIDSegment(HL7Message message)
			: base(message)
		{
			this.AppendField(new HL7Field(this, 0, "PID"));
		}

		/// <summary>
		/// Wraps a generic segment by taking over its _FieldDictionary instead of writing field 0.
		/// The caller must pass a segment whose id is PID for these properties to map to the right
		/// positions.
		/// </summary>
		public PIDSegment(HL7Segment segment)
			: base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
