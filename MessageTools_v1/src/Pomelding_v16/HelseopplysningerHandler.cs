/*
 * Holds one HelseopplysningerVedSoknad root, either created empty or deserialized from a stream,
 * and pushes it onto the inherited TargetStack through PushHelseopplysningerVedSoknad. A stream in
 * the older namespace is instead passed whole to HelseopplysningerVedSoknadHandlerV15, which is
 * kept in _compability_v15, and on that path the root stays null. The overrides give the base
 * class the root, the output namespace, the schema file name and a schema set for the v1.6 form.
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
    public class HelseopplysningerHandler : poKomponentHandlerBase, IHelseopplysningerHandler
    {
        /// <summary>
        /// Readonly, so only the constructors set it; it stays null after the legacy branch of the
        /// stream constructor.
        /// </summary>
        private readonly HelseopplysningerVedSoknad _helseopplysningerVedSoknad;

        #region Constructor

        public HelseopplysningerHandler()
        {
            // Created before the push, since PushHelseopplysningerVedSoknad throws when the root
            // is null.
            _helseopplysningerVedSoknad = new HelseopplysningerVedSoknad();
            PushHelseopplysningerVedSoknad();
        }

        public HelseopplysningerHandler(Stream xmlStream, bool verifySchema)
        {
            // The namespace alone decides which parser runs, and the same stream is then passed to
            // the chosen one.
            string nameSpace = MessageHandler.GetMessageNamespace(xmlStream);
            if (nameSpace == "http://www.kith.no/xmlstds/po/HelseopplysningerVedSoknad/2009-06-30")
            {
                _compability_v15 = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.HelseopplysningerVedSoknadHandlerV15(xmlStream, verifySchema);
                // Returning here skips the push, so RootNode is null and MessageVersion reports
                // v15.
                return;
            }
            _helseopplysningerVedSoknad = DeserializeMessage<HelseopplysningerVedSoknad>(xmlStream, verifySchema);

            // If deserialization produced null, this push throws MandatoryTagMissingException and
            // construction fails.
            PushHelseopplysningerVedSoknad();
        }

        #endregion Constructor

        #region Tagg logic

        /// <summary>
        /// Each call pushes the same root again, so repeated calls put it on TargetStack more than
        /// once.
        /// </summary>
        protected HelseopplysningerVedSoknad PushHelseopplysningerVedSoknad()
        {
            if (_helseopplysningerVedSoknad == null)
                throw new MandatoryTagMissingException("HelseopplysningerVedSoknad");
            TargetStack.Push(_helseopplysningerVedSoknad);
            return _helseopplysningerVedSoknad;
        }

        #endregion Tagg logic

        #region Overridden members from MessageBase

        protected override object RootNode
        {
            get { return _helseopplysningerVedSoknad; }
        }

        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/HelseopplysningerVedSoknad/2012-04-01"; }
        }

        protected override string SchemaLocation
        {
            get { return "Helseopplysninger-v1.6.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                // Set before Add, because XmlSchemaSet resolves a schema's includes and imports at
                // the moment it is added.
                schemaSet.XmlResolver = new XmlResourceResolver(); // Must point to resolve classes    
                schemaSet.Add(Namespaces.PoHelseopplysninger_v16_2012_04_01.schema);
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
                // A non-null _compability_v15 means the legacy branch ran, so a stream in the
                // older namespace gives v15; any other construction gives v16.
                return _compability_v15 != null ? Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v15 : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v16;
            }
        }

        #endregion Overridden members from MessageBase

        #region Target members

        /// <summary>
        /// On a handler built from a legacy stream the root is null, so this throws
        /// MandatoryTagMissingException.
        /// </summary>
        public void TargetHelseopplysningerVedSoknad()
        {
            PushHelseopplysningerVedSoknad();
        }

        #endregion Target members
    }
}
