/*
 * Wraps a v15 PO message whose root is an Innleggelsesrapport object for the shared handler base.
 * A new empty root, or one read from a stream, is pushed onto TargetStack during construction.
 * When the stream's namespace equals the older one, reading is handed to a v14 handler stored in
 * _compability_v14. In that case the root is left null, so the push methods throw. The overrides
 * supply the base class with the root, the namespace to write, the schema file name and a schema
 * set.
 */
using System.IO;
using System.Xml.Schema;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
    public class InnleggelsesrapportHandlerV15 : poKomponentHandlerBaseV15, IInnleggelsesrapportHandler
    {
        /// <summary>
        /// Readonly root. It is null when the message went to the v14 handler.
        /// </summary>
        private readonly Innleggelsesrapport _innleggelsesrapport;

        /// <summary>
        /// Builds a blank message and makes it the first entry pushed onto TargetStack.
        /// </summary>
        public InnleggelsesrapportHandlerV15()
        {
            _innleggelsesrapport = new Innleggelsesrapport();
            PushInnleggelsesrapport();
        }

        public InnleggelsesrapportHandlerV15(Stream xmlStream, bool verifySchema)
        {
            // The namespace decides the path: the older value goes to the v14 handler, and every
            // other value is deserialized as Innleggelsesrapport.
            string messageNamespace = MessageHandler.GetMessageNamespace(xmlStream);

            if (messageNamespace == "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2008-02-20")
            {
                _compability_v14 = new PoV14InnleggelsesrapportHandlerObsolete(xmlStream, verifySchema);
            }
            else
            {
                // A null result here makes the following push throw MandatoryTagMissingException.
                _innleggelsesrapport = DeserializeMessage<Innleggelsesrapport>(xmlStream, verifySchema);
                PushInnleggelsesrapport();
            }
        }

        #region Root syntax

        // ReSharper disable InconsistentNaming
        protected Innleggelsesrapport PushInnleggelsesrapport()
        {
            // Throws for the v14 case or a null deserialization result, so TargetStack never
            // receives a null root from here.
            if (_innleggelsesrapport == null)
                throw new MandatoryTagMissingException("Innleggelsesrapport");

            TargetStack.Push(_innleggelsesrapport);
            return _innleggelsesrapport;
        }
        // ReSharper restore InconsistentNaming

        #endregion

        #region IPartialMessage members

        protected override object RootNode
        {
            // Null in the v14 case.
            get { return _innleggelsesrapport; }
        }

        #endregion

        #region ICommonHandler members

        protected override string SerializeToNamespace
        {
            // Always the newer namespace, whichever format was read.
            get { return "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2009-06-30"; }
        }

        protected override string SchemaLocation
        {
            get { return "Innleggelsesrapport-v1.5.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // Creates a fresh set on every access. The resolver lets schema includes and
                // imports be resolved by XmlResourceResolver.
                var set = new XmlSchemaSet();
                set.XmlResolver = new XmlResourceResolver();
                set.Add(Namespaces.PoInnleggelsesrapport_v15_2009_06_30.schema);
                return set;
            }
        }

        
        public override MessageType MessageType
        {
            get { return MessageType.INNLEGGELSESRAPPORT; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v15; }
        }

        /// <summary>
        /// Pushes the root onto TargetStack again; it throws if the root is null.
        /// </summary>
        public void TargetInnleggelsesrapport()
        {
            PushInnleggelsesrapport();
        }

        #endregion

    }

}
