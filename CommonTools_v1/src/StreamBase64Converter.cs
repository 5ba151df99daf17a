using System;
using System.IO;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Base64 over a stream. When the underlying stream is the encoded side, what is written is
    /// encoded into it, and what is read is decoded from it (line breaks and spaces skipped).
    /// </summary>
    public class StreamBase64Converter : StreamConverterBase
    {
        public StreamBase64Converter(Stream underLyingStream, bool isunderlyingStreamEncoded)
            : base(underLyingStream, isunderlyingStreamEncoded)
        {
        }

        public override long Length
        {
            get { throw new NotSupportedException(); }
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Decodes the whole groups of 4 characters in the B buffer that fit in the A buffer. At
        /// the end of the stream what is left (whitespace or a broken group) is dropped.
        /// </summary>
        protected override void Decode(bool finalize)
        {
            CleanupBuffer(_a_buf, ref _a_pos, _a_len);
            int room = (_a_buf.Length - _a_pos - _a_len) / 3 * 4;
            int cleaned = 0;
            int used = 0;
            int consumed = 0;
            int i = 0;
            for (; i < _b_len && cleaned < room; i++)
            {
                byte c = _b_buf[_b_pos + i];
                if (c == 9 || c == 10 || c == 13 || c == 32)
                    continue;
                _b_buf_cleaned[cleaned++] = c;
                if (cleaned % 4 == 0)
                {
                    used = cleaned;
                    consumed = i + 1;
                }
            }
            if (finalize && i == _b_len)
                consumed = _b_len;

            _a_len += Base64.Decode(_b_buf_cleaned, 0, used, _a_buf, _a_pos + _a_len);
            _b_pos += consumed;
            _b_len -= consumed;
        }

        /// <summary>
        /// Encodes whole groups of 3 bytes from the A buffer; the last, padded group only when
        /// finalizing.
        /// </summary>
        protected override void Encode(bool finalize)
        {
            CleanupBuffer(_b_buf, ref _b_pos, _b_len);
            int room = (_b_buf.Length - _b_pos - _b_len) / 4 * 3;
            int count = Math.Min(_a_len, room);
            if (!finalize || count < _a_len)
                count -= count % 3;

            _b_len += Base64.Encode(_a_buf, _a_pos, count, _b_buf, _b_pos + _b_len);
            _a_pos += count;
            _a_len -= count;
        }
    }
}
