/*
 * Builds and checks MD5-crypt hashes. The salt comes from the input or is made from random bytes,
 * the password and salt go through an MD5 mix and a thousand further rounds, and the 16-byte
 * digest is written in a 64-character alphabet after the salt. validate runs crypt again with the
 * stored hash as the salt, because crypt strips the prefix and everything from the next '$', and
 * then compares the two strings.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1
{
    /// <summary>
    /// MD5-crypt password hashes in the "$1$salt$hash" form of Unix crypt(3). Passwords are
    /// hashed as UTF-8.
    /// </summary>
    public static class MD5Crypt
    {
        private const string Magic = "$1$";
        /// <summary>
        /// Index i holds the character for the 6-bit value i, so the table has exactly 64 entries.
        /// </summary>
        private const string Itoa64 = "./0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
        private const int MaxSaltLength = 8;

        /// <summary>
        /// A single generator is shared, so GetBytes is called under a lock.
        /// </summary>
        private static readonly RandomNumberGenerator _random = RandomNumberGenerator.Create();

        /// <summary>
        /// Hashes the password with a new random salt.
        /// </summary>
        public static string crypt(string password)
        {
            var bytes = new byte[MaxSaltLength];
            lock (_random)
            {
                _random.GetBytes(bytes);
            }
            var salt = new StringBuilder();
            foreach (byte b in bytes)
            {
                // The low six bits of each random byte pick one character, so eight bytes give an
                // eight-character salt.
                salt.Append(Itoa64[b & 0x3f]);
            }
            return crypt(password, salt.ToString());
        }

        /// <summary>
        /// Hashes the password with the given salt, which may be given as a whole "$1$salt$hash".
        /// At most eight salt characters are used.
        /// </summary>
        public static string crypt(string password, string salt)
        {
            // The salt is trimmed in steps, for example "$1$abcd$xyz" gives "abcd" and
            // "abcdefghij" gives "abcdefgh".
            if (salt.StartsWith(Magic))
            {
                salt = salt.Substring(Magic.Length);
            }
            int end = salt.IndexOf('$');
            if (end >= 0)
            {
                salt = salt.Substring(0, end);
            }
            if (salt.Length > MaxSaltLength)
            {
                salt = salt.Substring(0, MaxSaltLength);
            }

            byte[] pw = Encoding.UTF8.GetBytes(password);
            byte[] saltBytes = Encoding.ASCII.GetBytes(salt);
            byte[] magic = Encoding.ASCII.GetBytes(Magic);

            using (var md5 = MD5.Create())
            {
                // This digest of password, salt, password is mixed into the first hash below.
                byte[] alternate = md5.ComputeHash(Concat(pw, saltBytes, pw));

                var ctx = new System.IO.MemoryStream();
                Append(ctx, pw, magic, saltBytes);
                // For each 16 password bytes, 16 bytes of that digest are added, for example 16
                // and then 4 for a 20-byte password.
                for (int left = pw.Length; left > 0; left -= 16)
                {
                    ctx.Write(alternate, 0, Math.Min(16, left));
                }
                // The bits of the password length are read from the lowest up: a set bit adds a
                // zero byte and a clear bit adds the first password byte, so a length of 5 (binary
                // 101) adds 0, pw[0], 0.
                for (int i = pw.Length; i != 0; i >>= 1)
                {
                    ctx.WriteByte((i & 1) != 0 ? (byte) 0 : (pw.Length > 0 ? pw[0] : (byte) 0));
                }
                byte[] final = md5.ComputeHash(ctx.ToArray());

                // A thousand rounds, to make guessing slower.
                for (int i = 0; i < 1000; i++)
                {
                    var round = new System.IO.MemoryStream();
                    Append(round, (i & 1) != 0 ? pw : final);
                    if (i % 3 != 0)
                    {
                        Append(round, saltBytes);
                    }
                    if (i % 7 != 0)
                    {
                        Append(round, pw);
                    }
                    Append(round, (i & 1) != 0 ? final : pw);
                    final = md5.ComputeHash(round.ToArray());
                }

                var result = new StringBuilder(Magic).Append(salt).Append('$');
                // Each call packs three digest bytes into four characters, lowest six bits first;
                // with the last byte's two characters, 5 × 4 + 2 = 22 characters follow the salt.
                To64(result, (final[0] << 16) | (final[6] << 8) | final[12], 4);
                To64(result, (final[1] << 16) | (final[7] << 8) | final[13], 4);
                To64(result, (final[2] << 16) | (final[8] << 8) | final[14], 4);
                To64(result, (final[3] << 16) | (final[9] << 8) | final[15], 4);
                To64(result, (final[4] << 16) | (final[10] << 8) | final[5], 4);
                To64(result, final[11], 2);
                return result.ToString();
            }
        }

        /// <summary>
        /// True when the password gives the same hash with the salt of the stored hash.
        /// </summary>
        public static bool validate(string password, string hash)
        {
            // A hash without the "$1$" prefix is refused before crypt is called.
            if (password == null || string.IsNullOrEmpty(hash) || !hash.StartsWith(Magic))
            {
                return false;
            }
            return crypt(password, hash) == hash;
        }

        private static void To64(StringBuilder sb, int value, int count)
        {
            while (count-- > 0)
            {
                sb.Append(Itoa64[value & 0x3f]);
                value >>= 6;
            }
        }

        private static byte[] Concat(params byte[][] parts)
        {
            var stream = new System.IO.MemoryStream();
            Append(stream, parts);
            return stream.ToArray();
        }

        private static void Append(System.IO.Stream stream, params byte[][] parts)
        {
            foreach (var part in parts)
            {
                stream.Write(part, 0, part.Length);
            }
        }
    }
}
