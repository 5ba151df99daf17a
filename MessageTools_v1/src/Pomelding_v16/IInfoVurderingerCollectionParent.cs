using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class InfoVurderingerCollectionParent</summary>
    public interface IInfoVurderingerCollectionParent
    {

        /// <summary>Get enumerator of child collection of class InfoVurderingerCollection in class InfoVurderingerCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator InfoVurderingerEnum { get; }

        /// <summary>Get or set child collection of class InfoVurderingerCollection</summary>
        /// <value>InfoVurderingerCollection object</value>
        InfoVurderingerCollection InfoVurderingerCollection { get; set; }
    }
}
