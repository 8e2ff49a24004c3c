namespace BRARETIA.IO.HL7.DataStructures
{
	using System;
	using System.Text;

	/// <summary>
	/// 	Represents the HL7 Datatype 'INVOCATION EVENT AND DATE/TIME' (CCD).
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		A valid instance of <see cref="CCD" /> MUST comply with the following rules:
	/// 		<list type="bullet">
	/// 			<item><see cref="InvocationEvent" /> (CCD.1) MUST be valid according to its own component-specific rules. (length [empty none])</item>
	/// 			<item><see cref="DateTime" /> (CCD.2) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 		</list>
	/// 	</para>
	/// </remarks>
	public class CCD : Base, IComplex
	{
		/// <summary>
		/// 	Gets or sets the cc component 'Invocation Event' (CCD.1).
		/// </summary>
		/// <value>
		/// 	cc component 'Invocation Event'. Can be <c>null</c>.
		/// </value>
		public ID InvocationEvent
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Date/Time' (CCD.2).
		/// </summary>
		/// <value>
		/// 	cc component 'Date/Time'. Can be <c>null</c>.
		/// </value>
		public TS DateTime
		{
			get;
			set;
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="CCD" /> class.
		/// </summary>
		/// <remarks>
		/// 	The properties are set to their default values, as described in the
		/// 	instance documentation.
		/// </remarks>
		public CCD()
			: this(null, System.DateTime.MinValue)
		{
		}

		/// <summary>
		/// 	<para>Initializes a new instance of the <see cref="CCD" /> class.</para>
		/// </summary>
		/// <param name="invocationEvent">Invocation event.</param>
		/// <param name="datetime">Date/time.</param>
		public CCD(string invocationEvent, System.DateTime datetime)
		{
			this.InvocationEvent = new ID(invocationEvent);
			this.DateTime = new TS(datetime);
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

			// The field is absent only when both components are null.
			if(this.InvocationEvent == null && this.DateTime == null)
				return null;

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;
			StringBuilder retval = new StringBuilder();

			string data_0 = null;
			if(this.InvocationEvent != null)
				data_0 = this.InvocationEvent.GetFieldValue(message);
			retval.Append(data_0);
			retval.Append(binarycomponentseparator);

			string data_1 = null;
			if(this.DateTime != null)
				data_1 = this.DateTime.GetFieldValue(message).Replace(binarycomponentseparator, binarysubcomponentseparator);
			// Appended as it is; a null TS value appends nothing.
			retval.Append(data_1);

			string ret = retval.ToString();
			while (ret.EndsWith(binarycomponentseparator.ToString(), StringComparison.Ordinal))
				ret = ret.Substring(0, ret.Length - binarycomponentseparator.ToString().Length);

			return ret;
		}

		/// <summary>
		/// 	<para>Sets the value of the field (properly escaping it, if needed).</para>
		/// 	<para>After you call this method, you can call <see cref="InvocationEvent" />, <see cref="DateTime" /> to get the newly extracted values.</para>
		/// </summary>
		/// <param name="message">
		/// 	The message instance. Used to retrieve client-specific delimiters.
		/// </param>
		/// <param name="hl7value">
		/// 	The new value, provided in encoded HL7 format.
		/// </param>
		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			this.InvocationEvent = null;
			this.DateTime = null;

			if(message == null)
				return;

			if(string.IsNullOrEmpty(hl7value))
				return;

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;

			string[] components;
			components = hl7value.Split(binarycomponentseparator);
			if(components.Length >= 1)
			{
				this.InvocationEvent = new ID();
				if(!string.IsNullOrEmpty(components[0]))
				{
					string unesctext = components[0];
					this.InvocationEvent.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 1)
			{
				this.DateTime = new TS();
				if(!string.IsNullOrEmpty(components[1]))
				{
					// This reverses the swap made when writing: subcomponent separators go back to
					// component separators before TS parses the text. No unescaping is done for
					// this component.
					string unesctext = components[1].Replace(binarysubcomponentseparator, binarycomponentseparator);

					this.DateTime.SetFieldValue(message, unesctext);
				}
			}
		}
	}
}
