/*
 * Five HL7 segment types (PD1, PDA, PDC, PEO and PES) are implemented here as subclasses of
 * HL7Segment, each exposing typed properties tied to fixed field positions. Every getter asks the
 * inherited indexer for the HL7Field at its position and, when none is found, returns null for
 * strings or DateTime.MinValue for dates. Every setter builds a new HL7Field at that same position
 * and passes it to AppendField, first running strings through HL7Field.CutString with a
 * per-property number or turning dates into digit strings. Each class has two constructors: one
 * starts a new segment in a message by writing its identifier at field 0, and the other wraps an
 * existing generic segment by taking over its field dictionary.
 */
using ACL;
using System;

namespace BRARETIA.IO.HL7
{
	/* -------------------------------------------------------------
	Class PD1Segment <<HL7 BO Class>>

	This class implements an PD1 Segment.
-------------------------------------------------------------- */
	public class PD1Segment : HL7Segment
	{
		/// <summary>
		/// LivingDependency reads and writes field 1. Like every string property in this class, the
		/// getter returns null when the indexer yields no field at that position and otherwise
		/// returns that field's Value.
		/// </summary>
		public string LivingDependency
		{
			get { HL7Field hL7Field = this[1]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			// The setter passes the value and 2 to HL7Field.CutString, wraps the result in a new
			// HL7Field at index 1 and hands it to AppendField. The number given to CutString
			// differs per property, for example 250 for field 3 and 1 for field 9.
			set { string fieldValue = HL7Field.CutString(value, 2); AppendField(new HL7Field(this, 1, fieldValue)); }
		}

		public string LivingArrangement
		{
			get { HL7Field hL7Field = this[2]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 2); AppendField(new HL7Field(this, 2, fieldValue)); }
		}

