namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Section 3.4.1 The Goal Detail (GOL) segment identifies the goal for the patient treatment.
    /// A goal in this context is defined as a short or long-term target set by the clinician and patient.
    /// Potential goals are exercise, weight control, disease specific goals like HbA1C and LDL levels.
    /// </summary>
    public class GOLSegment : HL7Segment
    {
        /// <summary>
        /// Field 0 holds the segment name GOL; fields 1 to 21 are mapped by position.
        /// </summary>
        public GOLSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "GOL"));
        }
        /// <summary>Gets or sets the first component of the GOL segment.</summary>
        public string? ActionCode
        {
            get
            {
                var field = this[1];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The action code keeps at most 2 characters.
                var fieldText = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 1, fieldText));
            }
        }

        /// <summary>Gets or sets the second component of the GOL segment, as a DateTime value.</summary>
        public DateTime ActionDateTime
        {
            get
            {
                var field = this[2];
                // An unset date reads as DateTime.MinValue, which the setter writes back as an
                // empty field.
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                // DateTime.MinValue clears the field instead of being written as a year-one
                // timestamp.
                if (date != DateTime.MinValue)
                {
                    // Goal timestamps are written to the second, for example 20240315090530; any
                    // fraction of a second is dropped.
                    AppendField(new HL7Field(this, 2, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 2, null));
                }
            }
        }

        /// <summary>Gets or sets the third component of the GOL segment.</summary>
        public string? GoalID
        {
            get
            {
                var field = this[3];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 3, fieldText));
            }
        }

        /// <summary>Gets or sets the fourth component of the GOL segment.</summary>
        public string? GoalInstanceID
        {
            get
            {
                var field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The goal instance, episode of care and list priority fields are each cut to 60
                // characters.
                var fieldText = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 4, fieldText));
            }
        }

        /// <summary>Gets or sets the fifth component of the GOL segment.</summary>
        public string? EpisodeOfCareID
        {
            get
            {
                var field = this[5];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 5, fieldText));
            }
        }

        /// <summary>Gets or sets the sixth component of the GOL segment.</summary>
        public string? GoalListPriority
        {
            get
            {
                var field = this[6];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 6, fieldText));
            }
        }

        /// <summary>Gets or sets the seventh component of the GOL segment, as a DateTime value.</summary>
        public DateTime GoalEstablishedDateTime
        {
            get
            {
                var field = this[7];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    // The established date is written in the same fourteen digit format as the
                    // other goal timestamps.
                    AppendField(new HL7Field(this, 7, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 7, null));
                }
            }
        }

        /// <summary>Gets or sets the eighth component of the GOL segment, as a DateTime value.</summary>
        public DateTime ExpectedGoalAchieveDateTime
        {
            get
            {
                var field = this[8];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 8, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 8, null));
                }
            }
        }

        /// <summary>Gets or sets the ninth component of the GOL segment.</summary>
        public string? GoalClassification
        {
            get
            {
                var field = this[9];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 9, fieldText));
            }
        }

        /// <summary>Gets or sets the tenth component of the GOL segment.</summary>
        public string? GoalManagementDiscipline
        {
            get
            {
                var field = this[10];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 10, fieldText));
            }
        }

        /// <summary>Gets or sets the eleventh component of the GOL segment.</summary>
        public string? CurrentGoalReviewStatus
        {
            get
            {
                var field = this[11];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 11, fieldText));
            }
        }

        /// <summary>Gets or sets the twelfth component of the GOL segment, as a DateTime value.</summary>
        public DateTime CurrentGoalReviewDateTime
        {
            get
            {
                var field = this[12];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    // The review timestamps in fields 12 to 14 each treat DateTime.MinValue as "no
                    // date" in the same way.
                    AppendField(new HL7Field(this, 12, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 12, null));
                }
            }
        }

        /// <summary>Gets or sets the thirteenth component of the GOL segment, as a DateTime value.</summary>
        public DateTime NextGoalReviewDateTime
        {
            get
            {
                var field = this[13];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 13, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 13, null));
                }
            }
        }

        /// <summary>Gets or sets the fourteenth component of the GOL segment, as a DateTime value.</summary>
        public DateTime PreviousGoalReviewDateTime
        {
            get
            {
                var field = this[14];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 14, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 14, null));
                }
            }
        }

        /// <summary>Gets or sets the fifteenth component of the GOL segment.</summary>
        public string? GoalReviewInterval
        {
            get
            {
                var field = this[15];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The review interval is cut to 200 characters.
                var fieldText = HL7Field.CutString(value, 200);
                AppendField(new HL7Field(this, 15, fieldText));
            }
        }

        /// <summary>Gets or sets the sixteenth component of the GOL segment.</summary>
        public string? GoalEvaluation
        {
            get
            {
                var field = this[16];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 16, fieldText));
            }
        }

        /// <summary>Gets or sets the seventeenth component of the GOL segment.</summary>
        public string? GoalEvaluationComment
        {
            get
            {
                var field = this[17];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The evaluation comment allows 300 characters, more than the other text fields in
                // this segment.
                var fieldText = HL7Field.CutString(value, 300);
                AppendField(new HL7Field(this, 17, fieldText));
            }
        }

        /// <summary>Gets or sets the eighteenth component of the GOL segment.</summary>
        public string? GoalLifeCycleStatus
        {
            get
            {
                var field = this[18];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 18, fieldText));
            }
        }

        /// <summary>Gets or sets the nineteenth component of the GOL segment, as a DateTime value.</summary>
        public DateTime GoalLifeCycleStatusDateTime
        {
            get
            {
                var field = this[19];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    // The life cycle status time uses the same fourteen digit timestamp format.
                    AppendField(new HL7Field(this, 19, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 19, null));
                }
            }
        }

        /// <summary>Gets or sets the twentieth component of the GOL segment.</summary>
        public string? GoalTargetType
        {
            get
            {
                var field = this[20];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 20, fieldText));
            }
        }

        /// <summary>Gets or sets the twenty-first component of the GOL segment.</summary>
        public string? GoalTargetName
        {
            get
            {
                var field = this[21];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 21, fieldText));
            }
        }

        /// <summary>
        /// This shares the parsed segment's field dictionary, so edits made through either object
        /// show in both.
        /// </summary>
        public GOLSegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }


    }
}
