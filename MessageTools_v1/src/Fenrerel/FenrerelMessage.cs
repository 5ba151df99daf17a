/*
 * Defines the base types for booking messages and their XML round trip, plus the booking
 * cancellation message. Each booking message gets a new Guid id and exposes its concrete message
 * type as the type attribute. It can serialize itself to an ISO-8859-1 stream, optionally checked
 * against the schema set, and returned rewound to position 0. The schema check reads the whole
 * document, requires the first namespace found to belong to the schema set, and turns reader and
 * validation errors into SchemaValidationFailedException. FenrerelBookingCancellation fills its
 * body through CreateCancellation and reads it back with GetCancellation.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System.Text;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel
{
    public abstract class FenrerelMessage
    {
        [XmlIgnore]
        public abstract FenrerelMessageType FenrerelMessageType { get; }
    }

    public abstract class FenrerelBookingMessage : FenrerelMessage
    {
        /// <summary>
        /// XmlSerializer builds objects through the parameterless constructor, so a deserialized
        /// message first gets a new Guid here, which the id attribute then replaces when present.
        /// </summary>
        protected FenrerelBookingMessage()
        {
            MessageId = Guid.NewGuid();
        }

        [XmlAttribute(AttributeName = "id")]
        public Guid MessageId { get; set; }

        /// <summary>
        /// It must be a public read/write property for XmlSerializer to write it. The value always
        /// comes from the subclass override, so a type attribute read from incoming XML has no
        /// effect.
        /// </summary>
        [XmlAttribute(AttributeName = "type")]
        public FenrerelMessageType FenrerelMessageTypeXml
        {
            get { return FenrerelMessageType; }
            set { ; }     /* Do nothing, sort of serialization-readonly property. It might be needed to set from the incoming XML file */
        }

        [XmlAttribute(AttributeName = "mauserid")]
        public string MaUserId { get; set; }

        [XmlAttribute(AttributeName = "responseto")]
        public Guid ResponseTo { get; set; }

        /// <summary>
        /// The responseto attribute is written only when ResponseTo has been set to a non-empty
        /// Guid.
        /// </summary>
        public bool ShouldSerializeResponseTo()
        {
            return (ResponseTo != Guid.Empty);
        }

        /// <summary>
        /// Serializes the runtime subclass, so its XmlRoot and members are used rather than the
        /// base type's. The caller owns the returned stream, which is positioned at 0. With
        /// verifySchema set, a failing document throws SchemaValidationFailedException instead of
        /// being returned.
        /// </summary>
        public MemoryStream SerializeMessage(bool verifySchema)
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            MemoryStream xmlContent = new MemoryStream();
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            // Both the XML declaration and the written bytes use ISO-8859-1.
            xmlSettings.Encoding = Encoding.GetEncoding("ISO-8859-1");
            xmlSettings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(xmlContent, xmlSettings))
            {
                XmlSerializerNamespaces xmlNamespaces = new XmlSerializerNamespaces();
                // An empty prefix and namespace pair stops XmlSerializer from adding xsi and xsd
                // namespace declarations to the root.
                xmlNamespaces.Add("", "");
                serializer.Serialize(writer, this, xmlNamespaces);
                writer.Flush();
            }

            // Leaving the using block has disposed the writer and flushed everything; rewinding
            // lets validation read from the start.
            xmlContent.Seek(0, SeekOrigin.Begin);
            if (verifySchema)
            {
                VerifySchema(xmlContent);
            }
            // VerifySchema also rewinds, but an override of it might not, so the stream is rewound
            // again before it is returned.
            xmlContent.Seek(0, SeekOrigin.Begin);
            return xmlContent;
        }

        /// <summary>
        /// Each access builds a new set holding the schema from Namespaces.Fenrerel_v10_2004_01_01,
        /// with XmlResourceResolver resolving its references. VerifySchema reads this property once
        /// for the reader and once more for the namespace check.
        /// </summary>
        protected XmlSchemaSet SchemaSet
        {
            get
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                schemaSet.XmlResolver = new XmlResourceResolver();
                schemaSet.Add(Namespaces.Fenrerel_v10_2004_01_01.schema);
                return schemaSet;
            }
        }

        /// <summary>
        /// Reads the whole stream through a schema-validating reader. No ValidationEventHandler is
        /// set, so the reader throws XmlSchemaValidationException at the first error, which is
        /// rewrapped with its line number and position. An XmlException from malformed XML is
        /// rewrapped as well. On success the stream is left at position 0.
        /// </summary>
        protected virtual void VerifySchema(Stream xmlStream)
        {
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();

            xmlReaderSettings.ValidationType = ValidationType.Schema;
            xmlReaderSettings.ValidationFlags = XmlSchemaValidationFlags.ProcessInlineSchema | XmlSchemaValidationFlags.ProcessSchemaLocation;
            xmlReaderSettings.ProhibitDtd = false;

            xmlReaderSettings.Schemas = SchemaSet;
            xmlReaderSettings.Schemas.XmlResolver = new XmlResourceResolver();

            xmlStream.Seek(0, SeekOrigin.Begin);
            
            bool validNamespaceFound = false;
            bool validRootFound = false;
            XmlReader reader = XmlReader.Create(xmlStream, xmlReaderSettings);
            try
            {
                while (reader.Read())
                {
                    // Only the first node with a namespace is checked; once it matches, later
                    // namespaces are not compared with the set.
                    if (!validNamespaceFound && !string.IsNullOrEmpty(reader.NamespaceURI))
                    {
                        if (!SchemaSet.Contains(reader.NamespaceURI))
                        {
                            throw new SchemaValidationFailedException("Unknown schema uri: " + reader.NamespaceURI + ", unable to deserialize.");
                        }
                        validNamespaceFound = true;
                    }
                    // Names are compared upper-cased, so bookingmessage and BookingMessage both
                    // match, and the element may appear anywhere, not only at the root.
                    if (reader.Name.ToUpper() == "MAMESSAGE" || reader.Name.ToUpper() == "BOOKINGMESSAGE")
                    {
                        validRootFound = true;
                    }
                }

                // A document with no namespace is accepted only if a mamessage or bookingmessage
                // element was seen; when a namespace was found, the root name is not checked.
                if (!validNamespaceFound)
                {
                    if (!validRootFound)
                    {
                        throw new SchemaValidationFailedException("Message had no namespace uri");
                    }
                }
            }
            catch (XmlSchemaValidationException ex)
            {
                throw new SchemaValidationFailedException(ex.Message + ", Line number: " + ex.LineNumber + ", Line position: " + ex.LinePosition);
            }
            catch (XmlException ex)
            {
                throw new SchemaValidationFailedException(ex.ToString());
            }

            xmlStream.Seek(0, SeekOrigin.Begin);
        }
    }

    /// <summary>
    /// The root element is bookingmessage, and its body is a reservations element with one
    /// reservation per CreateCancellation call.
    /// </summary>
    [XmlRoot(ElementName = "bookingmessage")]
    [Serializable]
    public class FenrerelBookingCancellation : FenrerelBookingMessage
    {
        public override FenrerelMessageType FenrerelMessageType
        {
            get { return FenrerelMessageType.BookingCancellation; }
        }

        public FenrerelBookingCancellation()
        {
            ReservationList = new Booking.ReservationList();
        }

        [XmlElement(ElementName = "reservations")]
        public Booking.ReservationList ReservationList
        {
            get;
            set;
        }

        /// <summary>
        /// Appends a reservation rather than replacing one, and recreates the list if it has been
        /// set to null. The service id is fixed to consult, and the description goes into
        /// info/description.
        /// </summary>
        public void CreateCancellation(string resourceId, DateTime start, DateTime end,
                                       string patientFirstname, string patientLastname, 
                                       string patientSSN, string patientCellphone,
                                       string patientDescription)
        {
            if (ReservationList == null)
            {
                ReservationList = new Booking.ReservationList();
            }
            if (ReservationList.Reservations == null)
            {
                ReservationList.Reservations = new List<Booking.Reservation>();
            }

            // Add our cancellation
            Booking.Reservation reservationItem = new Booking.Reservation();
            reservationItem.ResourceId = resourceId;
            reservationItem.Info = new Booking.Info();
            reservationItem.Info.InfoText = patientDescription;
            reservationItem.Bookee = new Booking.Bookee();
            reservationItem.Bookee.Firstname = patientFirstname;
            reservationItem.Bookee.Lastname = patientLastname;
            reservationItem.Bookee.SSN = patientSSN;
            reservationItem.Bookee.Cellphone = patientCellphone;
            reservationItem.ReservedAppointment = new Booking.ReservedAppointment();
            reservationItem.ReservedAppointment.Start = start;
            reservationItem.ReservedAppointment.End = end;
            reservationItem.ReservedAppointment.ServiceId = "consult";

            ReservationList.Reservations.Add(reservationItem);
        }

        /// <summary>
        /// Reads only the first reservation; any added by later CreateCancellation calls are
        /// ignored. Returns false, with null strings and default DateTime values, when the list is
        /// empty or the first entry has no appointment or bookee. A missing Info only makes the
        /// description null.
        /// </summary>
        public bool GetCancellation(out string resourceId, out DateTime start, out DateTime end,
                                    out string patientFirstname, out string patientLastname,
                                    out string patientSSN, out string patientCellphone,
                                    out string patientDescription)
        {
            if( ReservationList == null
             || ReservationList.Reservations == null
             || ReservationList.Reservations.Count == 0
             || ReservationList.Reservations[0].ReservedAppointment == null
             || ReservationList.Reservations[0].Bookee == null
            )
            {
                resourceId = null;
                start = new DateTime();
                end = new DateTime();
                patientFirstname = null;
                patientLastname = null;
                patientSSN = null;
                patientCellphone = null;
                patientDescription = null;
                return false;
            }

            Booking.Reservation reservation = ReservationList.Reservations[0];

            resourceId = reservation.ResourceId;
            start = reservation.ReservedAppointment.Start;
            end = reservation.ReservedAppointment.End;
            patientFirstname = reservation.Bookee.Firstname;
            patientLastname = reservation.Bookee.Lastname;
            patientSSN = reservation.Bookee.SSN;
            patientCellphone = reservation.Bookee.Cellphone;
            patientDescription = reservation.Info != null ? reservation.Info.InfoText : null;
            return true;
        }
    }
}
