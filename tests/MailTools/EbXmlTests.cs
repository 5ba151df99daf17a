/*
 * Builds ebXML messages with EbXmlCreator, writes them to bytes and parses them back with
 * EbXmlParser, checking signing, encryption, acknowledgments, error lists, SOAP faults and schema
 * validation. Envelope gives each message a fresh id, SendAndParse builds a message with the
 * chosen signing and encryption, and Parse reparses its wire form, optionally rewriting the ebXML
 * envelope part first so a test can alter it after signing. In these tests the sending side signs
 * with Sender and payloads are encrypted for Recipient.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Security;
using Xunit;

namespace Tests.MailTools
{
    /// <summary>ebXML messages built by EbXmlCreator, sent through MIME and read back by EbXmlParser.</summary>
    public class EbXmlTests
    {
        private static readonly ILog Log = new NullableLog(null);
        /// <summary>
        /// Both certificates are made once when the class is first used and are shared by all its
        /// tests.
        /// </summary>
        private static readonly X509Certificate2 Sender = TestCertificates.Create("CN=Legekontoret, O=Galbemex Test");
        private static readonly X509Certificate2 Recipient = TestCertificates.Create("CN=Sykehuset, O=Galbemex Test");
        private const string Payload = "<Dialogmelding>Hei</Dialogmelding>";

        private static EbXmlEnvelopeOutgoing Envelope()
        {
            // A new message id per envelope keeps messages apart; the acknowledgment test compares
            // against it.
            var envelope = new EbXmlEnvelopeOutgoing
            {
                CpaId = "cpa-80001-80002",
                Service = "Dialog",
                Action = "Foresporsel",
                EbXmlMessageId = Guid.NewGuid() + "@galbemex.test",
                EbXmlConversationId = "conv-1",
                OurSenderRole = "Sender",
                TheirReceiverRole = "Receiver",
                RequestAcknowledgement = true,
            };
            envelope.OurSenderPartyIds.Add(new EbXmlIdent { TypeId = "HER", Ident = "80001" });
            envelope.TheirReceiverPartyIds.Add(new EbXmlIdent { TypeId = "HER", Ident = "80002" });
            return envelope;
        }

        /// <summary>Builds a message and reads it back from its wire form.</summary>
        private static EbXmlParser SendAndParse(bool sign, bool encrypt, Func<string, string> envelopeOnTheWire = null)
        {
            var attachments = new Dictionary<string, Stream> { { "payload-1", new MemoryStream(Encoding.UTF8.GetBytes(Payload)) } };
            // Recipient is passed first and Sender second; the tests decrypt with Recipient and
            // verify with Sender, which matches encrypting for the first and signing with the
            // second.
            MimeMessage mime = EbXmlCreator.CreateMessageWithAttachments("Dialog", Envelope(), attachments,
                new MimeRecipient("Legekontoret", "lege@galbemex.test"), new MimeRecipient("Sykehuset", "sykehus@galbemex.test"),
                sign, encrypt, Recipient, Sender, new MAEnvelopeOverrides(), Log);
            return Parse(mime, envelopeOnTheWire);
        }

        private static EbXmlParser Parse(MimeMessage mime, Func<string, string> envelopeOnTheWire = null)
        {
            // Writing to an array and parsing anew makes the parser see only what would travel,
            // not the objects the creator built.
            var received = new MimeMessage(mime.WriteToArray(), Log);
            if (envelopeOnTheWire != null)
            {
                // Start names the MIME part holding the ebXML envelope; the edited text is written
                // back into that part's stream from its beginning before the parser reads it.
                Stream envelope = received.GetAttachment(received.Start).GetAttachment();
                byte[] changed = Encoding.UTF8.GetBytes(envelopeOnTheWire(Read(envelope)));
                envelope.Position = 0;
                envelope.Write(changed, 0, changed.Length);
            }
            return EbXmlParser.Parse(received, Log);
        }

        private static string Read(Stream stream)
        {
            return Encoding.UTF8.GetString(StreamHelper.ReadAll(stream));
        }

        [Fact]
        public void SignedAndEncryptedMessageIsVerifiedAndDecrypted()
        {
            EbXmlParser parser = SendAndParse(true, true);

            Assert.Equal("Dialog", parser.EbXmlEnvelopeInfo.Service);
            Assert.Equal("80001", parser.EbXmlEnvelopeInfo.TheirSenderPartyIds.First(p => p.TypeId == "HER").Ident);
            Assert.True(parser.VerifySignature(Sender));
            // The stored attachment is still in encrypted form, so it differs from the payload
            // until DecryptAttachment runs.
            Assert.NotEqual(Payload, Encoding.UTF8.GetString(parser.GetAttachment("payload-1").ToArray()));
            Assert.Equal(Payload, Read(parser.DecryptAttachment("payload-1", Recipient)));
        }

        [Fact]
        public void PayloadForSeveralRecipientsIsDecryptedWithOurs()
        {
            // The payload is enveloped with Bouncy Castle for two key-transport recipients using
            // triple DES and passed to the creator without its own signing or encryption, so
            // either party's certificate must open it.
            var generator = new CmsEnvelopedDataGenerator();
            generator.AddKeyTransRecipient(DotNetUtilities.FromX509Certificate(Sender));
            generator.AddKeyTransRecipient(DotNetUtilities.FromX509Certificate(Recipient));
            byte[] encrypted = generator.Generate(new CmsProcessableByteArray(Encoding.UTF8.GetBytes(Payload)), CmsEnvelopedGenerator.DesEde3Cbc).GetEncoded();
            EbXmlParser parser = Parse(EbXmlCreator.CreateMessageWithAttachments("Dialog", Envelope(),
                new Dictionary<string, Stream> { { "payload-1", new MemoryStream(encrypted) } },
                new MimeRecipient("Legekontoret", "lege@galbemex.test"), new MimeRecipient("Sykehuset", "sykehus@galbemex.test"),
                false, false, null, null, new MAEnvelopeOverrides(), Log));

            Assert.Equal(Payload, Read(parser.DecryptAttachment("payload-1", Recipient)));
            Assert.Equal(Payload, Read(parser.DecryptAttachment("payload-1", Sender)));
        }

        [Fact]
        public void TamperedMessageFailsItsSignature()
        {
            // Changing the conversation id after signing alters signed content, so verification
            // must fail.
            EbXmlParser parser = SendAndParse(true, false, wire => wire.Replace("conv-1", "conv-2"));

            Assert.False(parser.VerifySignature(Sender));
        }

        [Fact]
        public void SignatureOfAnotherCertificateIsRefused()
        {
            Assert.False(SendAndParse(true, false).VerifySignature(Recipient));
        }

        [Fact]
        public void DecryptingWithAnotherCertificateFails()
        {
            EbXmlParser parser = SendAndParse(false, true);

            // The payload was encrypted for Recipient, so Sender's key cannot open it and the
            // parser reports an error list.
            Assert.Throws<EbXmlErrorListException>(() => parser.DecryptAttachment("payload-1", Sender));
        }

        [Fact]
        public void AcknowledgmentRefersToTheMessage()
        {
            EbXmlParser incoming = SendAndParse(true, false);
            ByteArrayStream envelope;
            // The acknowledgment goes from the receiving party back to the sender, signed with
            // Recipient and without an encryption certificate.
            MimeMessage ack = EbXmlCreator.CreateAcknowledgment("ack-1@galbemex.test", incoming, DateTime.Now,
                new MimeRecipient("Sykehuset", "sykehus@galbemex.test"), new MimeRecipient("Legekontoret", "lege@galbemex.test"),
                true, null, Recipient, new MAEnvelopeOverrides(), Log, out envelope);

            EbXmlParser parser = Parse(ack);
            // RefToMessageId must carry the fresh id Envelope gave the incoming message.
            Assert.Equal(incoming.EbXmlEnvelopeInfo.EbXmlMessageId, parser.GetAcknowledgment().RefToMessageId);
            Assert.True(parser.VerifySignature(Recipient));
        }

        private static MimeMessage Unsigned()
        {
            return EbXmlCreator.CreateMessageWithAttachments("Dialog", Envelope(),
                new Dictionary<string, Stream> { { "payload-1", new MemoryStream(Encoding.UTF8.GetBytes(Payload)) } },
                new MimeRecipient("Legekontoret", "lege@galbemex.test"), new MimeRecipient("Sykehuset", "sykehus@galbemex.test"),
                false, false, null, null, new MAEnvelopeOverrides(), Log);
        }

        [Fact]
        public void UnsignedPayloadIsFoundByItsContentIdInMimeAndWex()
        {
            // The capitalised content id must be found under the same spelling in the parsed MIME
            // message.
            MimeMessage mime = EbXmlCreator.CreateMessageWithAttachments("Dialog", Envelope(),
                new Dictionary<string, Stream> { { "Payload-1", new MemoryStream(Encoding.UTF8.GetBytes(Payload)) } },
                new MimeRecipient("Legekontoret", "lege@galbemex.test"), new MimeRecipient("Sykehuset", "sykehus@galbemex.test"),
                false, false, null, null, new MAEnvelopeOverrides(), Log);
            EbXmlParser parser = Parse(mime);
            Assert.Equal(Payload, Read(parser.GetAttachment("Payload-1")));

            // The same envelope part and payload are wrapped as a Wex message, and the parser must
            // read the service from that form too.
            Stream wex = WexMessage.CreateWexEnvelope("melding-1", mime.GetAttachment(mime.Start).GetAttachment(), new MemoryStream(Encoding.UTF8.GetBytes(Payload)));
            using (var message = new WexMessage("42;lege@galbemex.test;Dialog", "link@galbemex.test", wex))
                Assert.Equal("Dialog", EbXmlParser.Parse(message, Log).EbXmlEnvelopeInfo.Service);
        }

        [Fact]
        public void ErrorListIsReadBack()
        {
            ByteArrayStream envelope;
            // The error list answers the unsigned message and carries a single SecurityFailure
            // error.
            MimeMessage errors = EbXmlCreator.CreateErrorList("err-1@galbemex.test", Unsigned(),
                new List<EbXmlError> { new EbXmlError(enumEbXmlErrorCode.SecurityFailure, "Signature missing", null) },
                new MAEnvelopeOverrides(), Log, out envelope);

            enumEbXmlErrorLevel severity;
            EbXmlError error = Parse(errors).GetErrorList(out severity).Single();
            // The code comes back as the enum member's name, and the severity read is Error.
            Assert.Equal(enumEbXmlErrorLevel.Error, severity);
            Assert.Equal("SecurityFailure", error.Code);
            Assert.Equal("Signature missing", error.Description);
        }

        [Fact]
        public void SoapFaultFromAnotherMshIsRead()
        {
            // A Fault is inserted at the start of the SOAP body, as another message service
            // handler would reply.
            EbXmlParser parser = Parse(Unsigned(), envelope => envelope.Replace("<SOAP:Body>",
                "<SOAP:Body><SOAP:Fault><faultcode>SOAP:Client</faultcode><faultstring>Not an ebXML message</faultstring></SOAP:Fault>"));

            Assert.True(parser.EbXmlEnvelopeInfo.IsSOAPFault);
            Assert.Equal("Not an ebXML message", parser.GetSOAPFault().FaultString);
        }

        [Fact]
        public void EnvelopeIsValidatedAgainstTheSchemasItNames()
        {
            // The schemaLocation pairs each namespace with a schema, so the parser has schemas to
            // check the envelope against.
            Func<string, string> withSchemas = e => e.Replace("<SOAP:Envelope ", "<SOAP:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
                "xsi:schemaLocation=\"http://schemas.xmlsoap.org/soap/envelope/ http://www.oasis-open.org/committees/ebxml-msg/schema/envelope.xsd " +
                "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd\" ");

            Assert.Equal("Dialog", SendAndParse(true, false, withSchemas).EbXmlEnvelopeInfo.Service);
            // Without its CPAId the envelope no longer matches the header schema, and parsing
            // throws a SOAP fault exception; the lazy pattern removes just that one element.
            Assert.Throws<EbXmlSOAPFaultException>(() => SendAndParse(false, false, e => Regex.Replace(withSchemas(e), "<eb:CPAId>.*?</eb:CPAId>", "")));
        }
    }
}
