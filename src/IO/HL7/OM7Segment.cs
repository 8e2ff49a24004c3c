/*
 * Gives typed read and write access to positions 1 to 24 of an OM7 segment, on top of the field
 * store kept by HL7Segment. Every getter looks its position up through the indexer and falls back
 * to null, 0 or DateTime.MinValue when no field is there, so an absent field and a stored zero or
 * minimum date read the same. Every setter turns its value into text, passes strings through
 * HL7Field.CutString with a per-property limit, and hands a new HL7Field for that position to
 * AppendField. Position 0 holds the segment tag, which the message constructor writes and the
 * segment constructor leaves to the wrapped segment.
 */
using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// Each property hard-codes its position twice, once in the getter's indexer and once in the
	/// setter's HL7Field, so moving a property to another position means changing both numbers.
	/// </summary>
	public class OM7Segment : HL7Segment
	{
		/// <summary>
		/// SetIDOM7
		/// </summary>
		public UInt16 SequenceNumber
		{
			// Reads position 1 through UShortValue; a missing field yields 0, which a caller
			// cannot tell apart from a stored zero.
			get
			{
				HL7Field field = this[1];
				if (field == null)
					return 0;
				return field.UShortValue;
			}
			set
			{
				UInt16 sequenceNumber = value;
				// Values above 9999 are clamped rather than rejected, so the text never exceeds
				// four digits: 12000 is written as "9999", while 42 is written as "42" with no
				// padding.
				if (sequenceNumber > 9999)
					sequenceNumber = 9999;

				AppendField(new HL7Field(this, 1, sequenceNumber.ToString()));
			}
		}

		/// <summary>
		/// UniversalServiceIdentifier
		/// </summary>
		public string UniversalServiceIdentifier
		{
			get
			{
				// The getter returns the stored text as it is; CutString runs only on write, so a
				// field taken over through the segment constructor can be longer than the 250 used
				// by the setter.
				HL7Field field = this[2];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				// The limit given to CutString differs from property to property in this class
				// (250, 200, 60, 5 or 1), so check the one in each setter rather than assuming a
				// common value.
				string universalServiceIdentifier = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 2, universalServiceIdentifier));
			}
		}

		/// <summary>
		/// CategoryIdentifier
		/// </summary>
		public string CategoryIdentifier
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
				string categoryIdentifier = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 3, categoryIdentifier));
			}
		}

		/// <summary>
		/// CategoryDescription
		/// </summary>
		public string CategoryDescription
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
				string categoryDescription = HL7Field.CutString(value, 200);
				AppendField(new HL7Field(this, 4, categoryDescription));
			}
		}

		/// <summary>
		/// CategorySynonym
		/// </summary>
		public string CategorySynonym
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
				string categorySynonym = HL7Field.CutString(value, 200);
				AppendField(new HL7Field(this, 5, categorySynonym));
			}
		}

		/// <summary>
		/// EffectiveTestServicesStartDateTime
		/// </summary>
		public DateTime EffectiveTestServiceStartDateTime
		{
			get
			{
				// An absent position 6 reads as DateTime.MinValue, the same value the setter
				// treats as "no date", so that value serves as the empty marker in both
				// directions.
				HL7Field field = this[6];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				// Any date other than DateTime.MinValue becomes fourteen digits: four for the
				// year, then two each for month, day, hour on the 24-hour clock, minute and
				// second. Milliseconds and the DateTime's Kind are dropped. DateTime.MinValue is
				// stored as a field whose value is null.
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 6, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 6, null));
			}
		}

		/// <summary>
		/// EffectiveTestServicesEndDateTime
		/// </summary>
		public DateTime EffectiveTestServiceEndDateTime
		{
			get
			{
				HL7Field field = this[7];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 7, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 7, null));
			}
		}

		/// <summary>
		/// TestServicesDefaultDurationQuantity
		/// </summary>
		public string TestServiceDefaultDurationQuantity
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
				// The quantity stays text and is never parsed as a number here; its CutString
				// limit of 5 is one of the smallest in this class.
				string testServiceDefaultDurationQuantity = HL7Field.CutString(value, 5);
				AppendField(new HL7Field(this, 8, testServiceDefaultDurationQuantity));
			}
		}

		/// <summary>
		/// TestServicesDefaultDurationUnits
		/// </summary>
		public string TestServiceDefaultDurationUnits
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
				string testServiceDefaultDurationUnits = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 9, testServiceDefaultDurationUnits));
			}
		}

		/// <summary>
		/// TestServicesDefaultFrequency
		/// </summary>
		public string TestServiceDefaultFrequency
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
				string testServiceDefaultFrequency = HL7Field.CutString(value, 60);
				AppendField(new HL7Field(this, 10, testServiceDefaultFrequency));
			}
		}

		/// <summary>
		/// ConsentIndicator
		/// </summary>
		public string ConsentIndicator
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
				// The CutString limit of 1 is the smallest used in this class, shared with
				// FormularyStatus and SpecialOrderIndicator.
				string consentIndicator = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 11, consentIndicator));
			}
		}

		/// <summary>
		/// ConsentIdentifier
		/// </summary>
		public string ConsentIdentifier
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
				string consentIdentifier = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 12, consentIdentifier));
			}
		}

		/// <summary>
		/// ConsentEffectiveStartDateTime
		/// </summary>
		public DateTime ConsentEffectiveStartDateTime
		{
			get
			{
				HL7Field field = this[13];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				// Same rule as the other date setters: MinValue writes a null-valued field at
				// position 13 instead of the formatted digits.
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 13, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 13, null));
			}
		}
	
		/// <summary>
		/// ConsentEffectiveEndDateTime
		/// </summary>
		public DateTime ConsentEffectiveEndDateTime
		{
			get
			{
				HL7Field field = this[14];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 14, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 14, null));
			}
		}

		/// <summary>
		/// ConsentIntervalQuantity
		/// ST 5
		/// </summary>
		public string ConsentIntervalQuantity
		{
			get
			{
				HL7Field field = this[15];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				// The quantity is paired with ConsentIntervalUnits at position 16; the two are set
				// independently, and nothing here keeps them consistent.
				string consentIntervalQuantity = HL7Field.CutString(value, 5 );
				AppendField(new HL7Field(this, 15, consentIntervalQuantity));
			}
		}

		/// <summary>
		/// ConsentIntervalUnits
		/// ST 250
		/// </summary>
		public string ConsentIntervalUnits
		{
			get
			{
				HL7Field field = this[16];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string consentIntervalUnits = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 16, consentIntervalUnits));
			}
		}

		/// <summary>
		/// ConsentWaitingPeriodQuantity
		/// ST 5
		/// </summary>
		public string ConsentWaitingPeriodQuantity
		{
			get
			{
				HL7Field field = this[17];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string consentWaitingPeriodQuantity = HL7Field.CutString(value, 5 );
				AppendField(new HL7Field(this, 17, consentWaitingPeriodQuantity));
			}
		}

		/// <summary>
		/// ConsentWaitingPeriodUnits
		/// ST 250
		/// </summary>
		public string ConsentWaitingPeriodUnits
		{
			get
			{
				HL7Field field = this[18];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string consentWaitingPeriodUnits = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 18, consentWaitingPeriodUnits));
			}
		}

		/// <summary>
		/// EffectiveDateTimeOfChange
		/// </summary>
		public DateTime EffectiveDateTimeOfChange
		{
			get
			{
				HL7Field field = this[19];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 19, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 19, null));
			}
		}

		/// <summary>
		/// EnteredBy
		/// ST 250
		/// </summary>
		public string EnteredBy
		{
			get
			{
				HL7Field field = this[20];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string enteredBy = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 20, enteredBy));
			}
		}

		/// <summary>
		/// OrderableAtLocation
		/// ST 200
		/// </summary>
		public string OrderableAtLocation
		{
			get
			{
				HL7Field field = this[21];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string orderableAtLocation = HL7Field.CutString(value, 200 );
				AppendField(new HL7Field(this, 21, orderableAtLocation));
			}
		}

		/// <summary>
		/// FormularyStatus
		/// ST 1
		/// </summary>
		public string FormularyStatus
		{
			get
			{
				HL7Field field = this[22];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string formularyStatus = HL7Field.CutString(value, 1 );
				AppendField(new HL7Field(this, 22, formularyStatus));
			}
		}

		/// <summary>
		/// SpecialOrderIndicator
		/// ST 1
		/// </summary>
		public string SpecialOrderIndicator
		{
			get
			{
				HL7Field field = this[23];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string specialOrderIndicator = HL7Field.CutString(value, 1 );
				AppendField(new HL7Field(this, 23, specialOrderIndicator));
			}
		}

		/// <summary>
		/// PrimaryKeyValueCDM
		/// ST 250
		/// </summary>
		public string PrimaryKeyValueCDM
		{
			get
			{
				HL7Field field = this[24];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string primaryKeyValueCDM = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 24, primaryKeyValueCDM));
			}
		}

		/// <summary>
		/// Builds a new OM7 segment for the given message and writes the tag "OM7" at position 0
		/// before any typed property is set.
		/// </summary>
		public OM7Segment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "OM7"));
		}

		/// <summary>
		/// Wraps an existing generic segment as an OM7 segment by reusing its Message and field
		/// dictionary instead of writing a tag. Position 0 keeps whatever the source held, and
		/// nothing checks that it reads "OM7". A null argument throws NullReferenceException when
		/// segment.Message is read.
		/// </summary>
		public OM7Segment(HL7Segment segment)
			: base(segment.Message)
		{
			// Takes the source's _FieldDictionary by plain assignment. Nothing is copied field by
			// field and no CutString limit is applied, so over-long values stay as they were.
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
