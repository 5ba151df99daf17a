/*
 * Wraps a v15 PO message whose root is a HelseopplysningerVedSoknad object and feeds it to the
 * shared handler base. Either constructor sets the root, as an empty object or one deserialized
 * from a stream, and pushes it onto TargetStack. Unlike the handlers beside it, the stream is
 * deserialized directly, with no test for an older namespace and no v14 fallback. The overrides
 * give the base class the root, output namespace, schema file name and a schema set for checking.
 */
using System.IO;
using System.Xml.Schema;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
    public class HelseopplysningerVedSoknadHandlerV15 : poKomponentHandlerBaseV15, IHelseopplysningerVedSoknadHandler
    {
        /// <summary>
        /// Root object. It is null only if deserialization returns null, and then the constructor's
        /// push throws.
        /// </summary>
        private readonly HelseopplysningerVedSoknad _helseopplysningerVedSoknad;

        #region Constructors

        public HelseopplysningerVedSoknadHandlerV15()
        {
            _helseopplysningerVedSoknad = new HelseopplysningerVedSoknad();
            PushHelseopplysningerVedSoknad();
        }

        public HelseopplysningerVedSoknadHandlerV15(Stream xmlStream, bool verifySchema)
        {
            // With no namespace test, a stream in any format goes straight to deserialization.
            _helseopplysningerVedSoknad = DeserializeMessage<HelseopplysningerVedSoknad>(xmlStream, verifySchema);
            PushHelseopplysningerVedSoknad();
        }

        #endregion

        #region Root syntax

        protected HelseopplysningerVedSoknad PushHelseopplysningerVedSoknad()
        {
            // Throws MandatoryTagMissingException instead of pushing a null root.
            if (_helseopplysningerVedSoknad == null)
                throw new MandatoryTagMissingException("HelseopplysningerVedSoknad");

            TargetStack.Push(_helseopplysningerVedSoknad);
            return _helseopplysningerVedSoknad;
        }

        #endregion

        #region IPartialMessage members

        protected override object RootNode
        {
            get { return _helseopplysningerVedSoknad; }
        }

        #endregion

        #region ICommonHandler members

        protected override string SerializeToNamespace
        {
            // Namespace written when the root is serialized.
            get { return "http://www.kith.no/xmlstds/po/HelseopplysningerVedSoknad/2009-06-30"; }
        }

        protected override string SchemaLocation
        {
            get { return "HelseopplysningerVedSoknad-v1.5.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // Rebuilt on every read. XmlResourceResolver resolves includes and imports of the
                // added schema.
                var set = new XmlSchemaSet();
                set.XmlResolver = new XmlResourceResolver();
                set.Add(Namespaces.PoHelseopplysningerVedSoknad_v15_2009_06_30.schema);
                return set;
            }
        }


        public override MessageType MessageType
        {
            get { return MessageType.KONSULTASJON; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v15; }
        }

        /// <summary>
        /// Pushes the same root onto TargetStack again; each call adds one more push.
        /// </summary>
        public void TargetHelseopplysningerVedSoknad()
        {
            PushHelseopplysningerVedSoknad();
        }

        #endregion
    }


}
