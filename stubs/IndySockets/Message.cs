// Stand-in for Indy.Sockets' Message, HeaderList, address list, IOHandlerStream, TIdStringsFCL and the MIME
// boundary generator, with the members MailTools_v1's MimeMessage and MimeAttachment call. Written from those
// callers; the parsing is handed on to MimeKit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Indy.Sockets
{
    /// <summary>
    /// A mail message read from or written to a stream: its header lines, the addresses and the
    /// Content-Type they give, and a body.
    /// </summary>
    public class Message
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

        public Message()
        {
            Headers = new HeaderList();
            From = new EmailAddressItem();
            Recipients = new EmailAddressList();
            Body = new TIdStringsFCL();
        }

        /// <summary>Header values are kept as they are on the wire (no RFC 2047 decoding).</summary>
        public bool NoDecode { get; set; }

        /// <summary>Header values are written as they are given.</summary>
        public bool NoEncode { get; set; }

        public HeaderList Headers { get; private set; }
        public EmailAddressItem From { get; private set; }
        public EmailAddressList Recipients { get; private set; }
        public TIdStringsFCL Body { get; private set; }
        public MIMEBoundary MIMEBoundary { get; private set; }

        public string Subject
        {
            get { return Headers.Values["Subject"]; }
        }

        /// <summary>The media type of the Content-Type header, without its parameters.</summary>
        public string ContentType { get; private set; }

        public string ContentTransferEncoding
        {
            get { return Headers.Values["Content-Transfer-Encoding"].Trim(); }
        }

        /// <summary>
        /// Reads the header block (up to the first empty line) from the stream's current position.
        /// With headersOnly false, the rest of the stream becomes the body.
        /// </summary>
        public void LoadFromStream(Stream stream, bool headersOnly)
        {
            Headers.Clear();
            foreach (MimeKit.Header header in MimeKit.HeaderList.Load(stream))
            {
                string value = NoDecode ? Regex.Replace(Latin1.GetString(header.RawValue), "\r?\n", "").Trim() : header.Value;
                Headers.Add(header.Field, value);
            }

            From.Clear();
            MimeKit.InternetAddressList from;
            if (MimeKit.InternetAddressList.TryParse(Headers.Values["From"], out from))
            {
                foreach (MimeKit.MailboxAddress mailbox in from.Mailboxes)
                {
                    From.Name = mailbox.Name;
                    From.Address = mailbox.Address;
                    break;
                }
            }
            Recipients.Clear();
            MimeKit.InternetAddressList to;
            if (MimeKit.InternetAddressList.TryParse(Headers.Values["To"], out to))
            {
                foreach (MimeKit.MailboxAddress mailbox in to.Mailboxes)
                {
                    EmailAddressItem item = Recipients.Add();
                    item.Name = mailbox.Name;
                    item.Address = mailbox.Address;
                }
            }

            ContentType = "text/plain";
            MIMEBoundary = null;
            MimeKit.ContentType contentType;
            if (MimeKit.ContentType.TryParse(Headers.Values["Content-Type"], out contentType))
            {
                ContentType = contentType.MimeType;
                if (!string.IsNullOrEmpty(contentType.Boundary))
                {
                    MIMEBoundary = new MIMEBoundary(contentType.Boundary);
                }
            }

            Body.Clear();
            if (!headersOnly)
            {
                using (StreamReader reader = new StreamReader(stream, Latin1))
                {
                    Body.Add(reader.ReadToEnd());
                }
            }
        }
    }

    public class MIMEBoundary
    {
        public MIMEBoundary(string boundary)
        {
            Boundary = boundary;
        }

        public string Boundary { get; private set; }
    }

    public class EmailAddressItem
    {
        public string Name { get; set; }
        public string Address { get; set; }

        internal void Clear()
        {
            Name = "";
            Address = "";
        }
    }

    public class EmailAddressList
    {
        private readonly List<EmailAddressItem> _items = new List<EmailAddressItem>();

        public int Count
        {
            get { return _items.Count; }
        }

        public EmailAddressItem this[int index]
        {
            get { return _items[index]; }
        }

        /// <summary>Adds an empty address and returns it to be filled in.</summary>
        public EmailAddressItem Add()
        {
            EmailAddressItem item = new EmailAddressItem();
            item.Clear();
            _items.Add(item);
            return item;
        }

        internal void Clear()
        {
            _items.Clear();
        }
    }

    /// <summary>
    /// Header lines "Name: value" in order. Values[name] reads the first value of that name, or ""
    /// when there is none; setting it replaces that value or adds the line.
    /// </summary>
    public class HeaderList : IEnumerable
    {
        private readonly List<KeyValuePair<string, string>> _lines = new List<KeyValuePair<string, string>>();

        public HeaderList()
        {
            Values = new HeaderValues(this);
        }

        public HeaderValues Values { get; private set; }

        public int Count
        {
            get { return _lines.Count; }
        }

        internal void Add(string name, string value)
        {
            _lines.Add(new KeyValuePair<string, string>(name, value));
        }

        internal void Clear()
        {
            _lines.Clear();
        }

        internal int IndexOf(string name)
        {
            return _lines.FindIndex(l => string.Equals(l.Key, name, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator GetEnumerator()
        {
            foreach (KeyValuePair<string, string> line in _lines)
            {
                yield return line.Key + ": " + line.Value;
            }
        }

        /// <summary>Each line ends with CRLF.</summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (string line in this)
            {
                sb.Append(line).Append("\r\n");
            }
            return sb.ToString();
        }

        public class HeaderValues
        {
            private readonly HeaderList _list;

            internal HeaderValues(HeaderList list)
            {
                _list = list;
            }

            public string this[string name]
            {
                get
                {
                    int i = _list.IndexOf(name);
                    return i < 0 ? "" : _list._lines[i].Value;
                }
                set
                {
                    int i = _list.IndexOf(name);
                    if (i < 0)
                        _list.Add(name, value);
                    else
                        _list._lines[i] = new KeyValuePair<string, string>(_list._lines[i].Key, value);
                }
            }
        }
    }

    /// <summary>Lines of text; Text joins them, each ended with CRLF.</summary>
    public class TIdStringsFCL : List<string>
    {
        public string Text
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (string line in this)
                {
                    sb.Append(line).Append("\r\n");
                }
                return sb.ToString();
            }
        }
    }

    /// <summary>Writes text to a stream, as ISO-8859-1 (one byte a character).</summary>
    public class IOHandlerStream : IDisposable
    {
        private readonly Stream _stream;

        /// <summary>The two first streams (receive and send) are not used: all is written to the third.</summary>
        public IOHandlerStream(Stream receiveStream, Stream sendStream, Stream stream)
        {
            _stream = stream;
            FreeStreams = true;
        }

        /// <summary>Whether Dispose closes the stream.</summary>
        public bool FreeStreams { get; set; }

        public void Write(HeaderList headers)
        {
            byte[] bytes = Encoding.GetEncoding("iso-8859-1").GetBytes(headers.ToString());
            _stream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            if (FreeStreams)
                _stream.Dispose();
        }
    }
}

namespace Indy.Sockets.Units.IdMessageCoderMIME
{
    public static class IdMIMEBoundaryStrings
    {
        /// <summary>A new random boundary, as MimeKit makes them for a multipart.</summary>
        public static string IndyMIMEBoundary()
        {
            return new MimeKit.Multipart().Boundary;
        }
    }
}
