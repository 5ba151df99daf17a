using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses
{
    /// <summary>
    /// Implemented by elements that hold a list of medications administered at transfer.
    /// </summary>
    public interface ILegemidlerAdministrertVedOverforingCollectionParent
    {
        IEnumerator LegemidlerAdministrertVedOverforingEnum{get;}
        /// <summary>
        /// Untyped list, so items need a cast back when read.
        /// </summary>
        ArrayList LegemidlerAdministrertVedOverforingCollection {get;set;}
    }
}
