/*
 * Wraps another stream and converts data between two buffers. A is the decoded side and B the
 * encoded side: derived classes implement Encode to move A into B and Decode to move B into A.
 * _streamEncoded says which side the wrapped stream holds. Reads fill that side, convert, and hand
 * out the other side. Writes put caller bytes into the other side, convert, and pass the result
 * on. _lastOperationRead tracks the mode: Read flushes pending writes first, and Write discards
 * leftover read data.
 */
using System;
using System.IO;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public abstract class StreamConverterBase : Stream
    {
        /// <summary>
        /// 4096 * 4 = 16384 bytes; A starts at three blocks (49152 bytes) and B at four (65536),
        /// though derived classes may replace the arrays.
        /// </summary>
        protected const int blockChunks = 4096 * 4;

        protected Stream _stream;
        protected bool _streamEncoded;

        protected byte[] _a_buf = new byte[blockChunks * 3];
        /// <summary>
        /// _pos marks the first unconsumed byte and _len how many bytes follow it; the free space
        /// is whatever lies past _pos + _len.
        /// </summary>
        protected int _a_pos;
        protected int _a_len;

        protected bool _lastOperationRead;

        protected byte[] _bufDecodedBlock = new Byte[2];

        protected byte[] _b_buf = new byte[blockChunks * 4];
        protected byte[] _b_buf_cleaned = new byte[blockChunks * 4];
        protected int _b_pos;
        protected int _b_len;

        protected int _position;

        protected StreamConverterBase(Stream underLyingStream, bool isunderlyingStreamEncoded)
        {
            if (underLyingStream == null)
                throw new ArgumentNullException("underLyingStream");

            _stream = underLyingStream;
            _streamEncoded = isunderlyingStreamEncoded;
        }

        protected abstract void Decode(bool finalize);

        protected abstract void Encode(bool finalize);

        public override bool CanRead
        {
            get
            {
                return _stream.CanRead;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return false;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return _stream.CanWrite;
            }
        }

        public override void Flush()
        {
            // In write mode, bytes left in A are finalized through Encode and written out. For an
            // unencoded wrapped stream, bytes left in B go through Decode instead.
            if (!_lastOperationRead && _a_len > 0)
            {
                Encode(true);
                _stream.Write(_b_buf, _b_pos, _b_len);
                _b_len = 0;
                _b_pos = 0;
            }
            else if (!_lastOperationRead && !_streamEncoded && _b_len > 0)
            {
                Decode(true);
                _stream.Write(_a_buf, _a_pos, _a_len);
                _a_len = 0;
                _a_pos = 0;
            }

            _stream.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Flush();
            base.Dispose(disposing);
        }

        public override long Position
        {
            get { return _position; }

            set { throw new NotSupportedException(); }
        }

        #region Read Mode
        /// <summary>
        /// Keeps room at the end of a buffer. An empty buffer restarts at 0, and once pos reaches
        /// half the length the remaining bytes move to the front. With 1024 bytes, pos 600 and len
        /// 100, bytes 600–699 move to 0–99 and pos becomes 0.
        /// </summary>
        protected void CleanupBuffer(byte[] buf, ref int pos, int len)
        {
            if (len == 0 && pos > 0)
            {
                pos = 0;
                return;
            }
            if (pos >= buf.Length / 2)
            {
                Array.Copy(buf, pos, buf, 0, len);
                pos = 0;
            }
        }

        /// <summary>
        /// Reads until at most 16 bytes are free or the wrapped stream returns 0, and returns true
        /// only in that second case. With 1024 bytes it stops once pos + len reaches 1008; a buffer
        /// already that full returns false without reading.
        /// </summary>
        protected virtual bool FillReadBuffer(byte[] buf, ref int pos, ref int len)
        {
            int total = buf.Length;

            CleanupBuffer(buf, ref pos, len);
            while (pos + len < total - 16)
            {
                int c = _stream.Read(buf, pos + len, total - pos - len);
                if (c > 0)
                {
                    len += c;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps filling, converting and copying until count bytes are delivered or the wrapped
        /// stream ends with both buffers empty. It therefore returns fewer than count bytes only at
        /// the end of the data.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int out_len = 0;
            int eons = 0;

            while (true)
            {
                // Clear write buffers
                if (!_lastOperationRead)
                {
                    Flush();
                    _lastOperationRead = true;
                }
                // Check if there is data to return
                if (count <= 0)
                    break;

                bool eos;
                if (_streamEncoded)
                {
                    eos = FillReadBuffer(_b_buf, ref _b_pos, ref _b_len);

                    // Decode Buffer
                    if (_b_len > 0)
                        Decode(eos);

                    // Copy Buffer
                    if (_a_len > 0)
                    {
                        int c = Math.Min(_a_len, count);
                        Array.Copy(_a_buf, _a_pos, buffer, offset, c);
                        _a_pos += c;
                        _a_len -= c;
                        offset += c;
                        count -= c;
                        out_len += c;
                    }
                }
                else
                {
                    eos = FillReadBuffer(_a_buf, ref _a_pos, ref _a_len);

                    // Encode Buffer
                    if (_a_len > 0)
                        Encode(eos);

                    // Copy Buffer
                    if (_b_len > 0)
                    {
                        int c = Math.Min(_b_len, count);
                        Array.Copy(_b_buf, _b_pos, buffer, offset, c);
                        _b_pos += c;
                        _b_len -= c;
                        offset += c;
                        count -= c;
                        out_len += c;
                    }
                }
                // Stopping requires both buffers to be empty, so Decode or Encode must consume all
                // input once called with finalize true.
                if (eos && _a_len == 0 && _b_len == 0)
                    break;
                // If the end has been seen on more than five passes while bytes remain, this
                // throws instead of looping forever.
                if (eos)
                {
                    if (++eons > 5)
                        throw new Exception("End of stream while decoding base 64");
                }
            }
            return out_len;
        }
        #endregion


        #region General

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Write Mode

        /// <summary>
        /// Takes caller bytes in slices that fit the buffer and converts each slice with finalize
        /// false. The output is written at once. Bytes the converter holds back stay buffered until
        /// the next Write or Flush.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                // Clear read buffers
                if (_lastOperationRead)
                {
                    _a_len = 0;
                    _b_len = 0;
                    _lastOperationRead = false;
                }

                // Check if there is missing writes to add to buffer
                if (count <= 0)
                    break;

                if (_streamEncoded)
                {
                    // Cleanup A Buffer
                    CleanupBuffer(_a_buf, ref _a_pos, _a_len);

                    // Determine maximum that can be added
                    int c = Math.Min(count, _a_buf.Length - _a_pos - _a_len);

                    // Do Copy
                    Array.Copy(buffer, offset, _a_buf, _a_pos + _a_len, c);
                    offset += c;
                    count -= c;
                    _a_len += c;

                    // Handle Main Encode
                    Encode(false);
                    _stream.Write(_b_buf, _b_pos, _b_len);
                    _b_len = 0;
                    _b_pos = 0;
                }
                else
                {
                    // Cleanup B Buffer
                    CleanupBuffer(_b_buf, ref _b_pos, _b_len);

                    // Determine maximum that can be added
                    int c = Math.Min(count, _b_buf.Length - _b_pos - _b_len);

                    // Do Copy
                    Array.Copy(buffer, offset, _b_buf, _b_pos + _b_len, c);
                    offset += c;
                    count -= c;
                    _b_len += c;

                    // Handle Main Decode
                    Decode(false);
                    _stream.Write(_a_buf, _a_pos, _a_len);
                    _a_len = 0;
                    _a_pos = 0;
                }
            }
        }


        #endregion
    }
}
