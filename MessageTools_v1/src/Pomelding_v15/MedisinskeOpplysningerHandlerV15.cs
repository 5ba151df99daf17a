/*
 * Wraps a v15 PO message whose root is an OverforingMedisinskeOpplysninger object and links it to
 * the shared handler base. The parameterless constructor creates an empty root. The stream
 * constructor checks the message namespace and sends the older format to a v14 handler in
 * _compability_v14; otherwise it deserializes the v15 root. Whenever a root exists it is pushed
 * onto TargetStack before the constructor returns. The overrides give the base class the root,
 * output namespace, schema file name and schema set, and the message type and version.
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
    public class MedisinskeOpplysningerHandlerV15 : poKomponentHandlerBaseV15, IMedisinskeOpplysningerHandler
    {
        /// <summary>
        /// Root message object of type OverforingMedisinskeOpplysninger. It stays null when the v14
        /// handler took the message.
        /// </summary>
        private readonly OverforingMedisinskeOpplysninger _overforingHelseopplysningPO;

        #region Constructors

        /// <summary>
        /// Creates an empty root for building and pushes it so it is on TargetStack from the
        /// outset.
        /// </summary>
        public MedisinskeOpplysningerHandlerV15()
        {
            _overforingHelseopplysningPO = new OverforingMedisinskeOpplysninger();
            PushOverforingMedisinskeOpplysninger();
        }

        public MedisinskeOpplysningerHandlerV15(Stream xmlStream, bool verifySchema)
        {
            string messageNamespace = MessageHandler.GetMessageNamespace(xmlStream);

            // An exact match with the older namespace selects the v14 handler. Any other string is
            // read as the v15 type.
            if (messageNamespace == "http://www.kith.no/xmlstds/po/OverforingMedisinskeOpplysninger/2008-02-20")
            {
                _compability_v14 = new PoV14OverforingMedisinskeOpplysningerHandlerObsolete(xmlStream, verifySchema);
            }
            else
            {
                // If deserialization returns null, the push throws MandatoryTagMissingException.
                _overforingHelseopplysningPO = DeserializeMessage<OverforingMedisinskeOpplysninger>(xmlStream, verifySchema);
                PushOverforingMedisinskeOpplysninger();
            }
        }

        #endregion

        #region Root syntax

        // ReSharper disable InconsistentNaming
        protected OverforingMedisinskeOpplysninger PushOverforingMedisinskeOpplysninger()
        {
            // Refuses to push a missing root, which covers both the v14 path and a null
            // deserialization result.
            if (_overforingHelseopplysningPO == null)
                throw new MandatoryTagMissingException("OverforingMedisinskeOpplysninger");

            TargetStack.Push(_overforingHelseopplysningPO);
            return _overforingHelseopplysningPO;
        }

        /// <summary>
        /// Public entry that pushes the root onto TargetStack again, once per call. It throws in
        /// the v14 case.
        /// </summary>
        public void TargetOverforingMedisinskeOpplysninger()
        {
            PushOverforingMedisinskeOpplysninger();
        }
        // ReSharper restore InconsistentNaming

        #endregion

        #region IPartialMessage members

        protected override object RootNode
        {
            // Null when the v14 handler holds the message.
            get { return _overforingHelseopplysningPO; }
        }

        #endregion

        #region ICommonHandler members

        protected override string SerializeToNamespace
        {
            // Namespace written on serialization, the newer counterpart of the one tested in the
            // stream constructor.
            get { return "http://www.kith.no/xmlstds/po/OverforingMedisinskeOpplysninger/2009-06-30"; }
        }

        protected override string SchemaLocation
        {
            get { return ".MedisinskeOpplysninger-v1.5.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // Built anew on each read. XmlResourceResolver resolves includes and imports of
                // the added schema.
                var set = new XmlSchemaSet();
                set.XmlResolver = new XmlResourceResolver();
                set.Add(Namespaces.PoOverforingMedisinskeOpplysninger_v15_2009_06_30.schema);
                return set;
            }
        }


        public override MessageType MessageType
        {
            get { return MessageType.MEDISINSKE_OPPLYSNINGER; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v15; }
        }

        #endregion
    }

}
