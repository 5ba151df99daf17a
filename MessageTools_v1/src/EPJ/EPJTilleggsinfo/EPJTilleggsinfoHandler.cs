/*
 * Wraps one tilleggsinfoEPJKomponent as a message. The component is either built new, with fixed
 * metadata and a GUID component ID, or deserialized from a stream. In both cases it then becomes
 * the only entry on TargetStack, so the inherited metadata methods act on it. The overrides give
 * the base MessageHandler its root object, schema set, target namespace, schema location and
 * namespace prefixes. The interface members read straight from the component's fields, and
 * Validate runs a serialization with validation switched on.
 */
using System.IO;
using System.Collections.Generic;
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJTilleggsinfo.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Namespaces = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Namespaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJTilleggsinfo {
    public class EPJTilleggsinfoHandler : EPJMessageHandler, IEPJMessageHandler {
        
        /// <summary>
        /// The single component this handler serves; readonly, so each constructor sets it once and
        /// it is never replaced afterwards.
        /// </summary>
        private readonly tilleggsinfoEPJKomponent _tilleggsinfoEPJKomponent;

        public EPJTilleggsinfoHandler() {
            _tilleggsinfoEPJKomponent = new tilleggsinfoEPJKomponent();
            // Fills basiskomponenttype, which also marks it specified, and the komponenttype code.
            // The ID assigned next is a new GUID, so each handler built this way gets its own
            // component ID.
            _tilleggsinfoEPJKomponent.setMetaData();
            _tilleggsinfoEPJKomponent.__komponentID = System.Guid.NewGuid().ToString();
            PushTilleggsinfo();
        }

        public EPJTilleggsinfoHandler( Stream xmlStream, bool verifySchema ) {
            // If deserialization yields null, PushTilleggsinfo throws
            // MandatoryTagMissingException, so a handler never holds a null component.
            _tilleggsinfoEPJKomponent = DeserializeMessage<tilleggsinfoEPJKomponent>( xmlStream, verifySchema );
            PushTilleggsinfo();
        }

        protected override object RootNode {
            get { return _tilleggsinfoEPJKomponent; }
        }

        protected override XmlSchemaSet SchemaSet {
            get {
                // A new schema set is built on every read of this property, with
                // XmlResourceResolver attached so references inside the schema can be resolved.
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                schemaSet.XmlResolver = new XmlResourceResolver();
                schemaSet.Add( Namespaces.EPJTilleggsinfo_2008_02_20.schema );
                return schemaSet;
            }
        }
        protected override string SerializeToNamespace {
            get { return "http://www.kith.no/xmlstds/epj/EPJTilleggsinfo/2008-02-20"; }
        }

        /// <summary>
        /// No XSLT resource name is supplied for this message type.
        /// </summary>
        protected override string XsltResourceName() {
            return null;
        }

        protected override string SchemaLocation {
            get { return "EPJTilleggsinfo.xsd"; }
        }

        protected override List<KeyValuePair<string, string>> ExtraNamespaces() {
            List<KeyValuePair<string, string>> extraNamespaces = new List<KeyValuePair<string, string>>();
            extraNamespaces.Add( new KeyValuePair<string, string>( "kith", "http://www.kith.no/xmlstds" ) );
            extraNamespaces.Add( new KeyValuePair<string, string>( "m1", "http://www.kith.no/xmlstds/epj/meta/2008-02-20" ) );
            extraNamespaces.Add( new KeyValuePair<string, string>( "epj-t", "http://www.kith.no/xmlstds/epj/EPJTilleggsinfo/2008-02-20" ) );
            return extraNamespaces;
        }

        private void PushTilleggsinfo() {
            // Clearing first leaves this component as the only target. Note that the stack is
            // cleared before the null check, so on failure it is left empty.
            TargetStack.Clear();
            if( _tilleggsinfoEPJKomponent == null ) {
                throw new MandatoryTagMissingException( "tilleggsinfoEPJKomponent" );
            }
            TargetStack.Push( _tilleggsinfoEPJKomponent );
        }

        #region IEPJMessageHandler Members

        public basiskomponenttype Basiskomponenttype {
            get {
                return _tilleggsinfoEPJKomponent.basiskomponenttype;
            }
        }

        public string Komponenttype {
            get { return _tilleggsinfoEPJKomponent.__komponenttype; }
        }

        /// <summary>
        /// Fixed to Uspesifisert rather than read from the component, which has no category field.
        /// </summary>
        public informasjonskategori Informasjonskategori {
            get { return informasjonskategori.Uspesifisert; }
        }

        public string KomponentId {
            get {
                return _tilleggsinfoEPJKomponent.__komponentID;
            }
        }
        #endregion

        #region ICommonMessage members
        public MessageType MessageType {
            get { return MessageType.EPJTILLEGGSINFO; }
        }

        public MessageVersion MessageVersion {
            get { return MessageVersion.v10; }
        }

        /// <summary>
        /// Validation serializes with the flag set to true and discards the output, so any problem
        /// surfaces as whatever SerializeMessage throws.
        /// </summary>
        public void Validate() {
            SerializeMessage(true);
        }

        /// <summary>
        /// Returns the same field as KomponentId, so the message ID and the component ID always
        /// match.
        /// </summary>
        public string MessageId {
            get {
                return _tilleggsinfoEPJKomponent.__komponentID;
            }
        }
        #endregion
    }
}
