/*
 * Round-trips ebXML samples through the generated LINQ to XSD classes. Each test parses an
 * embedded resource, changes typed properties, saves to text, parses that text again and compares
 * the sequence of child element names with the order the schema requires. Sample reads the
 * resources, Saved captures any Save overload that writes to a TextWriter, and Children reduces an
 * element to the local names of its children, so both position and count are checked. The last
 * test checks that validating setters throw LinqToXsdException on values the schema forbids and
 * leave the parsed value in place.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using schemas.xmlsoap.org.soap.envelope;
using www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd;
using www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd;
using Xunit;
using Cpa = www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd;
using Eb = www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd;

namespace Tests.EbXml
{
    /// <summary>Load, change and save the generated ebXML classes of MailTools_v1; new children must land in schema order.</summary>
    public class EbXmlClassesTests
    {
        /// <summary>
        /// The SOAP Header and Body expose these elements only through their untyped Any lists, so
        /// tests find them by this qualified name.
        /// </summary>
        private static readonly XNamespace EbNs = "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd";

        private static string Sample(string name)
        {
            // The resource is looked up as "EbXml.Data." plus the file name; if it is missing,
            // GetManifestResourceStream returns null and the StreamReader constructor throws
            // ArgumentNullException.
            using (Stream stream = typeof(EbXmlClassesTests).Assembly.GetManifestResourceStream("EbXml.Data." + name))
            using (StreamReader reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        private static string Saved(System.Action<TextWriter> save)
        {
            StringWriter writer = new StringWriter();
            // save is a Save method group, so the document is written to memory and returned as a
            // string that a fresh Parse can read.
            save(writer);
            return writer.ToString();
        }

        private static string[] Children(XElement element)
        {
            // Compares local names in document order, so namespace prefixes do not affect the
            // assertions while duplicates and order still do.
            return element.Elements().Select(e => e.Name.LocalName).ToArray();
        }

        [Fact]
        public void MessageHeaderWithManifestKeepsSchemaOrder()
        {
            Envelope envelope = Envelope.Parse(Sample("ebxml-message.xml"));
            // Single with a predicate throws unless exactly one MessageHeader is present, which
            // also checks the sample's shape before anything is changed.
            MessageHeader header = (MessageHeader)envelope.Header.Any.Single(e => e.Name == EbNs + "MessageHeader");
            Manifest manifest = (Manifest)envelope.Body.Any.Single(e => e.Name == EbNs + "Manifest");

            header.ConversationId.TypedValue = "conv-2";
            // These setters must place new elements in schema position rather than append them:
            // after reload, RefToMessageId is expected between Timestamp and TimeToLive, and
            // DuplicateElimination is expected after MessageData but before Description.
            header.MessageData.RefToMessageId = new RefToMessageId("msg-0");
            header.DuplicateElimination = new DuplicateElimination();
            Eb.Reference reference = new Eb.Reference();
            reference.href = new System.Uri("cid:payload-2");
            // Description is added before Schema, the reverse of schema order, and after reload
            // Schema is expected first, so adding to these lists reorders the elements.
            reference.Description.Add(new Description { TypedValue = "Second payload" });
            reference.Schema.Add(new Schema { location = new System.Uri("http://example.org/dialog.xsd"), version = "1.1" });
            manifest.Reference.Add(reference);

            Envelope reloaded = Envelope.Parse(Saved(envelope.Save));
            // After the round trip the header and the body each hold one element, so Single needs
            // no predicate.
            header = (MessageHeader)reloaded.Header.Any.Single();
            manifest = (Manifest)reloaded.Body.Any.Single();
            Assert.Equal(new[] { "From", "To", "CPAId", "ConversationId", "Service", "Action", "MessageData", "DuplicateElimination", "Description" }, Children(header.Untyped));
            Assert.Equal(new[] { "MessageId", "Timestamp", "RefToMessageId", "TimeToLive" }, Children(header.MessageData.Untyped));
            Assert.Equal("conv-2", header.ConversationId.TypedValue);
            Assert.Equal("msg-0", header.MessageData.RefToMessageId.TypedValue);
            Assert.Equal(new[] { "cid:payload-1", "cid:payload-2" }, manifest.Reference.Select(r => r.href.OriginalString).ToArray());
            Assert.Equal(new[] { "Schema", "Description" }, Children(manifest.Reference[1].Untyped));
            Assert.Equal("1.1", manifest.Reference[1].Schema[0].version);
        }

        [Fact]
        public void SoapEnvelopeKeepsHeaderBeforeBody()
        {
            Envelope envelope = Envelope.Parse(Sample("ebxml-message.xml"));
            // The clone is taken before the header is replaced, and the last assertion shows that
            // it still holds the original MessageHeader.
            Envelope copy = (Envelope)envelope.Clone();

            // Clearing Header and then assigning a new one must still write Header before Body,
            // which the first assertion after reload checks.
            envelope.Header = null;
            envelope.Header = new Header();
            // AckRequested goes in through the untyped XElement rather than the Any list, and
            // after reload it is still read as the only header child.
            envelope.Header.Untyped.Add(new AckRequested { version = "2.0", signed = false }.Untyped);

            Envelope reloaded = Envelope.Parse(Saved(envelope.Save));
            Assert.Equal(new[] { "Header", "Body" }, Children(reloaded.Untyped));
            Assert.Equal(new[] { "AckRequested" }, Children(reloaded.Header.Untyped));
            Assert.Equal("MessageHeader", copy.Header.Any.Single().Name.LocalName);
            Assert.Equal("Manifest", reloaded.Body.Any.Single().Name.LocalName);
        }

        [Fact]
        public void CppKeepsSchemaOrder()
        {
            CollaborationProtocolProfile cpp = CollaborationProtocolProfile.Parse(Sample("cpp.xml"));
            PartyInfo party = cpp.PartyInfo[0];

            party.partyName = "Fastlegen";
            // The new PartyId must follow the existing one and precede PartyRef, although
            // PartyInfo already has children that belong after it; partyName is an attribute, so
            // it does not appear in the child list.
            party.PartyId.Add(new Cpa.PartyId { TypedValue = "123456789", type = new System.Uri("urn:oasis:names:tc:ebxml-cppa:partyid-type:iso6523:0088") });
            party.Certificate.Add(new Certificate { certId = "signingCert" });
            cpp.Comment.Add(new Comment { TypedValue = "Changed" });

            CollaborationProtocolProfile reloaded = CollaborationProtocolProfile.Parse(Saved(cpp.Save));
            party = reloaded.PartyInfo.Single();
            Assert.Equal("Fastlegen", party.partyName);
            Assert.Equal(new[] { "PartyId", "PartyId", "PartyRef", "CollaborationRole", "Certificate", "DeliveryChannel", "Transport", "DocExchange" }, Children(party.Untyped));
            Assert.Equal(new[] { "80001", "123456789" }, party.PartyId.Select(p => p.TypedValue).ToArray());
            Assert.Equal(new[] { "Profile for tests", "Changed" }, reloaded.Comment.Select(c => c.TypedValue).ToArray());
        }

        [Fact]
        public void CpaKeepsSchemaOrder()
        {
            CollaborationProtocolAgreement cpa = CollaborationProtocolAgreement.Parse(Sample("cpa.xml"));

            cpa.Status.value = "agreed";
            // Only the Year is checked after reload, which keeps the assertion independent of how
            // the UTC offset is written.
            cpa.End.TypedValue = new System.DateTime(2027, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            // A new ConversationConstraints must land between End and the first PartyInfo, where
            // the assertion below expects it.
            cpa.ConversationConstraints = new ConversationConstraints { invocationLimit = 100 };
            cpa.PartyInfo[1].PartyId.Add(new Cpa.PartyId { TypedValue = "987654321" });
            cpa.Comment.Add(new Comment { TypedValue = "Agreed" });

            CollaborationProtocolAgreement reloaded = CollaborationProtocolAgreement.Parse(Saved(cpa.Save));
            Assert.Equal(new[] { "Status", "Start", "End", "ConversationConstraints", "PartyInfo", "PartyInfo", "SimplePart", "Packaging", "Comment" }, Children(reloaded.Untyped));
            Assert.Equal("agreed", reloaded.Status.value);
            Assert.Equal(2027, reloaded.End.TypedValue.Year);
            Assert.Equal(100, reloaded.ConversationConstraints.invocationLimit);
            Assert.Equal(new[] { "PartyId", "PartyId", "PartyRef", "DeliveryChannel" }, Children(reloaded.PartyInfo[1].Untyped));
            // cpaid is never set in this test, so this checks that an untouched attribute survives
            // the save.
            Assert.Equal("cpa-80001-80002", reloaded.cpaid);
        }

        [Fact]
        public void ValidatedSettersRejectValuesTheSchemaForbids()
        {
            MessageHeader header = (MessageHeader)Envelope.Parse(Sample("ebxml-message.xml")).Header.Any.Single();
            ReliableMessaging reliableMessaging = new ReliableMessaging();

            // An empty Action breaks the schema restriction, so the setter throws and the parsed
            // value is still there further down.
            Assert.Throws<Xml.Schema.Linq.LinqToXsdException>(() => header.Action.TypedValue = "");
            // MessageOrderSemantics accepts only the schema's enumerated values: "Sometimes"
            // throws, and the next line's "Guaranteed" is kept.
            Assert.Throws<Xml.Schema.Linq.LinqToXsdException>(() => reliableMessaging.MessageOrderSemantics = "Sometimes");
            reliableMessaging.MessageOrderSemantics = "Guaranteed";

            Assert.Equal("Foresporsel", header.Action.TypedValue);
            Assert.Equal("Guaranteed", reliableMessaging.MessageOrderSemantics);
        }
    }
}
