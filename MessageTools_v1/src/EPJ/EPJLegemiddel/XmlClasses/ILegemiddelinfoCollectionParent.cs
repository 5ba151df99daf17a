using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses
{
    /// <summary>
    /// Lets navigation code step through a list of medication info.
    /// </summary>
    public interface ILegemiddelinfoCollectionParent
    {
        IEnumerator LegemiddelinfoEnum{get;}
        /// <summary>
        /// Untyped list, so items need a cast back when read.
        /// </summary>
        ArrayList LegemiddelinfoCollection {get;set;}
    }
}
