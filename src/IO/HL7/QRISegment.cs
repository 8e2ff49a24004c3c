namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// HL7 2.3 QueryResponseInstance virtual class that represents a Query Response Instance HL7 segment.
  /// </summary>
  public class QRISegment : HL7Segment
  {
    #region Public Properties

    /// <summary>
    /// Gets or sets Candidate Confidence.
    /// </summary>
    /// <value>a NM data type value based on the constraints of that type.</value>
    public string CandidateConfidence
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
        // The confidence is kept as a string of at most 10 characters, so "0.95" is stored as
        // written.
        string realValue = HL7Field.CutString(value, 10);
        this.AppendField(new HL7Field(this, 1, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Match Reason Code.
    /// </summary>
    /// <value>a IS data type value based on the constraints of that type.</value>
    public string MatchReasonCode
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
        // The match reason code is limited to 2 characters.
        string realValue = HL7Field.CutString(value, 2);
        this.AppendField(new HL7Field(this, 2, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Algorithm Descriptor.
    /// </summary>
    /// <value>a CNE data type value based on the constraints of that type.</value>
    public string AlgorithmDescriptor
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
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 3, realValue));
      }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="QRISegment"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public QRISegment(HL7Message message)
      : base(message)
    {
      // "QRI" is written into field 0.
      AppendField(new HL7Field(this, 0, "QRI"));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="QRISegment"/> class and initialize properties for existing parameter.
    /// </summary>
    /// <param name="segment">The original segment.</param>
    public QRISegment(HL7Segment segment)
      : base(segment.Message)
    {
      // The field dictionary is shared, not copied, so the new object and the source segment see
      // the same fields.
      _FieldDictionary = segment._FieldDictionary;
    }

    #endregion
  }
}
