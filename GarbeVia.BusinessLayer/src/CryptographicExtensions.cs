using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace GarbeVia.BusinessLayer
{
    public static class CryptographicExtensions
    {
        /// <summary>
        /// Compute a hash of the string s.
        /// </summary>
        /// <param name="s">Data</param>
        /// <returns>Computed hash</returns>
        public static byte[] ComputeHash(this string s)
        {
            // An empty string is rejected the same way as null.
            if (string.IsNullOrEmpty(s))
            {
                throw new ArgumentNullException("s");
            }

            SHA256Managed hashProvider = new SHA256Managed();
            // The string is hashed as UTF-16 bytes, so the same text hashed from another encoding
            // gives a different hash.
            var hashBytes = hashProvider.ComputeHash(Encoding.Unicode.GetBytes(s));

            return hashBytes;
        }
        /// <summary>
        /// Compare hashes.
        /// </summary>
        /// <param name="hash1">Hash 1</param>
        /// <param name="hash2">Hash 2</param>
        /// <returns>True if both hashes are equal, False otherwise</returns>
        public static bool CompareHashes(byte[] hash1, byte[] hash2)
        {
            // Null or empty hashes throw rather than comparing equal.
            if (hash1 == null || hash1.Length == 0)
            {
                throw new ArgumentNullException("hash1");
            }
            if (hash2 == null || hash2.Length == 0)
            {
                throw new ArgumentNullException("hash2");
            }

            // The length check lets unequal sizes fail before the element walk.
            return hash1.Length == hash2.Length && hash1.SequenceEqual(hash2);
        }
    }
}
