/*
 * Round-trips MIME messages through MailTools_v1. One test builds a multipart message with an XML
 * part and a binary part, writes it to bytes and parses it back, then checks the headers, the
 * start part and each part's content. Another test parses hand-written quoted-printable text, and
 * a third checks that plain text is refused with MimeException. The last test wraps an envelope
 * and a payload into a WEX stream, checks that IsWex tells it apart from plain XML, and reads the
 * sender, envelope and payload back.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Xunit;

namespace Tests.MailTools
{
    /// <summary>MIME messages and WEX envelopes written and read back by MailTools_v1.</summary>
    public class MimeTests
    {
        /// <summary>
        /// One log instance, handed to every parsing constructor in these tests.
        /// </summary>
        private static readonly ILog Log = new NullableLog(null);

        /// <summary>
        /// Reads the whole stream and decodes it as UTF-8, so part contents can be compared as
        /// strings.
        /// </summary>
        private static string Text(Stream stream)
        {
            return Encoding.UTF8.GetString(StreamHelper.ReadAll(stream));
        }

        [Fact]
        public void MultipartMessageWithAttachmentsIsWrittenAndParsed()
        {
            // The cast keeps only the low byte, so 40 * 7 = 280 becomes 24. The array therefore
            // holds values across the byte range, and the round trip must keep every one of them
            // exactly.
            byte[] binary = new byte[3000];
            for (int i = 0; i < binary.Length; i++)
                binary[i] = (byte)(i * 7);
            var attachments = new ObservableCollection<MimeAttachment>
            {
                new MimeAttachment("dialog@galbemex.test", enumContentType.XML, new MemoryStream(Encoding.UTF8.GetBytes("<Dialogmelding>Hei på deg</Dialogmelding>"))),
                new MimeAttachment("vedlegg@galbemex.test", enumContentType.Binary, new MemoryStream(binary)),
            };
            // The subject contains non-ASCII letters to test header encoding. Start names the
            // Content-ID of the XML part, and the check after parsing reads it back.
            var message = new MimeMessage("Melding om pasient Ærlig", new MimeRecipient("Lege Ås", "lege@galbemex.test"),
                new MimeRecipient("Sykehuset", "sykehus@galbemex.test"), attachments) { Start = "dialog@galbemex.test" };

            var parsed = new MimeMessage(message.WriteToArray(), Log);

            Assert.Equal("Melding om pasient Ærlig", parsed.Subject);
            Assert.Equal("lege@galbemex.test", parsed.From.Address);
            Assert.Equal("sykehus@galbemex.test", parsed.Recipients[0].Address);
            Assert.Equal("dialog@galbemex.test", parsed.Start);
            Assert.Equal(2, parsed.Attachments.Count);
            Assert.Equal("text/xml", parsed.GetAttachment("dialog@galbemex.test").ContentType);
            Assert.Equal("<Dialogmelding>Hei på deg</Dialogmelding>", Text(parsed.GetAttachment("dialog@galbemex.test").GetAttachment()));
            Assert.Equal(binary, StreamHelper.ReadAll(parsed.GetAttachment("vedlegg@galbemex.test").GetAttachment()));
        }

        [Fact]
        public void QuotedPrintablePartIsDecoded()
        {
            // "=E5" is a single iso-8859-1 byte, and "=\r\n" is a soft line break that joins the
            // two lines. The decoded bytes are therefore read back with iso-8859-1, not UTF-8.
            string text = "MIME-Version: 1.0\r\nFrom: lege@galbemex.test\r\nTo: sykehus@galbemex.test\r\nSubject: Svar\r\n" +
                "Content-Type: multipart/mixed; boundary=\"grense\"\r\n\r\n--grense\r\nContent-Type: text/plain; charset=iso-8859-1\r\n" +
                "Content-Transfer-Encoding: quoted-printable\r\nContent-ID: <svar@galbemex.test>\r\n\r\nHei p=E5 deg, dette er en lang =\r\nlinje.\r\n--grense--\r\n";

            var parsed = new MimeMessage(new MemoryStream(Encoding.ASCII.GetBytes(text)), Log);

            Assert.Equal("Hei på deg, dette er en lang linje.", Encoding.GetEncoding("iso-8859-1").GetString(StreamHelper.ReadAll(parsed.GetAttachment("svar@galbemex.test").GetAttachment())));
        }

        [Fact]
        public void TextThatIsNotMimeIsRefused()
        {
            // The text has no MIME headers at all.
            var text = new MemoryStream(Encoding.ASCII.GetBytes("Hello, this is not a MIME message.\r\n"));

            Assert.Throws<MimeException>(() => new MimeMessage(text, Log));
        }

        [Fact]
        public void WexEnvelopeHoldsEnvelopeAndPayload()
        {
            Stream wex = WexMessage.CreateWexEnvelope("melding-1", new MemoryStream(Encoding.UTF8.GetBytes("<Envelope/>")),
                new MemoryStream(Encoding.UTF8.GetBytes("payload")));
            Assert.True(WexMessage.IsWex(wex));
            Assert.False(WexMessage.IsWex(new MemoryStream(Encoding.UTF8.GetBytes("<Envelope/>"))));

            // The second semicolon-separated field of the first argument is what Sender returns,
            // as the assertion on the next line shows.
            using (var message = new WexMessage("42;lege@galbemex.test;Epikrise", "link@galbemex.test", wex))
            {
                Assert.Equal("lege@galbemex.test", message.Sender.Address);
                Assert.Equal("<Envelope/>", Text(message.Envelope));
                Assert.Equal("payload", Text(message.Payload));
            }
        }
    }
}
