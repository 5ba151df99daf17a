namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses
{
    /// <summary>
    /// Implemented by elements that hold one medication info rather than a list.
    /// </summary>
    public interface ILegemiddelinfoSingleParent
    {
        /// <summary>
        /// May be null when the element has none.
        /// </summary>
        Legemiddelinfo Legemiddelinfo {get;set;}
    }
}
