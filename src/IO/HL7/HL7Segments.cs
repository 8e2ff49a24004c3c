/*
 * Defines typed HL7 segments that expose numbered fields as named properties over the base field
 * dictionary. The message constructor stores the three-letter type code in field 0. The segment
 * constructor, which HL7Segment.ConvertTo reaches through reflection, adopts the source segment's
 * dictionary object itself, so both objects see the same fields and whatever type is already
 * there. Getters return null, zero or DateTime.MinValue when a field is absent. Setters build a
 * new HL7Field for the property's number and store it through AppendField, replacing any earlier
 * field of that number. Most string setters first pass the value through HL7Field.CutString with a
 * per-property limit.
 */
using ACL.Data;

namespace BRARETIA.IO.HL7
{
	public class DDISegment : HL7Segment
	{
		#region Properties
		/// <summary>
		/// Assigning MinValue stores the current local time instead. The stored text has 14 digits:
		/// four for the year, then two each for month, day, hour, minute and second.
		/// </summary>
		public System.DateTime MessageDateTime { get { return this[1]?.DateTimeValue ?? System.DateTime.MinValue; } set { var dt = value; if (dt == System.DateTime.MinValue) dt = System.DateTime.Now; AppendField(new HL7Field(this, 1, dt.ToString("yyyyMMddHHmmss"))); } }
		public string RemoteIP { get { return this[2]?.Value; } set { var val = value; AppendField(new HL7Field(this, 2, val)); } }
		/// <summary>
		/// The value is stored as decimal text; uint.MaxValue has 10 digits, well within the 15
		/// passed to CutString. The getter gives 0 when the field is absent.
		/// </summary>
		public uint ConnectionID { get { return this[3]?.UIntValue ?? 0; } set { var val = HL7Field.CutString(value.ToString(), 15); AppendField(new HL7Field(this, 3, val)); } }
		public uint RemotePort { get { return this[4]?.UIntValue ?? 0; } set { var val = HL7Field.CutString(value.ToString(), 15); AppendField(new HL7Field(this, 4, val)); } }
		public string LocalIP { get { return this[5]?.Value; } set { var val = value; AppendField(new HL7Field(this, 5, val)); } }
		public uint LocalPort { get { return this[6]?.UIntValue ?? 0; } set { var val = HL7Field.CutString(value.ToString(), 15); AppendField(new HL7Field(this, 6, val)); } }
		public string LocalName { get { return this[7]?.Value; } set { var val = value; AppendField(new HL7Field(this, 7, val)); } }
		public string PatID { get { return this[8]?.Value; } set { var val = value; AppendField(new HL7Field(this, 8, val)); } }
		public string PatName { get { return this[9]?.Value; } set { var val = value; AppendField(new HL7Field(this, 9, val)); } }
		public string MessageType { get { return this[10]?.Value; } set { var val = value; AppendField(new HL7Field(this, 10, val)); } }
		public string Sender { get { return this[11]?.Value; } set { var val = value; AppendField(new HL7Field(this, 11, val)); } }
		#endregion

		/// <summary>
		/// Field 0 carries the type code that the base Type property returns.
		/// </summary>
		public DDISegment(HL7Message message) : base(message) { AppendField(new HL7Field(this, 0, "DDI")); }
		public DDISegment(HL7Segment segment) : base(segment.Message)
		{
			// The dictionary is shared, not copied: fields appended through either object appear
			// in both, though AppendField sets each field's Segment to whichever object appended
			// it.
			this._FieldDictionary = segment._FieldDictionary;
		}
	}

