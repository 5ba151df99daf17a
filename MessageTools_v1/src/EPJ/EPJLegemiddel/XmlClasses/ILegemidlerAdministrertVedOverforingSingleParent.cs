namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses
{
    /// <summary>
    /// Implemented by elements that hold a single administered-at-transfer entry.
    /// </summary>
    public interface ILegemidlerAdministrertVedOverforingSingleParent
    {
        /// <summary>
        /// May be null when the element has none.
        /// </summary>
        LegemidlerAdministrertVedOverforing LegemidlerAdministrertVedOverforing {get;set;}
    }
}
