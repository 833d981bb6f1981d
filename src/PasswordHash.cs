/*
 * Hash and Verify must agree on the iteration count and the 32-byte key length, because Verify
 * re-derives the key from the stored salt and compares bytes. Changing Iterations makes every
 * value already stored fail to verify.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace Seltevan
{
    // Customers' passwords are stored as "salt:hash" (base64), the hash being PBKDF2-SHA256 of the password.
    public static class PasswordHash
    {
        const int Iterations = 100000;

        public static string Hash(string password)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, 16, Iterations, HashAlgorithmName.SHA256))
            {
                return Convert.ToBase64String(pbkdf2.Salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        public static bool Verify(string password, string stored)
        {
            // A null or colon-less value gives false rather than throwing; a part that is not
            // valid base64 still throws FormatException.
            var parts = (stored ?? "").Split(':');
            if (parts.Length != 2)
            {
                return false;
            }
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, Convert.FromBase64String(parts[0]), Iterations, HashAlgorithmName.SHA256))
            {
                return pbkdf2.GetBytes(32).SequenceEqual(Convert.FromBase64String(parts[1]));
            }
        }
    }
}
