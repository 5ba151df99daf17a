using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class InfoReservasjonCollectionParent</summary>
    public interface IInfoReservasjonCollectionParent
    {

        /// <summary>Get enumerator of child collection of class InfoReservasjonCollection in class InfoReservasjonCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator InfoReservasjonEnum { get; }

        /// <summary>Get or set child collection of class InfoReservasjonCollection</summary>
        /// <value>InfoReservasjonCollection object</value>
        InfoReservasjonCollection InfoReservasjon { get; set; }
    }
}
