/*
 * Wraps an email address parsed by System.Net.Mail.MailAddress, storing any parse failure in
 * Exception instead of throwing, so Address then keeps the raw input. ToString builds the quoted
 * display name plus angle-bracketed address, and equality and hashing compare that string
 * case-insensitively. FindEmailAdresses scans text with a regex and keeps only matches that parse.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net.Mail;

namespace BRARETIA.IO.Mail
{
	public class SmtpAdresse
	{
		private string _Address;
		private string _DisplayName;
		private MailAddress _MailAddress;
		private Exception _Exception;
		public string Address => _Address;
		internal string SmtpAddress => string.Format(CultureInfo.InvariantCulture, "<{0}>", Address);
		public string DisplayName => _DisplayName;
		public MailAddress MailAddress => _MailAddress;
		public string User => MailAddress?.User;
		public string Host => MailAddress?.Host;
		public Exception Exception => _Exception;
		public SmtpAdresse(string address) : this(address, null)
		{
		}
		public SmtpAdresse(string address, string displayName)
		{
			try
			{
				_Address = address;
				_DisplayName = displayName;
				_MailAddress = new MailAddress(address, displayName);
				// Swap the raw arguments for the normalized values; if parsing throws, the raw
				// ones assigned above remain.
				_Address = _MailAddress.Address;
				_DisplayName = _MailAddress.DisplayName;
			}
			catch (Exception ex)
			{
				_Exception = ex;
			}
		}
		public override string ToString()
		{
			if (!string.IsNullOrEmpty(DisplayName))
			{
				return "\"" + DisplayName + "\" " + SmtpAddress;
			}
			return Address;
		}
		public override bool Equals(object value)
		{
			return (value != null) && ToString().Equals(value.ToString(), StringComparison.OrdinalIgnoreCase);
        }
        public override int GetHashCode()
        {
            // Hashes the same string Equals compares; the fallback covers a null Address from
            // failed parsing.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(ToString() ?? string.Empty);
        }
        public static List<string> FindEmailAdresses(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return new List<string>();
			}
			Regex regex = new Regex("[\\w\\.-]{1,}@[\\w\\.-]{2,}\\.\\w{2,}");
			var adressen = new List<string>();
			foreach (Match match in regex.Matches(text))
			{
				var smtpAdresse = new SmtpAdresse(match.Value);
                // Regex matches are not guaranteed valid, so only those MailAddress accepts are
                // kept.
                if (smtpAdresse.Exception == null)
				{
					adressen.Add(smtpAdresse.Address);
				}
			}
			return adressen;
		}
	}
}
