using System;

namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// HL7 2.3 QueryParameterDefinition virtual class that represents a Query Parameter Definition HL7 segment.
  /// </summary>
  public class QPDSegment : HL7Segment
  {
    #region Public Properties

    /// <summary>
    /// Gets or sets Message Query Name.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string MessageQueryName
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
        // The query name is field 1 here but field 2 in QID, because QPD has no query tag before
        // it.
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 1, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Query Tag.
    /// </summary>
    /// <value>a ST data type value based on the constraints of that type.</value>
    public string QueryTag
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
        // The query tag is cut to 32 characters, the same as in QID and QAK.
        string realValue = HL7Field.CutString(value, 32);
        this.AppendField(new HL7Field(this, 2, realValue));
      }
    }

    /// <summary>
    /// Gets or sets User Parameters.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string UserParameters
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
        // Parameters are kept as raw text of at most 256 characters; any components are not
        // parsed.
        string realValue = HL7Field.CutString(value, 256);
        this.AppendField(new HL7Field(this, 3, realValue));
      }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="QPDSegment"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public QPDSegment(HL7Message message)
      : base(message)
    {
      // "QPD" is written into field 0, the segment name slot.
      AppendField(new HL7Field(this, 0, "QPD"));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="QPDSegment"/> class and initialize properties for existing parameter.
    /// </summary>
    /// <param name="segment">The original segment.</param>
    public QPDSegment(HL7Segment segment)
      : base(segment.Message)
    {
      // This constructor reuses the source segment's field dictionary, so both objects point at
      // one field store.
      _FieldDictionary = segment._FieldDictionary;
    }

    #endregion
  }
}
