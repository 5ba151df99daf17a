using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class KontaktpersonHelsepersonellCollectionParent</summary>
    public interface IKontaktpersonHelsepersonellCollectionParent
    {

        /// <summary>Get enumerator of child collection of class KontaktpersonHelsepersonellCollection in class KontaktpersonHelsepersonellCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator KontaktpersonHelsepersonellCollectionEnum { get; }

        /// <summary>Get or set child collection of class KontaktpersonHelsepersonellCollection</summary>
        /// <value>ArrayList object</value>
        ArrayList KontaktpersonHelsepersonellCollection { get; set; }
    }
}
