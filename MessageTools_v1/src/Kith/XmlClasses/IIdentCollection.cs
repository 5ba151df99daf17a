namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    /// <summary>
    /// Marks a collection of Ident elements.
    /// </summary>
    public interface IIdentCollection
    {
    }
}
