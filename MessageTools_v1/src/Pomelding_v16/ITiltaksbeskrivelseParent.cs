using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class TiltaksbeskrivelseParent</summary>
    public interface ITiltaksbeskrivelseParent
    {

        /// <summary>Get or set child of type Tiltaksbeskrivelse </summary>
        /// <value>Tiltaksbeskrivelse object</value>
        Tiltaksbeskrivelse Tiltaksbeskrivelse { get; set; }
    }
}
