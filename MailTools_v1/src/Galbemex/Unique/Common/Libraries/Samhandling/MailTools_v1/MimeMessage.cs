/*
 * Parses MIME messages into attachments and builds MIME messages from them. For parsing, the
 * stream constructor first checks the input with IsMime, which finds the line-ending style from
 * the MIME-Version line and cuts off the header at the first blank line. It then lets Indy read
 * the headers without decoding the bodies. GetAttachments either decodes one body or splits the
 * body on its boundary and decodes each part, descending into nested multipart parts. For
 * building, CreateIndyMessage writes the headers through Indy, then the boundaries and base64
 * payloads, into one stream. The helpers share the stream's Position and most of them reset it to
 * 0, so every caller seeks again before reading.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Net.Mime;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Indy.Sockets;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1
{
    /// <summary>
    /// Holds one MIME message: envelope data, selected headers and the decoded attachments, whether
    /// parsed from a stream or assembled by the caller.
    /// </summary>
    public class MimeMessage : IDisposable, IEnvelopedMessage
    {
        /// <summary>
        /// Caps how far the parser scans: GetMIMENewLineType reads at most this many bytes, and
        /// GetMIMEHeaderSize stops looking for the blank line after this many bytes.
        /// </summary>
        private const int MAX_MIME_HEADER_SIZE = 502400; // the max size for the MIME header
        private readonly string _subject;
        private MimeRecipient _from;
        private readonly List<MimeRecipient> _recipients = new List<MimeRecipient>();
        private string _soapAction;
        private ObservableCollection<MimeAttachment> _attachments = new ObservableCollection<MimeAttachment>();
        private string _start;
        private string _org;
        /// <summary>
        /// Used when building; the stream constructor overwrites it with the type before the first
        /// ';' of the parsed Content-Type.
        /// </summary>
        private string _contentType = "multipart/related";
        /// <summary>
        /// Only the stream constructor assigns this, through IsMime's out parameter; messages built
        /// from attachments leave it null.
        /// </summary>
        private readonly ByteArrayStream _rawHeader;
        /// <summary>
        /// When true, CreateIndyMessage writes no boundary and emits the first attachment as a
        /// base64 body; only the (attachment, singlePart) constructor sets it.
        /// </summary>
        private readonly bool _isSinglePart;
        /// <summary>
        /// Assigned only in the stream constructor; the parsing methods that log through it are
        /// reached only from there.
        /// </summary>
        private readonly NullableLog _log;
        /// <summary>
        /// Line ending found after the MIME-Version line; Unknown means no such line was found, and
        /// the helpers' default branches then handle it like CRLF.
        /// </summary>
        protected enum enumNewLineType
        {
            Unknown,
            CRLF,
            LF
        }

        public static string ApplicationName = "Galbemex Samhandling Link";

        /// <summary>
        /// Parses a complete message; throws MimeException when the stream fails the MIME check or
        /// yields no attachments, and lets decoding errors from Indy or the header decoders
        /// propagate.
        /// </summary>
        public MimeMessage(Stream messageStream, ILog log)
        {
            _log = new NullableLog(log);

            messageStream.Position = 0;
            // Besides validating, this captures the raw header bytes into _rawHeader.
            if (!IsMime(messageStream, out _rawHeader, null))
            {
                throw new MimeException("Tried to create a MimeMessage from a message that is not valid MIME.");
            }
          
            Message indyMessage = new Message();
            // NoDecode leaves the bodies encoded for Indy, because the parts are cut out and
            // decoded by this class from the original bytes.
            indyMessage.NoDecode = true;
            messageStream.Position = 0;
            _log.Debug("Will do indyMessage.LoadFromStream()");
            indyMessage.LoadFromStream(messageStream, true);
            _log.Debug("Completed indyMessage.LoadFromStream()");
            // Later helpers read the same stream, so it is rewound after Indy's read.
            messageStream.Position = 0;
            // The start parameter names the root part; it is stored without angle brackets, or
            // null when absent or unquoted.
            _start = GetStartFromContentType(indyMessage);
            _contentType = GetContentTypeFromContentType(indyMessage);
            _log.Debug("Will DecodeHeader(Subject)");
            // Encoded words in the subject are turned back into plain text; see DecodeHeader.
            _subject = DecodeHeader(indyMessage.Subject);
            _log.Debug("Completed DecodeHeader(Subject)");
            _log.Debug("Will create MimeRecipient");
            // Both the display name and the address go through the encoded-word decoder.
            _from = new MimeRecipient(DecodeHeader(indyMessage.From.Name), DecodeHeader(indyMessage.From.Address));
            _log.Debug("Completed create MimeRecipient");
            
            _log.Debug(string.Format("Will read ({0}) recipients", indyMessage.Recipients.Count));
            for (int i = 0; i < indyMessage.Recipients.Count; i++)
            {
                // Every Indy recipient is kept, while only the first one is written back to the To
                // header when building.
                _recipients.Add(new MimeRecipient(DecodeHeader(indyMessage.Recipients[i].Name), DecodeHeader(indyMessage.Recipients[i].Address)));
            }
            _log.Debug("Completed read recipients");
            _log.Debug("Will get soap action");
            _soapAction = GetSOAPActionFromHeader(indyMessage.Headers);
            _log.Debug("Completed get soap action");
            // The Organization header is copied as it stands, without encoded-word decoding.
            _org = indyMessage.Headers.Values["Organization"];
            _log.Debug("Will get attachments");
            // GetAttachments re-reads the original stream, not Indy's copy of the body.
            _attachments = GetAttachments(indyMessage, messageStream);
            _log.Debug("Completed get attachments");
            if (_attachments.Count == 0)
            {
                throw new MimeException("Message is not a valid MIME message because it has no attachments.");
            }
        }

        /// <summary>
        /// Builds a message with no subject, sender or recipients, so those headers are left out
        /// when writing; at least one attachment is required.
        /// </summary>
        public MimeMessage(ObservableCollection<MimeAttachment> attachments)
        {
            _attachments = attachments;
            if (_attachments.Count == 0)
            {
                throw new MimeException("Unable to create MIME message, need to have at least one attachment.");
            }
        }

        /// <summary>
        /// Builds from a single attachment with no count or field checks; with singlePart set the
        /// output has a base64 body and no boundary.
        /// </summary>
        public MimeMessage(MimeAttachment attachment, bool singlePart)
        {
            _isSinglePart = singlePart;
            _attachments = new ObservableCollection<MimeAttachment> {attachment};
        }

        /// <summary>
        /// Builds an addressed message; checks run in order attachments, subject, sender address,
        /// recipient address, each failing with MimeException.
        /// </summary>
        public MimeMessage(string subject, MimeRecipient from, MimeRecipient to, ObservableCollection<MimeAttachment> attachments)
        {
            _subject = subject;
            _from = from;
            _recipients.Add(to);
            _attachments = attachments;
            if (_attachments.Count == 0)
            {
                throw new MimeException("Unable to create MIME message, need to have at least one attachment.");
            }
            if (string.IsNullOrEmpty(_subject))
            {
                throw new MimeException("Unable to create MIME message, subject cannot be empty.");
            }
            if (string.IsNullOrEmpty(_from.Address))
            {
                throw new MimeException("Unable to create MIME message, from field cannot be empty.");
            }
            if (string.IsNullOrEmpty(to.Address))
            {
                throw new MimeException("Unable to create MIME message, to field cannot be empty.");
            }
        }

        public string Subject
        {
            get { return _subject; }
        }

        public MimeRecipient From
        {
            get { return _from; }
            set { _from = value; }
        }

        /// <summary>
        /// Returns the live list, so callers adding to it change what CreateIndyMessage writes.
        /// </summary>
        public List<MimeRecipient> Recipients
        {
            get { return _recipients; }
        }

        public string SOAPAction
        {
            get { return _soapAction; }
            set { _soapAction = value; }
        }

        public string ContentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        public ByteArrayStream RawHeader
        {
            get { return _rawHeader; }
        }

        public ObservableCollection<MimeAttachment> Attachments
        {
            get { return _attachments; }
        }

        /// <summary>
        /// Compares Content-IDs ignoring case and returns the first match in list order, or null
        /// when none matches.
        /// </summary>
        public MimeAttachment GetAttachment(string contentId)
        {
            foreach (MimeAttachment ma in _attachments)
            {
                if (string.Equals(ma.ContentId, contentId, StringComparison.OrdinalIgnoreCase))
                {
                    return ma;
                }
            }
            return null;
        }

        public string Start
        {
            get { return _start; }
            set { _start = value; }
        }

        public string Org
        {
            get { return _org; }
            set { _org = value; }
        }

        /// <summary>
        /// Sizes the target stream from AttachmentsSize, the raw payload length before base64, and
        /// returns it rewound to position 0.
        /// </summary>
        public Stream WriteToArray()
        {
            Stream completeMimeMessage = StreamHelper.GetSafeStream(AttachmentsSize);
            WriteToStream(completeMimeMessage);
            return completeMimeMessage;
        }

        /// <summary>
        /// Writes headers and body into the caller's stream; only a seekable stream is rewound
        /// afterwards.
        /// </summary>
        public void WriteToStream(Stream completeMimeMessage)
        {
            CreateIndyMessage(false, completeMimeMessage);
            if (completeMimeMessage.CanSeek)
            {
                completeMimeMessage.Position = 0;
            }
        }

        /// <summary>
        /// Builds into an internal stream and returns an Indy Message whose body holds that output
        /// as an ISO-8859-1 string.
        /// </summary>
        public Message CreateIndyMessage()
        {
            Stream completeMimeMessage = null;
            return CreateIndyMessage(true, completeMimeMessage);
        }

        /// <summary>
        /// Shared writer: fills an Indy Message with headers, writes them to the stream, then
        /// appends the body; the body is also copied into the returned message only when
        /// insertBodyInReturnMessage is true.
        /// </summary>
        private Message CreateIndyMessage(bool insertBodyInReturnMessage, Stream completeMimeMessage)
        {
            Message message = new Message();
            if (_from != null)
            {
                // The plain address feeds Indy's envelope fields, while the From header below gets
                // the encoded form with a display name.
                message.From.Address = _from.Address;
            }
            if (_recipients != null)
            {
                foreach (MimeRecipient recipient in _recipients)
                {
                    message.Recipients.Add().Address = recipient.Address;
                }
            }
                       
            message.NoEncode = true; //This is already encoded
            
            if (_from != null)
            {
                // Passing true makes a nameless sender get its address as quoted display name.
                message.Headers.Values["From"] = EncodeAddress(_from, true);
            }
            if (_subject != null)
            {
                message.Headers.Values["Subject"] = EncodeHeader(_subject);
            }
            if (_recipients != null && _recipients.Count > 0)
            {
                 // Only the first recipient appears in the To header.
                 message.Headers.Values["To"] = EncodeAddress(_recipients[0], false);
            }

            // Indy supplies a fresh boundary on each call; single-part messages get null, so no
            // boundary parameter is added.
            string mimeBoundary = _isSinglePart ? null : Indy.Sockets.Units.IdMessageCoderMIME.IdMIMEBoundaryStrings.IndyMIMEBoundary();
            // For example multipart/related with boundary b1 and start root gives:
            // multipart/related; boundary="b1"; start="<root>". A null result skips the header.
            string contentType = CreateContentTypeHeaderField(mimeBoundary);
            if (!string.IsNullOrEmpty(contentType))
            {
                message.Headers.Values["Content-Type"] = contentType;
            }
            message.Headers.Values["MIME-Version"] = "1.0";
            DateTime now = DateTime.Now;
            // The en-US culture keeps day and month names in English whatever the thread culture
            // is.
            string headerDate = now.ToString("ddd, dd MMM yyyy HH:mm:ss ", CultureInfo.CreateSpecificCulture("en-US"));
            // Mandatory solution since 'zzz'-attrib yields '+01:00' instead of '+0100' when Sweden is the chosen country.
            headerDate += now.ToString("%K").Replace(":", "");
            message.Headers.Values["Date"] = headerDate;

            if (!string.IsNullOrEmpty(_soapAction))
            {
                message.Headers.Values["SOAPAction"] = _soapAction;
            }
            if (!string.IsNullOrEmpty(_org))
            {
                message.Headers.Values["Organization"] = _org;
            }
            if (_isSinglePart)
            {
                // Matches the base64 body that EncodeB64Payload writes for single-part messages.
                message.Headers.Values["Content-Transfer-Encoding"] = "base64";
            }

            Assembly entryAssembly = Assembly.GetEntryAssembly();
            // Falls back to "2.0" when there is no entry assembly, as when the process was not
            // started from managed code.
            string version = (entryAssembly != null) ? entryAssembly.GetName().Version.ToString() : "2.0";
            message.Headers.Values["X-Mailer"] = String.Concat(ApplicationData.ApplicationName, " ", version);
            if (completeMimeMessage == null)
            {
                // Reached from the public CreateIndyMessage, which passes no stream.
                completeMimeMessage = StreamHelper.GetSafeStream(AttachmentsSize);
            }
            using (IOHandlerStream iohs = new IOHandlerStream(null, null, completeMimeMessage))
            {
                // Keeps the target stream open when the handler is disposed at the end of the
                // using block, since the body is written to it afterwards.
                iohs.FreeStreams = false;
                iohs.Write(message.Headers);
            }

            if (!_isSinglePart)
            {
                // Two newlines end the header block before the first boundary.
                completeMimeMessage.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
                completeMimeMessage.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
                InsertMultiPartAttachments(completeMimeMessage, mimeBoundary);
            }
            else
            {
                completeMimeMessage.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
                completeMimeMessage.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
                // Only the first attachment is written in single-part mode; any others are not
                // emitted.
                EncodeB64Payload(_attachments[0], completeMimeMessage);
                completeMimeMessage.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
                completeMimeMessage.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
            }
            // Only the public CreateIndyMessage path reaches this; it closes the internal stream
            // after copying its content into the body.
            if (insertBodyInReturnMessage)
            {
                string body = Encoding.GetEncoding("iso-8859-1").GetString(StreamHelper.ReadAll(completeMimeMessage));
                message.Body.Add(body);
                completeMimeMessage.Close();
            }
            return message;
        }

        /// <summary>
        /// Writes each attachment as a "--boundary" line followed by its part, then the closing
        /// "--boundary--" line; all text is ISO-8859-1 bytes.
        /// </summary>
        private void InsertMultiPartAttachments(Stream body, string mimeBoundary)
        {
            foreach (MimeAttachment attachment in _attachments)
            {
                string boundary = @"--" + mimeBoundary;
                byte[] boundaryBytes = Encoding.GetEncoding("iso-8859-1").GetBytes(boundary);
                body.Write(boundaryBytes, 0, boundaryBytes.Length);
                body.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
                // Binary attachments get generated part headers and a base64 body; string-based
                // ones are written as their text, with no headers added here.
                if (!attachment.IsStringBasedAttachment)
                {
                    //Write Header for attachment
                    HeaderList hl = new HeaderList();
                    string ct = attachment.ContentType;
                    if (!string.IsNullOrEmpty(attachment.SMIMEType))
                    {
                        // For example application/pkcs7-mime with S/MIME type enveloped-data
                        // becomes "application/pkcs7-mime; smime-type=enveloped-data".
                        ct += "; smime-type=" + attachment.SMIMEType;
                    }
                    if (!string.IsNullOrEmpty(ct))
                    {
                        hl.Values["Content-Type"] = ct;
                    }

                    if (!string.IsNullOrEmpty(attachment.ContentId))
                    {
                        // Angle brackets are added here, and RemoveBrackets strips them again when
                        // parsing.
                        hl.Values["Content-ID"] = "<" + attachment.ContentId + ">";
                    }
                    hl.Values["Content-Transfer-Encoding"] = "base64";
                    string headerString = hl.ToString(); 
                    byte[] headerBytes = Encoding.GetEncoding("iso-8859-1").GetBytes(headerString);
                    body.Write(headerBytes, 0, headerBytes.Length);
                    // This newline is the blank line between the part headers and the base64 data.
                    body.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
                    EncodeB64Payload(attachment, body);
                    // EncodeB64Payload already ends with a newline, so this adds the line break
                    // before the next boundary.
                    body.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
                }
                else
                {
                    byte[] attb = Encoding.GetEncoding("iso-8859-1").GetBytes(attachment.AttachmentAsString);
                    body.Write(attb, 0, attb.Length);
                    body.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
                }
            }
            string closingboundary = @"--" + mimeBoundary + @"--";
            byte[] closingboundaryBytes = Encoding.GetEncoding("iso-8859-1").GetBytes(closingboundary);
            body.Write(closingboundaryBytes, 0, closingboundaryBytes.Length);
            body.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
        }

        /// <summary>
        /// Appends boundary and start parameters to _contentType when they are set.
        /// </summary>
        private string CreateContentTypeHeaderField(string mimeBoundary)
        {
            string contentType = _contentType;
            if (!string.IsNullOrEmpty(mimeBoundary))
            {
                contentType += "; boundary=\"" + mimeBoundary + "\"";
            }
            if (!string.IsNullOrEmpty(_start))
            {
                contentType += "; start=\"<" + _start + ">\"";
            }
            return contentType;
        }

        /// <summary>
        /// Normalises a Content-ID for comparison: null gives "", otherwise lower-cased, trimmed
        /// and unbracketed, so " &lt;Part1@X&gt; " becomes "part1@x".
        /// </summary>
        public static string CleanUpContentId(string unparsedContentId)
        {
            if (unparsedContentId == null)
            {
                return "";
            }
            string cId = unparsedContentId.ToLower().Trim();
            return RemoveBrackets(cId);
        }

        /// <summary>
        /// Removes surrounding whitespace, then all leading '&lt;' and trailing '&gt;', so
        /// "&lt;&lt;a&gt;&gt;" gives "a"; null stays null.
        /// </summary>
        public static string RemoveBrackets(string str)
        {
            if (str == null)
            {
                return null;
            }
            str = str.Trim();
            str = str.TrimStart('<');
            str = str.TrimEnd('>');
            return str;
        }

        /// <summary>
        /// Chooses single-part or multipart decoding by whether Indy found a boundary;
        /// GetSinglePartAttachment calls back here for nested multipart parts, whose parts end up
        /// in one flat list.
        /// </summary>
        private ObservableCollection<MimeAttachment> GetAttachments(Message indyMessage, Stream message)
        {
            bool isSinglePartAttachment = true;
            if (indyMessage.MIMEBoundary != null && !string.IsNullOrEmpty(indyMessage.MIMEBoundary.Boundary))
            {
                isSinglePartAttachment = false;
            }
            message.Position = 0;
            // For a nested part without a MIME-Version line this returns Unknown, which the
            // helpers below handle through their CRLF default branches.
            enumNewLineType newLineType = GetMIMENewLineType(message);
            // Points at the start of the blank line after the headers rather than after it, so the
            // first boundary can be matched with its leading newline.
            int bodyStartPosition = GetMIMEBodyStartPosition(message, newLineType);
            _log.Debug(string.Format("Found body start position ({0})", bodyStartPosition));
            ByteArrayStream header = GetMIMEHeader(message, newLineType);
            _log.Debug("Completed GetMIMEHeader()");

            if (isSinglePartAttachment)
            {
                _log.Debug("Is single part attachment, will get the attachment");
                ObservableCollection<MimeAttachment> singlePartAttachment = GetSinglePartAttachment(message, indyMessage, header, bodyStartPosition, newLineType, false);
                _log.Debug("Completed GetSinglePartAttachment()");
                return singlePartAttachment;
            }
            else
            {
                _log.Debug("Is multi part attachment, will get the attachments");
                ObservableCollection<MimeAttachment> attachments = GetMultiPartAttachments(message, indyMessage, bodyStartPosition, newLineType);
                _log.Debug("Completed GetMultiPartAttachments()");
                return attachments;
            }
        }

        /// <summary>
        /// Decodes one body: seeks past the header, skips blank lines, then decodes by
        /// Content-Transfer-Encoding; allowMultipart is true only for parts cut out by
        /// GetMultiPartAttachments.
        /// </summary>
        private ObservableCollection<MimeAttachment> GetSinglePartAttachment(Stream attachmentPart, Message indyMessage, ByteArrayStream headerBytes, int bodyStartPosition, enumNewLineType newLineType, bool allowMultipart)
        {
            attachmentPart.Position = (long)bodyStartPosition;
            // Brackets are removed but the case is kept, unlike CleanUpContentId.
            string contentId = RemoveBrackets(indyMessage.Headers.Values["Content-ID"]);
            string contentType = indyMessage.ContentType;
            string smimeType = GetSMIMETypeFromContentType(indyMessage);

            //If required, trim off excess line break from headers...
            switch (newLineType)
            {
                case enumNewLineType.LF:
                    // Each LF read moves the start forward; the first non-LF byte is consumed too,
                    // which is why the position is set again after the switch.
                    while (attachmentPart.ReadByte() == 0x0A)
                    {
                        bodyStartPosition++;
                    }
                    break;
                default:
                    // Consumes CRLF pairs while two bytes remain; for example a start of 196
                    // followed by CR LF CR LF ends at 200.
                    while ((attachmentPart.Length >= (bodyStartPosition + 2)) && (attachmentPart.ReadByte() == 0x0D) && (attachmentPart.ReadByte() == 0x0A))
                    {
                        bodyStartPosition += 2;
                    }
                    break;
            }
            attachmentPart.Position = (long)bodyStartPosition;
            // A nested multipart part is parsed again from its own start as a full message, and
            // its parts are returned instead of it.
            if (allowMultipart && contentType != null && contentType.ToLower().StartsWith("multipart"))
            {
                attachmentPart.Position = 0;
                return GetAttachments(indyMessage, attachmentPart);
            }
            
            // The part's total length is used as size hint, since the decoded body is no longer
            // than that.
            Stream attachment = StreamHelper.GetSafeStream(attachmentPart.Length);
            // An empty body still yields an attachment with an empty stream.
            if (attachmentPart.Position < attachmentPart.Length)
            {
                if (string.Compare(indyMessage.ContentTransferEncoding, "base64", true) == 0)
                {
                    StreamBase64Converter converter = new StreamBase64Converter(attachmentPart, true);
                    StreamHelper.CopyTo(converter, attachment);
                    converter.Flush();
                    converter.Close();
                }
                else if (String.Compare(indyMessage.ContentTransferEncoding, "quoted-printable", true) == 0)
                {
                    // Reads the rest of the part into memory and decodes it; DecodeQP returns null
                    // when it produces no bytes, and that null becomes the attachment stream.
                    attachment = DecodeQP(ByteArrayStream.ReadFromStream(attachmentPart, attachmentPart.Position));
                }
                else
                {
                    // Other encodings are copied through a StreamReplacer given the bytes CR LF
                    // space and a null replacement.
                    StreamReplacer converter = new StreamReplacer(attachmentPart, new byte[] {0x0D, 0x0A, 0x20}, null);
                    StreamHelper.CopyTo(converter, attachment);
                }
            }
            // Always a one-element list here; the raw part header travels with the attachment.
            return new ObservableCollection<MimeAttachment> {new MimeAttachment(contentId, contentType, smimeType, headerBytes, attachment)};
        }

        /// <summary>
        /// Splits the body on "newline--boundary newline" delimiters; each part runs from after one
        /// delimiter to the start of the next, and the last part runs to the closing delimiter or
        /// the end of the stream.
        /// </summary>
        private ObservableCollection<MimeAttachment> GetMultiPartAttachments(Stream message, Message indyMessage, int bodyStartPosition,
            enumNewLineType newLineType)
        {
            ObservableCollection<MimeAttachment> attachments = new ObservableCollection<MimeAttachment>();
            if (indyMessage.MIMEBoundary == null || string.IsNullOrEmpty(indyMessage.MIMEBoundary.Boundary))
            {
                // A plain Exception rather than MimeException; GetAttachments only calls this when
                // a boundary exists.
                throw new Exception("Unable to decode MIME. MIME header does not specify the boundary of the attachments.");
            }
            string mimeBoundary = indyMessage.MIMEBoundary.Boundary;
            _log.Debug(string.Format("Found boundary ({0})", mimeBoundary));
            byte[] boundaryBytes;
            switch (newLineType)
            {
                case enumNewLineType.LF:
                    // The leading newline belongs to the delimiter, so the line break that ends
                    // each part's content is not copied into the part.
                    boundaryBytes = Encoding.ASCII.GetBytes("\n--" + mimeBoundary + "\n");
                    break;
                default:
                    boundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + mimeBoundary + "\r\n");
                    break;
            }
            long searchFrom = bodyStartPosition;
            StreamSearcher searcher = new StreamSearcher(message);
            // searchFrom becomes -1 after the last part, which ends the loop.
            while (searchFrom >= 0)
            {
                _log.Debug(string.Format("Will start next search from position ({0})", searchFrom));
                message.Position = searchFrom;
                long start = searcher.IndexOf(boundaryBytes);
                _log.Debug(string.Format("Found delimiter index ({0})", start));
                if (start < 0)
                {
                    break;
                }
                // The part begins with its own header lines, which Indy parses below.
                long attachmentStart = start + boundaryBytes.Length;
                _log.Debug(string.Format("Start of attachment ({0})", attachmentStart));
                message.Position = attachmentStart;
                long end = searcher.IndexOf(boundaryBytes);
                _log.Debug(string.Format("End of attachment ({0})", end));
                Stream attachment;
                if (end < 0)
                {
                    long attachmentLength = message.Length - attachmentStart;

                    _log.Debug(string.Format("Found end of attachment. Initial attachment length ({0})", attachmentLength));
                    byte[] closingBoundaryBytes;
                    switch (newLineType)
                    {
                        case enumNewLineType.LF:
                            closingBoundaryBytes = Encoding.ASCII.GetBytes("\n--" + mimeBoundary + "--");
                            break;
                        default:
                            closingBoundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + mimeBoundary + "--");
                            break;
                    }
                    // Looks for the closing delimiter only in the last 500 bytes or from the part
                    // start, whichever is later; with a length of 10000 and a part start of 2000
                    // the search begins at 9500.
                    message.Position = message.Length - Math.Min(message.Length - attachmentStart, 500);
                    long lastBoundaryStart = searcher.IndexOf(closingBoundaryBytes);
                    message.Position = attachmentStart;
                    if (lastBoundaryStart > 0)
                    {
                        // With a length of 10000, a part start of 9000 and the closing delimiter
                        // at 9950, the part is 1000 minus 50 = 950 bytes; without a match the part
                        // runs to the end.
                        attachmentLength -= (message.Length - lastBoundaryStart);
                    }
                    _log.Debug(string.Format("Final attachment length ({0})", attachmentLength));
                    attachment = StreamHelper.GetSafeStream(attachmentLength);
                    StreamHelper.CopyTo(message, attachment, attachmentLength);
                }
                else
                {
                    long attachmentLength = end - attachmentStart;
                    _log.Debug(string.Format("Not yet end of attachment. Aattachment length ({0})", attachmentLength));
                    attachment = StreamHelper.GetSafeStream(attachmentLength);
                    message.Position = attachmentStart;
                    StreamHelper.CopyTo(message, attachment, attachmentLength);
                }
                // Each part is copied into its own stream so Indy and the header helpers can treat
                // it as a small message starting at 0.
                Message indyAttachment = new Message();
                indyAttachment.NoDecode = true;
                attachment.Position = 0;
                _log.Debug("Will load from stream");
                indyAttachment.LoadFromStream(attachment, true);
                attachment.Position = 0;
                int attachmentBodyStart = GetMIMEBodyStartPosition(attachment, newLineType);
                _log.Debug(string.Format("Attachment body start position ({0})", attachmentBodyStart));
                ByteArrayStream attachmentHeader = GetMIMEHeader(attachment, newLineType);
                ObservableCollection<MimeAttachment> att = GetSinglePartAttachment(attachment, indyAttachment, attachmentHeader, attachmentBodyStart, newLineType, true);

                foreach (MimeAttachment ma in att)
                {
                    _log.Debug("Adding attachment to list.");
                    attachments.Add(ma);
                }
                // The next search starts exactly at this delimiter, so it is found again as the
                // opening of the next part.
                searchFrom = end;
                _log.Debug(string.Format("New searchFrom value ({0})", searchFrom));
            }
            
            return attachments;
        }

        /// <summary>
        /// Captures word characters, whitespace, dots, hyphens and angle brackets after
        /// smime-type=, so "...; smime-type=enveloped-data; name=x" gives "enveloped-data"; a
        /// quoted value gives "".
        /// </summary>
        private static string GetSMIMETypeFromContentType(Message indyMessage)
        {
            string contentType = indyMessage.Headers.Values["Content-Type"];
            Regex r = new Regex("smime-type=([\\w\\s\\.\\-\\<\\>]*)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            Match m = r.Match(contentType);
            if (!m.Success)
            {
                return null;
            }
            return m.Groups[1].ToString();
        }

        /// <summary>
        /// Takes the quoted start parameter up to the next quote and strips brackets:
        /// start="&lt;root.xml&gt;" gives "root.xml"; an unquoted value does not match and gives
        /// null.
        /// </summary>
        protected static string GetStartFromContentType(Message indyMessage)
        {
            string contentType = indyMessage.Headers.Values["Content-Type"];
            Regex r = new Regex("start=\"(.*?)\"", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            Match m = r.Match(contentType);
            if (!m.Success)
            {
                return null;
            }
            return RemoveBrackets(m.Groups[1].ToString());
        }

        /// <summary>
        /// Returns the trimmed text before the first ';', so "multipart/related; boundary=..."
        /// gives "multipart/related"; a Content-Type without parameters has no ';' and gives null.
        /// </summary>
        protected static string GetContentTypeFromContentType(Message indyMessage)
        {
            string contentType = indyMessage.Headers.Values["Content-Type"];
            Regex r = new Regex("(.*?);", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            Match m = r.Match(contentType);
            if (!m.Success)
            {
                return null;
            }
            return m.Groups[1].ToString().Trim();
        }

        /// <summary>
        /// Maps the enum to its MIME type string; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string ContentTypeToString(enumContentType enumContentType)
        {
            switch (enumContentType)
            {
                case enumContentType.Binary:
                    return "application/octet-stream";
                case enumContentType.XML:
                    return "text/xml";
                case enumContentType.PKCS7:
                    return "application/pkcs7-mime";
                case enumContentType.EDIFACT:
                    return "application/EDIFACT";
                default:
                    throw new ArgumentOutOfRangeException("enumContentType");
            }
        }

        public static bool IsMime(Stream stream)
        {
            return IsMime(stream, null);
        }

        public static bool IsMime(Stream stream, ILog log)
        {
            ByteArrayStream mimeHeader;
            return IsMime(stream, out mimeHeader, log);
        }

        /// <summary>
        /// True once a MIME-Version line is found and the header bytes can be read; only that
        /// line's presence is checked, and every exception turns into false and is logged at Info
        /// level.
        /// </summary>
        protected static bool IsMime(Stream stream, out ByteArrayStream mimeHeader, ILog log)
        {
            mimeHeader = null;
            try
            {
                //Headers are allowed to have different line breaks in a MIME package
                //The first thing we do is to determine what kind of line break the Header uses...
                if(log != null)
                { 
                    log.Info("Going to check what character(s) is used to represent a new line in the MIME message.");
                }
                enumNewLineType newLineType = GetMIMENewLineType(stream);
                if (log != null)
                {
                    log.Info(string.Format("Found the new line character(s) to be of type ({0}).", newLineType));
                }
                if (newLineType == enumNewLineType.Unknown)
                {
                    if (log != null)
                    {
                        log.Info("Unable to determine what character(s) is used to represent a new line. This is NOT a MIME message.");
                    }
                    return false;
                }

                //Based on the line break we can now see if we can split the message in Header/Body
                //If we can, we check the MIME header section for valid data
                mimeHeader = GetMIMEHeader(stream, newLineType);
                
                if (log != null)
                { 
                    log.Info("This is a MIME message.");
                }
                return true;
            }
            catch(Exception e)
            {
                if (log != null)
                {
                    log.Info(e.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// Only drops references: Attachments becomes null and AttachmentsSize returns 0, and
        /// nothing is closed here.
        /// </summary>
        public void Dispose()
        {
            _attachments = null;
            _recipients.Clear();
        }

        /// <summary>
        /// Returns the bytes from 0 through the blank-line terminator, or the whole stream when no
        /// terminator is found.
        /// </summary>
        protected static ByteArrayStream GetMIMEHeader(Stream message, enumNewLineType newLineType)
        {
            message.Position = 0;
            int mimeHeaderSize = GetMIMEHeaderSize(message, newLineType);
            message.Position = 0;
            return ByteArrayStream.ReadFromStream(message, 0, mimeHeaderSize);            
        }

        /// <summary>
        /// Steps back over the blank-line terminator: 4 bytes for CRLF and 2 for LF, with guards so
        /// small headers never give a negative result; a header size of 200 gives 196.
        /// </summary>
        protected static int GetMIMEBodyStartPosition(Stream message, enumNewLineType newLineType)
        {
            message.Position = 0;
            int startOfBody = GetMIMEHeaderSize(message, newLineType);
            int bodyStartPosition = startOfBody;
            switch (newLineType)
            {
                case enumNewLineType.LF:
                    if (startOfBody > 1)
                    {
                        bodyStartPosition--;
                    }
                    if (startOfBody > 2)
                    {
                        bodyStartPosition--;
                    }
                    break;
                default:
                    if (startOfBody > 2)
                    {
                        bodyStartPosition -= 2;
                    }
                    if(startOfBody > 4)
                    {
                        bodyStartPosition -= 2;
                    }
                    break;
            }
            return bodyStartPosition;
        }

        /// <summary>
        /// Slides a four-byte window over the stream and returns the position just after the
        /// terminator; at end of stream it returns the stream length, and past MAX_MIME_HEADER_SIZE
        /// bytes it stops at 502401.
        /// </summary>
        protected static int GetMIMEHeaderSize(Stream message, enumNewLineType newLineType)
        {
            int headerSize;
            try
            {
                message.Position = 0;
                // Starting at zeros means no terminator can match before four real bytes have been
                // read.
                int[] quad = new int[4];

                 // Build first quad ...
                int b = message.ReadByte();
                while (b != -1 && message.Position <= MAX_MIME_HEADER_SIZE)
                {
                    AddByte(quad, b);

                    if (IsHeaderEnd(quad, newLineType))
                    {
                        break;
                    }
                    b = message.ReadByte();
                }

                //If we got here, we have used up the stream, or we have found the header end...
                //If we have used up the stream, we'll set the headersize to the length of the stream
                //If we found the header end the the headersize is above.
                if (b == -1)
                {
                    headerSize = (int)message.Length;
                }
                else
                {
                    headerSize = (int)message.Position;
                }
            }
            finally
            {
                message.Position = 0;
            }
            return headerSize;
        }

        protected static enumNewLineType GetMIMENewLineType(Stream message)
        {
            message.Position = 0;
            // ^ with Multiline matches MIME-Version at the start of any line in the scanned text;
            // the lazy .*? stops at the first line ending, so "1.0\r\n" yields CRLF.
            Regex r = new Regex(@"^MIME-Version:.*?(?<newLineEnding>(\n)|(\r\n)|(\n\r))", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            int readLength = (int)Math.Min(message.Length, MAX_MIME_HEADER_SIZE);
            // Leaves the position after the bytes read; callers seek again before further reads.
            string headerText = Encoding.ASCII.GetString(StreamHelper.Read(message, readLength));
            Match m = r.Match(headerText);
            if (!m.Success)
            {
                return enumNewLineType.Unknown;
            }
            Group g = m.Groups["newLineEnding"];
            if(g == null || !g.Success)
            {
                return enumNewLineType.Unknown;
            }

            if (g.Value == "\r\n")
            {
                return enumNewLineType.CRLF;
            }
            if (g.Value == "\n")
            {
                return enumNewLineType.LF;
            }
            return enumNewLineType.Unknown;
        }

        /// <summary>
        /// Shifts the window left and puts the newest byte last.
        /// </summary>
        protected static void AddByte(int[] quad, int b)
        {
            quad[0] = quad[1];
            quad[1] = quad[2];
            quad[2] = quad[3];
            quad[3] = b;
        }

        /// <summary>
        /// LF needs only the last two bytes to be LF LF; CRLF needs all four bytes to be CR LF CR
        /// LF.
        /// </summary>
        protected static bool IsHeaderEnd(int[] quad, enumNewLineType newLineType)
        {
            switch (newLineType)
            {
                case enumNewLineType.LF:
                    if (quad[2] == 0x0A && quad[3] == 0x0A)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    if (quad[0] == 0x0D && quad[1] == 0x0A && quad[2] == 0x0D && quad[3] == 0x0A)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Replaces RFC 2047 encoded words one at a time, always the first remaining match, for at
        /// most 100 rounds; "=?iso-8859-1?q?caf=E9?=" becomes "café", and unencoded text stays as
        /// it is.
        /// </summary>
        public static string DecodeHeader(string input)
        {
            if (input == null)
            {
                return null;
            }
            for (int i = 0; i < 100; i++)
            {
                Match m = Regex.Match(input, @"=\?(?<charset>[\w\s-]*)\?(?<encoding>[\w\s])\?(?<value>[\w\s\+/=]*)\?=");

                if (!m.Success)
                {
                    break;
                }
                string replace = DecodeHeaderInternal(m.Groups[0].ToString(),
                    m.Groups["charset"].ToString(),
                    m.Groups["encoding"].ToString(),
                    m.Groups["value"].ToString());

                input = input.Remove(m.Index, m.Length);
                input = input.Insert(m.Index, replace);
            }
            return input;
        }

        /// <summary>
        /// ASCII-only text is returned unchanged; otherwise the whole string becomes one UTF-8
        /// base64 encoded word with no line splitting, so "é" gives "=?UTF-8?b?w6k=?=".
        /// </summary>
        public static string EncodeHeader(string input)
        {
            if (input == null)
            {
                return null;
            }
            bool requiresCoding = false;
            foreach (char c in input.ToCharArray())
            {
                if (c > 0x7f)
                {
                    requiresCoding = true;
                    break;
                }
            }
            if (!requiresCoding)
            {
                return input;
            }
            return "=?UTF-8?b?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(input)) + "?=";

        }

        /// <summary>
        /// Chains a base64 converter over a padding converter that breaks the output every 76
        /// characters, flushes the remaining bytes, appends a newline and rewinds the stream it
        /// read from.
        /// </summary>
        public static void EncodeB64Payload(MimeAttachment ma, Stream output)
        {
            Stream attachment = ma.GetAttachment();
            StreamPaddingConverter encapsulation = new StreamPaddingConverter(output, 76, StreamPaddingConverter.NewLine);
            StreamBase64Converter base64Converter = new StreamBase64Converter(encapsulation, true);
            StreamHelper.CopyTo(attachment, base64Converter);
            base64Converter.Flush();
            output.Write(StreamPaddingConverter.NewLine, 0, StreamPaddingConverter.NewLine.Length);
            attachment.Position = 0;

        }

        /// <summary>
        /// With a name, "Sales" and a@b give "\"Sales\" &lt;a@b&gt;"; without one, the address is
        /// repeated as display name when the flag is set, else only "&lt;a@b&gt;" is returned.
        /// </summary>
        public static string EncodeAddress(MimeRecipient recipient, bool useAddressIfMissingName)
        {
            if (recipient == null)
            {
                throw new Exception("Unable to encode email address. Recipient was null.");
            }
            if (string.IsNullOrEmpty(recipient.Address))
            {
                throw new Exception("Unable to encode email address. Address was empty.");
            }
            StringBuilder retVal = new StringBuilder();
            if (!string.IsNullOrEmpty(recipient.Name))
            {
                retVal.Append("\"" + EncodeHeader(recipient.Name) + "\" ");
            }
            else if (useAddressIfMissingName)
            {
                retVal.Append("\"" + EncodeHeader(recipient.Address) + "\" ");
            }
            retVal.Append("<" + EncodeHeader(recipient.Address) + ">");
            return retVal.ToString();
        }
        /// <summary>
        /// Encoding letters b and q match in either case; any other letter leaves the encoded word
        /// unchanged, and unknown charsets make Encoding.GetEncoding throw.
        /// </summary>
        private static string DecodeHeaderInternal(string completeMatch, string charset, string encoding, string encodedText)
        {
            switch (encoding.ToLower())
            {
                case "b":
                    return DecodeBase64Header(charset.ToLower(), encodedText);
                case "q":
                    return DecodeQuotedPrintableHeader(charset.ToLower(), encodedText);
                default:
                    return completeMatch;
            }
        }

        private static string DecodeQuotedPrintableHeader(string encoding, string text)
        {
            // In Q encoding an underscore stands for a space, so it is replaced before the hex
            // escapes are decoded.
            text = text.Replace("_", " ");
            byte[] bytes = DecodeQP(text);
            return Encoding.GetEncoding(encoding).GetString(bytes);
        }

        private static string DecodeBase64Header(string encoding, string text)
        {
            byte[] bytes = Convert.FromBase64String(text);
            return Encoding.GetEncoding(encoding).GetString(bytes);
        }

        /// <summary>
        /// Scans the raw header lines for the first one starting with "soapaction:" in any case and
        /// returns the decoded text after its first colon, quotes included; returns null when there
        /// is none.
        /// </summary>
        private static string GetSOAPActionFromHeader(HeaderList headers)
        {
            foreach (string line in headers)
            {
                if (line.ToLower().StartsWith("soapaction:"))
                {
                    string[] parts = line.Split(new[] {':'}, 2);
                    if (parts.Length > 1)
                    {
                        return DecodeHeader(parts[1].Trim());
                    }
                    return "";
                }
            }
            return null;
        }

        /// <summary>
        /// Turns "=XX" into the byte 0xXX and drops "=" followed by CR LF; an '=' within the last
        /// two characters is kept as it is, and other characters are cast straight to bytes.
        /// "caf=E9" gives 63 61 66 E9.
        /// </summary>
        public static byte[] DecodeQP(string str)
        {
            List<byte> buffer = new List<byte>();

            for (int pos = 0; pos < str.Length; pos++)
            {
                char chr = str[pos];
                if (chr != '=' || pos + 2 >= str.Length)
                {
                    buffer.Add((byte)chr);
                    continue;
                }

                string hex = str.Substring(pos + 1, 2);
                pos += 2;

                if (hex == "\r\n")
                {
                    continue;
                }

                // Characters that are not hex digits make Byte.Parse throw a FormatException.
                Byte b = Byte.Parse(hex, NumberStyles.HexNumber);
                buffer.Add(b);
            }

            return buffer.ToArray();
        }

        /// <summary>
        /// Same rules as the string overload, reading the stream byte by byte; the output buffer is
        /// input-sized since decoding never adds bytes, and null is returned when no bytes come
        /// out.
        /// </summary>
        public static ByteArrayStream DecodeQP(ByteArrayStream s)
        {
            byte[] buffer = new byte[s.Length];
            int cnt = 0;
            for (int pos = 0; pos < s.Length; pos++)
            {
                char chr = Convert.ToChar(s.ReadByte());
                if (chr != '=' || pos + 2 >= s.Length)
                {
                    buffer[cnt++] = Convert.ToByte(chr);
                    continue;
                }

                string hex = "";
                if (pos + 2 < s.Length)
                {
                    hex += Convert.ToChar(s.ReadByte());
                    hex += Convert.ToChar(s.ReadByte());
                    pos += 2;
                    if (hex == "\r\n")
                    {
                        continue;
                    }
                    buffer[cnt++] = Byte.Parse(hex, NumberStyles.HexNumber);
                }
            }
            if (cnt == 0)
            {
                return null;
            }
            return new ByteArrayStream(buffer, 0, cnt);
        }

        /// <summary>
        /// Sum of raw attachment lengths, used as capacity hint for output streams; 0 after
        /// Dispose.
        /// </summary>
        public long AttachmentsSize
        {
            get
            {
                if(_attachments == null)
                {
                    return 0;
                }
                return _attachments.Sum(a => a.Length);
            }
        }

        public MimeRecipient Sender { get { return From; } }

        /// <summary>
        /// Returns null rather than throwing when there are no recipients.
        /// </summary>
        public MimeRecipient FirstRecipient
        {
            get
            {
                if (Recipients != null && Recipients.Count > 0)
                {
                    return Recipients[0];
                }
                return null;
            }
        }
    }

     
}
