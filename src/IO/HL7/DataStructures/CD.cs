namespace BRARETIA.IO.HL7.DataStructures
{
	using System;
	using System.Text;

	/// <summary>
	/// 	Represents the HL7 Datatype 'CHANNEL DEFINITION' (CD).
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		A valid instance of <see cref="CD" /> MUST comply with the following rules:
	/// 		<list type="bullet">
	/// 			<item><see cref="ChannelIdentifier" /> (CD.1) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="WaveformSource" /> (CD.2) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="ChannelSensitivityUnits" /> (CD.3) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="ChannelCalibrationParameters" /> (CD.4) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="ChannelSamplingFrequency" /> (CD.5) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="MinimumMaximumDataValues" /> (CD.6) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 		</list>
	/// 	</para>
	/// </remarks>
	public class CD : Base, IComplex
	{
		/// <summary>
		/// 	Gets or sets the cc component 'Channel Identifier' (CD.1).
		/// </summary>
		/// <value>
		/// 	cc component 'Channel Identifier'. Can be <c>null</c>.
		/// </value>
		public WVI ChannelIdentifier
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Waveform Source' (CD.2).
		/// </summary>
		/// <value>
		/// 	cc component 'Waveform Source'. Can be <c>null</c>.
		/// </value>
		public WVS WaveformSource
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Channel Sensitivity Units' (CD.3).
		/// </summary>
		/// <value>
		/// 	cc component 'Channel Sensitivity Units'. Can be <c>null</c>.
		/// </value>
		public CSU ChannelSensitivityUnits
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Channel Calibration Parameters' (CD.4).
		/// </summary>
		/// <value>
		/// 	cc component 'Channel Calibration Parameters'. Can be <c>null</c>.
		/// </value>
		public CCP ChannelCalibrationParameters
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Channel Sampling Frequency' (CD.5).
		/// </summary>
		/// <value>
		/// 	cc component 'Channel Sampling Frequency'. Can be <c>null</c>.
		/// </value>
		public NM ChannelSamplingFrequency
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Minimum Maximum Data Values' (CD.6).
		/// </summary>
		/// <value>
		/// 	cc component 'Minimum Maximum Data Values'. Can be <c>null</c>.
		/// </value>
		public NR MinimumMaximumDataValues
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

			if(this.ChannelIdentifier == null && this.WaveformSource == null && this.ChannelSensitivityUnits == null && this.ChannelCalibrationParameters == null && this.ChannelSamplingFrequency == null && this.MinimumMaximumDataValues == null)
			{
				return null;
			}

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;
			StringBuilder retval = new StringBuilder();

			string data_0 = null;
			if(this.ChannelIdentifier != null)
				data_0 = this.ChannelIdentifier.GetFieldValue(message).Replace(binarycomponentseparator, binarysubcomponentseparator);
			retval.Append(data_0);
			retval.Append(binarycomponentseparator);

			string data_1 = null;
			if(this.WaveformSource != null)
				data_1 = this.WaveformSource.GetFieldValue(message).Replace(binarycomponentseparator, binarysubcomponentseparator);
			{
				retval.Append(data_1);
				retval.Append(binarycomponentseparator);
			}

			string data_2 = null;
			if(this.ChannelSensitivityUnits != null)
				data_2 = this.ChannelSensitivityUnits.GetFieldValue(message).Replace(binarycomponentseparator, binarysubcomponentseparator);
			{
				retval.Append(data_2);
				retval.Append(binarycomponentseparator);
			}

			string data_3 = null;
			if(this.ChannelCalibrationParameters != null)
				data_3 = this.ChannelCalibrationParameters.GetFieldValue(message)?.Replace(binarycomponentseparator, binarysubcomponentseparator);
			{
				retval.Append(data_3);
				retval.Append(binarycomponentseparator);
			}

			string data_4 = null;
			if(this.ChannelSamplingFrequency != null)
				data_4 = this.ChannelSamplingFrequency.GetFieldValue(message);
			{
				retval.Append(data_4);
				retval.Append(binarycomponentseparator);
			}

			string data_5 = null;
			if(this.MinimumMaximumDataValues != null)
				data_5 = this.MinimumMaximumDataValues.GetFieldValue(message).Replace(binarycomponentseparator, binarysubcomponentseparator);
			{
				retval.Append(data_5);
			}
			string ret = retval.ToString();
			// Trailing separators from empty tail components are removed, so a channel with only
			// an identifier writes no extra separators.
			while (ret.EndsWith(binarycomponentseparator.ToString(), StringComparison.Ordinal))
				ret = ret.Substring(0, ret.Length - binarycomponentseparator.ToString().Length);

			return ret;
		}

		/// <summary>
		/// 	<para>Sets the value of the field (properly escaping it, if needed).</para>
		/// 	<para>After you call this method, you can call <see cref="ChannelIdentifier" />, <see cref="WaveformSource" />, <see cref="ChannelSensitivityUnits" />, <see cref="ChannelCalibrationParameters" />, <see cref="ChannelSamplingFrequency" />, <see cref="MinimumMaximumDataValues" /> to get the newly extracted values.</para>
		/// </summary>
		/// <param name="message">
		/// 	The message instance. Used to retrieve client-specific delimiters.
		/// </param>
		/// <param name="hl7value">
		/// 	The new value, provided in encoded HL7 format.
		/// </param>
		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// Clearing first means an empty value or a null message leaves every component null.
			this.ChannelIdentifier = null;
			this.WaveformSource = null;
			this.ChannelSensitivityUnits = null;
			this.ChannelCalibrationParameters = null;
			this.ChannelSamplingFrequency = null;
			this.MinimumMaximumDataValues = null;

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
				this.ChannelIdentifier = new WVI();
				if(!string.IsNullOrEmpty(components[0]))
				{
					// The subcomponent separators from nested composites go back to component
					// separators before the nested type parses them. This breaks if a nested value
					// itself held subcomponent separators, since they cannot be told apart.
					string unesctext = components[0].Replace(binarysubcomponentseparator, binarycomponentseparator);
					this.ChannelIdentifier.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 1)
			{
				this.WaveformSource = new WVS();
				if(!string.IsNullOrEmpty(components[1]))
				{
					string unesctext = components[1].Replace(binarysubcomponentseparator, binarycomponentseparator);
					this.WaveformSource.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 2)
			{
				this.ChannelSensitivityUnits = new CSU();
				if(!string.IsNullOrEmpty(components[2]))
				{
					string unesctext = components[2].Replace(binarysubcomponentseparator, binarycomponentseparator);
					this.ChannelSensitivityUnits.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 3)
			{
				// The nested CCP parses the restored text, splitting it on the component
				// separator.
				this.ChannelCalibrationParameters = new CCP();
				if(!string.IsNullOrEmpty(components[3]))
				{
					string unesctext = components[3].Replace(binarysubcomponentseparator, binarycomponentseparator);
					this.ChannelCalibrationParameters.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 4)
			{
				this.ChannelSamplingFrequency = new NM();
				if(!string.IsNullOrEmpty(components[4]))
				{
					// The NM part is passed on as it is; the composite parts go through the separator
					// swap instead.
					string unesctext = components[4];
					this.ChannelSamplingFrequency.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 5)
			{
				this.MinimumMaximumDataValues = new NR();
				if(!string.IsNullOrEmpty(components[5]))
				{
					string unesctext = components[5].Replace(binarysubcomponentseparator, binarycomponentseparator);
					this.MinimumMaximumDataValues.SetFieldValue(message, unesctext);
				}
			}
		}
	}
}
