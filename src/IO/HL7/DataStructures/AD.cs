namespace BRARETIA.IO.HL7.DataStructures
{
	using System;
	using System.Text;

	/// <summary>
	/// 	Represents the HL7 Datatype 'ADDRESS' (AD).
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		A valid instance of <see cref="AD" /> MUST comply with the following rules:
	/// 		<list type="bullet">
	/// 			<item><see cref="StreetAddress" /> (AD.1) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="OtherDesignation" /> (AD.2) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="City" /> (AD.3) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="StateOrProvince" /> (AD.4) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="ZipOrPostalCode" /> (AD.5) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="Country" /> (AD.6) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="AddressType" /> (AD.7) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 			<item><see cref="OtherGeographicDesignation" /> (AD.8) MUST be valid according to its own component-specific rules. (length [empty allowed])</item>
	/// 		</list>
	/// 	</para>
	/// </remarks>
	public class AD : Base, IComplex
	{
		/// <summary>
		/// 	Gets or sets the cc component 'Street Address' (AD.1).
		/// </summary>
		/// <value>
		/// 	cc component 'Street Address'. Can be <c>null</c>.
		/// </value>
		public ST StreetAddress
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Other Designation' (AD.2).
		/// </summary>
		/// <value>
		/// 	cc component 'Other Designation'. Can be <c>null</c>.
		/// </value>
		public ST OtherDesignation
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'City' (AD.3).
		/// </summary>
		/// <value>
		/// 	cc component 'City'. Can be <c>null</c>.
		/// </value>
		public ST City
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'State Or Province' (AD.4).
		/// </summary>
		/// <value>
		/// 	cc component 'State Or Province'. Can be <c>null</c>.
		/// </value>
		public ST StateOrProvince
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Zip Or Postal Code' (AD.5).
		/// </summary>
		/// <value>
		/// 	cc component 'Zip Or Postal Code'. Can be <c>null</c>.
		/// </value>
		public ST ZipOrPostalCode
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Country' (AD.6).
		/// </summary>
		/// <value>
		/// 	cc component 'Country'. Can be <c>null</c>.
		/// </value>
		public ID Country
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Address Type' (AD.7).
		/// </summary>
		/// <value>
		/// 	cc component 'Address Type'. Can be <c>null</c>.
		/// </value>
		public ID AddressType
		{
			get;
			set;
		}

		/// <summary>
		/// 	Gets or sets the cc component 'Other Geographic Designation' (AD.8).
		/// </summary>
		/// <value>
		/// 	cc component 'Other Geographic Designation'. Can be <c>null</c>.
		/// </value>
		public ST OtherGeographicDesignation
		{
			get;
			set;
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="AD" /> class.
		/// 	<para>
		/// 		Data is in the following order:<br />
		/// 		street address<br/>
		/// 		city<br/>
		/// 		state/province<br/>
		/// 		zip code<br/>
		/// 		country<br/>
		/// 	</para>
		/// </summary>
		/// <param name="streetaddress">
		/// 	street address portion of the address.
		/// </param>
		/// <param name="city">city in the address.</param>
		/// <param name="stateorprovince">state/province in the address.</param>
		/// <param name="ziporpostalcode">zip code in the address.</param>
		/// <param name="country">country in the address.</param>
		public AD(string streetaddress, string city, string stateorprovince, string ziporpostalcode, string country)
		{
			// Only street address, city, state/province, zip code and country are created here;
			// OtherDesignation, AddressType and OtherGeographicDesignation stay null until set or
			// parsed.
			this.StreetAddress = new ST(streetaddress);
			this.City = new ST(city);
			this.StateOrProvince = new ST(stateorprovince);
			this.ZipOrPostalCode = new ST(ziporpostalcode);
			this.Country = new ID(country);

		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="AD" /> class.
		/// </summary>
		/// <remarks>
		/// 	The properties are set to their default values, as described in the
		/// 	instance documentation.
		/// </remarks>
		public AD()
			: this(null, null, null, null, null)
		{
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

			// With every component null there is nothing to write, so the field is reported as
			// absent (null) rather than as an empty string or a run of separators.
			if(this.StreetAddress == null && this.OtherDesignation == null && this.City == null && this.StateOrProvince == null && this.ZipOrPostalCode == null && this.Country == null && this.AddressType == null && this.OtherGeographicDesignation == null)
			{
				return null;
			}

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;
			StringBuilder retval = new StringBuilder();

			// Each component, escaped by its own type, is followed by one component separator even when it is
			// null, so later components keep their position in the output.
			string data_0 = null;
			if(this.StreetAddress != null)
				data_0 = this.StreetAddress.GetFieldValue(message);
			{
				retval.Append(data_0);
				retval.Append(binarycomponentseparator);
			}

			string data_1 = null;
			if(this.OtherDesignation != null)
				data_1 = this.OtherDesignation.GetFieldValue(message);
			{
				retval.Append(data_1);
				retval.Append(binarycomponentseparator);
			}

			string data_2 = null;
			if(this.City != null)
				data_2 = this.City.GetFieldValue(message);
			{
				retval.Append(data_2);
				retval.Append(binarycomponentseparator);
			}

			string data_3 = null;
			if(this.StateOrProvince != null)
				data_3 = this.StateOrProvince.GetFieldValue(message);
			{
				retval.Append(data_3);
				retval.Append(binarycomponentseparator);
			}

			string data_4 = null;
			if(this.ZipOrPostalCode != null)
				data_4 = this.ZipOrPostalCode.GetFieldValue(message);
			{
				retval.Append(data_4);
				retval.Append(binarycomponentseparator);
			}

			string data_5 = null;
			if(this.Country != null)
				data_5 = this.Country.GetFieldValue(message);
			{
				retval.Append(data_5);
				retval.Append(binarycomponentseparator);
			}


			string data_6 = null;
			if(this.AddressType != null)
				data_6 = this.AddressType.GetFieldValue(message);
			{
				retval.Append(data_6);
				retval.Append(binarycomponentseparator);
			}

			string data_7 = null;
			if(this.OtherGeographicDesignation != null)
				data_7 = this.OtherGeographicDesignation.GetFieldValue(message);
			{
				// The last component gets no trailing separator because nothing follows it.
				retval.Append(data_7);
			}
			string ret = retval.ToString();
			// Trailing separators left by empty tail components are dropped. Example: only
			// StreetAddress set gives "street" plus seven separators, trimmed down to "street".
			while (ret.EndsWith(binarycomponentseparator.ToString(), StringComparison.Ordinal))
				ret = ret.Substring(0, ret.Length - binarycomponentseparator.ToString().Length);

			return ret;
		}

		/// <summary>
		/// 	<para>Sets the value of the field (properly escaping it, if needed).</para>
		/// 	<para>After you call this method, you can call <see cref="StreetAddress" />, <see cref="OtherDesignation" />, <see cref="City" />, <see cref="StateOrProvince" />, <see cref="ZipOrPostalCode" />, <see cref="Country" />, <see cref="AddressType" />, <see cref="OtherGeographicDesignation" /> to get the newly extracted values.</para>
		/// </summary>
		/// <param name="message">
		/// 	The message instance. Used to retrieve client-specific delimiters.
		/// </param>
		/// <param name="hl7value">
		/// 	The new value, provided in encoded HL7 format.
		/// </param>
		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// All components are cleared first, so a null message or empty value leaves the
			// instance fully empty instead of keeping data from an earlier value.
			this.StreetAddress = null;
			this.OtherDesignation = null;
			this.City = null;
			this.StateOrProvince = null;
			this.ZipOrPostalCode = null;
			this.Country = null;
			this.AddressType = null;
			this.OtherGeographicDesignation = null;

			if(message == null)
				return;

			if(string.IsNullOrEmpty(hl7value))
				return;

			char binarycomponentseparator = message.BinaryComponentSeparator;
			char binarysubcomponentseparator = message.BinarySubComponentSeparator;

			string[] components;
			// Split keeps empty entries, so "a^^c" yields three parts and City lands at index 2
			// even though index 1 is empty.
			components = hl7value.Split(binarycomponentseparator);
			// A component is created whenever its position exists in the input, even if that
			// position is empty. A trimmed value leaves the later components null, not empty.
			if(components.Length >= 1)
			{
				this.StreetAddress = new ST();
				// Empty parts are not passed on; the component keeps its default
				// state.
				if(!string.IsNullOrEmpty(components[0]))
				{
					string unesctext = components[0];
					this.StreetAddress.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 1)
			{
				this.OtherDesignation = new ST();
				if(!string.IsNullOrEmpty(components[1]))
				{
					string unesctext = components[1];
					this.OtherDesignation.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 2)
			{
				this.City = new ST();
				if(!string.IsNullOrEmpty(components[2]))
				{
					string unesctext = components[2];
					this.City.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 3)
			{
				this.StateOrProvince = new ST();
				if(!string.IsNullOrEmpty(components[3]))
				{
					string unesctext = components[3];
					this.StateOrProvince.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 4)
			{
				this.ZipOrPostalCode = new ST();
				if(!string.IsNullOrEmpty(components[4]))
				{
					string unesctext = components[4];
					this.ZipOrPostalCode.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 5)
			{
				// Country and AddressType are parsed as ID, not ST, matching their property types.
				this.Country = new ID();
				if(!string.IsNullOrEmpty(components[5]))
				{
					string unesctext = components[5];
					this.Country.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 6)
			{
				this.AddressType = new ID();
				if(!string.IsNullOrEmpty(components[6]))
				{
					string unesctext = components[6];
					this.AddressType.SetFieldValue(message, unesctext);
				}
			}
			if(components.Length > 7)
			{
				this.OtherGeographicDesignation = new ST();
				if(!string.IsNullOrEmpty(components[7]))
				{
					string unesctext = components[7];
					this.OtherGeographicDesignation.SetFieldValue(message, unesctext);
				}
			}
		}
	}
}
