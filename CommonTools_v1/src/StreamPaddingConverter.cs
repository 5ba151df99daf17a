/*
 * Copies bytes from the A buffer to the B buffer one at a time, putting the padding in front of a
 * byte whenever the current line already holds lineLength bytes.
 */
using System;
using System.IO;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Writes through to a stream and puts the padding (a line break) between every lineLength
    /// bytes, so no line is longer than lineLength. Nothing is added after the last line.
    /// </summary>
    public class StreamPaddingConverter : StreamConverterBase
    {
        public static readonly byte[] NewLine = new byte[] { 0x0D, 0x0A };

        private readonly int _lineLength;
        private readonly byte[] _padding;
        /// <summary>
        /// Kept between Encode calls, so lines stay lineLength long across chunks.
        /// </summary>
        private int _column;

        public StreamPaddingConverter(Stream underLyingStream, int lineLength, byte[] padding)
            : base(underLyingStream, true)
        {
            _lineLength = lineLength;
            _padding = padding;
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public override long Length
        {
            get { throw new NotSupportedException(); }
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        protected override void Decode(bool finalize)
        {
            throw new NotSupportedException();
        }

        protected override void Encode(bool finalize)
        {
            CleanupBuffer(_b_buf, ref _b_pos, _b_len);
            // Stops when fewer than padding length plus one free bytes are left in the B buffer,
            // so a padding and the byte after it always fit.
            while (_a_len > 0 && _b_buf.Length - _b_pos - _b_len > _padding.Length)
            {
                // The padding goes before the next byte, never after the last; e.g. lineLength 4
                // with "abcdefghij" gives "abcd", CRLF, "efgh", CRLF, "ij".
                if (_column == _lineLength)
                {
                    Array.Copy(_padding, 0, _b_buf, _b_pos + _b_len, _padding.Length);
                    _b_len += _padding.Length;
                    _column = 0;
                }
                _b_buf[_b_pos + _b_len++] = _a_buf[_a_pos++];
                _a_len--;
                _column++;
            }
        }
    }
}
