using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class InfoKartleggingFunksjonsnivaParent</summary>
    public interface IInfoKartleggingFunksjonsnivaParent
    {

        /// <summary>Get or set child of type InfoKartleggingFunksjonsniva </summary>
        /// <value>InfoKartleggingFunksjonsniva object</value>
        InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva { get; set; }
    }
}
