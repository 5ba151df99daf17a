/*
 * Helpers for streams and byte arrays: reading a whole seekable stream into an array with a size
 * cap, sniffing XML and decoding it by its declared encoding, finding and stripping a UTF-8 byte
 * order mark, copying between streams, and choosing between memory and a temporary file by size.
 * ReadAll backs ReadXml, WriteToConsole, WriteToFile, ToBase64WithLB and the MemoryStream overload
 * of RemoveByteOrderMark. It sets the position to 0 before and after reading, so those callers
 * need a stream that can seek and report its Length, and they find it rewound afterwards.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class StreamHelper
    {
        /// <summary>
        /// Largest stream ReadAll accepts; it is below int.MaxValue, so once the check in ReadAll
        /// has passed, the cast of Length to int there cannot overflow.
        /// </summary>
        private const int MAX_BYTES_TO_READ = 504857600;
        // Streams longer than this are kept in a temporary file rather than in memory.
        private const long LONG_STREAM_BYTES = 20 * 1024 * 1024;
        private const int COPY_BUFFER_BYTES = 81920;

        public static byte[] ReadAll(this Stream stream)
        {
            stream.Position = 0;
            long streamlength = stream.Length;
            if (streamlength > MAX_BYTES_TO_READ)
            {
                throw new IOException(string.Format("Unable to read the whole requested stream. The size of the stream ({0}) is larger than the maximum allowed size ({1}).", streamlength, MAX_BYTES_TO_READ));
            }
            // Exactly Length bytes are requested, so a stream that ends before its reported Length
            // makes Read throw an IOException.
            byte[] buffer = Read(stream, (int)stream.Length);
            stream.Position = 0;
            return buffer;
        }

        public static byte[] Read(this Stream stream, int numberOfBytesToRead)
        {
            var result = new byte[numberOfBytesToRead];
            int bytesRemaining = numberOfBytesToRead;
            int position = 0;
            // Stream.Read may return fewer bytes than asked, so the loop keeps filling from the
            // current offset; 10 bytes delivered as 6 then 4 move position 0, 6, 10 while
            // bytesRemaining goes 10, 4, 0. A request for 0 bytes returns an empty array without
            // reading.
            while (bytesRemaining > 0)
            {
                int readLength = stream.Read(result, position, bytesRemaining);
                if (readLength == 0)
                {
                    throw new IOException("Unable to read the requested number of bytes from the stream. The end of the stream was reached before expected.");
                }
                bytesRemaining -= readLength;
                position += readLength;
            }

            return result;
        }

        public static string ReadXml(this Stream stream)
        {
            byte[] bytes = ReadAll(stream);

            string xml;
            try
            {
                // The first 70 bytes (or fewer) are decoded as ASCII only to find the declaration;
                // all bytes are then decoded again with the encoding it names, and an exception in
                // either step gives null.
                xml = Encoding.ASCII.GetString(bytes, 0, Math.Min(70, bytes.Length));
            }
            catch (Exception)
            {
                return null;
            }

            string xmlData;
            try
            {
                xmlData = GetXmlEncoding(xml).GetString(bytes);
            }
            catch (Exception)
            {
                return null;
            }

            return xmlData;
        }

        /// <summary>
        /// True when the stream's first character after white space and a byte order mark is '&lt;';
        /// the position is set back to where it was.
        /// </summary>
        public static bool IsXml(this Stream stream)
        {
            long position = stream.Position;
            try
            {
                int b;
                while ((b = stream.ReadByte()) != -1)
                {
                    if (b == '<')
                    {
                        return true;
                    }
                    // Each of the three mark bytes is skipped on its own wherever it appears, so
                    // EF BB BF, a space and then '<' gives true, while "a<" gives false at 'a'; an
                    // empty stream gives false, and reading starts at the current position, not at
                    // 0.
                    if (!char.IsWhiteSpace((char)b) && b != 0xEF && b != 0xBB && b != 0xBF)
                    {
                        return false;
                    }
                }
                return false;
            }
            finally
            {
                stream.Position = position;
            }
        }

        public static void WriteToConsole(Stream mes, Encoding enc)
        {
            mes.Position = 0;
            Console.WriteLine(enc.GetString(ReadAll(mes)));
        }

        public static void WriteToFile(Stream stream, string filename)
        {
            // The path check runs before the file is opened, so a relative path throws without
            // creating or truncating a file; FileMode.Create then overwrites any existing file.
            CreateOutputDirectory(filename);
            using (var fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                var memStream = new MemoryStream(ReadAll(stream));
                memStream.WriteTo(fileStream);

                fileStream.Flush();
            }
        }

        private static void CreateOutputDirectory(string path)
        {
            if (!Path.IsPathRooted(path))
                throw new Exception("Supplied path is not an absolute path.");
            string directoryName = Path.GetDirectoryName(path);
            if (!Directory.Exists(directoryName))
                Directory.CreateDirectory(directoryName);
        }

        public static Encoding GetXmlEncoding(this string xml)
        {
            // The pattern needs a double-quoted encoding value inside <?xml ... ?>; a
            // single-quoted value does not match and falls through to ASCII.
            var encodingmatch = new Regex("\\<\\?xml.*encoding=\"([^\"]*)\".*\\?\\>", RegexOptions.IgnoreCase);
            int xmlLength = 70;
            if (xml.Length < xmlLength)
            {
                xmlLength = xml.Length;
            }
            // Only the first 70 characters are searched, the same span ReadXml decodes, so a
            // declaration that closes later is not found.
            Match m = encodingmatch.Match(xml, 0, xmlLength);
            if (m.Success)
            {
                // Lower-casing lets "UTF-8" and "utf-8" both give Encoding.UTF8; any other name,
                // such as "utf-16", or no match at all, gives ASCII.
                string encoding = m.Groups[1].ToString().ToLower();
                switch (encoding)
                {
                    case "iso-8859-1":
                    case "iso88591":
                    case "latin1":
                        return Encoding.GetEncoding("iso-8859-1");
                    case "utf-8":
                    case "utf8":
                        return Encoding.UTF8;
                }
            }
            return Encoding.ASCII;
        }

        public static MemoryStream RemoveByteOrderMark(MemoryStream mes)
        {
            mes.Position = 0;
            // A stream of 3 bytes or fewer is returned as it is; the ReadByte calls stop at the
            // first mismatch, and the position is set to 0 below in either case.
            if (mes.Length > 3 && (mes.ReadByte() == 239) && (mes.ReadByte() == 187) && (mes.ReadByte() == 191))
            {
                byte[] data = ReadAll(mes);
                // The new stream covers the array from index 3, so EF BB BF 41 (length 4) becomes
                // a fixed-size stream of length 1; callers must use the returned stream, not the
                // one passed in.
                mes = new MemoryStream(data, 3, data.Length - 3);
            }
            mes.Position = 0;
            return mes;
        }

        /// <summary>
        /// True when the stream starts with the UTF-8 byte order mark. The position is kept.
        /// </summary>
        public static bool HasByteOrderMark(Stream stream)
        {
            long position = stream.Position;
            try
            {
                stream.Position = 0;
                return stream.ReadByte() == 239 && stream.ReadByte() == 187 && stream.ReadByte() == 191;
            }
            finally
            {
                stream.Position = position;
            }
        }

        /// <summary>
        /// The bytes without a leading UTF-8 byte order mark; the same array when there is none.
        /// </summary>
        public static byte[] RemoveByteOrderMark(byte[] bytes)
        {
            if (bytes.Length < 3 || bytes[0] != 239 || bytes[1] != 187 || bytes[2] != 191)
            {
                return bytes;
            }
            var result = new byte[bytes.Length - 3];
            Array.Copy(bytes, 3, result, 0, result.Length);
            return result;
        }

        /// <summary>
        /// Copies from the source's current position to its end; works on streams that cannot seek.
        /// </summary>
        public static void CopyTo(Stream source, Stream destination)
        {
            var buffer = new byte[COPY_BUFFER_BYTES];
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                destination.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// Copies exactly length bytes from the source's current position.
        /// </summary>
        public static void CopyTo(Stream source, Stream destination, long length)
        {
            var buffer = new byte[COPY_BUFFER_BYTES];
            while (length > 0)
            {
                // Asking for no more than the bytes still owed keeps the copy from reading past
                // length, and the Math.Min result fits an int because the buffer size does; for
                // length 100000 the reads ask for 81920 and then 18080.
                int read = source.Read(buffer, 0, (int) Math.Min(buffer.Length, length));
                if (read == 0)
                {
                    throw new IOException("Unable to copy the requested number of bytes from the stream. The end of the stream was reached before expected.");
                }
                destination.Write(buffer, 0, read);
                length -= read;
            }
        }

        /// <summary>
        /// A stream to write about size bytes to: in memory when it is small, else a temporary file
        /// that is deleted when the stream is closed.
        /// </summary>
        public static Stream GetSafeStream(long size)
        {
            // A size equal to LONG_STREAM_BYTES still stays in memory, matching the strict test in
            // IsLongStream; size only picks the kind of stream and does not cap what may be
            // written.
            if (size <= LONG_STREAM_BYTES)
            {
                return new MemoryStream();
            }
            // Path.GetTempFileName creates an empty file that FileMode.Create reopens; with
            // DeleteOnClose the file is removed when the stream is disposed, so the caller owns
            // the stream and must dispose it.
            return new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.None,
                                  COPY_BUFFER_BYTES, FileOptions.DeleteOnClose);
        }

        public static bool IsLongStream(Stream stream)
        {
            return stream.Length > LONG_STREAM_BYTES;
        }

        /// <summary>
        /// The whole stream as base64 with a line break after each 76 characters.
        /// </summary>
        public static string ToBase64WithLB(Stream stream)
        {
            return Convert.ToBase64String(ReadAll(stream), Base64FormattingOptions.InsertLineBreaks);
        }
    }
}
