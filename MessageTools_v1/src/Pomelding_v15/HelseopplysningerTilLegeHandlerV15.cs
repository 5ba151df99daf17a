/*
 * Wraps a v15 PO message whose root is a Konsultasjon object and connects it to the shared handler
 * base. Both constructors set the root and push it onto TargetStack. The stream constructor first
 * reads the message namespace. If it is the older namespace, the whole message goes to a v14
 * handler held in _compability_v14 and the root stays null. The overrides give the base class the
 * root, the output namespace and the schema used for checking.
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
    /// <summary>
    /// Class which represents a message of type PO HelseopplysningerTilLege v15
    /// </summary>
    public class HelseopplysningerTilLegeHandlerV15 : poKomponentHandlerBaseV15, IHelseopplysningerTilLegeHandler
    {
        /// <summary>
        /// Root object of the message. It stays null when the stream held the older format, and
        /// every later push of it then throws.
        /// </summary>
        private readonly Konsultasjon _konsultasjon;

        #region Constructors
        /// <summary>
        /// Starts an empty message for building, and pushes it so TargetStack holds the root from
        /// the start.
        /// </summary>
        public HelseopplysningerTilLegeHandlerV15()
        {
            _konsultasjon = new Konsultasjon();
            PushKonsultasjon();
        }

        public HelseopplysningerTilLegeHandlerV15(Stream xmlStream, bool verifySchema)
        {
            string messageNamespace = MessageHandler.GetMessageNamespace(xmlStream);

            // Only this exact string goes to the v14 handler. Any other namespace is deserialized
            // as Konsultasjon.
            if (messageNamespace == "http://www.kith.no/xmlstds/po/Konsultasjon/2008-02-20")
            {
                _compability_v14 = new PoV14KonsultasjonHandlerObsolete(xmlStream, verifySchema);
            }
            else
            {
                // If this yields null, the push below throws MandatoryTagMissingException.
                _konsultasjon = DeserializeMessage<Konsultasjon>(xmlStream, verifySchema);
                PushKonsultasjon();
            }
        }

        #endregion

        #region Root syntax

        // ReSharper disable InconsistentNaming
        protected Konsultasjon PushKonsultasjon()
        {
            // Covers both the v14 case and a null deserialization result.
            if (_konsultasjon == null)
                throw new MandatoryTagMissingException("Konsultasjon");

            TargetStack.Push(_konsultasjon);
            return _konsultasjon;
        }
        // ReSharper restore InconsistentNaming

        #endregion

        #region IPartialMessage members

        protected override object RootNode
        {
            // Null when the message was passed to the v14 handler.
            get { return _konsultasjon; }
        }

        #endregion

        #region ICommonHandler members

        protected override string SerializeToNamespace
        {
            // Namespace used when serializing the v15 root. It differs from the older one tested
            // in the stream constructor.
            get { return "http://www.kith.no/xmlstds/po/Konsultasjon/2009-06-30"; }
        }

        protected override string SchemaLocation
        {
            get { return "HelseopplysningerTilLege-v1.5.xsd"; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // A new set is built on each read. The resolver resolves includes and imports of
                // the added schema.
                var set = new XmlSchemaSet();
                set.XmlResolver = new XmlResourceResolver();
                set.Add(Namespaces.PoHelseopplysningerTilLege_v15_2009_06_30.schema);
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
        /// Pushes the root onto TargetStack again, once per call. It throws when the message went
        /// to the v14 handler.
        /// </summary>
        public void TargetKonsultasjon()
        {
            PushKonsultasjon();
        }

        #endregion
    }
}
