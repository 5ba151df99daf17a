using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Indy.Sockets;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1
{
    /// <summary>
    /// Contains a mime attachment and its properties
    /// </summary>
    public class MimeAttachment
    {
        private Stream _stream;
        private readonly string _contentId;
        private readonly string _contentType;
        private readonly ByteArrayStream _rawHeader;
        private string _smimeType;
        private readonly bool _stringBasedAttachment;
        private readonly string _attachmentAsString;

        public MimeAttachment(string contentId, string contentType, string smimeType, ByteArrayStream headers,
                              Stream messageStream)
        {
            _rawHeader = headers;
            _contentId = contentId;
            _contentType = contentType;
            _stream = messageStream;
            // Both stream constructors rewind the stream here, so it must be seekable and
            // non-null, or this line throws.
            _stream.Position = 0;
            _smimeType = smimeType;
        }

        public MimeAttachment(string contentId, enumContentType enumContentType, Stream attachment)
        {
            _contentId = contentId;
            _contentType = MimeMessage.ContentTypeToString(enumContentType);
            _stream = attachment;
            _stream.Position = 0;
        }

        /// <summary>
        /// A string-based attachment has no stream, content id or content type, so GetAttachment
        /// returns an empty ByteArrayStream for it.
        /// </summary>
        public MimeAttachment(string attachment)
        {
            _stringBasedAttachment = true;
            _attachmentAsString = attachment;
        }

        /// <summary>
        /// Gets the attachment.
        /// <remarks>Resets the position of the stream first</remarks>
        /// </summary>
        /// <returns></returns>
        public Stream GetAttachment()
        {
            if (_stream != null)
            {
                // Each call returns the same stream instance, rewound to the start, so a reader
                // sees the whole content even after an earlier read.
                _stream.Position = 0;
                return _stream;
            }
            return new ByteArrayStream();
        }

        public long Length
        {
            get
            {
                if (IsStringBasedAttachment)
                {
                    // This counts characters, not encoded bytes, so it can differ from the byte
                    // length of the same text once written.
                    return _attachmentAsString.Length;
                }

                return _stream.Length;
            }
        }

        public bool IsStringBasedAttachment
        {
            get { return _stringBasedAttachment; }
        }

        public string AttachmentAsString
        {
            get { return _attachmentAsString; }
        }

        public string ContentId
        {
            get { return _contentId; }
        }

        public string ContentType
        {
            get { return _contentType; }
        }

        public ByteArrayStream RawHeader
        {
            get { return _rawHeader; }
        }

        public string SMIMEType
        {
            get { return _smimeType; }
            set { _smimeType = value; }
        }

        /// <summary>
        /// Gets the attachment from MIME body.
        /// </summary>
        /// <param name="contentType">Type of the content.</param>
        /// <param name="indyBody">The indy body.</param>
        /// <returns></returns>
        private static MemoryStream GetAttachmentFromMIMEBody(string contentType, TIdStringsFCL indyBody)
        {
            string bodyText = indyBody.Text;

            // Other content types are written as ISO-8859-1, one byte per character.
            Encoding encoding = Encoding.GetEncoding("iso-8859-1");

            // The content type is compared case-insensitively and ignoring surrounding spaces.
            if (contentType.ToLower().Trim() == "text/xml")
            {
                // For XML, leading '?' characters are dropped before the declaration is read, and
                // the byte encoding is then taken from the declaration.
                bodyText = bodyText.TrimStart('?');
                encoding = StreamHelper.GetXmlEncoding(bodyText);
            }

            return new MemoryStream(encoding.GetBytes(bodyText));
        } // private static MemoryStream GetAttachmentFromMIMEBody(string contentType, TIdStringsFCL indyBody)

        /// <summary>
        /// Gets the header field and decodes it correctly.
        /// </summary>
        /// <param name="headers">The headers.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="primaryPartOnly">if set to <c>true</c>, then we only return the first part of a header field, so
        /// to let say "text/html; charset=iso-8859-1"  would just return "text/html" (not including the '"')</param>
        /// <returns></returns>
        private static string GetHeaderField(HeaderList headers, string fieldName, bool primaryPartOnly)
        {
            // The field value is trimmed both before and after decoding, so the result has no
            // surrounding whitespace.
            string headerField = MimeMessage.DecodeHeader(headers.Values[fieldName].Trim()).Trim();

            if (!primaryPartOnly)
                return headerField;

            return GetPrimaryPartOfHeaderField(headerField);
        } // private static string GetHeaderField(HeaderList headers, string fieldName, bool primaryPartOnly)

        private static string GetPrimaryPartOfHeaderField(string headerField)
        {
            if (headerField == null)
                return null;

            // The lazy group stops at the first ';', so "text/html; charset=iso-8859-1" gives
            // "text/html".
            Regex regex = new Regex("(.*?);.*");
            Match match = regex.Match(headerField);

            // A value without ';' has no parameters and is returned whole.
            if (!match.Success)
                return headerField;

            return match.Groups[1].ToString().Trim();
        } // private string GetPrimaryPartOfHeaderField(string headerField)
    }  // public class MimeAttachment
} // namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1
