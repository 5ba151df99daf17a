/*
 * Manages one OrienteringOmTjenestetilbud root held in _handler, which is created empty or
 * deserialized from a stream and then pushed onto the inherited TargetStack by
 * PushOrienteringOmTjenestetilbud. Streams in either of two older namespaces are passed to
 * OrienteringOmTjenestetilbudHandlerV15, stored in _compability_v15, and on that path _handler
 * stays null. The overrides supply the root, the output namespace, the schema file and the schema
 * set to the base class, and MessageVersion reflects the branch the constructor took.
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
    public class OrienteringOmTjenestetilbudHandler : poKomponentHandlerBase, IOrienteringOmTjenestetilbudHandler
    {
        /// <summary>
        /// Root message object, readonly and set only by the constructors; it is null after the
        /// legacy branch.
        /// </summary>
        private readonly OrienteringOmTjenestetilbud _handler;

        #region Constructor

        public OrienteringOmTjenestetilbudHandler()
        {
            // Assigned before the push, because the push helper throws on a null _handler.
            _handler = new OrienteringOmTjenestetilbud();
            PushOrienteringOmTjenestetilbud();
        }

        public OrienteringOmTjenestetilbudHandler(Stream xmlStream, bool verifySchema)
        {
            // The namespace decides between the legacy and the current parser before anything is
            // deserialized.
            string nameSpace = MessageHandler.GetMessageNamespace(xmlStream);
            if (nameSpace == "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2009-06-30" || 
				nameSpace == "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2008-02-20")
            {
                _compability_v15 = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.OrienteringOmTjenestetilbudHandlerV15(xmlStream, verifySchema);
                // The return skips the push, so RootNode is null and
                // TargetOrienteringOmTjenesteTilbud throws on this handler.
                return;
            }
            else
            {
                // Every namespace not matched above is parsed as the current form; if this yields
                // null, the next line throws MandatoryTagMissingException.
                _handler = DeserializeMessage<OrienteringOmTjenestetilbud>(xmlStream, verifySchema);

                PushOrienteringOmTjenestetilbud();
            }
        }

        #endregion Constructor

        #region Tagg logic

        /// <summary>
        /// Pushes _handler onto TargetStack and returns it, or throws MandatoryTagMissingException
        /// when it is null; repeated calls push the same object again.
        /// </summary>
        protected OrienteringOmTjenestetilbud PushOrienteringOmTjenestetilbud()
        {
            if (_handler == null)
                throw new MandatoryTagMissingException("OrienteringOmTjenestetilbud");
            TargetStack.Push(_handler);
            return _handler;
        }

        #endregion Tagg logic

        #region Overridden members from MessageBase

        protected override object RootNode
        {
            get { return _handler; }
        }

        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2012-04-01"; }
        }

        protected override string SchemaLocation
        {
            get { return "OrienteringOmTjenestetilbud-v1.6.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                // Set before Add so that the schema's includes and imports are resolved through
                // XmlResourceResolver when the schema is added.
                schemaSet.XmlResolver = new XmlResourceResolver(); // Must point to resolve classes    
                schemaSet.Add(Namespaces.PoOrienteringOmTjenestetilbud_v16_2012_04_01.schema);
                return schemaSet;
            }
        }

        public override Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType MessageType
        {
            get
            {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType.ORIENTERING_TJENESTETILBUD;
            }
        }

        public override Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion MessageVersion
        {
            get
            {
                // Reports v15 only when the legacy branch filled _compability_v15, and v16 in
                // every other case.
                return _compability_v15 != null ? Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v15 : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v16;
            }
        }

        #endregion Overridden members from MessageBase

        #region Target members

        /// <summary>
        /// Public alias for PushOrienteringOmTjenestetilbud that discards the returned root.
        /// </summary>
        public void TargetOrienteringOmTjenesteTilbud()
        {
            PushOrienteringOmTjenestetilbud();
        }

        #endregion Target members
    }
}
