using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class TilknyttetEnhetCollectionParent</summary>
    public interface ITilknyttetEnhetCollectionParent
    {

        /// <summary>Get enumerator of child collection of class TilknyttetEnhetCollection in class TilknyttetEnhetCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator TilknyttetEnhetEnum { get; }

        /// <summary>Get or set child collection of class TilknyttetEnhetCollection</summary>
        /// <value>TilknyttetEnhetCollection object</value>
        TilknyttetEnhetCollection TilknyttetEnhetCollection { get; set; }
    }
}