		/// <summary>
		/// Fields 3 and 4 both pass 250 to CutString, the largest number used by any PD1 property.
		/// </summary>
		public string PatientPrimaryFacility
		{
			get { HL7Field hL7Field = this[3]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 3, fieldValue)); }
		}

		public string PatientPrimaryCareProviderNameIDNo
		{
			get { HL7Field hL7Field = this[4]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 4, fieldValue)); }
		}

		public string StudentIndicator
		{
			get { HL7Field hL7Field = this[5]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 2); AppendField(new HL7Field(this, 5, fieldValue)); }
		}

		public string Handicap
		{
			get { HL7Field hL7Field = this[6]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 2); AppendField(new HL7Field(this, 6, fieldValue)); }
		}

		public string LivingWillCode
		{
			get { HL7Field hL7Field = this[7]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 2); AppendField(new HL7Field(this, 7, fieldValue)); }
		}

		public string OrganDonorCode
		{
			get { HL7Field hL7Field = this[8]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 2); AppendField(new HL7Field(this, 8, fieldValue)); }
		}

		/// <summary>
		/// SeparateBill (field 9), ProtectionIndicator (field 12) and ImmunizationRegistryStatus
		/// (field 16) each pass 1 to CutString.
		/// </summary>
		public string SeparateBill
		{
			get { HL7Field hL7Field = this[9]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 9, fieldValue)); }
		}

		public string DuplicatePatient
		{
			get { HL7Field hL7Field = this[10]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 10, fieldValue)); }
		}

		public string PublicityCode
		{
			get { HL7Field hL7Field = this[11]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 11, fieldValue)); }
		}

		public string ProtectionIndicator
		{
			get { HL7Field hL7Field = this[12]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 12, fieldValue)); }
		}

		/// <summary>
		/// This is the first date property. When field 13 is absent, the getter returns
		/// DateTime.MinValue, so MinValue serves as the "no date" marker and cannot be told apart
		/// from a stored MinValue.
		/// </summary>
		public DateTime ProtectionIndicatorEffectiveDate
		{
			get { HL7Field hL7Field = this[13]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			// A date other than MinValue is written as "yyyyMMdd", which is eight digits of year,
			// month and day only, so any time of day on the value is not stored. Passing MinValue
			// instead writes a field at index 13 whose value is null. After that, the getter reads
			// that field's DateTimeValue rather than taking the absent-field branch.
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 13, value.ToString("yyyyMMdd"))); return; } AppendField(new HL7Field(this, 13, null)); }
		}

		public string PlaceOfWorship
		{
			get { HL7Field hL7Field = this[14]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			// PlaceOfWorship passes 14 to CutString, which is the same number as its field index.
			set { string fieldValue = HL7Field.CutString(value, 14); AppendField(new HL7Field(this, 14, fieldValue)); }
		}

		public string AdvanceDirectiveCode
		{
			get { HL7Field hL7Field = this[15]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 15, fieldValue)); }
		}

		public string ImmunizationRegistryStatus
		{
			get { HL7Field hL7Field = this[16]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 16, fieldValue)); }
		}

		public DateTime ImmunizationRegistryStatusEffectiveDate
		{
			get { HL7Field hL7Field = this[17]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			// Field 17 follows the same eight-digit "yyyyMMdd" rule as field 13, so only the date
			// part survives a set.
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 17, value.ToString("yyyyMMdd"))); return; } AppendField(new HL7Field(this, 17, null)); }
		}

		/// <summary>
		/// PublicityCodeEffectiveDate lives at field 18, while PublicityCode itself is field 11.
		/// The two are set independently and neither setter touches the other.
		/// </summary>
		public DateTime PublicityCodeEffectiveDate
		{
			get { HL7Field hL7Field = this[18]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 18, value.ToString("yyyyMMdd"))); return; } AppendField(new HL7Field(this, 18, null)); }
		}

		public string MilitaryBranch
		{
			get { HL7Field hL7Field = this[19]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			// The three last PD1 fields, 19, 20 and 21, pass 5, 2 and 3 to CutString respectively.
			set { string fieldValue = HL7Field.CutString(value, 5); AppendField(new HL7Field(this, 19, fieldValue)); }
		}

		public string MilitaryRankGrade
		{
			get { HL7Field hL7Field = this[20]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 2); AppendField(new HL7Field(this, 20, fieldValue)); }
		}

		public string MilitaryStatus
		{
			get { HL7Field hL7Field = this[21]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 3); AppendField(new HL7Field(this, 21, fieldValue)); }
		}


		/// <summary>
		/// This constructor is for building a new PD1 segment inside the given message. Field 0 is
		/// appended first, and property setters can then add fields 1 to 21 in any order the caller
		/// chooses.
		/// </summary>
		public PD1Segment(HL7Message message) : base(message)
		{
			// Field 0 carries the segment identifier. No property in this class writes index 0, so
			// this line is the only place the identifier is set.
			AppendField(new HL7Field(this, 0, "PD1"));
		}


		/// <summary>
		/// This constructor wraps a segment that already exists, for example a generic HL7Segment
		/// holding PD1 data. It reuses that segment's Message and adopts its _FieldDictionary, so
		/// the properties read whatever fields the source already has. No "PD1" is written here, so
		/// field 0 keeps whatever the source carried. A null segment throws at segment.Message
		/// before the body runs.
		/// </summary>
		public PD1Segment(HL7Segment segment) : base(segment.Message)
		{
			// Assigning the source's dictionary replaces any field storage that the base
			// constructor set up for this instance. Later AppendField calls therefore act on the
			// dictionary taken from the source segment.
			_FieldDictionary = segment._FieldDictionary;
		}
	}

	/* -------------------------------------------------------------
		Class PDASegment 

		This class implements an HL7 PDA segment.
	-------------------------------------------------------------- */
	public class PDASegment : HL7Segment
	{
		/// <summary>
		/// PDA fields 1 to 9 follow the same getter and setter pattern. DeathCauseCode passes 250
		/// to CutString, and DeathLocation on field 2 passes 80.
		/// </summary>
		public string DeathCauseCode
		{
			get { HL7Field hL7Field = this[1]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 1, fieldValue)); }
		}

		public string DeathLocation
		{
			get { HL7Field hL7Field = this[2]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 2, fieldValue)); }
		}

		/// <summary>
		/// DeathCertifiedIndicator, AutopsyIndicator and CoronerIndicator (fields 3, 6 and 9) each
		/// pass 1 to CutString.
		/// </summary>
		public string DeathCertifiedIndicator
		{
			get { HL7Field hL7Field = this[3]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 3, fieldValue)); }
		}

		/// <summary>
		/// DeathCertificateSignedDateTime uses MinValue as its absent or clear marker, the same as
		/// the PD1 dates.
		/// </summary>
		public DateTime DeathCertificateSignedDateTime
		{
			get { HL7Field hL7Field = this[4]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			// Unlike PD1, the date is written as "yyyyMMddHHmmss", fourteen digits. A value whose
			// time is 14:30:05 ends in "143005", so the time of day is kept down to the second,
			// though fractions of a second are dropped.
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 4, value.ToString("yyyyMMddHHmmss"))); return; } AppendField(new HL7Field(this, 4, null)); }
		}

		public string DeathCertifiedBy
		{
			get { HL7Field hL7Field = this[5]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 5, fieldValue)); }
		}

		public string AutopsyIndicator
		{
			get { HL7Field hL7Field = this[6]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 6, fieldValue)); }
		}

		/// <summary>
		/// AutopsyStartAndEndDateTime is a plain string and not a DateTime. It passes 53 to
		/// CutString, and the caller must supply already-formatted text because nothing here parses
		/// or formats it.
		/// </summary>
		public string AutopsyStartAndEndDateTime
		{
			get { HL7Field hL7Field = this[7]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 53); AppendField(new HL7Field(this, 7, fieldValue)); }
		}

		public string AutopsyPerformedBy
		{
			get { HL7Field hL7Field = this[8]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 8, fieldValue)); }
		}

		public string CoronerIndicator
		{
			get { HL7Field hL7Field = this[9]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 9, fieldValue)); }
		}

		/// <summary>
		/// This constructor starts a new PDA segment by writing "PDA" at field 0 before any
		/// property is set.
		/// </summary>
		public PDASegment(HL7Message message) : base(message)
		{
			AppendField(new HL7Field(this, 0, "PDA"));
		}


		/// <summary>
		/// This constructor adopts an existing segment's message and field dictionary without
		/// writing an identifier. A null argument fails at segment.Message.
		/// </summary>
		public PDASegment(HL7Segment segment) : base(segment.Message)
		{
			_FieldDictionary = segment._FieldDictionary;
		}
	}

	/* -------------------------------------------------------------
		Class PDCSegment 

		This class implements an HL7 PDC segment.
	-------------------------------------------------------------- */
	public class PDCSegment : HL7Segment
	{
		/// <summary>
		/// PDC fields 1, 2, 5 and 9 pass 250 to CutString. The identifier-like fields 3, 4, 6, 7, 8
		/// and 11 pass 60.
		/// </summary>
		public string ManufacturerDistributor
		{
			get { HL7Field hL7Field = this[1]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 1, fieldValue)); }
		}

		public string Country
		{
			get { HL7Field hL7Field = this[2]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 2, fieldValue)); }
		}

		public string BrandName
		{
			get { HL7Field hL7Field = this[3]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 60); AppendField(new HL7Field(this, 3, fieldValue)); }
		}

		public string DeviceFamilyName
		{
			get { HL7Field hL7Field = this[4]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 60); AppendField(new HL7Field(this, 4, fieldValue)); }
		}

		public string GenericName
		{
			get { HL7Field hL7Field = this[5]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 5, fieldValue)); }
		}

		public string ModelIdentifier
		{
			get { HL7Field hL7Field = this[6]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 60); AppendField(new HL7Field(this, 6, fieldValue)); }
		}

		public string CatalogueIdentifier
		{
			get { HL7Field hL7Field = this[7]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 60); AppendField(new HL7Field(this, 7, fieldValue)); }
		}

		public string OtherIdentifier
		{
			get { HL7Field hL7Field = this[8]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 60); AppendField(new HL7Field(this, 8, fieldValue)); }
		}

		public string ProductCode
		{
			get { HL7Field hL7Field = this[9]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 9, fieldValue)); }
		}

		public string MarketingBasis
		{
			get { HL7Field hL7Field = this[10]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			// MarketingBasis passes 4 to CutString, the smallest number among the PDC properties.
			set { string fieldValue = HL7Field.CutString(value, 4); AppendField(new HL7Field(this, 10, fieldValue)); }
		}

		public string MarketingApprovalID
		{
			get { HL7Field hL7Field = this[11]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 60); AppendField(new HL7Field(this, 11, fieldValue)); }
		}

		public string LabeledShelfLife
		{
			get { HL7Field hL7Field = this[12]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			// LabeledShelfLife and ExpectedShelfLife (fields 12 and 13) are strings given 12. No
			// numeric or unit check is applied to them.
			set { string fieldValue = HL7Field.CutString(value, 12); AppendField(new HL7Field(this, 12, fieldValue)); }
		}

		public string ExpectedShelfLife
		{
			get { HL7Field hL7Field = this[13]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 12); AppendField(new HL7Field(this, 13, fieldValue)); }
		}

		/// <summary>
		/// DateFirstMarketed and DateLastMarketed (fields 14 and 15) use the fourteen-digit
		/// "yyyyMMddHHmmss" form. Setting either to MinValue writes a null-valued field rather than
		/// a formatted date.
		/// </summary>
		public DateTime DateFirstMarketed
		{
			get { HL7Field hL7Field = this[14]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 14, value.ToString("yyyyMMddHHmmss"))); return; } AppendField(new HL7Field(this, 14, null)); }
		}

		public DateTime DateLastMarketed
		{
			get { HL7Field hL7Field = this[15]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 15, value.ToString("yyyyMMddHHmmss"))); return; } AppendField(new HL7Field(this, 15, null)); }
		}

		/// <summary>
		/// This constructor builds a fresh PDC segment. Field 0 receives "PDC" here, and no
		/// property writes that index.
		/// </summary>
		public PDCSegment(HL7Message message) : base(message)
		{
			AppendField(new HL7Field(this, 0, "PDC"));
		}


		/// <summary>
		/// This constructor wraps an existing segment by taking its _FieldDictionary, so values
		/// already parsed into it are exposed through the PDC properties. Field 0 is left as the
		/// source had it.
		/// </summary>
		public PDCSegment(HL7Segment segment) : base(segment.Message)
		{
			_FieldDictionary = segment._FieldDictionary;
		}
	}

	/* -------------------------------------------------------------
		Class PEOSegment 

		This class implements an HL7 PEO segment.
	-------------------------------------------------------------- */
	public class PEOSegment : HL7Segment
	{
		/// <summary>
		/// EventIdentifiersUsed and EventSymptomDiagnosisCode (fields 1 and 2) pass 250 to
		/// CutString.
		/// </summary>
		public string EventIdentifiersUsed
		{
			get { HL7Field hL7Field = this[1]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 1, fieldValue)); }
		}

		public string EventSymptomDiagnosisCode
		{
			get { HL7Field hL7Field = this[2]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 2, fieldValue)); }
		}

		/// <summary>
		/// Fields 3 to 6 are four consecutive DateTime properties with one shared pattern. An
		/// absent field reads as MinValue, and a set writes fourteen digits of "yyyyMMddHHmmss" or,
		/// for MinValue, a null-valued field.
		/// </summary>
		public DateTime EventOnsetDateTime
		{
			get { HL7Field hL7Field = this[3]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 3, value.ToString("yyyyMMddHHmmss"))); return; } AppendField(new HL7Field(this, 3, null)); }
		}

		public DateTime EventExacerbationDateTime
		{
			get { HL7Field hL7Field = this[4]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 4, value.ToString("yyyyMMddHHmmss"))); return; } AppendField(new HL7Field(this, 4, null)); }
		}

		public DateTime EventImprovedDateTime
		{
			get { HL7Field hL7Field = this[5]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 5, value.ToString("yyyyMMddHHmmss"))); return; } AppendField(new HL7Field(this, 5, null)); }
		}

		/// <summary>
		/// The property keeps the name EventEndedDataTime as declared, and it maps to field 6.
		/// </summary>
		public DateTime EventEndedDataTime
		{
			get { HL7Field hL7Field = this[6]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 6, value.ToString("yyyyMMddHHmmss"))); return; } AppendField(new HL7Field(this, 6, null)); }
		}

		public string EventLocationOccurredAddress
		{
			get { HL7Field hL7Field = this[7]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 7, fieldValue)); }
		}

		/// <summary>
		/// Fields 8 to 12 are one-character codes, each given 1 for CutString.
		/// </summary>
		public string EventQualification
		{
			get { HL7Field hL7Field = this[8]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 8, fieldValue)); }
		}

		public string EventSerious
		{
			get { HL7Field hL7Field = this[9]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 9, fieldValue)); }
		}

		public string EventExpected
		{
			get { HL7Field hL7Field = this[10]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 10, fieldValue)); }
		}

		public string EventOutcome
		{
			get { HL7Field hL7Field = this[11]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 11, fieldValue)); }
		}

		public string PatientOutcome
		{
			get { HL7Field hL7Field = this[12]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 12, fieldValue)); }
		}

		/// <summary>
		/// The free-text description fields 13 to 17 pass 600 to CutString, the largest number in
		/// this document.
		/// </summary>
		public string EventDescriptionFromOthers
		{
			get { HL7Field hL7Field = this[13]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 600); AppendField(new HL7Field(this, 13, fieldValue)); }
		}

		public string EventFromOriginalReporter
		{
			get { HL7Field hL7Field = this[14]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 600); AppendField(new HL7Field(this, 14, fieldValue)); }
		}

		public string EventDescriptionFromPatient
		{
			get { HL7Field hL7Field = this[15]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 600); AppendField(new HL7Field(this, 15, fieldValue)); }
		}

		public string EventDescriptionFromPractitioner
		{
			get { HL7Field hL7Field = this[16]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 600); AppendField(new HL7Field(this, 16, fieldValue)); }
		}

		public string EventDescriptionFromAutopsy
		{
			get { HL7Field hL7Field = this[17]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 600); AppendField(new HL7Field(this, 17, fieldValue)); }
		}

		/// <summary>
		/// CauseOfDeath and the primary observer name, address and telephone (fields 18 to 21) each
		/// pass 250.
		/// </summary>
		public string CauseOfDeath
		{
			get { HL7Field hL7Field = this[18]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 18, fieldValue)); }
		}

		public string PrimaryObserverName
		{
			get { HL7Field hL7Field = this[19]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 19, fieldValue)); }
		}

		public string PrimaryObserverAddress
		{
			get { HL7Field hL7Field = this[20]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 20, fieldValue)); }
		}

		public string PrimaryObserverTelephone
		{
			get { HL7Field hL7Field = this[21]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 21, fieldValue)); }
		}

		/// <summary>
		/// PrimaryObserversQualification and ConfirmationProvidedBy (fields 22 and 23) pass 1.
		/// </summary>
		public string PrimaryObserversQualification
		{
			get { HL7Field hL7Field = this[22]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 22, fieldValue)); }
		}

		public string ConfirmationProvidedBy
		{
			get { HL7Field hL7Field = this[23]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 23, fieldValue)); }
		}

		/// <summary>
		/// Field 24 is a date placed between string fields. It uses the same fourteen-digit format
		/// and MinValue clearing as fields 3 to 6.
		/// </summary>
		public DateTime PrimaryObserverAwareDateTime
		{
			get { HL7Field hL7Field = this[24]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 24, value.ToString("yyyyMMddHHmmss"))); return; } AppendField(new HL7Field(this, 24, null)); }
		}

		/// <summary>
		/// Field 25 is the last PEO property and passes 1 to CutString.
		/// </summary>
		public string PrimaryObserversIdentityMayBeDivulged
		{
			get { HL7Field hL7Field = this[25]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 25, fieldValue)); }
		}

		/// <summary>
		/// This constructor starts a new PEO segment by writing "PEO" at field 0. Fields 1 to 25
		/// are added only as their properties are set.
		/// </summary>
		public PEOSegment(HL7Message message) : base(message)
		{
			AppendField(new HL7Field(this, 0, "PEO"));
		}


		/// <summary>
		/// This constructor takes the given segment's message and field dictionary as its own, so
		/// the PEO properties read the fields already held there. A null segment throws before the
		/// body runs.
		/// </summary>
		public PEOSegment(HL7Segment segment) : base(segment.Message)
		{
			_FieldDictionary = segment._FieldDictionary;
		}
	}

	/* -------------------------------------------------------------
		Class PESSegment 

		This class implements an HL7 PES segment.
	-------------------------------------------------------------- */
	public class PESSegment : HL7Segment
	{
		/// <summary>
		/// PES fields 1 to 4 (organization name, individual name, address and telephone) pass 250
		/// to CutString.
		/// </summary>
		public string SenderOrganizationName
		{
			get { HL7Field hL7Field = this[1]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 1, fieldValue)); }
		}

		public string SenderIndividualName
		{
			get { HL7Field hL7Field = this[2]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 2, fieldValue)); }
		}

		public string SenderAddress
		{
			get { HL7Field hL7Field = this[3]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 3, fieldValue)); }
		}

		public string SenderTelephone
		{
			get { HL7Field hL7Field = this[4]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 4, fieldValue)); }
		}

		/// <summary>
		/// SenderEventIdentifier passes 75 to CutString.
		/// </summary>
		public string SenderEventIdentifier
		{
			get { HL7Field hL7Field = this[5]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 75); AppendField(new HL7Field(this, 5, fieldValue)); }
		}

		/// <summary>
		/// SenderSequenceNumber is held as a string and given 2. Nothing here checks that it is
		/// numeric.
		/// </summary>
		public string SenderSequenceNumber
		{
			get { HL7Field hL7Field = this[6]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 2); AppendField(new HL7Field(this, 6, fieldValue)); }
		}

		/// <summary>
		/// SenderEventDescription and SenderComment (fields 7 and 8) pass 600, matching the PEO
		/// description fields.
		/// </summary>
		public string SenderEventDescription
		{
			get { HL7Field hL7Field = this[7]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 600); AppendField(new HL7Field(this, 7, fieldValue)); }
		}

		public string SenderComment
		{
			get { HL7Field hL7Field = this[8]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 600); AppendField(new HL7Field(this, 8, fieldValue)); }
		}

		/// <summary>
		/// SenderAwareDateTime and EventReportDate (fields 9 and 10) both store fourteen digits of
		/// "yyyyMMddHHmmss". So EventReportDate keeps a time of day even though its name says only
		/// "Date".
		/// </summary>
		public DateTime SenderAwareDateTime
		{
			get { HL7Field hL7Field = this[9]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 9, value.ToString("yyyyMMddHHmmss"))); return; } AppendField(new HL7Field(this, 9, null)); }
		}

		public DateTime EventReportDate
		{
			get { HL7Field hL7Field = this[10]; if (hL7Field == null) { return DateTime.MinValue; } return hL7Field.DateTimeValue; }
			set { if (value != DateTime.MinValue) { AppendField(new HL7Field(this, 10, value.ToString("yyyyMMddHHmmss"))); return; } AppendField(new HL7Field(this, 10, null)); }
		}

		/// <summary>
		/// EventReportTimingType passes 3 to CutString, while EventReportSource and EventReportedTo
		/// (fields 12 and 13) pass 1.
		/// </summary>
		public string EventReportTimingType
		{
			get { HL7Field hL7Field = this[11]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 3); AppendField(new HL7Field(this, 11, fieldValue)); }
		}

		public string EventReportSource
		{
			get { HL7Field hL7Field = this[12]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 12, fieldValue)); }
		}

		public string EventReportedTo
		{
			get { HL7Field hL7Field = this[13]; if (hL7Field == null) { return null; } return hL7Field.Value; }
			set { string fieldValue = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 13, fieldValue)); }
		}

		/// <summary>
		/// This constructor builds a new PES segment, with "PES" written at field 0 as the only
		/// field until properties are set.
		/// </summary>
		public PESSegment(HL7Message message) : base(message)
		{
			AppendField(new HL7Field(this, 0, "PES"));
		}


		/// <summary>
		/// This constructor wraps an existing segment by adopting its message and _FieldDictionary.
		/// No identifier is written, and a null argument fails at segment.Message.
		/// </summary>
		public PESSegment(HL7Segment segment) : base(segment.Message)
		{
			_FieldDictionary = segment._FieldDictionary;
		}

	}
}
