/*
 * Wraps a MsgHead envelope whose payloads carry one EPJ Ekstrakt tree plus separate EPJ documents,
 * and keeps them joined in memory through the tree's nodes. On reading, the constructor finds the
 * Ekstrakt payload by its root element and deserializes it. It then deserializes every other
 * payload and hangs each EPJ message on the node whose komponent id matches. Callers build the
 * tree with AddTopLevelDocument or AddDocument and walk it through a shared cursor: a Target call
 * sets _currentNodeTarget and resets _nodeEnum, after which GetNextDocumentNode steps through that
 * node's children. SerializeMessage reverses the process, putting the Ekstrakt first and then one
 * payload per node document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ
{

    public class EPJMsgHeadHandler : MsgHeadHandler, IEPJMsgHeadHandler
    {
        /// <summary>
        /// Node whose direct children GetNextDocumentNode walks; null until one of the Target
        /// methods sets it.
        /// </summary>
        protected Node _currentNodeTarget;
        /// <summary>
        /// Position inside _currentNodeTarget's child collection, advanced by GetNext and set back
        /// to null by each Target call so the walk restarts from the first child.
        /// </summary>
        protected IEnumerator _nodeEnum;
        /// <summary>
        /// Starts as an empty Ekstrakt, so the parameterless constructor and a message with zero
        /// payloads can still have documents added; the reading constructor replaces it.
        /// </summary>
        protected EPJEkstraktHandler _epjEkstrakt = new EPJEkstraktHandler();

        public EPJMsgHeadHandler()
        {
        }

        /// <summary>
        /// Reads an existing message: the base constructor parses the envelope, after which the
        /// Ekstrakt and its attachments are rebuilt into one tree.
        /// </summary>
        public EPJMsgHeadHandler(Stream ms, bool verifySchema)
        : base(ms, verifySchema)
        {
            int totalCount = PayloadCount;

            // With no payloads the default empty Ekstrakt is kept and no error is raised.
            if (totalCount == 0)
                return;

            // The Ekstrakt is located by content rather than position, so it may sit at any
            // payload index.
            int epjEkstraktIndex = GetEPJEkstraktIndex();
            if (epjEkstraktIndex == -1)
                throw new Exception("EPJ message is not valid. No attachments is of type EPJ Ekstrakt.");

            MemoryStream ms1;
            GetPayloadAtIndex(epjEkstraktIndex, out ms1);
            IMessage epj = MessageSerializer.DeserializeMessageAutoDetect(ms1, verifySchema);

            // Auto-detection may still yield another message type, so the result is checked before
            // the cast below.
            if (epj.MessageType != MessageType.EPJEKSTRAKT)
                throw new Exception("EPJ message is not valid. The first attachment in the MsgHead is not an EPJ Ekstrakt.");

            _epjEkstrakt = (EPJEkstraktHandler)epj;

            List<IEPJMessage> attachments = new List<IEPJMessage>();
            // Every other payload is deserialized, and any that is not an IEPJMessage is dropped
            // here and never placed in the tree.
            for (int count = 0; count < totalCount; count++)
            {
                if (count != epjEkstraktIndex)
                {
                    MemoryStream ms2;
                    GetPayloadAtIndex(count, out ms2);
                    IMessage att = MessageSerializer.DeserializeMessageAutoDetect(ms2, verifySchema);
                    if (att is IEPJMessage)
                    {
                        IEPJMessage epjAtt = (IEPJMessage)att;
                        attachments.Add(epjAtt);
                    }
                }
            }

            // Update internal EPJ Ekstrakt structure to hold attachments
            foreach (IEPJMessage epjAtt in attachments)
            {
                Node node = null;
                try
                {
                    // A failing lookup is treated like a miss: the attachment is left out of the
                    // tree rather than aborting the read.
                    node = _epjEkstrakt.Find(epjAtt.KomponentId);
                }
                catch (Exception) { /* Do nothing */ }

                if (node != null)
                {
                    // Attachments whose id matches no node are discarded without notice, and a
                    // later attachment with the same id replaces an earlier one on that node.
                    node.Document = epjAtt;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first payload whose root element is named Node in the Ekstrakt
        /// namespace, or -1 when none matches. Both the name and the namespace are matched
        /// case-sensitively. For example, with payloads [document, Ekstrakt, document] it returns
        /// 1.
        /// </summary>
        private int GetEPJEkstraktIndex()
        {
            int totalCount = PayloadCount;
            for (int count = 0; count < totalCount; count++)
            {
                MemoryStream ms;
                GetPayloadAtIndex(count, out ms);
                // Rewinds before loading so the whole payload is parsed even if the stream was
                // read before.
                ms.Position = 0;

                XmlDocument doc = new XmlDocument();
                // A null resolver keeps Load from fetching external DTDs or entities referenced by
                // the payload.
                doc.XmlResolver = null;
                doc.Load(ms);

                if (doc.DocumentElement != null)
                {
                    if (string.Compare(doc.DocumentElement.LocalName, "Node", false) == 0)
                    {
                        if (string.Compare(doc.DocumentElement.NamespaceURI, "http://www.kith.no/xmlstds/epj/EPJEkstrakt/2008-02-20", false) == 0)
                        {
                            return count;
                        }
                    }
                }
            }

            // Missing EPJ Ekstrakt in message
            return -1;
        }

        /// <summary>
        /// Supplies the stylesheet resource name that the base class asks for through this
        /// override.
        /// </summary>
        protected override string XsltResourceName()
        {
            return "PLO-v1.5-2html.xsl";
        }

    #region IEPJMsgHeadHandler
        public MessageType MessageType
        {
            get { return MessageType.EPJMSGHEAD; }
        }

        /// <summary>
        /// Adds the message directly under the Ekstrakt root, the same as AddDocument with a null
        /// parent id.
        /// </summary>
        public string AddTopLevelDocument(IEPJMessage message)
        {
            return AddDocument(null, message);
        }
        /// <summary>
        /// Wraps the message in a new node and appends it as the last child of parentId's node, or
        /// of the root when parentId is null or empty. Returns the new node's komponent id, which
        /// callers can pass back as parentId to nest further. No check is made for an id already in
        /// the tree.
        /// </summary>
        public string AddDocument(string parentId, IEPJMessage message)
        {
            if (message == null)
                throw new Exception("Message was null in AddDocument()");

            Node targetNode = _epjEkstrakt.Node;
            if (!string.IsNullOrEmpty(parentId))
            {
                Node parentNode = _epjEkstrakt.Node.Find(parentId);
                if (parentNode == null)
                    throw new Exception("Unable to find parent node with id: " + parentId);

                targetNode = parentNode;
            }

            Node newNode = CreateNode(message);

            // A node without children has no collection yet, so the collection is created on first
            // use.
            if (targetNode.__NodeCollection == null)
                targetNode.__NodeCollection = new NodeCollection();

            targetNode.__NodeCollection.Add(newNode);

            return newNode.__komponentID;
        }

        public void TargetTopLevelDocumentNode()
        {
            _currentNodeTarget = _epjEkstrakt.Node;
            _nodeEnum = null;
        }

        /// <summary>
        /// If Find yields null, the next GetNextDocumentNode call throws.
        /// </summary>
        public void TargetDocumentNode(string komponentId)
        {
            _currentNodeTarget = null;
            _nodeEnum = null;

            _currentNodeTarget = _epjEkstrakt.Find(komponentId);
        }

        /// <summary>
        /// Reports the next direct child of the current target and returns true, or returns false
        /// once the children are used up. Grandchildren are not visited, so callers descend by
        /// calling TargetDocumentNode with the returned komponentId. Example: a target with
        /// children A and B yields A, then B, then false.
        /// </summary>
        public bool GetNextDocumentNode(out basiskomponenttype? basiskomponenttype, out string komponenttype, out informasjonskategori? informasjonskategori, out string komponentId, out int numberOfChildren)
        {
            if (_currentNodeTarget == null)
                throw new Exception("Unable to get next document node, current target is null.");

            // All outputs are reset first, so a false return leaves them at 0 or null.
            numberOfChildren = 0;
            komponentId = null;
            informasjonskategori = null;
            komponenttype = null;
            basiskomponenttype = null;

            Node node = GetNext<Node>(_currentNodeTarget.__NodeCollection, ref _nodeEnum);
            if (node == null)
                return false;

            if (node.__NodeCollection != null)
                numberOfChildren = node.__NodeCollection.Count;
            komponentId = node.__komponentID;

            // Optional values are reported only when their Specified flag is set; otherwise the
            // output stays null.
            if (node.__informasjonskategoriSpecified)
                informasjonskategori = node.__informasjonskategori;
            komponenttype = node.__komponenttype;
            if (node.__basiskomponenttypeSpecified)
                basiskomponenttype = node.__basiskomponenttype;

            return true;
        }

        /// <summary>
        /// Returns the EPJ message attached to the node with this id, as set by AddDocument or by
        /// the reading constructor.
        /// </summary>
        public IEPJMessage GetDocument(string komponentId)
        {
            Node node = _epjEkstrakt.Find(komponentId);
            return node.Document;
        }
    #endregion

        #region Static
        /// <summary>
        /// Builds a detached node from the message's metadata and keeps the message itself as the
        /// node's Document, which SerializeMessage later writes out.
        /// </summary>
        protected static Node CreateNode(IEPJMessage message)
        {
            Node newNode = new Node();
            newNode.basiskomponenttype = message.Basiskomponenttype;
            newNode.__komponenttype = GetFullKomponenttype(message.Komponenttype);
            newNode.informasjonskategori = message.Informasjonskategori;
            newNode.__komponentID = message.KomponentId;
            newNode.Document = message;

            return newNode;
        }

        /// <summary>
        /// Ensures the component type carries the fixed prefix: a value already starting with it is
        /// returned as is, while a bare suffix such as "7" becomes the prefix followed by "7".
        /// Throws if komponenttype is null.
        /// </summary>
        private static string GetFullKomponenttype(string komponenttype)
        {
            if (komponenttype.StartsWith("2.16.578.1.12.4.1.6."))
                return komponenttype;

            return "2.16.578.1.12.4.1.6." + komponenttype;
        }
        #endregion

        #region Overridden
        public override MemoryStream SerializeMessage(bool verifySchema)
        {
            // Clears earlier payloads so that calling this more than once does not pile up
            // duplicates.
            ClearPayloadList();

            // MsgHead stores the EPJ Ekstrakt as the first payload
            AddDocumentTarget(null, null, null, null, null, null, null, null, null);
            // Each payload is preceded by a document entry and then a reference-document entry
            // with format "XML", in that order; the same three calls repeat for every node below.
            AddRefDocTarget(null, "XML", null, null, null, null, null);
            MemoryStream epjEkstrakt = _epjEkstrakt.SerializeMessage(verifySchema);
            AddPayload(epjEkstrakt);

            // store the documents of all nodes in the EPJ Ekstrakt
            List<Node> nodes = _epjEkstrakt.CreateNodeList();

            // Every node in the list must carry a Document that is a MessageHandler, since each
            // one is cast and serialized as its own payload.
            foreach (Node node in nodes)
            {
                AddDocumentTarget(null, null, null, null, null, null, null, null, null);
                AddRefDocTarget(null, "XML", null, null, null, null, null);

                MessageHandler serializable = (MessageHandler)node.Document;
                MemoryStream ms = serializable.SerializeMessage(verifySchema);
                AddPayload(ms);
            }

            // The base class then writes the envelope holding all the payloads just added.
            return base.SerializeMessage(verifySchema);
        }
        #endregion

    }
}