	public class ABSSegment : HL7Segment
	{
		#region Properties
		public string DischargeCareProvider { get { return this[1]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 1, val)); } }
		public string TransferMedicalServiceCode { get { return this[2]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 2, val)); } }
		public string SeverityOfIllnessCode { get { return this[3]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 3, val)); } }
		/// <summary>
		/// Unlike DDISegment, MinValue does not become the current time; field 4 stays in the
		/// dictionary with a null value.
		/// </summary>
		public System.DateTime DateTimeOfAttestation { get { return this[4]?.DateTimeValue ?? System.DateTime.MinValue; } set { var val = value; if (val != System.DateTime.MinValue) AppendField(new HL7Field(this, 4, val.ToString("yyyyMMddHHmmss"))); else AppendField(new HL7Field(this, 4, null)); } }
		public string AttestedBy { get { return this[5]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 5, val)); } }
		public string TriageCode { get { return this[6]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 6, val)); } }
		public System.DateTime AbstractCompletionDateTime { get { return this[7]?.DateTimeValue ?? System.DateTime.MinValue; } set { var val = value; if (val != System.DateTime.MinValue) AppendField(new HL7Field(this, 7, val.ToString("yyyyMMddHHmmss"))); else AppendField(new HL7Field(this, 7, null)); } }
		public string AbstractedBy { get { return this[8]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 8, val)); } }
		public string CaseCategoryCode { get { return this[9]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 9, val)); } }
		/// <summary>
		/// Indicator fields pass a limit of 1 to CutString, while most other text fields pass 250.
		/// </summary>
		public string CaesarianSectionIndicator { get { return this[10]?.Value; } set { var val = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 10, val)); } }
		public string GestationCategoryCode { get { return this[11]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 11, val)); } }
		/// <summary>
		/// The number of weeks is kept as text with a limit of 3, so nothing is parsed on
		/// assignment.
		/// </summary>
		public string GestationPeriodWeeks { get { return this[12]?.Value; } set { var val = HL7Field.CutString(value, 3); AppendField(new HL7Field(this, 12, val)); } }
		public string NewbornCode { get { return this[13]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 13, val)); } }
		public string StillbornIndicator { get { return this[14]?.Value; } set { var val = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 14, val)); } }
		#endregion

		public ABSSegment(HL7Message message) : base(message) { AppendField(new HL7Field(this, 0, "ABS")); }
		public ABSSegment(HL7Segment segment) : base(segment.Message)
		{
			// Shares the source dictionary as DDISegment does; no ABS type field is added, and the
			// source's field 0 is kept as is.
			this._FieldDictionary = segment._FieldDictionary;
		}
	}

	public class ACCSegment : HL7Segment
	{
		#region Properties
		/// <summary>
		/// MinValue keeps field 1 in the dictionary with a null value rather than removing it.
		/// </summary>
		public System.DateTime AccidentDateTime { get { return this[1]?.DateTimeValue ?? System.DateTime.MinValue; } set { var val = value; if (val != System.DateTime.MinValue) AppendField(new HL7Field(this, 1, val.ToString("yyyyMMddHHmmss"))); else AppendField(new HL7Field(this, 1, null)); } }
		public string AccidentCode { get { return this[2]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 2, val)); } }
		/// <summary>
		/// Location and description pass a limit of 25, far shorter than the 250 used for the coded
		/// fields.
		/// </summary>
		public string AccidentLocation { get { return this[3]?.Value; } set { var val = HL7Field.CutString(value, 25); AppendField(new HL7Field(this, 3, val)); } }
		public string AutoAccidentState { get { return this[4]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 4, val)); } }
		public string AccidentJobRelatedIndicator { get { return this[5]?.Value; } set { var val = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 5, val)); } }
		public string AccidentDeathIndicator { get { return this[6]?.Value; } set { var val = HL7Field.CutString(value, 12); AppendField(new HL7Field(this, 6, val)); } }
		public string EnteredBy { get { return this[7]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 7, val)); } }
		public string AccidentDescription { get { return this[8]?.Value; } set { var val = HL7Field.CutString(value, 25); AppendField(new HL7Field(this, 8, val)); } }
		public string BroughtInBy { get { return this[9]?.Value; } set { var val = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 9, val)); } }
		public string PoliceNotifiedIndicator { get { return this[10]?.Value; } set { var val = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 10, val)); } }
		public string AccidentAddress { get { return this[11]?.Value; } set { var val = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 11, val)); } }
		#endregion

		public ACCSegment(HL7Message message) : base(message) { AppendField(new HL7Field(this, 0, "ACC")); }

		public ACCSegment(HL7Segment segment)
			: base(segment.Message)
		{
			// Like the other typed copies, this keeps the source's field 0 unchanged, even when it
			// is not 'ACC'.
			this._FieldDictionary = segment._FieldDictionary;
		}
	}

	public class ADDSegment : HL7Segment
	{
		/// <summary>
		/// The limit of 65536 is the largest one passed to CutString in these segments.
		/// </summary>
		public string AddendumContinuationPointer { get { return this[1]?.Value; } set { var val = HL7Field.CutString(value, 65536); AppendField(new HL7Field(this, 1, val)); } }

		public ADDSegment(HL7Message message) : base(message) { AppendField(new HL7Field(this, 0, "ADD")); }
		public ADDSegment(HL7Segment segment) : base(segment.Message)
		{
			// Shares rather than copies the source dictionary, so changes through either object
			// show in both.
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
