namespace BRARETIA.IO.HL7.DataStructures
{
	using System;
	using System.Text;

	/// <summary>
	/// 	Represents the HL7 Datatype 'AUTHORIZATION INFORMATION' (AUI).
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		A valid instance of <see cref="AUI" /> MUST comply with the following rules:
	/// 		<list type="bullet">
	/// 			<item><see cref="AuthorizationNumber" /> (AUI.1) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="Date" /> (AUI.2) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="Source" /> (AUI.3) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 		</list>
	/// 	</para>
	/// </remarks>
	public class AUI : Base, IComplex
	{
		/// <summary>
		/// 	Gets or sets the cc component 'Authorization Number' (AUI.1).
		/// </summary>
		/// <value>
		/// 	cc component 'Authorization Number'. Can be <c>null</c>.
		/// </value>
		/// <remarks><para>Authorization Number.</para></remarks>
		public ST AuthorizationNumber
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Date/Time' (AUI.2).
		/// </summary>
		/// <value>
		/// 	cc component 'Date/Time'. Can be <c>null</c>.
		/// </value>
		public DT Date
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Source' (AUI.3).
		/// </summary>
		/// <value>
		/// 	cc component 'Source'. Can be <c>null</c>.
		/// </value>
		public ST Source
		{
			get;
			set;
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="AUI" /> class.
		/// </summary>
		/// <remarks>
		/// 	The properties are set to their default values, as described in the
		/// 	instance documentation.
		/// </remarks>
		public AUI()
			: this(null, DateTime.MinValue, null)
		{
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="AUI" /> class.
		/// </summary>
		/// <param name="authorizationNumber">The authorization number.</param>
		public AUI(string authorizationNumber)
			: this(authorizationNumber, DateTime.MinValue, null)
		{ }

		/// <summary>
		/// 	<para>Initializes a new instance of the <see cref="AUI" /> class.</para>
		/// </summary>
		/// <param name="authorizationNumber">Authorizatio number.</param>
		/// <param name="date">The date.</param>
		/// <param name="source">The source.</param>
		public AUI(string authorizationNumber, DateTime date, string source)
		{
			this.AuthorizationNumber = new ST(authorizationNumber);
			// Date is always created here, including for the MinValue default, so a new instance
			// never has a null Date.
			this.Date = new DT(date);
			this.Source = new ST(source);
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

			// The field is absent only when all three components are null.
			if(this.AuthorizationNumber == null && this.Date == null && this.Source == null)
				return null;

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;
			StringBuilder retval = new StringBuilder();

			string data_0 = null;
			if(this.AuthorizationNumber != null)
				data_0 = this.AuthorizationNumber.GetFieldValue(message);
			// The number is written even when null, followed by a separator, so Date and Source
			// keep their positions.
			retval.Append(data_0);
			retval.Append(binarycomponentseparator);

			string data_1 = null;
			if(this.Date != null)
				data_1 = this.Date.GetFieldValue(message);
			{
				retval.Append(data_1);
				retval.Append(binarycomponentseparator);
			}

			string data_2 = null;
			if(this.Source != null)
				data_2 = this.Source.GetFieldValue(message);
			{
				retval.Append(data_2);
			}
			string ret = retval.ToString();
			// Trailing separators for missing tail components are removed. Example: number "A1"
			// with empty Date and Source gives "A1^^", trimmed to "A1".
			while (ret.EndsWith(binarycomponentseparator.ToString(), StringComparison.Ordinal))
				ret = ret.Substring(0, ret.Length - binarycomponentseparator.ToString().Length);

			return ret;
		}

		/// <summary>
		/// 	<para>Sets the value of the field (properly escaping it, if needed).</para>
		/// 	<para>After you call this method, you can call <see cref="AuthorizationNumber" />, <see cref="Date" />, <see cref="Source" /> to get the newly extracted values.</para>
		/// </summary>
		/// <param name="message">
		/// 	The message instance. Used to retrieve client-specific delimiters.
		/// </param>
		/// <param name="hl7value">
		/// 	The new value, provided in encoded HL7 format.
		/// </param>
		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// Clearing first means a failed or empty parse leaves no stale components.
			this.AuthorizationNumber = null;
			this.Date = null;
			this.Source = null;

			if(message == null)
				return;

			if(string.IsNullOrEmpty(hl7value))
				return;

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;

			string[] components;
			// Empty entries are kept, so the component at index 1 is always Date and the one at
			// index 2 is always Source.
			components = hl7value.Split(binarycomponentseparator);
			if(components.Length >= 1)
			{
				this.AuthorizationNumber = new ST();
				if(!string.IsNullOrEmpty(components[0]))
				{
					string unesctext = components[0];
					this.AuthorizationNumber.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 1)
			{
				// Date is parsed as DT from its part; an empty part leaves a fresh DT
				// with no value set.
				this.Date = new DT();
				if(!string.IsNullOrEmpty(components[1]))
				{
					string unesctext = components[1];
					this.Date.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 2)
			{
				this.Source = new ST();
				if(!string.IsNullOrEmpty(components[2]))
				{
					string unesctext = components[2];
					this.Source.SetFieldValue(message, unesctext);
				}
			}
		}
	}
}
