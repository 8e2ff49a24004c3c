namespace BRARETIA.IO.HL7.DataStructures
{
	using System;
	using System.Text;

	/// <summary>
	/// 	Represents the HL7 Datatype 'CODED ELEMENT' (CE).
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		A valid instance of <see cref="CE" /> MUST comply with the following rules:
	/// 		<list type="bullet">
	/// 			<item><see cref="Identifier" /> (CE.1) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="Text" /> (CE.2) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="CodingSystem" /> (CE.3) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="AlternateIdentifier" /> (CE.4) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="AlternateText" /> (CE.5) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="AlternateCodingSystem" /> (CE.6) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 		</list>
	/// 	</para>
	/// </remarks>
	public class CE : Base, IComplex
	{
		/// <summary>
		/// 	Gets or sets the cc component 'Identifier' (CE.1).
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
		/// 	Gets or sets the cc component 'Text' (CE.2).
		/// </summary>
		/// <value>
		/// 	cc component 'Text'. Can be <c>null</c>.
		/// </value>
		public ST Text
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Coding System' (CE.3).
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
		/// 	Gets or sets the cc component 'Alternate Identifier' (CE.4).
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
		/// 	Gets or sets the cc component 'Alternate Text' (CE.5).
		/// </summary>
		/// <value>
		/// 	cc component 'Alternate Text'. Can be <c>null</c>.
		/// </value>
		public ST AlternateText
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Alternate Coding System' (CE.6).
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
		/// 	Initializes a new instance of the <see cref="CE" /> class.
		/// </summary>
		/// <remarks>
		/// 	The properties are set to their default values, as described in the
		/// 	instance documentation.
		/// </remarks>
		public CE()
			: this(null, null, null)
		{
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="CE" /> class.
		/// </summary>
		/// <param name="identifier">Identifier.</param>
		public CE(string identifier)
			: this(identifier, null, null)
		{ }

		/// <summary>
		/// 	Initializes a new instance of the <see cref="CE" /> class.
		/// </summary>
		/// <param name="identifier">Identifier.</param>
		/// <param name="text">Text.</param>
		public CE(string identifier, string text)
			: this(identifier, text, null)
		{ }

		/// <summary>
		/// 	<para>Initializes a new instance of the <see cref="CE" /> class.</para>
		/// </summary>
		/// <param name="identifier">Identifier.</param>
		/// <param name="text">Text.</param>
		/// <param name="codingSystem">Coding system.</param>
		public CE(string identifier, string text, string codingSystem)
		{
			// AlternateIdentifier, AlternateText and AlternateCodingSystem stay null from this
			// constructor; only the six-argument form creates them.
			this.Identifier = new ST(identifier);
			this.Text = new ST(text);
			this.CodingSystem = new ID(codingSystem);
		}

		/// <summary>
		/// 	<para>Initializes a new instance of the <see cref="CE" /> class.</para>
		/// </summary>
		/// <param name="identifier">Identifier.</param>
		/// <param name="text">Text.</param>
		/// <param name="codingSystem">Coding system.</param>
		/// <param name="altIdentifier">Alternative identifier.</param>
		/// <param name="altText">Alternative text.</param>
		/// <param name="altCodingSystem">Alternative coding system.</param>
		public CE(string identifier, string text, string codingSystem, string altIdentifier, string altText, string altCodingSystem)
		{
			this.Identifier = new ST(identifier);
			this.Text = new ST(text);
			this.CodingSystem = new ID(codingSystem);
			this.AlternateIdentifier = new ST(altIdentifier);
			this.AlternateText = new ST(altText);
			this.AlternateCodingSystem = new ID(altCodingSystem);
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

			// With all six components null the field is reported as absent (null), not as an empty
			// string.
			if(this.Identifier == null && this.Text == null && this.CodingSystem == null && this.AlternateIdentifier == null && this.AlternateText == null && this.AlternateCodingSystem == null)
			{
				return null;
			}

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;
			StringBuilder retval = new StringBuilder();

			string data_0 = null;
			if(this.Identifier != null)
				data_0 = this.Identifier.GetFieldValue(message);
			// Each component, escaped by its own type, is followed by a separator, even when null, so the
			// alternate triplet stays at indices 3 to 5.
			retval.Append(data_0);
			retval.Append(binarycomponentseparator);

			string data_1 = null;
			if(this.Text != null)
				data_1 = this.Text.GetFieldValue(message);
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
			if(this.AlternateText != null)
				data_4 = this.AlternateText.GetFieldValue(message);
			{
				retval.Append(data_4);
				retval.Append(binarycomponentseparator);
			}

			string data_5 = null;
			if(this.AlternateCodingSystem != null)
				data_5 = this.AlternateCodingSystem.GetFieldValue(message);
			{
				// The last component has no trailing separator; the trim below removes any left by
				// empty components before it.
				retval.Append(data_5);
			}
			string ret = retval.ToString();
			// Example: Identifier "X", Text "Y", with the other four empty, gives "X^Y^^^^",
			// trimmed to "X^Y". A parse of that output then leaves CodingSystem and the alternates
			// null.
			while (ret.EndsWith(binarycomponentseparator.ToString(), StringComparison.Ordinal))
				ret = ret.Substring(0, ret.Length - binarycomponentseparator.ToString().Length);

			return ret;
		}

		/// <summary>
		/// 	<para>Sets the value of the field (properly escaping it, if needed).</para>
		/// 	<para>After you call this method, you can call <see cref="Identifier" />, <see cref="Text" />, <see cref="CodingSystem" />, <see cref="AlternateIdentifier" />, <see cref="AlternateText" />, <see cref="AlternateCodingSystem" /> to get the newly extracted values.</para>
		/// </summary>
		/// <param name="message">
		/// 	The message instance. Used to retrieve client-specific delimiters.
		/// </param>
		/// <param name="hl7value">
		/// 	The new value, provided in encoded HL7 format.
		/// </param>
		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// Clearing first keeps an empty or null input from leaving parts of an earlier code.
			this.Identifier = null;
			this.Text = null;
			this.CodingSystem = null;
			this.AlternateIdentifier = null;
			this.AlternateText = null;
			this.AlternateCodingSystem = null;

			if(message == null)
				return;

			if(string.IsNullOrEmpty(hl7value))
				return;

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;

			string[] components;
			// Empty entries are kept, so a value like "^text" gives an empty Identifier and Text
			// at index 1.
			components = hl7value.Split(binarycomponentseparator);
			// Components exist only up to the last position in the input. Empty positions become
			// fresh, valueless instances instead of null.
			if(components.Length >= 1)
			{
				this.Identifier = new ST();
				// Empty parts skip SetFieldValue, so no empty string is pushed into
				// the component.
				if(!string.IsNullOrEmpty(components[0]))
				{
					string unesctext = components[0];
					this.Identifier.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 1)
			{
				this.Text = new ST();
				if(!string.IsNullOrEmpty(components[1]))
				{
					string unesctext = components[1];
					this.Text.SetFieldValue(message, unesctext);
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
				this.AlternateText = new ST();
				if(!string.IsNullOrEmpty(components[4]))
				{
					string unesctext = components[4];
					this.AlternateText.SetFieldValue(message, unesctext);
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
