namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ
{
    /// <summary>
    /// Marks an EPJ component that carries the meta attributes (komponentID, basiskomponenttype,
    /// ...); EPJMessageHandler reads and writes them by reflection on the generated fields.
    /// </summary>
    public interface IMetaInfoContainer
    {
    }
}
