/*
 * Wraps another stream and forwards reads, writes, seeking, length and position to it, while
 * ignoring Close. Because Stream.Dispose calls Close, closing or disposing the wrapper, for
 * example at the end of a using block or by a reader that owns it, leaves the inner stream open.
 * Whoever created the inner stream must still close it.
 */
using System.IO;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public class UncloseableStreamWrapper : Stream
    {
        private readonly Stream _s;
        
        public UncloseableStreamWrapper(Stream s)
        {
            _s = s;
        }

        /// <summary>
        /// Not calling Close on the wrapped stream keeps it usable afterwards. No flush happens
        /// here, so buffered data in the inner stream needs an explicit Flush.
        /// </summary>
        public override void Close()
        {
            // do nothing
        }

        public override void Flush()
        {
            _s.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return _s.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            _s.SetLength(value);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return _s.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _s.Write(buffer, offset, count);
        }

        public override bool CanRead
        {
            get { return _s.CanRead; }
        }

        public override bool CanSeek
        {
            get { return _s.CanSeek; }
        }

        public override bool CanWrite
        {
            get { return _s.CanWrite; }
        }

        public override long Length
        {
            get { return _s.Length; }
        }

        public override long Position
        {
            get { return _s.Position; }
            set { _s.Position = value; }
        }
    }
}
