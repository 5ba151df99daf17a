/*
 * Wraps a stream and forwards every read, write, seek, length and position call to it, but does
 * nothing on Close, so code that closes or disposes the wrapper leaves the wrapped stream open.
 */
using System.IO;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools
{
    public class UncloseableStreamWrapper : Stream
    {
        /// <summary>
        /// The wrapped stream; its lifetime stays with the code that passed it in.
        /// </summary>
        private readonly Stream _s;

        public UncloseableStreamWrapper(Stream s)
        {
            _s = s;
        }

        /// <summary>
        /// Stream.Dispose calls Close, so disposing the wrapper also ends here; whoever created the
        /// inner stream must still close it.
        /// </summary>
        public override void Close()
        {
            //We need a double safeway preventing the dispose method to call clode method...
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
            get
            {
                return _s.Position;
            }
            set
            {
                _s.Position = value;
            }
        }
    }
}
