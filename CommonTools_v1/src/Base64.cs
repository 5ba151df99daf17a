namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Base64 codec working on byte buffers, with the caller handling offsets and lengths.
    /// </summary>
    public class Base64
    {
        /// <summary>
        /// Alphabet as ASCII bytes, in the same order as base64_chars.
        /// </summary>
        public static readonly byte[] base64_chars2 = new byte[]{65,66,67,68,69,70,71,72,73,74,75,76,77,78,79,80,81,82,
            83,84,85,86,87,88,89,90,97,98,99,100,101,102,103,104,105,106,
            107,108,109,110,111,112,113,114,115,116,117,118,119,120,121,
            122,48,49,50,51,52,53,54,55,56,57,43,47};

        public const string base64_chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

        public static long EncodeGetNewBufferLength(long a_len)
        {
            long over3        = a_len / 3;
            long remainder3   = a_len % 3;                      // To make sure it's a multiple of 3..
            // Example: 10 bytes gives 3 full groups plus a remainder, so 3*4+4 = 16 chars.
            long encodedbytes = over3 * 4 + (remainder3 > 0 ? 4 : 0);    // Every started group of 3 bytes becomes 4 chars

            return encodedbytes;
        }

        public static byte[] Encode(byte[] a_buf, int a_pos, int a_len)
        {
            int encodedLen = (int)EncodeGetNewBufferLength(a_len);

            // Creates a new array with the correct size
            byte[] encodedBytes = new byte[encodedLen];

            // Encodes the bytes into the new array.
            Encode(a_buf, a_pos, a_len, encodedBytes, 0);

            return encodedBytes;
        }

        /// <summary>
        /// Writes into b_buf from b_pos and returns the count written. b_buf must hold at least
        /// EncodeGetNewBufferLength(a_len) bytes.
        /// </summary>
        public static int Encode(byte[] a_buf, int a_pos, int a_len, byte[] b_buf, int b_pos)
        {
            int start_b_pos = b_pos;

            int remainder3 = a_len % 3;                                    // To make sure it's a multiple of 3..
            
            // The loop bound stops before a partial group. Example: a_len 5 runs one group, and
            // the 2 leftover bytes are handled below.
            for (int i_pos = a_pos + a_len - 2; a_pos < i_pos; a_pos += 3)
            {
                // Encoding 3 bytes to 4 chars.
                b_buf[b_pos++] = base64_chars2[(a_buf[a_pos] & 252) >> 2];                                 // First 6 bits of the 1st byte
                b_buf[b_pos++] = base64_chars2[((a_buf[a_pos] & 3) << 4) + ((a_buf[a_pos + 1] & 240) >> 4)];    // Last 2 bits of the 1st byte and first 4 bits of the 2nd byte
                b_buf[b_pos++] = base64_chars2[((a_buf[a_pos + 1] & 15) << 2) + ((a_buf[a_pos + 2] & 192) >> 6)];   // Last 4 bits of the 2nd byte and first 2 bits of the 3rd byte
                b_buf[b_pos++] = base64_chars2[a_buf[a_pos + 2] & 63];                                     // Last 6 bits of the 3rd byte
            }

            if (remainder3 > 0)    // means have either 1 or 2
            {
                byte[] tempBytes;
                // Zero-filled, so a missing second or third byte adds no bits.
                byte[] matrix = new byte[3];

                tempBytes = matrix;

                // Copy the reminding bytes to the temp buffer.
                System.Array.Copy(a_buf, a_pos, tempBytes, 0, remainder3);    // buf, offset, destination, destOffset, count

                b_buf[b_pos++] = base64_chars2[(tempBytes[0] & 252) >> 2];    // First 6 bits of byte[0]

                b_buf[b_pos++] = base64_chars2[((tempBytes[0] & 3) << 4) + ((tempBytes[1] & 240) >> 4)];    // Last 2 bits of byte[0] and first 4 bits of byte[1]

                if (remainder3 > 1)    // Have 2 remining
                {
                    b_buf[b_pos++] = base64_chars2[((tempBytes[1] & 15) << 2) + ((tempBytes[2] & 192) >> 6)];    
                    // Last 4 bits of byte[1] and first 2 bits of byte[2]

                }
                else
                {
                    b_buf[b_pos++] = 61;    // Means we only have a single byte left - we add a '=' sign.
                }

                // Finally, the '=' padding char so the group is 4 chars.
                b_buf[b_pos++] = 61;
            }

            return b_pos - start_b_pos;
        }

        /// <summary>
        /// An estimate from the char count: padding and whitespace make the real output shorter, so
        /// use Decode's return value.
        /// </summary>
        public static long DecodeEstimateNewBufferLength(long a_len)
        {
            return a_len * 3 / 4;    // 4 chars -> 3 bytes.
            /*
               Each 3 bytes (which consists of 3 * 8 = 24 bits) is represented by 4 Base64 digits
               Each Base64 digit represents 6 bits of data.
               The total bits represented are 24, hence 3 bytes can be represented by 4 Base64 digits.
            */
        }

        /// <summary>
        /// Skips tab, CR, LF and space and stops at the first '='. A trailing partial group without
        /// padding throws.
        /// </summary>
        public static int Decode(byte[] a_buf, int a_pos, int a_len, byte[] b_buf, int b_pos)
        {
            // Decode the buffer and skips whitespace characters.

            int start_b_pos = b_pos;
            int i_pos = a_pos + a_len;
            byte[] tempBytes = new byte[4];
            int numPaddingBytes = 0;
            byte digit = 0;

            for (; a_pos < i_pos; ++a_pos)
            {
                digit = a_buf[a_pos];

                // If there is a whitespace character, continue with the next character.
                if (digit == 9 || digit == 13 || digit == 10 || digit == 32)
                    continue;

                // Terminating statement: the '=' padding character.
                if (digit == 61)
                    break;

                // Transform the Base64 character back to it's real value.
                if (digit >= 97 && digit <= 122)
                    tempBytes[numPaddingBytes++] = (byte)(digit - 71);
                
                else if (digit >= 65 && digit <= 90)
                    tempBytes[numPaddingBytes++] = (byte)(digit - 65);
                
                else if (digit >= 48 && digit <= 57)
                    tempBytes[numPaddingBytes++] = (byte)(digit + 4);
                
                else if (digit == 43)
                    tempBytes[numPaddingBytes++] = 62;
                
                else if (digit == 47)
                    tempBytes[numPaddingBytes++] = 63;
                
                else    // If not one of the above, it's invalid!
                {
                    throw new System.Exception("Invalid character while decoding base64, character encountered was number: " + digit);
                }

                // Every 4 sextets make 3 bytes. The counter is how many sextets are buffered, not
                // a padding count.
                if (numPaddingBytes == 4)
                {
                    numPaddingBytes = 0;

                    b_buf[b_pos++] = (byte)((tempBytes[0] << 2) + ((tempBytes[1] & 48) >> 4));		// 6 bits of [0] and first 2 bits of [1]
                    b_buf[b_pos++] = (byte)(((tempBytes[1] & 15) << 4) + ((tempBytes[2] & 60) >> 2));	// Last 4 bits of [1] and first 4 bits of [2]
                    b_buf[b_pos++] = (byte)(((tempBytes[2] & 3) << 6) + tempBytes[3]);					// Last 2 bits of [2] and 6 bits of [3]
                
                }//if (numPaddingByte)
            }//for loop

            // If we terminated the loop because we found the '=' character, reset the padding and pad out the remaining bytes.
            if (digit == 61)
            {
                // '=' after 2 sextets gives 1 byte, and after 3 sextets gives 2 bytes.
                for (int pos = numPaddingBytes; pos < 4; ++pos)
                    tempBytes[pos] = 0;

                b_buf[b_pos++] = (byte)((tempBytes[0] << 2) + ((tempBytes[1] & 48) >> 4));

                if (numPaddingBytes > 2)
                {
                    b_buf[b_pos++] = (byte)(((tempBytes[1] & 15) << 4) + ((tempBytes[2] & 60) >> 2));
                }

                numPaddingBytes = 0;
            }

            if (numPaddingBytes != 0)
            {
                throw new System.Exception("EOF while decoding base64");
            }

            return b_pos - start_b_pos;
        }
    }
}
