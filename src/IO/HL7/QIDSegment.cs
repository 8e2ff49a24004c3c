namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// HL7 2.3 QueryIdentification virtual class that represents a Query Identification HL7 segment.
  /// </summary>
  public class QIDSegment : HL7Segment
  {
    #region Public Properties

    /// <summary>
    /// Gets or sets Query Tag.
    /// </summary>
    /// <value>a ST data type value based on the constraints of that type.</value>
    public string QueryTag
    {
      get
      {
        // Index 1 is the first field after the segment name.
        HL7Field field = this[1];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        // The query tag is limited to 32 characters, so a longer tag is truncated before it is
        // stored.
        string realValue = HL7Field.CutString(value, 32);
        this.AppendField(new HL7Field(this, 1, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Message Query Name.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string MessageQueryName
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
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 2, realValue));
      }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="QIDSegment"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public QIDSegment(HL7Message message)
      : base(message)
    {
      // The segment name goes in field 0 before any data field is set.
      AppendField(new HL7Field(this, 0, "QID"));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="QIDSegment"/> class and initialize properties for existing parameter.
    /// </summary>
    /// <param name="segment">The original segment.</param>
    public QIDSegment(HL7Segment segment)
      : base(segment.Message)
    {
      // The dictionary is shared with the source segment, not duplicated.
      _FieldDictionary = segment._FieldDictionary;
    }

    #endregion
  }
}
