using System;
using System.Collections.Generic;
using System.Linq;

namespace ACL.Cryptography
{
    /// <summary>
    /// The ciphers of <see cref="CryptoAdapter"/>, named in xml by <see cref="XmlName"/>.
    /// </summary>
    public sealed class CryptoModes
    {
        /// <summary>AES-256 in CBC mode, its key derived from the password (PBKDF2, SHA-256).</summary>
        public static readonly CryptoModes AES = new CryptoModes("aes");

        private static readonly IReadOnlyList<CryptoModes> List = new[] { AES };

        public string XmlName { get; }

        private CryptoModes(string xmlName)
        {
            XmlName = xmlName;
        }

        /// <summary>The mode of an xml attribute value, ignoring case; null when it is unknown.</summary>
        public static CryptoModes GetCryptoMode(string xmlName)
        {
            return List.FirstOrDefault(m => string.Equals(m.XmlName, xmlName?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public override string ToString() => XmlName;
    }
}
