using System;
using System.IO;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// A memory stream over a byte array of exactly its length, so GetBuffer gives the content and
    /// nothing more.
    /// </summary>
    public class ByteArrayStream : MemoryStream
    {
        public ByteArrayStream()
            : this(new byte[0])
        {
        }

        public ByteArrayStream(byte[] buffer)
            : base(buffer, 0, buffer.Length, true, true)
        {
        }

        /// <summary>
        /// The count bytes from offset are copied into a new array.
        /// </summary>
        public ByteArrayStream(byte[] buffer, int offset, int count)
            : this(Copy(buffer, offset, count))
        {
        }

        public byte this[int index]
        {
            get { return GetBuffer()[index]; }
        }

        /// <summary>
        /// The whole stream, read from its start. The source's position is rewound.
        /// </summary>
        public static ByteArrayStream ReadFromStream(Stream stream)
        {
            return new ByteArrayStream(StreamHelper.ReadAll(stream));
        }

        /// <summary>
        /// The stream from position to its end.
        /// </summary>
        public static ByteArrayStream ReadFromStream(Stream stream, long position)
        {
            return ReadFromStream(stream, position, stream.Length - position);
        }

        /// <summary>
        /// Count bytes of the stream from position.
        /// </summary>
        public static ByteArrayStream ReadFromStream(Stream stream, long position, long count)
        {
            stream.Position = position;
            return new ByteArrayStream(StreamHelper.Read(stream, (int) count));
        }

        private static byte[] Copy(byte[] buffer, int offset, int count)
        {
            var result = new byte[count];
            Array.Copy(buffer, offset, result, 0, count);
            return result;
        }
    }
}
