/*
 * Keeps one OverforingMedisinskeOpplysninger root in _overforingHelseopplysningPO, built empty or
 * deserialized from a stream, and pushes it onto the inherited TargetStack through
 * PushOverforingMedisinskeOpplysninger. When the stream's namespace is one of two older ones,
 * parsing is delegated to MedisinskeOpplysningerHandlerV15 in _compability_v15 and the root is
 * left null. The overrides give the base class the root, the output namespace, the schema file
 * name and a schema set, and MessageVersion reports which parsing path was taken.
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
    public class MedisinskeOpplysningerHandler : poKomponentHandlerBase, IMedisinskeOpplysningerHandler
    {
        /// <summary>
        /// Readonly root object; it is assigned only in the constructors and stays null when a
        /// legacy stream was read.
        /// </summary>
        private readonly OverforingMedisinskeOpplysninger _overforingHelseopplysningPO;

        #region Constructor

        public MedisinskeOpplysningerHandler()
        {
            // Created before the push, since the push helper rejects a null root.
            _overforingHelseopplysningPO = new OverforingMedisinskeOpplysninger();

            PushOverforingMedisinskeOpplysninger();
        }

        public MedisinskeOpplysningerHandler(Stream xmlStream, bool verifySchema)
        {
            // The namespace read here selects the parser before any deserialization, and the same
            // stream is then given to that parser.
            string nameSpace = MessageHandler.GetMessageNamespace(xmlStream);
            if (nameSpace == "http://www.kith.no/xmlstds/po/OverforingMedisinskeOpplysninger/2009-06-30" ||
				nameSpace == "http://www.kith.no/xmlstds/po/OverforingMedisinskeOpplysninger/2008-02-20")
            {
                _compability_v15 = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.MedisinskeOpplysningerHandlerV15(xmlStream, verifySchema);
                // Returning skips the push, so on this path RootNode is null and
                // TargetOverforingMedisinskeOpplysninger throws.
                return;
            }
            else
            {
                // Any other namespace, including an unexpected one, goes to current-form
                // deserialization, with verifySchema passed through unchanged.
                _overforingHelseopplysningPO = DeserializeMessage<OverforingMedisinskeOpplysninger>(xmlStream, verifySchema);

                PushOverforingMedisinskeOpplysninger();
            }
        }

        #endregion Constructor

        #region Tagg logic

        /// <summary>
        /// A null root becomes MandatoryTagMissingException naming
        /// OverforingMedisinskeOpplysninger; otherwise the root is pushed onto TargetStack and
        /// returned.
        /// </summary>
        protected OverforingMedisinskeOpplysninger PushOverforingMedisinskeOpplysninger()
        {
            if (_overforingHelseopplysningPO == null)
                throw new MandatoryTagMissingException("OverforingMedisinskeOpplysninger");
            TargetStack.Push(_overforingHelseopplysningPO);
            return _overforingHelseopplysningPO;
        }

        #endregion Tagg logic

        #region Target members

        /// <summary>
        /// Each call pushes the root once more, so calling it repeatedly stacks the same object
        /// several times.
        /// </summary>
        public void TargetOverforingMedisinskeOpplysninger()
        {
            PushOverforingMedisinskeOpplysninger();
        }

        #endregion Target members

        #region Overridden members from MessageBase

        protected override object RootNode
        {
            // Null for a handler built from a legacy stream, since that branch never assigns the
            // field.
            get { return _overforingHelseopplysningPO; }
        }

        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/MedisinskeOpplysninger/2012-04-01"; }
        }

        protected override string SchemaLocation
        {
            get { return ".MedisinskeOpplysninger-v1.6.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                // The resolver has to be in place before Add, because the set resolves the
                // schema's references as it is added.
                schemaSet.XmlResolver = new XmlResourceResolver(); // Must point to resolve classes    
                schemaSet.Add(Namespaces.PoOverforingMedisinskeOpplysninger_v16_2012_04_01.schema);
                return schemaSet;
            }
        }

        public override Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType MessageType
        {
            get
            {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType.MEDISINSKE_OPPLYSNINGER;
            }
        }

        public override Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion MessageVersion
        {
            get
            {
                // For example, a stream in one of the two older namespaces sets _compability_v15,
                // so this getter gives v15; the parameterless constructor leads to v16.
                return _compability_v15 != null ? Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v15 : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v16;
            }
        }

        #endregion Overridden members from MessageBase
    }
}
