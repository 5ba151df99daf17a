using System;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt
{

	/// <summary>
	/// The EPJEkstraktHandler enables the user to easily manage the content in an EPJ extract.
	/// </summary>
	public class EPJEkstraktHandler : MessageHandler , IEPJMessage
	{
		private readonly Node _node;


		/// <summary>
		/// Constructor for creating a default EPJ extract message.
		/// </summary>
		public EPJEkstraktHandler()
		{
			// A new extract gets a fresh GUID string as both komponentID and MessageId, so two
			// default handlers never share an ID. informasjonskategori is left unset and therefore
			// is not serialized.
			_node = new Node();
			_node.__komponentID = System.Guid.NewGuid().ToString();
			// Set via the property so __basiskomponenttypeSpecified becomes true and the attribute
			// is written.
			_node.basiskomponenttype = basiskomponenttype.EPJ_ekstrakt;
			_node.__komponenttype = "2.16.578.1.12.4.1.6.13.901.0";
		}

        /// <summary>
        /// Constructor for loading a stream containing an EPJ extract message.
        /// </summary>
        /// <param name="xmlStream">The stream to load</param>
        /// <param name="verifySchema">True if the message should be checked against a schema.</param>
		public EPJEkstraktHandler(Stream xmlStream, bool verifySchema)
		{
			//Deserialize the stream into a message object
			_node = DeserializeMessage<Node>(xmlStream, verifySchema);
		}

        /// <summary>
        /// Get the root Node object behind the handler.
        /// </summary>
        public Node Node
        {
            get { return _node; }
        }

        /// <summary>
        /// Get the basiskomponenttype of the root node.
        /// </summary>
        [XmlIgnore]
        public basiskomponenttype Basiskomponenttype
        {
            // Returns the raw field, so an unset value reads as the enum default with no
            // indication that it was absent.
            get { return _node.__basiskomponenttype; }
        }

        /// <summary>
        /// Get the komponenttype of the root node.
        /// </summary>
        [XmlIgnore]
        public string Komponenttype
        {
            get { return _node.__komponenttype; }
        }


        /// <summary>
        /// Get the informasjonskategori of the root node.
        /// </summary>
        [XmlIgnore]
        public informasjonskategori Informasjonskategori
        {
            get { return _node.__informasjonskategori; }
        }

        /// <summary>
        /// Get the ID of the object.
        /// </summary>
        public string KomponentId
        {
            get { return _node.__komponentID; }
        }

        protected override object RootNode
        {
            get { return _node; }
        }

		/// <summary>
		/// A new schema set is built on every access. The resolver is attached before Add so that
		/// schema includes and imports resolve through XmlResourceResolver while the schema is
		/// being added.
		/// </summary>
		protected override XmlSchemaSet SchemaSet
		{
			get
			{
				XmlSchemaSet result = new XmlSchemaSet();
				XmlResourceResolver resolver = new XmlResourceResolver();
				result.XmlResolver = resolver;

				result.Add(Namespaces.EPJEkstrakt_2008_02_20.schema);
				return result;
			}
		}

        /// <summary>
        /// Must match the root namespace registered under the "epj-s" prefix in ExtraNamespaces.
        /// </summary>
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/epj/EPJEkstrakt/2008-02-20"; }
        }

        protected override string SchemaLocation
        {
            get { return "EPJEkstrakt.xsd"; }
        }

        /// <summary>
        /// The "m1" prefix maps to the meta namespace used by the basiskomponenttype, komponenttype
        /// and informasjonskategori attributes, so those attributes are written with this prefix.
        /// </summary>
        protected override List<KeyValuePair<string, string>> ExtraNamespaces()
        {
            List<KeyValuePair<string, string>> a = new List<KeyValuePair<string, string>>();
            a.Add(new KeyValuePair<string, string>("kith", "http://www.kith.no/xmlstds"));
            a.Add(new KeyValuePair<string, string>("m1", "http://www.kith.no/xmlstds/epj/meta/2008-02-20"));
            a.Add(new KeyValuePair<string, string>("epj-s", "http://www.kith.no/xmlstds/epj/EPJEkstrakt/2008-02-20"));
            return a;
        }
        protected override string XsltResourceName()
        {
            return null;
        }

        public MessageType MessageType
        {
            get { return MessageType.EPJEKSTRAKT; }
        }

        public MessageVersion MessageVersion
        {
            get { return MessageVersion.v10; }
        }

        /// <summary>
        /// Same value as KomponentId. For a default handler this is the GUID generated in the
        /// constructor.
        /// </summary>
        public string MessageId
        {
            get { return _node.__komponentID; }
        }

        /// <summary>
        /// A method for finding a component by komponentID.
        /// </summary>
        /// <param name="komponentId">The ID of the component</param>
        /// <returns>Chosen component</returns>
        public Node Find(string komponentId)
        {
            // Throws instead of returning null, so callers never receive a null Node. Both a
            // missing root and an unknown ID report the requested komponentId.
            if (_node == null)
            {
                throw new UnknownKomponentIdException(komponentId);
            }

            // Searches from the root. Whether the root itself can match depends on Node.Find.
            Node a = _node.Find(komponentId);

            if (a == null)
            {
                throw new UnknownKomponentIdException(komponentId);
            }
            return a;
        }

        /// <summary>
        /// THIS IS A PRELIMINARY METHOD. The API may change.
        /// </summary>
        /// <returns>List of Nodes below the root node</returns>
        public List<Node> CreateNodeList()
        {
            // Collects descendants of the root's children only; the root node itself is never
            // added. A root without children yields an empty list, not null.
            List<Node> a = new List<Node>();
            if (_node.__NodeCollection == null)
            {
                return a;
            }

            foreach (Node i in _node.__NodeCollection)
            {
                // Each child appends itself and its subtree into the shared list, so the list
                // order follows the child order.
                i.CreateNodeList(a);
            }
            return a;
        }

		public void Validate()
		{
			// Serializes with schema checking switched on and discards the output; only the checks
			// performed during serialization matter here.
			SerializeMessage(true);
		}

    }
}
