/*
 * Holds one Konsultasjon root for this message form, either created empty or deserialized from a
 * stream, and pushes it onto the inherited TargetStack through PushKonsultasjon. Streams in either
 * of two older namespaces go to HelseopplysningerTilLegeHandlerV15, which is stored in
 * _compability_v15, and the Konsultasjon root is never assigned on that path. The overrides supply
 * the base class with the root, the output namespace, the schema file name and the schema set.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    public class HelseopplysningerTilLegeHandler : poKomponentHandlerBase, IHelseopplysningerTilLegeHandler
    {
        /// <summary>
        /// Readonly root; it stays null after the legacy branch of the stream constructor.
        /// </summary>
        private readonly Konsultasjon _konsultasjon;

        #region Constructor

        public HelseopplysningerTilLegeHandler()
        {
            // Assigned first, because PushKonsultasjon throws when the root is null.
            _konsultasjon = new Konsultasjon();

            PushKonsultasjon();
        }

        public HelseopplysningerTilLegeHandler(Stream xmlStream, bool verifySchema)
        {
            // This is read before any parsing, since this value alone chooses between the legacy
            // parser and the current one.
            string nameSpace = MessageHandler.GetMessageNamespace(xmlStream);

            // Endret som del av Sprint 31.  Bakoverkompabilitet for å kunne lese 1.5 xml
            // og transformerer til 1.6 objekt.
            if (nameSpace == "http://www.kith.no/xmlstds/po/Konsultasjon/2009-06-30" ||
				nameSpace == "http://www.kith.no/xmlstds/po/Konsultasjon/2008-02-20")
            {
                _compability_v15 = new HelseopplysningerTilLegeHandlerV15(xmlStream, verifySchema);
                // Leaves without a push, so RootNode returns null and TargetKonsultasjon would
                // throw.
                return;
            }
            else
            {
				
                // Every other namespace, unknown ones included, is parsed as the current form;
                // verifySchema is passed on to the inherited deserializer.
                _konsultasjon = DeserializeMessage<Konsultasjon>(xmlStream, verifySchema);

                PushKonsultasjon();
            }
        }

        #endregion Constructor

        #region Tagg logic

        /// <summary>
        /// A null root is reported as a missing mandatory Konsultasjon tag; otherwise the root is
        /// pushed and also returned to the caller.
        /// </summary>
        protected Konsultasjon PushKonsultasjon()
        {
            if (_konsultasjon == null)
                throw new MandatoryTagMissingException("Konsultasjon");
            TargetStack.Push(_konsultasjon);
            return _konsultasjon;
        }

        #endregion Tagg logic

        #region Overridden members from MessageBase

        protected override object RootNode
        {
            get { return _konsultasjon; }
        }

        protected override string SerializeToNamespace
        {
            // This output namespace is used even by a handler that read a legacy stream.
            get { return "http://www.kith.no/xmlstds/po/HelseopplysningerTilLege/2012-04-01"; }
        }

        protected override string SchemaLocation
        {
            get { return "HelseopplysningerTilLege-v1.6.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // Each access builds a new set, and the resolver is assigned before Add so that
                // the schema's imports resolve through XmlResourceResolver.
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                schemaSet.XmlResolver = new XmlResourceResolver(); // Must point to resolve classes    
                schemaSet.Add(Namespaces.PoHelseopplysningerTilLege_v16_2012_04_01.schema);
                return schemaSet;
            }
        }

        public override Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType MessageType
        {
            get
            {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType.KONSULTASJON;
            }
        }

        public override Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion MessageVersion
        {
            get
            {
                // Gives v15 exactly when the legacy branch stored a handler in _compability_v15,
                // and v16 otherwise.
                return _compability_v15 != null ? Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v15 : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v16;
            }
        }

        #endregion Overridden members from MessageBase

        #region Target members

        public void TargetKonsultasjon()
        {
            PushKonsultasjon();
        }

        #endregion Target members
    }
}
