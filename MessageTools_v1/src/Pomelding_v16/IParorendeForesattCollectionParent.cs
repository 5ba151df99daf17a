using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class ParorendeForesattCollectionParent</summary>
    public interface IParorendeForesattCollectionParent
    {

        /// <summary>Get enumerator of child collection of class ParorendeForesattCollection in class ParorendeForesattCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator ParorendeForesattCollectionEnum { get; }

        /// <summary>Get or set child collection of class ParorendeForesattCollection</summary>
        /// <value>ArrayList object</value>
        ArrayList ParorendeForesattCollection { get; set; }
    }
}
