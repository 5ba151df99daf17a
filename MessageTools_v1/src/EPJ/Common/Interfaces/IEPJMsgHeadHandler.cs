using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces
{
    /// <summary>
    /// Provides methods for manipulating epj msgheads.
    /// </summary>
    interface IEPJMsgHeadHandler : IMsgHeadHandler, ICommonHandler
    {
        /// <summary>
        /// Add an IEPJMessage to the message.
        /// </summary>
        string AddTopLevelDocument(IEPJMessage message);

        /// <summary>
        /// Add an IEPJMessage to the message.
        /// </summary>
        /// <param name="parentId">Id of the parent document. If not set the document will be appended as 
        /// a top level document.</param>
        string AddDocument(string parentId, IEPJMessage message);

        /// <summary>
        /// Target the top level document node element.
        /// </summary>
        void TargetTopLevelDocumentNode();

        /// <summary>
        /// Target a document nod element.
        /// </summary>
        /// <param name="komponentId">Id of the document to target.</param>
        void TargetDocumentNode(string komponentId);

        /// <summary>
        /// Gets the properties of the currently targeted document node.
        /// </summary>
        bool GetNextDocumentNode(out basiskomponenttype? basiskomponenttype, out string komponenttype, out informasjonskategori? informasjonskategori, out string komponentId, out int numberOfChildren);

        /// <summary>
        /// Gets the document with the specified id.
        /// </summary>
        /// <param name="komponentId">id of the document to get.</param>
        /// <returns>null if no such document exist.</returns>
        IEPJMessage GetDocument(string komponentId);
    }
}
