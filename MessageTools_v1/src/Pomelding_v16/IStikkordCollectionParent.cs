using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class StikkordCollectionParent</summary>
    public interface IStikkordCollectionParent
    {

        /// <summary>Get enumerator of child collection of class StikkordCollection in class StikkordCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator StikkordEnum { get; }

        /// <summary>Get or set child collection of class StikkordCollection</summary>
        /// <value>ArrayList object</value>
        ArrayList StikkordCollection { get; set; }
    }
}
