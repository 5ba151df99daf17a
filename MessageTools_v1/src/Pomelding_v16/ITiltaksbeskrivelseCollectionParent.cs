using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class TiltaksbeskrivelseCollectionParent</summary>
    public interface ITiltaksbeskrivelseCollectionParent
    {

        /// <summary>Get enumerator of child collection of class TiltaksbeskrivelseCollection in class TiltaksbeskrivelseCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator TiltaksbeskrivelseEnum { get; }

        /// <summary>Get or set child collection of class TiltaksbeskrivelseCollection</summary>
        /// <value>TiltaksbeskrivelseCollection object</value>
        TiltaksbeskrivelseCollection TiltaksbeskrivelseCollection { get; set; }
    }
}
