namespace BRARETIA.IO.HL7.DataStructures
{
	using System;
	using System.Text;

	/// <summary>
	/// 	Represents the HL7 Datatype 'CODED FORMATTED TEXT' (CF).
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		A valid instance of <see cref="CF" /> MUST comply with the following rules:
	/// 		<list type="bullet">
	/// 			<item><see cref="Identifier" /> (CF.1) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="FormattedText" /> (CF.2) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="CodingSystem" /> (CF.3) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="AlternateIdentifier" /> (CF.4) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="AlternateFormattedText" /> (CF.5) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="AlternateCodingSystem" /> (CF.6) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 		</list>
	/// 	</para>
	/// </remarks>
	public class CF : Base, IComplex
	{
		/// <summary>
		/// 	Gets or sets the cc component 'Identifier' (CF.1).
		/// </summary>
		/// <value>
		/// 	cc component 'Identifier'. Can be <c>null</c>.
		/// </value>
		public ST Identifier
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Formatted Text' (CF.2).
		/// </summary>
		/// <value>
		/// 	cc component 'Formatted Text'. Can be <c>null</c>.
		/// </value>
		public FT FormattedText
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Coding System' (CF.3).
		/// </summary>
		/// <value>
		/// 	cc component 'Coding System'. Can be <c>null</c>.
		/// </value>
		public ID CodingSystem
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Alternate Identifier' (CF.4).
		/// </summary>
		/// <value>
		/// 	cc component 'Alternate Identifier'. Can be <c>null</c>.
		/// </value>
		public ST AlternateIdentifier
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Alternate Formatted Text' (CF.5).
		/// </summary>
		/// <value>
		/// 	cc component 'Alternate Formatted Text'. Can be <c>null</c>.
		/// </value>
		public FT AlternateFormattedText
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Alternate Coding System' (CF.6).
		/// </summary>
		/// <value>
		/// 	cc component 'Alternate Coding System'. Can be <c>null</c>.
		/// </value>
		public ID AlternateCodingSystem
		{
			get;
			set;
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="CF" /> class.
		/// </summary>
		/// <remarks>
		/// 	The properties are set to their default values, as described in the
		/// 	instance documentation.
		/// </remarks>
		public CF()
			: this(null, null, null)
		{
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="CF" /> class.
		/// </summary>
		/// <param name="identifier">Identifier.</param>
		public CF(string identifier)
			: this(identifier, null, null)
		{ }

		/// <summary>
		/// 	Initializes a new instance of the <see cref="CF" /> class.
		/// </summary>
		/// <param name="identifier">Identifier.</param>
		/// <param name="formattedtext">Formatted text.</param>
		public CF(string identifier, string formattedtext)
			: this(identifier, formattedtext, null)
		{ }

		/// <summary>
		/// 	<para>Initializes a new instance of the <see cref="CF" /> class.</para>
		/// </summary>
		/// <param name="identifier">Identifier.</param>
		/// <param name="formattedtext">Formatted text.</param>
		/// <param name="codingSystem">Coding system.</param>
		public CF(string identifier, string formattedtext, string codingSystem)
		{
			this.Identifier = new ST(identifier);
			// FormattedText is an FT, not an ST. It is escaped and unescaped through the message
			// in the same way as the other text components.
			this.FormattedText = new FT(formattedtext);
			this.CodingSystem = new ID(codingSystem);
		}

		/// <summary>
		/// 	Gets the value of the field (the content only).
		/// </summary>
		/// <param name="message">
		/// 	The message instance. Used to retrieve client-specific delimiters.
		/// </param>
		/// <returns>The field's value.</returns>
		public override string GetFieldValue(HL7Message message)
		{
			if(message == null)
				return null;

			// With all six components null the field is reported as absent (null).
			if(this.Identifier == null && this.FormattedText == null && this.CodingSystem == null && this.AlternateIdentifier == null && this.AlternateFormattedText == null && this.AlternateCodingSystem == null)
			{
				return null;
			}

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;
			StringBuilder retval = new StringBuilder();

			string data_0 = null;
			if(this.Identifier != null)
				data_0 = this.Identifier.GetFieldValue(message);
			// Each component keeps its position through a separator, even when empty.
			retval.Append(data_0);
			retval.Append(binarycomponentseparator);

			string data_1 = null;
			if(this.FormattedText != null)
				data_1 = this.FormattedText.GetFieldValue(message);
			{
				retval.Append(data_1);
				retval.Append(binarycomponentseparator);
			}

			string data_2 = null;
			if(this.CodingSystem != null)
				data_2 = this.CodingSystem.GetFieldValue(message);
			{
				retval.Append(data_2);
				retval.Append(binarycomponentseparator);
			}

			string data_3 = null;
			if(this.AlternateIdentifier != null)
				data_3 = this.AlternateIdentifier.GetFieldValue(message);
			{
				retval.Append(data_3);
				retval.Append(binarycomponentseparator);
			}

			string data_4 = null;
			if(this.AlternateFormattedText != null)
				data_4 = this.AlternateFormattedText.GetFieldValue(message);
			{
				retval.Append(data_4);
				retval.Append(binarycomponentseparator);
			}

			string data_5 = null;
			if(this.AlternateCodingSystem != null)
				data_5 = this.AlternateCodingSystem.GetFieldValue(message);
			{
				retval.Append(data_5);
			}
			string ret = retval.ToString();
			// Trailing separators are trimmed. Example: only Identifier "X" set gives "X^^^^^",
			// trimmed to "X".
			while (ret.EndsWith(binarycomponentseparator.ToString(), StringComparison.Ordinal))
				ret = ret.Substring(0, ret.Length - binarycomponentseparator.ToString().Length);

			return ret;
		}

		/// <summary>
		/// 	<para>Sets the value of the field (properly escaping it, if needed).</para>
		/// 	<para>After you call this method, you can call <see cref="Identifier" />, <see cref="FormattedText" />, <see cref="CodingSystem" />, <see cref="AlternateIdentifier" />, <see cref="AlternateFormattedText" />, <see cref="AlternateCodingSystem" /> to get the newly extracted values.</para>
		/// </summary>
		/// <param name="message">
		/// 	The message instance. Used to retrieve client-specific delimiters.
		/// </param>
		/// <param name="hl7value">
		/// 	The new value, provided in encoded HL7 format.
		/// </param>
		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// Clearing first ensures nothing from a previous value survives an empty input.
			this.Identifier = null;
			this.FormattedText = null;
			this.CodingSystem = null;
			this.AlternateIdentifier = null;
			this.AlternateFormattedText = null;
			this.AlternateCodingSystem = null;

			if(message == null)
				return;

			if(string.IsNullOrEmpty(hl7value))
				return;

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;

			string[] components;
			// Split keeps empty entries. Any separator inside the formatted text must therefore
			// arrive escaped, or it would shift the later components.
			components = hl7value.Split(binarycomponentseparator);
			if(components.Length >= 1)
			{
				this.Identifier = new ST();
				if(!string.IsNullOrEmpty(components[0]))
				{
					string unesctext = components[0];
					this.Identifier.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 1)
			{
				this.FormattedText = new FT();
				if(!string.IsNullOrEmpty(components[1]))
				{
					string unesctext = components[1];
					this.FormattedText.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 2)
			{
				this.CodingSystem = new ID();
				if(!string.IsNullOrEmpty(components[2]))
				{
					string unesctext = components[2];
					this.CodingSystem.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 3)
			{
				this.AlternateIdentifier = new ST();
				if(!string.IsNullOrEmpty(components[3]))
				{
					string unesctext = components[3];
					this.AlternateIdentifier.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 4)
			{
				// The alternate formatted text is created as FT, matching FormattedText at index
				// 1.
				this.AlternateFormattedText = new FT();
				if(!string.IsNullOrEmpty(components[4]))
				{
					string unesctext = components[4];
					this.AlternateFormattedText.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 5)
			{
				this.AlternateCodingSystem = new ID();
				if(!string.IsNullOrEmpty(components[5]))
				{
					string unesctext = components[5];
					this.AlternateCodingSystem.SetFieldValue(message, unesctext);
				}
			}
		}
	}
}
