using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink
{
    /// <summary>
    /// Denne klassen brukes når beskjedtypen er melding til helsenorge
    /// </summary>
    public class SMSLinkHandler : Messages.Common.Interfaces.ICompleteMessage
    {
        /// <summary>
        /// Set once by either constructor; every property below reads from this instance.
        /// </summary>
        protected internal readonly linkmessage _linkmessage;
        /// <summary>
        /// Klasse for håndtering av lenkemelding til Helsenorge hvor lenken sendes på SMS. Innkommende melding (XML-stream)
        /// </summary>
        /// <param name="xmlStream">Incomming XML-stream</param>
        public SMSLinkHandler(Stream xmlStream)
        {
            // Rewinds so a stream the caller has already written or read is parsed from its start;
            // the stream must therefore be seekable.
            xmlStream.Position = 0;
            XmlReader reader = XmlReader.Create(xmlStream);
            XmlSerializer serializer = new XmlSerializer(typeof(linkmessage));
            // Throws InvalidOperationException if the root element is not "linkmessage" or the XML
            // does not match the mapped classes.
            _linkmessage = (linkmessage)serializer.Deserialize(reader);
        }
        /// <summary>
        /// Klasse for håndtering av lenkemelding til Helsenorge hvor lenken sendes på SMS. Utgående melding
        /// </summary>
        /// <param name="internalId">Unik melding-ID</param>
        /// <param name="sender">Avsender (mobilnummer)</param>
        /// <param name="receiver">Mottaker (mobilnummer)</param>
        /// <param name="sendDateTime">Tidspunkt for anskaffelse av lenkeinformasjon og sendingstidspunkt for melding</param>
        /// <param name="message">SMS-meldingstekst som skal sendes til mottaker</param>
        public SMSLinkHandler(Guid internalId, string sender, string receiver, DateTime sendDateTime, string message)
        {
            // The message id and the id of its single messagedata entry are both the same Guid
            // string.
            _linkmessage = new linkmessage(internalId);
            _linkmessage.header = new Header();
            // The send time is cut to whole seconds before it is stored.
            IMessageData linkMessage = new IMessageData(internalId, sender, receiver, GetDateTime(sendDateTime), message);
            _linkmessage.envelope.Add(linkMessage);
        }
        /// <summary>
        /// Ikke implementert
        /// </summary>
        public void Validate()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Ikke implementert
        /// </summary>
        public string Preview()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Ikke implementert
        /// </summary>
        public MemoryStream PreviewStream()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Hvilken beskjedtype som er pakket
        /// </summary>
        public MessageType MessageType
        {
            get
            {
                return MessageType.SMSLINK;
            }
        }
        public MessageVersion MessageVersion
        {
            get
            {
                return MessageVersion.v10;
            }
        }
        /// <summary>
        /// Serialisering av melding (classe til xmlstream)
        /// </summary>
        public MemoryStream SerializeMessage()
        {
            MemoryStream xmlMemoryStream = new MemoryStream();

            XmlWriterSettings encodingSettings = new XmlWriterSettings();
            encodingSettings.Encoding = System.Text.Encoding.UTF8;

            // Disposing the writer before rewinding ensures all buffered output is in the stream.
            using (XmlWriter writer = XmlWriter.Create(xmlMemoryStream, encodingSettings))
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // An empty prefix and namespace stops the serializer adding the default xsi and
                // xsd namespace declarations to the root.
                ns.Add("", "");

                XmlSerializer serializer = new XmlSerializer(_linkmessage.GetType());
                serializer.Serialize(writer, _linkmessage, ns);

                writer.Flush();
            }
            // Rewound so the caller can read the XML from the start; the caller owns and disposes
            // the stream.
            xmlMemoryStream.Position = 0;
            return xmlMemoryStream;
        }
        /// <summary>
        /// The flag is ignored and no validation is done.
        /// </summary>
        public MemoryStream SerializeMessage(bool validate)
        {
            return SerializeMessage();
        }
        public string ExternalMessageTypeId
        {
            get
            {
                return "smslink";
            }
        }
        public string MessageId
        {
            get
            {
                return _linkmessage.__id;
            }
        }
        /// <summary>
        /// Round-trips through a text format without fractions or offset, so milliseconds are
        /// dropped and Kind becomes Unspecified; for example 12:30:45.678 becomes 12:30:45.
        /// </summary>
        private static DateTime GetDateTime(DateTime dateTime)
        {
            return DateTime.Parse(dateTime.ToString("yyyy-MM-ddTHH:mm:ss"));
        }
    }
}
