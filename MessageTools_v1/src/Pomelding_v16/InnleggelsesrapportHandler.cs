/*
 * Wraps one Innleggelsesrapport root, which is either created empty or read from a stream and then
 * pushed onto the inherited TargetStack by PushInnleggelsesrapport. Streams in either of two older
 * namespaces are handed to InnleggelsesrapportHandlerV15, which is kept in _compability_v15, and
 * on that path no root is set or pushed. The remaining members tell the base class which root,
 * output namespace, schema file and schema set belong to the current form.
 */
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    public class InnleggelsesrapportHandler : poKomponentHandlerBase, IInnleggelsesrapportHandler
    {
        /// <summary>
        /// Readonly, so only the constructors assign it; after the legacy branch it is null.
        /// </summary>
        private readonly Innleggelsesrapport _innleggelsesrapport;

        #region Constructor

        public InnleggelsesrapportHandler()
        {
            // The object must exist before PushInnleggelsesrapport, which throws on null.
            _innleggelsesrapport = new Innleggelsesrapport();

            PushInnleggelsesrapport();
        }

        public InnleggelsesrapportHandler(Stream xmlStream, bool verifySchema)
        {
            // The namespace is checked first, and the stream is then passed unchanged to whichever
            // parser it selects.
            string nameSpace = MessageHandler.GetMessageNamespace(xmlStream);
            if (nameSpace == "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2009-06-30" ||
				nameSpace == "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2008-02-20")
            {
                _compability_v15 = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.InnleggelsesrapportHandlerV15(xmlStream, verifySchema);
                // The early return bypasses the push, so RootNode is null and MessageVersion
                // reports v15.
                return;
            }
            else
            {
           
                // Any namespace not matched above is treated as the current form; a null result
                // makes the following push throw MandatoryTagMissingException.
                _innleggelsesrapport = DeserializeMessage<Innleggelsesrapport>(xmlStream, verifySchema);

                PushInnleggelsesrapport();
            }
        }

        #endregion Constructor

        #region Tagg logic

        /// <summary>
        /// Throws MandatoryTagMissingException naming Innleggelsesrapport when the root is absent,
        /// otherwise pushes the root and returns it; calling it twice pushes the same object twice.
        /// </summary>
        protected Innleggelsesrapport PushInnleggelsesrapport()
        {
            if (_innleggelsesrapport == null)
                throw new MandatoryTagMissingException("Innleggelsesrapport");
            TargetStack.Push(_innleggelsesrapport);
            return _innleggelsesrapport;
        }

        #endregion Tagg logic

        #region Overridden members from MessageBase

        protected override object RootNode
        {
            get { return _innleggelsesrapport; }
        }

        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2012-04-01"; }
        }

        protected override string SchemaLocation
        {
            get { return "Innleggelsesrapport-v1.6.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                // Assigned before Add, since the schema's includes and imports are resolved while
                // it is being added.
                schemaSet.XmlResolver = new XmlResourceResolver(); // Must point to resolve classes    
                schemaSet.Add(Namespaces.PoInnleggelsesrapport_v16_2012_04_01.schema);
                return schemaSet;
            }
        }

        public override Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType MessageType
        {
            get
            {
                // INNLEGGELSESRAPPORT is reported for both parsing paths, because this getter does
                // not check _compability_v15.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType.INNLEGGELSESRAPPORT;
            }
        }

        public override Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion MessageVersion
        {
            get
            {
                // A handler read from an older-namespace stream has _compability_v15 set and
                // reports v15; an empty one or a current-form one reports v16.
                return _compability_v15 != null ? Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v15 : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v16;
            }
        }

        #endregion Overridden members from MessageBase

        #region Target members

        /// <summary>
        /// Pushes the root again; on a handler built from a legacy stream this throws because the
        /// root was never assigned.
        /// </summary>
        public void TargetInnleggelsesrapport()
        {
            PushInnleggelsesrapport();
        }

        #endregion
    }

}
