/*
 * Wraps a v15 PO message whose root is an OrienteringOmTjenestetilbud object and ties it to the
 * shared handler base. The root is created empty or deserialized from a stream, then pushed onto
 * TargetStack in the constructor. If the stream's namespace matches the older one, the message is
 * given to a v14 handler in _compability_v14 instead, and the root stays null. The push methods
 * throw on a null root. The overrides supply the root, output namespace, schema file name, schema
 * set, message type and version.
 */
using System.IO;
using System.Xml.Schema;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
    public class OrienteringOmTjenestetilbudHandlerV15 : poKomponentHandlerBaseV15, IOrienteringOmTjenestetilbudHandler
    {
        /// <summary>
        /// Root message object of type OrienteringOmTjenestetilbud. It is null in the v14 case.
        /// </summary>
        private readonly OrienteringOmTjenestetilbud _handler;

        /// <summary>
        /// Empty message for building, pushed so TargetStack starts with the root.
        /// </summary>
        public OrienteringOmTjenestetilbudHandlerV15()
        {
            _handler = new OrienteringOmTjenestetilbud();
            PushOrienteringOmTjenestetilbud();
        }

        public OrienteringOmTjenestetilbudHandlerV15(Stream xmlStream, bool verifySchema)
        {
            string messageNamespace = MessageHandler.GetMessageNamespace(xmlStream);

            // Only this exact namespace goes to the v14 handler. Everything else is deserialized
            // as the v15 type.
            if (messageNamespace == "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2008-02-20")
            {
                _compability_v14 = new PoV14OrienteringOmTjenestetilbudHandlerObsolete(xmlStream, verifySchema);
            }
            else
            {
                // If this returns null, the following push throws MandatoryTagMissingException.
                _handler = DeserializeMessage<OrienteringOmTjenestetilbud>(xmlStream, verifySchema);
                PushOrienteringOmTjenestetilbud();
            }
        }

        #region Root syntax

        // ReSharper disable InconsistentNaming
        protected OrienteringOmTjenestetilbud PushOrienteringOmTjenestetilbud()
        {
            // Throws rather than pushing null, for both the v14 path and a null deserialization
            // result.
            if (_handler == null)
                throw new MandatoryTagMissingException("OrienteringOmTjenestetilbud");

            TargetStack.Push(_handler);
            return _handler;
        }
        // ReSharper restore InconsistentNaming

        #endregion

        #region IPartialMessage members

        protected override object RootNode
        {
            // Null when the message is held by the v14 handler.
            get { return _handler; }
        }

        #endregion

        #region ICommonHandler members

        protected override string SerializeToNamespace
        {
            // Namespace used on output, whichever format was read.
            get { return "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2009-06-30"; }
        }

        protected override string SchemaLocation
        {
            get { return "OrienteringOmTjenestetilbud-v1.5.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // Each read builds a fresh set. XmlResourceResolver resolves includes and imports
                // of the added schema.
                var set = new XmlSchemaSet();
                set.XmlResolver = new XmlResourceResolver();
                set.Add(Namespaces.PoOrienteringOmTjenestetilbud_v15_2009_06_30.schema);
                return set;
            }
        }

        
        public override MessageType MessageType
        {
            get { return MessageType.ORIENTERING_TJENESTETILBUD; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v15; }
        }

        /// <summary>
        /// Pushes the root onto TargetStack again, once per call. It throws if the root is null.
        /// </summary>
        public void TargetOrienteringOmTjenesteTilbud()
        {
            PushOrienteringOmTjenestetilbud();
        }

        #endregion
    }
}
