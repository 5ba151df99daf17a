using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces
{
    /// <summary>
    /// Interface for the IEPJMessage implementations.
    /// </summary>
    public interface IEPJMessageHandler : IEPJMessage, ICommonMessage
    {
        /// <summary>
        /// Gets the properties of the current EPJMeta element.
        /// </summary>
        void GetMetaInfo(out basiskomponenttype? basiskomponenttype, out string komponenttype, out informasjonskategori? informasjonskategori, out string komponentId, out string referanseViktigTilleggsinfo);

        /// <summary>
        /// Adds an EPJ Meta element to the IEPJMessage.
        /// </summary>
        /// <param name="komponentId">KomponentId of the EPJ message.</param>
        /// <param name="referanseViktigTilleggsinfo">Referanse til dokument med viktig tilleggsinfo (validert uten bruk av helsepersonellkortet).</param>
        void AddMetaInfo(string komponentId, string referanseViktigTilleggsinfo);

        /// <summary>
        /// Adds and EPJ Meta element to the IEPJMessage.
        /// </summary>
        /// <param name="referanseViktigTilleggsinfo">Referanse til dokument med viktig tilleggsinfo (validert uten bruk av helsepersonellkortet).</param>
        void AddMetaInfo(string referanseViktigTilleggsinfo);
    }
}
