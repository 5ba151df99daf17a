/*
 * Passes bytes through while replacing each occurrence of one byte sequence with another. The base
 * class is told the wrapped stream is not encoded. Reads therefore run Encode (A to B) and writes
 * run Decode (B to A), and both call Replace with source and target swapped.
 */
using System;
using System.IO;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1 {
    public class StreamReplacer : StreamConverterBase {
        private readonly byte[] _search;
        private readonly byte[] _replace;
        
        
        public StreamReplacer(Stream stream, byte[] search, byte[] replace) : base(stream, false) {
            // Buffers hold at least three copies of the search sequence: a 500-byte search gives
            // 1500 bytes, and any search up to 341 bytes gives 1024.
            int blockSize = Math.Max(1024, search.Length*3);

            _stream = stream;
            _a_buf = new byte[blockSize];
            _b_buf = new byte[blockSize];
            _search = search;
            // A null replacement becomes empty, so matches are simply removed.
            _replace = replace ?? new byte[0];
        }

        public override void SetLength(long value) {
            throw new NotSupportedException();
        }

        public override long Length {
            get { throw new NotSupportedException(); }
        }

        // This is not a real GetString or GetBytes stream, it converts from single bytes to single bytes!
        protected override void Decode(bool finalize) {
            // Cleanup A Buffer
            CleanupBuffer(_a_buf, ref _a_pos, _a_len);

            Replace(_b_buf, ref _b_pos, ref _b_len, _a_buf, ref _a_pos, ref _a_len, finalize);
        }

        protected override void Encode(bool finalize) {
            // Cleanup B Buffer
            CleanupBuffer(_b_buf, ref _b_pos, _b_len);

            Replace(_a_buf, ref _a_pos, ref _a_len, _b_buf, ref _b_pos, ref _b_len, finalize);
        }

        /// <summary>
        /// Scans the source one position at a time while it holds a full search length and the
        /// target has room for the replacement, or for one byte if the replacement is empty. A tail
        /// shorter than the search stays in the source, since later data may complete a match; with
        /// finalize it is copied out as space allows. With search "ab" and replace "X", source
        /// "cab" gives "cX", and source "ca" without finalize gives "c" and keeps "a".
        /// </summary>
        protected void Replace(byte[] f_buf, ref int f_pos, ref int f_len, byte[] t_buf, ref int t_pos, ref int t_len, bool finalize) {
            int search_len = _search.Length;
            int replace_len = _replace.Length;
            int t_size = t_buf.Length;

            while ((f_len >= search_len) && (t_size - t_pos - t_len >= Math.Max(replace_len, 1))) {
                bool match = true;

                for (int i = 0; i < search_len; i++) {
                    if (f_buf[f_pos + i] != _search[i]) {
                        match = false;
                        break;
                    }
                }

                if (match) {
                    f_pos += search_len;
                    f_len -= search_len;

                    Array.Copy(_replace, 0, t_buf, t_pos + t_len, replace_len);
                    t_len += replace_len;
                } else {
                    t_buf[t_pos + t_len] = f_buf[f_pos];

                    f_pos += 1;
                    f_len -= 1;
                    t_len += 1;
                }
            }

            if (finalize && f_len < search_len) {
                // Dump rest of data
                // Determine maximum that can be added
                int c = Math.Min(f_len, t_buf.Length - t_pos - t_len);

                // Do Copy
                Array.Copy(f_buf, f_pos, t_buf, t_pos + t_len, c);
                f_pos += c;
                f_len -= c;
                t_len += c;
            }
        }
    }
}
