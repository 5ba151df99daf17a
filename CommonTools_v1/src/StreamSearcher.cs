using System;
using System.IO;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Finds a byte pattern in a seekable stream, from its current position on.
    /// </summary>
    public class StreamSearcher
    {
        private const int ChunkSize = 64 * 1024;
        private readonly Stream _stream;

        public StreamSearcher(Stream stream)
        {
            _stream = stream;
        }

        /// <summary>
        /// The position in the stream where the pattern first starts, at or after the current
        /// position, or -1. The stream's position is left after what was read.
        /// </summary>
        public long IndexOf(byte[] pattern)
        {
            byte[] buffer = new byte[ChunkSize + pattern.Length];
            long bufferStart = _stream.Position;
            int length = 0;
            while (true)
            {
                int read = _stream.Read(buffer, length, buffer.Length - length);
                length += read;
                for (int i = 0; i + pattern.Length <= length; i++)
                {
                    int j = 0;
                    while (j < pattern.Length && buffer[i + j] == pattern[j])
                        j++;
                    if (j == pattern.Length)
                        return bufferStart + i;
                }
                if (read == 0)
                    return -1;
                // Keeps the tail that may hold the start of a match.
                int keep = Math.Min(length, pattern.Length - 1);
                Array.Copy(buffer, length - keep, buffer, 0, keep);
                bufferStart += length - keep;
                length = keep;
            }
        }
    }
}
