using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace ACL.Cryptography
{
    /// <summary>
    /// Turns text into a text-safe (base64) encrypted or compressed form and back.
    /// </summary>
    public static class CryptoAdapter
    {
        private const int SaltSize = 16;
        private const int KeyIterations = 10000;

        /// <summary>
        /// Encrypts text with the password: base64 of salt, IV and cipher text.
        /// </summary>
        public static string TextEncode(string text, CryptoModes mode, string password)
        {
            if (mode == null)
                throw new ArgumentNullException(nameof(mode));
            byte[] salt = RandomNumberGenerator.GetBytes(SaltSize);
            using var aes = CreateAes(password, salt);
            aes.GenerateIV();
            byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text ?? string.Empty), aes.IV);
            using var output = new MemoryStream();
            output.Write(salt);
            output.Write(aes.IV);
            output.Write(cipher);
            return Convert.ToBase64String(output.ToArray());
        }

        /// <summary>
        /// The inverse of <see cref="TextEncode"/>. A wrong password or damaged text throws a
        /// CryptographicException.
        /// </summary>
        public static string TextDecode(string text, CryptoModes mode, string password)
        {
            if (mode == null)
                throw new ArgumentNullException(nameof(mode));
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            byte[] data = Convert.FromBase64String(text.Trim());
            byte[] salt = data.AsSpan(0, SaltSize).ToArray();
            using var aes = CreateAes(password, salt);
            byte[] iv = data.AsSpan(SaltSize, aes.BlockSize / 8).ToArray();
            byte[] plain = aes.DecryptCbc(data.AsSpan(SaltSize + iv.Length), iv);
            return Encoding.UTF8.GetString(plain);
        }

        /// <summary>
        /// Deflates the UTF-8 bytes of the text and gives them as base64.
        /// </summary>
        public static string TextFlateEncode(string text)
        {
            using var output = new MemoryStream();
            using (var deflate = new DeflateStream(output, CompressionLevel.Optimal))
                deflate.Write(Encoding.UTF8.GetBytes(text ?? string.Empty));
            return Convert.ToBase64String(output.ToArray());
        }

        /// <summary>
        /// The inverse of <see cref="TextFlateEncode"/>.
        /// </summary>
        public static string TextFlateDecode(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            using var input = new MemoryStream(Convert.FromBase64String(text.Trim()));
            using var deflate = new DeflateStream(input, CompressionMode.Decompress);
            using var reader = new StreamReader(deflate, Encoding.UTF8);
            return reader.ReadToEnd();
        }

        private static Aes CreateAes(string password, byte[] salt)
        {
            var aes = Aes.Create();
            aes.Key = Rfc2898DeriveBytes.Pbkdf2(password ?? string.Empty, salt, KeyIterations, HashAlgorithmName.SHA256, 32);
            return aes;
        }
    }
}
