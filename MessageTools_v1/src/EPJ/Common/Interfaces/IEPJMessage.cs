using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces
{
    /// <summary>
    /// EPJ documents are placed into an EPJ msghead through AddTopLevelDocument or AddDocument.
    /// KomponentId is the id that TargetDocumentNode and GetDocument look them up by.
    /// </summary>
    public interface IEPJMessage : IPartialMessage
    {
        /// <summary>
        /// The basiskomponenttype of the EPJ document.
        /// </summary>
        basiskomponenttype Basiskomponenttype { get; }

        /// <summary>
        /// Kodeverk på norsk for epj dokumenttype.
        /// </summary>
        string Komponenttype { get; }

        /// <summary>
        /// The informasjonskategori of the EPJ document.
        /// </summary>
        informasjonskategori Informasjonskategori { get; }

        /// <summary>
        /// Gets the komponentId of this message.
        /// </summary>
        string KomponentId { get; }
    }
}
