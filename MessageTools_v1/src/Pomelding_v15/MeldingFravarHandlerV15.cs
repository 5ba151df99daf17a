/*
 * Wraps a v15 PO message whose root is a MeldingFravar object for use by the shared handler base.
 * Construction either creates an empty root or reads one from a stream, then pushes it onto
 * TargetStack. A stream in the older namespace is instead given to a v14 handler kept in
 * _compability_v14, leaving the root null. Later calls to the push methods then throw. The
 * overrides report the root, the namespace and schema for writing and checking, and the message
 * type and version.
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
    public class MeldingFravarHandlerV15 : poKomponentHandlerBaseV15, IMeldingFravarHandler
    {
        /// <summary>
        /// Readonly root. It is null only after the v14 fallback or a null deserialization result.
        /// </summary>
        private readonly MeldingFravar _meldingFravar;

        public MeldingFravarHandlerV15()
        {
            _meldingFravar = new MeldingFravar();
            PushMeldingFravar();
        }

        public MeldingFravarHandlerV15(Stream xmlStream, bool verifySchema)
        {
            // Chooses between the v14 handler and v15 deserialization by exact string comparison
            // of the namespace.
            string messageNamespace = MessageHandler.GetMessageNamespace(xmlStream);

            if (messageNamespace == "http://www.kith.no/xmlstds/po/MeldingFravar/2008-02-20")
            {
                _compability_v14 = new PoV14MeldingFravarHandlerObsolete(xmlStream, verifySchema);
            }
            else
            {
                // A null result makes the push below throw MandatoryTagMissingException.
                _meldingFravar = DeserializeMessage<MeldingFravar>(xmlStream, verifySchema);
                PushMeldingFravar();
            }
        }

        #region Root syntax

        // ReSharper disable InconsistentNaming
        protected MeldingFravar PushMeldingFravar()
        {
            // Stops a null root from reaching TargetStack.
            if (_meldingFravar == null)
                throw new MandatoryTagMissingException("MeldingFravar");

            TargetStack.Push(_meldingFravar);
            return _meldingFravar;
        }

        /// <summary>
        /// Pushes the root onto TargetStack again; every call adds one more push.
        /// </summary>
        public void TargetMeldingFravar()
        {
            PushMeldingFravar();
        }
        // ReSharper restore InconsistentNaming

        #endregion

        #region IPartialMessage members

        protected override object RootNode
        {
            // Null when the v14 handler took the message.
            get { return _meldingFravar; }
        }

        #endregion

        #region ICommonHandler members

        protected override string SerializeToNamespace
        {
            // Namespace written for the root, distinct from the older one tested in the stream
            // constructor.
            get { return "http://www.kith.no/xmlstds/po/MeldingFravar/2009-06-30"; }
        }

        protected override string SchemaLocation
        {
            get { return "MeldingFravar-v1.5.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // A new set is built on each access. The resolver handles the schema's includes
                // and imports.
                var set = new XmlSchemaSet();
                set.XmlResolver = new XmlResourceResolver();
                set.Add(Namespaces.PoMeldingFravar_v15_2009_06_30.schema);
                return set;
            }
        }


        public override MessageType MessageType
        {
            get { return MessageType.FRAVARSMELDING; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v15; }
        }
        #endregion
    }

}
