namespace BRARETIA.IO.HL7.DataStructures
{
	using System;
	using System.Text;

	/// <summary>
	/// 	Represents the HL7 Datatype 'CHANNEL CALIBRATION PARAMETERS' (CCP).
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		A valid instance of <see cref="CCP" /> MUST comply with the following rules:
	/// 		<list type="bullet">
	/// 			<item><see cref="SensitivityCorrectionFactor" /> (CCP.1) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="Baseline" /> (CCP.2) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="TimeSkew" /> (CCP.3) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 		</list>
	/// 	</para>
	/// </remarks>
	public class CCP : Base, IComplex
	{
		/// <summary>
		/// 	Gets or sets the cc component 'Sensitivity Correction Factor' (CCP.1).
		/// </summary>
		/// <value>
		/// 	cc component 'Sensitivity Correction Factor'. Can be <c>null</c>.
		/// </value>
		public NM SensitivityCorrectionFactor
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Baseline' (CCP.2).
		/// </summary>
		/// <value>
		/// 	cc component 'Baseline'. Can be <c>null</c>.
		/// </value>
		public NM Baseline
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Time Skew' (CCP.3).
		/// </summary>
		/// <value>
		/// 	cc component 'Time Skew'. Can be <c>null</c>.
		/// </value>
		public NM TimeSkew
		{
			get;
			set;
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

			// CCP has no constructor here, so a new instance has all three components null and
			// writes as null until at least one is set.
			if(this.SensitivityCorrectionFactor == null && this.Baseline == null && this.TimeSkew == null)
				return null;

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;
			StringBuilder retval = new StringBuilder();

			string data_0 = null;
			if(this.SensitivityCorrectionFactor != null)
				data_0 = this.SensitivityCorrectionFactor.GetFieldValue(message);
			// Every number is placed with a separator so Baseline and TimeSkew keep
			// index 1 and 2.
			retval.Append(data_0);
			retval.Append(binarycomponentseparator);

			string data_1 = null;
			if(this.Baseline != null)
				data_1 = this.Baseline.GetFieldValue(message);
			{
				retval.Append(data_1);
				retval.Append(binarycomponentseparator);
			}

			string data_2 = null;
			if(this.TimeSkew != null)
				data_2 = this.TimeSkew.GetFieldValue(message);
			{
				retval.Append(data_2);
			}

			string ret = retval.ToString();
			// Trailing separators are trimmed. Example: only the factor "1.5" set gives "1.5^^",
			// trimmed to "1.5".
			while (ret.EndsWith(binarycomponentseparator.ToString(), StringComparison.Ordinal))
				ret = ret.Substring(0, ret.Length - binarycomponentseparator.ToString().Length);

			return ret;
		}

		/// <summary>
		/// 	<para>Sets the value of the field (properly escaping it, if needed).</para>
		/// 	<para>After you call this method, you can call <see cref="SensitivityCorrectionFactor" />, <see cref="Baseline" />, <see cref="TimeSkew" /> to get the newly extracted values.</para>
		/// </summary>
		/// <param name="message">
		/// 	The message instance. Used to retrieve client-specific delimiters.
		/// </param>
		/// <param name="hl7value">
		/// 	The new value, provided in encoded HL7 format.
		/// </param>
		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// Components are cleared first so a short or empty input cannot leave values from an
			// earlier parse.
			this.SensitivityCorrectionFactor = null;
			this.Baseline = null;
			this.TimeSkew = null;

			if(message == null)
				return;

			if(string.IsNullOrEmpty(hl7value))
				return;

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;

			string[] components;
			// Split keeps empty entries, so "^0" sets an empty factor and a Baseline of "0".
			components = hl7value.Split(binarycomponentseparator);
			if(components.Length >= 1)
			{
				this.SensitivityCorrectionFactor = new NM();
				if(!string.IsNullOrEmpty(components[0]))
				{
					string unesctext = components[0];
					this.SensitivityCorrectionFactor.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 1)
			{
				this.Baseline = new NM();
				if(!string.IsNullOrEmpty(components[1]))
				{
					string unesctext = components[1];
					this.Baseline.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 2)
			{
				this.TimeSkew = new NM();
				if(!string.IsNullOrEmpty(components[2]))
				{
					string unesctext = components[2];
					this.TimeSkew.SetFieldValue(message, unesctext);
				}
			}
		}
	}
}
