using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class InfoInformasjonGittParent</summary>
    public interface IInfoInformasjonGittParent
    {

        /// <summary>Get or set child of type InfoInformasjonGitt </summary>
        /// <value>InfoInformasjonGitt object</value>
        InfoInformasjonGitt InformasjonGitt { get; set; }
    }
}
