/*
 * Wraps System.Net.Mail.MailAddress so that input which fails to parse yields an object instead of
 * an exception: the constructor records the error in Exception and keeps the raw values. On
 * success, Address and DisplayName take the values MailAddress reports, and User and Host read
 * through to it. ToString renders the address with its quoted display name, and equality and
 * hashing both build on that rendering. Separately, IsValidEmail applies its own character and
 * length rules, and FindEmailAddresses uses it to pick addresses out of free text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;

namespace BRARETIA.IO.Mail
{
    public class EmailAddress
    {
        private string _Address;
        private string _DisplayName;
        private MailAddress _MailAddress;
        private Exception _Exception;

        public string Address
        {
            get
            {
                return this._Address;
            }
        }

        /// <summary>
        /// Gets the SMTP address.
        /// </summary>
        /// <value>The SMTP address.</value>
        internal string SmtpAddress
        {
            get
            {
                return "<" + this.Address + ">";
            }
        }

        public string DisplayName
        {
            get
            {
                return this._DisplayName;
            }
        }

        public MailAddress MailAddress
        {
            get
            {
                return this._MailAddress;
            }
        }

        public string User
        {
            get
            {
                // Null-conditional, so User and Host return null when parsing failed and
                // MailAddress is null.
                return MailAddress?.User;
            }
        }

        public string Host
        {
            get
            {
                return MailAddress?.Host;
            }
        }


        public Exception Exception
        {
            get
            {
                // Null after a successful parse; otherwise it holds the exception from the
                // MailAddress constructor, which is how callers learn the input was rejected.
                return this._Exception;
            }
        }


        /// <summary>
        /// Initialisiert Instanz von <see cref="EmailAddress"/>.
        /// </summary>
        /// <param name="address">Die E-Mail-Adresse.</param>
        public EmailAddress(string address)
            : this(address, null)
        {
        }

        /// <summary>
        /// Initialisiert Instanz von <see cref="EmailAddress"/>.
        /// </summary>
        /// <param name="address">Die E-Mail-Adresse.</param>
        /// <param name="displayName">Der Anzeigename.</param>
        public EmailAddress(string address, string displayName)
        {
            try
            {
                // Stores the raw values first so that Address and DisplayName still hold the input
                // if the MailAddress constructor throws.
                this._Address = address;
                this._DisplayName = displayName;
                this._MailAddress = new MailAddress(address, displayName);
                // Overwrites the raw values with the parsed ones, so after success Address holds
                // only the address that MailAddress extracted.
                this._Address = this._MailAddress.Address;
                this._DisplayName = this._MailAddress.DisplayName;
            }
            catch (Exception exception)
            {
                // Catches every exception type, so construction itself never throws; MailAddress
                // stays null in this branch.
                this._Exception = exception;
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            if (!String.IsNullOrEmpty(this.DisplayName))
            {
                return "\"" + this.DisplayName + "\" " + this.SmtpAddress;
            }
            else
            {
                return this.Address;
            }
        }



        public override bool Equals(object value)
        {
            // Compares rendered strings ignoring case, so any object with the same ToString text
            // counts as equal, including a plain string. Two instances with the same address but
            // different display names are unequal.
            return value != null && this.ToString().Equals(value.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Hashes the same rendered string with the same case-insensitive comparer, so
            // instances equal under Equals hash alike.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.ToString());
        }


        public static List<string> FindEmailAddresses(string text)
        {
            var result = new List<string>();

            if (string.IsNullOrEmpty(text))
                return result;

            // Umschließende Zeichen wie Semikolon, Komma entfernen
            var tokens = text.Split(new[] { ' ', '\n', '\r', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var token in tokens)
            {
                if (IsValidEmail(token))
                    result.Add(token);
            }

            return result;
        }


        /// <summary>
        /// Prüft, ob eine E-Mail-Adresse die Gesamtlänge von 320 Oktetten nicht überschreitet
        /// und Local-Part sowie Domänenname nur erlaubte Zeichen enthalten.
        /// 
        /// "Das local-part kann bis zu 64 Oktette umfassen" RFC5321
        /// </summary>
        /// <param name="emailCandidate">Die zu prüfende Zeichenfolge.</param>
        /// <returns><c>true</c>, wenn die Adresse gültig ist.</returns>
        public static bool IsValidEmail(string emailCandidate)
        {
            if (string.IsNullOrEmpty(emailCandidate))
                return false;

            //https://datatracker.ietf.org/doc/html/rfc5321#section-4.5.3.1.1
            //https://datatracker.ietf.org/doc/html/rfc5321#section-4.5.3
            //https://datatracker.ietf.org/doc/html/rfc5321

            // https://en.wikipedia.org/wiki/Email_address#Local-part
            if (emailCandidate.Length > 320)
                return false;

            // Exactly two parts are required, which rejects both a missing '@' and an extra one:
            // "user@@domain.com" splits into three parts.
            string[] parts = emailCandidate.Split('@');
            if (parts.Length != 2)
                return false;

            string localPart = parts[0];
            if (localPart.Length > 64)
                return false;

            // Rejects a leading dot, a trailing dot and consecutive dots in the local part, as in
            // ".user", "user." and "us..er".
            if (string.IsNullOrWhiteSpace(localPart) ||
                localPart.StartsWith(".") ||
                localPart.EndsWith(".") ||
                localPart.Contains("..")
                )
                return false;

            const string specialChars = "!#$%&'*+-/=?^_`{|}~.";
            foreach (char c in localPart)
            {
                // char.IsLetterOrDigit accepts Unicode letters, so "äöü" passes; spaces, quotes
                // and any other character outside the list fail.
                if (!(char.IsLetterOrDigit(c) || specialChars.Contains(c)))
                {
                    return false;
                }
            }



            string domainPart = parts[1];

            if (string.IsNullOrWhiteSpace(domainPart) ||
                (domainPart.Length > 255) ||
                (domainPart.Length < 3)
                )
                return false;


            var domainParts = domainPart.Split('.');

            // At least two labels are required, so "user@domain" fails here.
            if (domainParts.Length < 2)
                return false;

            // Each label must be 1 to 63 letters, digits or hyphens, with no hyphen at either end.
            // The empty label in "domain..com" or "user@.com" fails the whitespace check.
            foreach (var label in domainParts)
            {
                // 2. prüfen: max. length 63 (RFC 1035) eischl. PunyCode-Prefix "xn--"
                if (string.IsNullOrWhiteSpace(label) || label.Length > 63)
                    return false;

                foreach (char c in label)
                {
                    if (!(char.IsLetterOrDigit(c) || c == '-'))
                    {
                        return false;
                    }
                }

                // 3. Prüfen, ob ein Label mit '-' beginnt oder endet.
                if (label.StartsWith("-") || label.EndsWith("-"))
                    return false;

            }

            // TLD mit 2 bis 63 Zeichen
            var tld = domainParts[domainParts.Length - 1].Trim();
            if (tld.Length < 2 || tld.Length > 63)
                return false;

            return true;
        }
    }

}
