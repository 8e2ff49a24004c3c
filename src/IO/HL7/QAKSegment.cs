namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// HL7 2.3 QueryAcknowledgment virtual class that represents a Query Acknowledgment HL7 segment.
  /// </summary>
  public class QAKSegment : HL7Segment
  {
    #region Public Properties

    /// <summary>
    /// Gets or sets Query Tag.
    /// </summary>
    /// <value>a ST data type value based on the constraints of that type.</value>
    public string QueryTag
    {
      // The getter returns null when the query tag field has not been set.
      get
      {
        HL7Field field = this[1];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        // The query tag is cut to 32 characters, the same limit QID and QPD use for their query
        // tags.
        string realValue = HL7Field.CutString(value, 32);
        this.AppendField(new HL7Field(this, 1, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Query Response Status.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string QueryResponseStatus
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
        // The status code is cut to 2 characters.
        string realValue = HL7Field.CutString(value, 2);
        this.AppendField(new HL7Field(this, 2, realValue));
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

    /// <summary>
    /// Gets or sets Hit Count.
    /// </summary>
    /// <value>a NM data type value based on the constraints of that type.</value>
    public string HitCount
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
        // Counts are handled as text of at most 10 characters, which is enough for any Int32 value
        // without a sign.
        string realValue = HL7Field.CutString(value, 10);
        this.AppendField(new HL7Field(this, 4, realValue));
      }
    }

    /// <summary>
    /// Gets or sets This Payload.
    /// </summary>
    /// <value>a NM data type value based on the constraints of that type.</value>
    public string ThisPayload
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
        string realValue = HL7Field.CutString(value, 10);
        this.AppendField(new HL7Field(this, 5, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Hits Remaining.
    /// </summary>
    /// <value>a NM data type value based on the constraints of that type.</value>
    public string HitsRemaining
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
        string realValue = HL7Field.CutString(value, 10);
        this.AppendField(new HL7Field(this, 6, realValue));
      }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="QAKSegment"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public QAKSegment(HL7Message message)
      : base(message)
    {
      // Writes "QAK" into field 0 so that the data fields begin at index 1.
      AppendField(new HL7Field(this, 0, "QAK"));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="QAKSegment"/> class and initialize properties for existing parameter.
    /// </summary>
    /// <param name="segment">The original segment.</param>
    public QAKSegment(HL7Segment segment)
      : base(segment.Message)
    {
      // The field dictionary is shared with the source segment, not copied, so edits made through
      // either object affect both.
      _FieldDictionary = segment._FieldDictionary;
    }

    #endregion
  }
}
