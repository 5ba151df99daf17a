using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class InformasjonOmForsendelsenParent</summary>
    public interface IInformasjonOmForsendelsenParent
    {

        /// <summary>Get or set child of type InformasjonOmForsendelsen </summary>
        /// <value>InformasjonOmForsendelsen object</value>
        InformasjonOmForsendelsen InformasjonOmForsendelsen { get; set; }
    }
}
