/*
 * Encrypts and decrypts a whole stream in memory using the DES object that CreateDes builds from a
 * symmetric setting. Padding is done by hand: Encrypt appends it and Decrypt strips it, so the DES
 * object runs with PaddingMode.None. With key hashing, CreateDes gets its key from MitStringToKey,
 * which folds the key text into 56 bits, then CBC-encrypts the text with that value and keeps the
 * last block. Correct sets odd parity and alters weak keys, both for the hashed result and for an
 * unhashed weak key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    /// <summary>
    /// Symmetric encryption of a partner agreement's message parts: DES with the agreement's
    /// cipher mode and IV. The key is the agreement's 8-character key, or, with key hashing, the
    /// MIT string-to-key of it (RFC 3961, no salt). Infodoc padding fills the last block with
    /// zeros and ends it with the number of bytes added (1 to 8).
    /// </summary>
    public static class SymCrypt
    {
        private const int BlockSize = 8;

        public static void Encrypt(ULSymCryptSetting setting, Stream input, Stream output, ILog log)
        {
            log.Info(string.Format("Encrypting with ({0}), key hashing ({1}).", setting.Algorithm, setting.DoKeyHash), null);
            var plain = ReadAll(input);
            // There is always 1 to 8 bytes of padding. For example, 13 bytes gives 13 % 8 = 5 and
            // pad 3, for 16 bytes in all. A 16-byte input gets a whole extra block with pad 8.
            int pad = BlockSize - plain.Length % BlockSize;
            var padded = new byte[plain.Length + pad];
            Buffer.BlockCopy(plain, 0, padded, 0, plain.Length);
            // The bytes between the data and this count stay zero, because the new array starts
            // zeroed.
            padded[padded.Length - 1] = (byte)pad;
            using (var transform = CreateDes(setting).CreateEncryptor())
            {
                var cipher = transform.TransformFinalBlock(padded, 0, padded.Length);
                output.Write(cipher, 0, cipher.Length);
            }
        }

        public static void Decrypt(ULSymCryptSetting setting, Stream input, Stream output)
        {
            var cipher = ReadAll(input);
            // With PaddingMode.None the transform needs whole blocks, so a bad length is reported
            // here with its own message.
            if (cipher.Length == 0 || cipher.Length % BlockSize != 0)
                throw new CryptographicException(string.Format("Encrypted data length ({0}) is not a whole number of DES blocks.", cipher.Length));
            byte[] plain;
            using (var transform = CreateDes(setting).CreateDecryptor())
            {
                plain = transform.TransformFinalBlock(cipher, 0, cipher.Length);
            }
            // Only this last byte is read. A wrong key gives a random last byte, which usually
            // falls outside 1 to 8.
            int pad = plain[plain.Length - 1];
            if (pad < 1 || pad > BlockSize)
                throw new CryptographicException("Invalid padding in decrypted data. The key is probably wrong.");
            output.Write(plain, 0, plain.Length - pad);
        }

        private static DES CreateDes(ULSymCryptSetting setting)
        {
            if (setting.Algorithm != enumSymCryptAlgorithm.DES)
                throw new NotSupportedException(string.Format("Unknown symmetric algorithm ({0}).", setting.Algorithm));
            if (string.IsNullOrEmpty(setting.Key))
                throw new CryptographicException("The symmetric encryption key is missing.");

            byte[] key;
            if (setting.DoKeyHash)
                key = MitStringToKey(Encoding.GetEncoding("ISO-8859-1").GetBytes(setting.Key));
            else
            {
                // ISO-8859-1 maps each character to one byte, so 8 characters give the 8-byte DES
                // key.
                key = Encoding.GetEncoding("ISO-8859-1").GetBytes(setting.Key);
                if (key.Length != BlockSize)
                    throw new CryptographicException("A DES key without key hashing must be exactly 8 characters.");
            }

            var des = DES.Create();
            des.Mode = setting.DESSetting.CipherMode;
            des.Padding = PaddingMode.None;
            // A setting without an IV uses eight zero bytes.
            des.IV = setting.DESSetting.IV ?? new byte[BlockSize];
            // DES refuses weak keys; an unhashed weak key is changed the way key hashing changes one.
            des.Key = IsWeak(key) ? Correct(key) : key;
            return des;
        }

        /// <summary>
        /// mit_des_string_to_key of RFC 3961, section 6.2, with an empty salt.
        /// </summary>
        internal static byte[] MitStringToKey(byte[] text)
        {
            // The text is zero-filled up to a whole number of blocks; for example, 10 bytes become
            // 16.
            var s = new byte[(text.Length + BlockSize - 1) / BlockSize * BlockSize];
            Buffer.BlockCopy(text, 0, s, 0, text.Length);

            ulong temp = 0;
            bool odd = true;
            for (int i = 0; i < s.Length; i += BlockSize)
            {
                ulong bits = 0;
                for (int j = 0; j < BlockSize; j++)
                    bits = (bits << 7) | (ulong)(s[i + j] & 0x7f);
                // Every second block is XORed in with its 56 bits reversed, while the first, third
                // and later odd blocks go in unchanged.
                if (!odd)
                    bits = Reverse56(bits);
                odd = !odd;
                temp ^= bits;
            }

            var tempKey = Correct(AddParity(temp));
            byte[] last;
            using (var des = DES.Create())
            {
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.None;
                // The corrected fold value serves as both key and IV. The last CBC block, which
                // depends on every block of s, becomes the key.
                using (var transform = des.CreateEncryptor(tempKey, tempKey))
                {
                    var cipher = transform.TransformFinalBlock(s, 0, s.Length);
                    last = new byte[BlockSize];
                    Buffer.BlockCopy(cipher, cipher.Length - BlockSize, last, 0, BlockSize);
                }
            }
            return Correct(last);
        }

        private static ulong Reverse56(ulong bits)
        {
            ulong r = 0;
            // The loop takes bits from the low end and pushes them in from the right, so bit 0
            // ends at bit 55.
            for (int i = 0; i < 56; i++, bits >>= 1)
                r = (r << 1) | (bits & 1);
            return r;
        }

        private static byte[] AddParity(ulong bits)
        {
            var key = new byte[BlockSize];
            for (int i = 0; i < BlockSize; i++)
                key[i] = (byte)(((bits >> (7 * (7 - i))) & 0x7f) << 1);
            return key;
        }

        /// <summary>Sets odd parity, and changes a weak or semi-weak key as RFC 3961 does.</summary>
        private static byte[] Correct(byte[] key)
        {
            for (int i = 0; i < key.Length; i++)
            {
                // This keeps the top 7 bits and counts their ones. An even count sets bit 0, so
                // every byte ends with an odd number of ones; for example, 0x06 becomes 0x07 and
                // 0x02 stays 0x02.
                int b = key[i] & 0xfe, ones = 0;
                for (int v = b; v != 0; v >>= 1)
                    ones += v & 1;
                key[i] = (byte)(ones % 2 == 0 ? b | 1 : b);
            }
            // Correct changes the array passed in, and returns that same array.
            if (IsWeak(key))
                key[BlockSize - 1] ^= 0xf0;
            return key;
        }

        private static bool IsWeak(byte[] key)
        {
            return DES.IsWeakKey(key) || DES.IsSemiWeakKey(key);
        }

        private static byte[] ReadAll(Stream input)
        {
            var ms = new MemoryStream();
            // This copies from the stream's current position to its end.
            input.CopyTo(ms);
            return ms.ToArray();
        }
    }
}
